/*
 * Builds and sends change notifications for four kinds of record: bank transaction beneficiaries,
 * billed meters, billed vehicles and billed vehicle items. Each method first asks
 * Utils.GetEmailSmsAddress for an email address and an SMS number tied to the record's table and
 * entry. When an address comes back, it assembles an HTML body of labelled fields, HTML-encoding
 * the text values, and mails it to that address with the current user's email as CC. A non-empty
 * SMS number separately gets a short fixed message naming the client and record type, and the
 * billed vehicle alert also lists links to attachment files found on disk.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Sends the alert for a beneficiary row. The email and SMS branches do not depend on each
        /// other, so the lookup result decides whether the call sends both, one or nothing. Empty
        /// strings are passed in as starting values, and the returned tuple replaces both of them.
        /// </summary>
        public async static Task SendBankTransactionBeneficiariesEmailAlert(BankTransactionBeneficiaries data,
            Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            string EmailID = "";
            string SMSPhone = "";
            (EmailID, SMSPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailID, SMSPhone);
            // Only an empty string skips the email. In that case the body is never built and
            // CommonBusinessLogic.GetUserEmail is not called.
            if (EmailID != "")
            {
                string emailBody = "<b>Bank Transaction Beneficiaries</b><br />"
                    + "<b>EntryID: </b>" + System.Web.HttpUtility.HtmlEncode(data.EntryID) + "<br />";
                // At most one of these three checks can match. Create prints CreatedBy, while Edit
                // and Delete both print UpdatedBy. Any other action value adds neither line.
                if (action == Utils.CrudAction.Create)
                    emailBody = emailBody + "<b>CreatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                emailBody = emailBody + "<b>Beneficiary: </b>" + System.Web.HttpUtility.HtmlEncode(data.Beneficiary) + "<br />";
                // The custom format "#,#.00" groups thousands and forces two decimals, so 1234.5
                // becomes "1,234.50". A zero or fractional amount loses its leading digit, because
                // "#" drops an insignificant zero: 0 becomes ".00" and 0.5 becomes ".50".
                emailBody = emailBody + "<b>Amount: </b>" + data.Amount.ToString("#,#.00") + "<br />";
                // Optional fields appear only when present. Nullable numbers are tested with
                // HasValue and strings are tested against null, so an empty string still prints
                // its label with no value.
                if (data.RevenueFK.HasValue == true)
                    emailBody = emailBody + "<b>RevenueFK: </b>" + data.RevenueFK.Value.ToString("#,#.00") + "<br />";
                if (data.AgencyCode != null)
                    emailBody = emailBody + "<b>AgencyCode: </b>" + System.Web.HttpUtility.HtmlEncode(data.AgencyCode) + "<br />";
                if (data.RevenueCode != null)
                    emailBody = emailBody + "<b>RevenueCode: </b>" + System.Web.HttpUtility.HtmlEncode(data.RevenueCode) + "<br />";
                if (data.PostingChartFK.HasValue == true)
                    emailBody = emailBody + "<b>PostingChartFK: </b>" + data.PostingChartFK.Value.ToString("#,#.00") + "<br />";
                if (data.Notes != null)
                    emailBody = emailBody + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(data.Notes) + "<br />";
                emailBody = emailBody + "<b>BankTransactionFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BankTransactionFK) + "<br />";
                if (data.SysRef != null)
                    emailBody = emailBody + "<b>SysRef: </b>" + System.Web.HttpUtility.HtmlEncode(data.SysRef) + "<br />";

                string _SendToEmail = EmailID;
                // The CC address is fetched only after the body is built, once per email sent. The
                // subject upper-cases the client name, but the SMS text below uses it unchanged.
                string SendCCToEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_SendToEmail, SendCCToEmail, "", "",
                    emailBody,
                    "System Notification: " + ClientName.ToUpper() + " - Bank Transaction Beneficiaries",
                    true, "");
            }
            // This runs whether or not an email was sent. The text carries no field values, only
            // the client name and the record type.
            if (SMSPhone != "")
                await Utils.SendSMS(SMSPhone,
                    "System Notification: This is to notify you that " + ClientName + " - Bank Transaction Beneficiaries has been updated.",
                    "",
                    "YOUR_SMS_APP_ID",
                    "YOUR_SMS_API_KEY",
                    "");
        }


        /// <summary>
        /// Same flow as the beneficiary alert, applied to a billed meter. The body also shows the
        /// address location key followed by a looked-up location description.
        /// </summary>
        public async static Task SendBilledMeterEmailAlert(BilledMeter data, Utils.CrudAction action, string AddressLocationDetails,
           bool SendAlert)
        {
            string ClientName = Utils.GetClientName();
            string EmailID = "";
            string SMSPhone = "";
            (EmailID, SMSPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailID, SMSPhone);
            if (EmailID != "")
            {
                string emailBody = "<b>Billed Meter</b><br />"
                    + "<b>EntryID: </b>" + System.Web.HttpUtility.HtmlEncode(data.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                    emailBody = emailBody + "<b>CreatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                // The raw AddressLocationFK and the description from
                // CommonBusinessLogic.GetAddressLocation on AddressLocationAddressLocationFK are
                // joined with "/". Both parts are HTML-encoded separately.
                emailBody = emailBody + "<b>AddressLocationFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.AddressLocationFK) + "/" +
                    System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(data.AddressLocationAddressLocationFK)) + "<br />";
                if (data.BilledPropertyClassFK.HasValue == true)
                    emailBody = emailBody + "<b>BilledPropertyClassFK: </b>" + data.BilledPropertyClassFK.Value.ToString("#,#.00") + "<br />";
                emailBody = emailBody + "<b>BillGroupFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BillGroupFK) + "<br />";
                emailBody = emailBody + "<b>BillMeterFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BillMeterFK) + "<br />";
                // DateStarted is always printed, day first, with a 24-hour clock. In .NET custom
                // formats, "/" and ":" are the current culture's date and time separators, so the
                // printed separators can differ by culture.
                emailBody = emailBody + "<b>DateStarted: </b>" + data.DateStarted.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.DateStopped.HasValue == true)
                    emailBody = emailBody + "<b>DateStopped: </b>" + data.DateStopped.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.Notes != null)
                    emailBody = emailBody + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(data.Notes) + "<br />";
                if (data.SysRef != null)
                    emailBody = emailBody + "<b>SysRef: </b>" + System.Web.HttpUtility.HtmlEncode(data.SysRef) + "<br />";

                string _SendToEmail = EmailID;
                string SendCCToEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_SendToEmail, SendCCToEmail, "", "",
                    emailBody,
                    "System Notification: " + ClientName.ToUpper() + " - Billed Meter",
                    true, "");
            }
            if (SMSPhone != "")
                await Utils.SendSMS(SMSPhone,
                    "System Notification: This is to notify you that " + ClientName + " - Billed Meter has been updated.",
                    "",
                    "YOUR_SMS_APP_ID",
                    "YOUR_SMS_API_KEY",
                    "");
        }


        /// <summary>
        /// Same flow for a billed vehicle, with an extra attachment section. The address lookup
        /// uses data._TableName, not the _TableName parameter.
        /// </summary>
        public async static Task SendBilledVehicleEmailAlert(BilledVehicle data, Utils.CrudAction action, string _TableName,
           bool SendAlert)
        {
            string ClientName = Utils.GetClientName();
            string EmailID = "";
            string SMSPhone = "";
            (EmailID, SMSPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailID, SMSPhone);
            if (EmailID != "")
            {
                string emailBody = "<b>Billed Vehicle</b><br />"
                    + "<b>EntryID: </b>" + System.Web.HttpUtility.HtmlEncode(data.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                    emailBody = emailBody + "<b>CreatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                emailBody = emailBody + "<b>VehicleFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.VehicleFK) + "<br />";
                if (data.BilledVehicleClassFK.HasValue == true)
                    emailBody = emailBody + "<b>BilledVehicleClassFK: </b>" + data.BilledVehicleClassFK.Value.ToString("#,#.00") + "<br />";
                emailBody = emailBody + "<b>BillGroupFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BillGroupFK) + "<br />";
                emailBody = emailBody + "<b>DateStarted: </b>" + data.DateStarted.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.DateStopped.HasValue == true)
                    emailBody = emailBody + "<b>DateStopped: </b>" + data.DateStopped.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.Notes != null)
                    emailBody = emailBody + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(data.Notes) + "<br />";
                if (data.SysRef != null)
                    emailBody = emailBody + "<b>SysRef: </b>" + System.Web.HttpUtility.HtmlEncode(data.SysRef) + "<br />";



                // attachments

                ICollection<BilledVehicleAttachment> x = await data.BilledVehicleAttachmentBilledVehicleFKs("entryid");
                // The attachment section is attempted only when the record has at least one
                // attachment row. With none, the email goes out with no Attachments heading.
                if (x.Any())
                {
                    x = null;

                    // Maps the virtual folder
                    // /upfiles/generalalert/billedvehicle/{ClientName}/{EntryID} to a physical
                    // path. This and the URL building below rely on System.Web.HttpContext.Current
                    // being available at this point in the call.
                    string docRoot = System.Web.HttpContext.Current.Server.MapPath(@"/upfiles/generalalert/billedvehicle/" + ClientName + "/" + data.EntryID.ToString());
                    // If the folder is missing, no heading or links are added and the email is
                    // still sent.
                    if (System.IO.Directory.Exists(docRoot) == true)
                    {

                        emailBody = emailBody + "<br /><b>Attachments:</b> ";
                        string webRoot = System.Web.HttpContext.Current.Server.MapPath(@"/");
                        string HTTPHOST = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        string docURL = docRoot.Replace(webRoot, HTTPHOST).Replace(@"\", @"/");
                        // The attachment rows are fetched a second time for the loop, because the
                        // first result was only used to test for existence.
                        ICollection<BilledVehicleAttachment> _x = await data.BilledVehicleAttachmentBilledVehicleFKs("entryid");
                        foreach (var att in _x)
                        {
                            // A row becomes a link only if its file actually exists in the folder.
                            // Rows without a file are skipped silently, so the heading can appear
                            // with no links under it.
                            if (att != null && System.IO.File.Exists(System.IO.Path.Combine(docRoot, att.Filename)))
                            {
                                // HttpUtility.UrlEncode writes spaces as "+", which in a path
                                // would not mean a space, so each "+" is swapped for "%20". For
                                // example, "my file.pdf" becomes "my%20file.pdf".
                                string urlAttachement = docURL + @"/" + System.Web.HttpUtility.UrlEncode(att.Filename).Replace(@"+", @"%20");
                                // The same URL is encoded twice: attribute-encoded for the href
                                // and HTML-encoded for the visible link text.
                                emailBody = emailBody + "<br />- <a href='" + System.Web.HttpUtility.HtmlAttributeEncode(urlAttachement) + "' target='_blank'>" + System.Web.HttpUtility.HtmlEncode(urlAttachement) + "</a>";
                                urlAttachement = null;
                            }
                        }
                        webRoot = null;
                        HTTPHOST = null;
                        docURL = null;
                        _x = null;
                    }
                    docRoot = null;
                }

                string _SendToEmail = EmailID;
                string SendCCToEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_SendToEmail, SendCCToEmail, "", "",
                    emailBody,
                    "System Notification: " + ClientName.ToUpper() + " - Billed Vehicle",
                    true, "");
            }
            if (SMSPhone != "")
                await Utils.SendSMS(SMSPhone,
                    "System Notification: This is to notify you that " + ClientName + " - Billed Vehicle has been updated.",
                    "",
                    "YOUR_SMS_APP_ID",
                    "YOUR_SMS_API_KEY",
                    "");
        }


        /// <summary>
        /// Same flow as the beneficiary alert, for a billed vehicle item, with no attachment
        /// section. The address lookup again uses data._TableName instead of the _TableName
        /// parameter.
        /// </summary>
        public async static Task SendBilledVehicleItemEmailAlert(BilledVehicleItem data, Utils.CrudAction action, string _TableName,
            bool SendAlert
            )
        {
            string ClientName = Utils.GetClientName();
            string EmailID = "";
            string SMSPhone = "";
            (EmailID, SMSPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, EmailID, SMSPhone);
            if (EmailID != "")
            {
                string emailBody = "<b>Billed Vehicle Item</b><br />"
                    + "<b>EntryID: </b>" + System.Web.HttpUtility.HtmlEncode(data.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                    emailBody = emailBody + "<b>CreatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody = emailBody + "<b>UpdatedBy: </b>" + System.Web.HttpUtility.HtmlEncode(data.UpdatedBy) + "<br />";
                // BilledAccountFK and BillItemFK are always printed, unlike the optional fields
                // below, which print only when present.
                emailBody = emailBody + "<b>BilledAccountFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BilledAccountFK) + "<br />";
                emailBody = emailBody + "<b>BillItemFK: </b>" + System.Web.HttpUtility.HtmlEncode(data.BillItemFK) + "<br />";
                // Uses the same day-first, culture-dependent date format as the meter and vehicle
                // alerts. DateStopped is added only when it has a value.
                emailBody = emailBody + "<b>DateStarted: </b>" + data.DateStarted.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.DateStopped.HasValue == true)
                    emailBody = emailBody + "<b>DateStopped: </b>" + data.DateStopped.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                if (data.Notes != null)
                    emailBody = emailBody + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(data.Notes) + "<br />";
                if (data.SysRef != null)
                    emailBody = emailBody + "<b>SysRef: </b>" + System.Web.HttpUtility.HtmlEncode(data.SysRef) + "<br />";

                string _SendToEmail = EmailID;
                string SendCCToEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_SendToEmail, SendCCToEmail, "", "",
                    emailBody,
                    "System Notification: " + ClientName.ToUpper() + " - Billed Vehicle Item",
                    true, "");
            }
            // The SMS repeats the fixed pattern, with only the record-type wording changed.
            if (SMSPhone != "")
                await Utils.SendSMS(SMSPhone,
                    "System Notification: This is to notify you that " + ClientName + " - Billed Vehicle Item has been updated.",
                    "",
                    "YOUR_SMS_APP_ID",
                    "YOUR_SMS_API_KEY",
                    "");
        }


    }
}
