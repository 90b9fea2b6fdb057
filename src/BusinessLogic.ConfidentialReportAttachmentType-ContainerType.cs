/*
 * Sends e-mail and SMS notices after a record of one of four kinds is created, edited or deleted,
 * through four overloads of MailTransaction that differ only in the record type and the fields
 * they list. Each overload looks up recipients from the record's table name and entry id, then
 * builds an HTML body from the entry id, the acting user and the record's fields. It mails that
 * body from the current user's address and sends a short SMS when an SMS recipient is returned.
 * The overloads share no state, so each call stands alone; only the container type overload adds
 * an approval link, and only on Create.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;

namespace ErpWeb.Services.Models
{
public partial class BusinessLogic
{
    /// <summary>
    /// Notifies recipients about a confidential report attachment type; the e-mail and SMS branches
    /// are independent, so either, both or neither may run depending on the two addresses returned.
    /// </summary>
    public async Task MailTransaction(ConfidentialReportAttachmentType confidentialReportAttachmentType,
        Utils.CrudAction crudAction, string baseUrl, bool sendFullAlert)
    {
        // The client name goes into the mail subject in upper case, so a name of abc gives a
        // subject ending in "from ABC - Confidential Report Attachment Type".
        string client = Utils.GetClientName();
        string toEmail = "";
        string toSMS = "";

        (toEmail, toSMS) = await Utils.GetEmailSmsAddress(confidentialReportAttachmentType._TableName,
            confidentialReportAttachmentType.EntryID, "", "");

        // An empty e-mail address skips building and sending the mail entirely, but the SMS check
        // below still runs.
        if (toEmail != "")
        {
            // The body is concatenated HTML, and each field becomes a bold label, a line break and
            // the value inside its own paragraph.
            var body =
                $"<h3>THIS IS A SYSTEM GENERATED MAIL. PLEASE DO NOT REPLY</h3>" +
                $"<h4>System Generated Mail for Transaction</h4>";

            body = body + $"<p><strong>{"EntryId"}: </strong><br/>{confidentialReportAttachmentType.EntryID.ToString()}</p>";
            // Only Create shows CreatedBy; Edit and Delete both show UpdatedBy, so the updater
            // field is expected to hold whoever deleted the record. Any other CrudAction adds no
            // actor line.
            if (crudAction == Utils.CrudAction.Create)
                body = body +
                       $"<p><strong>{"CreatedBy"}: </strong><br/>{confidentialReportAttachmentType.CreatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Edit)
                body = body +
                       $"<p><strong>{"EditedBy"}: </strong><br/>{confidentialReportAttachmentType.UpdatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Delete)
                body = body +
                       $"<p><strong>{"DeletedBy"}: </strong><br/>{confidentialReportAttachmentType.UpdatedBy.ToString()}</p>";

            // Free-text values are HTML-encoded so characters such as < and & appear literally
            // instead of altering the mail markup. The numeric and boolean fields are written with
            // plain ToString.
            body = body +
                   $"<p><strong>{"Crime Reporting Attachment Type Name"}: </strong><br/>{HttpUtility.HtmlEncode(confidentialReportAttachmentType.CrimeReportingAttachmentTypeName)}</p>";
            body = body +
                   $"<p><strong>{"Is Required"}: </strong><br/>{confidentialReportAttachmentType.IsRequired.ToString()}</p>";

            string toAddress = toEmail;
            // The sender is the current user's e-mail address, fetched only after the body is
            // built and only when a mail will go out.
            string fromAddress = await CommonBusinessLogic.GetUserEmail();

            // The true argument is passed together with an HTML body, and the empty strings and
            // empty array fill the remaining SendMail parameters.
            await Utils.SendMail(
                toAddress,
                fromAddress,
                "",
                "",
                body,
                " automated transaction notification from " + client.ToUpper() + " - Confidential Report Attachment Type", true, "", new string[] { });
            toAddress = null;
            fromAddress = null;
            body = null;
        }

        // The SMS text is fixed and carries none of the record's fields, only the type label and
        // the client name.
        if (toSMS != "")
        {
            await Utils.SendSMS(toSMS,
                " a Confidential Report Attachment Type has been " + client,
                "",
                "",
                "", "");
        }
    }

    /// <summary>
    /// Builds the same kind of notice for a config entry; ConfigValue, ParentFK and SysRef are
    /// optional and are listed only when present.
    /// </summary>
    public async Task MailTransaction(Config config,
        Utils.CrudAction crudAction, string baseUrl, bool sendFullAlert)
    {
        string client = Utils.GetClientName();
        string toEmail = "";
        string toSMS = "";

        (toEmail, toSMS) = await Utils.GetEmailSmsAddress(config._TableName,
            config.EntryID, "", "");

        if (toEmail != "")
        {
            var body =
                $"<h3>THIS IS A SYSTEM GENERATED MAIL. PLEASE DO NOT REPLY</h3>" +
                $"<h4>System Generated Mail for Transaction</h4>";

            body = body + $"<p><strong>{"EntryId"}: </strong><br/>{config.EntryID.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Create)
                body = body +
                       $"<p><strong>{"CreatedBy"}: </strong><br/>{config.CreatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Edit)
                body = body +
                       $"<p><strong>{"EditedBy"}: </strong><br/>{config.UpdatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Delete)
                body = body +
                       $"<p><strong>{"DeletedBy"}: </strong><br/>{config.UpdatedBy.ToString()}</p>";

            body = body +
                   $"<p><strong>{"Config Name"}: </strong><br/>{HttpUtility.HtmlEncode(config.ConfigName)}</p>";
            // A null ConfigValue omits the whole paragraph rather than showing an empty label.
            if (config.ConfigValue != null)
                body = body +
                       $"<p><strong>{"Config Value"}: </strong><br/>{HttpUtility.HtmlEncode(config.ConfigValue)}</p>";
            // ParentFK is nullable, so Value is read only after the null check. N0 formats it with
            // group separators and no decimals in the current culture, so 12345 shows as 12,345
            // under en-US.
            if (config.ParentFK != null)
                body = body +
                       $"<p><strong>{"Parent F K"}: </strong><br/>{config.ParentFK.Value.ToString("N0")}</p>";
            if (config.SysRef != null)
                body = body +
                       $"<p><strong>{"Sys Ref"}: </strong><br/>{HttpUtility.HtmlEncode(config.SysRef)}</p>";

            string toAddress = toEmail;
            string fromAddress = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail(
                toAddress,
                fromAddress,
                "",
                "",
                body,
                " automated transaction notification from " + client.ToUpper() + " - Config", true, "", new string[] { });
            toAddress = null;
            fromAddress = null;
            body = null;
        }

        if (toSMS != "")
        {
            await Utils.SendSMS(toSMS,
                " a Config has been " + client,
                "",
                "",
                "", "");
        }
    }

    /// <summary>
    /// Sends a notice for a contact-us entry. Names, e-mail, subject and body are always listed and
    /// encoded, while the telephone number is listed only when it is not null.
    /// </summary>
    public async Task MailTransaction(ContactUs contactUs,
        Utils.CrudAction crudAction, string baseUrl, bool sendFullAlert)
    {
        string client = Utils.GetClientName();
        string toEmail = "";
        string toSMS = "";

        (toEmail, toSMS) = await Utils.GetEmailSmsAddress(contactUs._TableName,
            contactUs.EntryID, "", "");

        if (toEmail != "")
        {
            var body =
                $"<h3>THIS IS A SYSTEM GENERATED MAIL. PLEASE DO NOT REPLY</h3>" +
                $"<h4>System Generated Mail for Transaction</h4>";

            body = body + $"<p><strong>{"EntryId"}: </strong><br/>{contactUs.EntryID.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Create)
                body = body +
                       $"<p><strong>{"CreatedBy"}: </strong><br/>{contactUs.CreatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Edit)
                body = body +
                       $"<p><strong>{"EditedBy"}: </strong><br/>{contactUs.UpdatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Delete)
                body = body +
                       $"<p><strong>{"DeletedBy"}: </strong><br/>{contactUs.UpdatedBy.ToString()}</p>";

            body = body +
                   $"<p><strong>{"First Name"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.FirstName)}</p>";
            body = body +
                   $"<p><strong>{"Last Name"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.LastName)}</p>";
            // Only the telephone number is guarded against null; the other contact fields go
            // straight to HtmlEncode.
            if (contactUs.TelephoneNumber != null)
                body = body +
                       $"<p><strong>{"Telephone Number"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.TelephoneNumber)}</p>";
            body = body +
                   $"<p><strong>{"Email"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.Email)}</p>";
            body = body +
                   $"<p><strong>{"Subject"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.Subject)}</p>";
            // The message body is encoded like the other fields, so any HTML it contains shows as
            // text in the mail.
            body = body +
                   $"<p><strong>{"Body"}: </strong><br/>{HttpUtility.HtmlEncode(contactUs.Body)}</p>";

            string toAddress = toEmail;
            string fromAddress = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail(
                toAddress,
                fromAddress,
                "",
                "",
                body,
                " automated transaction notification from " + client.ToUpper() + " - Contact Us", true, "", new string[] { });
            toAddress = null;
            fromAddress = null;
            body = null;
        }

        if (toSMS != "")
        {
            await Utils.SendSMS(toSMS,
                " a Contact Us has been " + client,
                "",
                "",
                "", "");
        }
    }

    /// <summary>
    /// Sends a container type notice and, on Create only, appends a button that links to that
    /// table's approval page.
    /// </summary>
    public async Task MailTransaction(ContainerType containerType,
        Utils.CrudAction crudAction, string baseUrl, bool sendFullAlert)
    {
        string client = Utils.GetClientName();
        string toEmail = "";
        string toSMS = "";

        (toEmail, toSMS) = await Utils.GetEmailSmsAddress(containerType._TableName,
            containerType.EntryID, "", "");

        if (toEmail != "")
        {
            // The link stays empty for Edit and Delete, so appending it to the body below changes
            // nothing in those cases.
            string approvalLinkButton = "";
            // The approval path strips every "Table" and every underscore from the table name; a
            // table named Container_Type_Table becomes Container_Type_ and then ContainerType,
            // giving baseUrl plus /Approval/ContainerTypeApprovals. baseUrl is used exactly as
            // passed, so any trailing slash it carries stays in the link.
            if (crudAction == Utils.CrudAction.Create)
                approvalLinkButton =
                    $"<p><a href='{baseUrl}{"/Approval/" + containerType._TableName.Replace("Table", "").Replace("_", "") + "Approvals"}' style='padding:10px;background: #0000a0;color: #ffffff;text-decoration: none;'>Go to Approval</a></p>";

            var body =
                $"<h3>THIS IS A SYSTEM GENERATED MAIL. PLEASE DO NOT REPLY</h3>" +
                $"<h4>System Generated Mail for Transaction</h4>";

            body = body + $"<p><strong>{"EntryId"}: </strong><br/>{containerType.EntryID.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Create)
                body = body +
                       $"<p><strong>{"CreatedBy"}: </strong><br/>{containerType.CreatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Edit)
                body = body +
                       $"<p><strong>{"EditedBy"}: </strong><br/>{containerType.UpdatedBy.ToString()}</p>";
            if (crudAction == Utils.CrudAction.Delete)
                body = body +
                       $"<p><strong>{"DeletedBy"}: </strong><br/>{containerType.UpdatedBy.ToString()}</p>";

            body = body +
                   $"<p><strong>{"Container Type Name"}: </strong><br/>{HttpUtility.HtmlEncode(containerType.ContainerTypeName)}</p>";

            string toAddress = toEmail;
            string fromAddress = await CommonBusinessLogic.GetUserEmail();

            // The approval button is joined after the fields at send time, so it always appears at
            // the bottom of the mail.
            await Utils.SendMail(
                toAddress,
                fromAddress,
                "",
                "",
                body + approvalLinkButton,
                " automated transaction notification from " + client.ToUpper() + " - Container Type", true, "", new string[] { });
            toAddress = null;
            fromAddress = null;
            body = null;
            approvalLinkButton = null;
        }

        // The SMS goes out even when no e-mail was sent, and it never includes the approval link.
        if (toSMS != "")
        {
            await Utils.SendSMS(toSMS,
                " a Container Type has been " + client,
                "",
                "",
                "", "");
        }
    }

}
}
