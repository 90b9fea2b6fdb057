/*
 * Sends e-mail and SMS notices after an affidavit, one of its attachments or an attachment type is
 * saved, and checks the customers linked to affidavits and recipients. Each notifier asks
 * Utils.GetEmailSmsAddress for the address lists set up for the record's table and entry. It
 * builds an HTML body only when there are e-mail addresses, copies the current user, and sends a
 * fixed SMS text whenever there are numbers. An attachment notice builds no body of its own: it
 * re-runs the affidavit notifier for the parent affidavit, so that mail carries the parent's
 * fields and attachment links.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.IO;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Save-time checks and after-save notifications for affidavits, their attachments, attachment
    /// types and recipients.
    /// </summary>
    public partial class BusinessLogic
    {
        #region Notify after post

        public static async Task ProcessAffidavit(Affidavit resource, Utils.CrudAction crudAction)
        {
            // Both linked customers are checked in turn. LicensedCustomerCommissionerForOath must
            // be loaded, or reading its key throws before either check runs.
            await CommonBusinessLogic.ValidateCustomer(resource.LicensedCustomerCommissionerForOath.CustomerCustomerFK);
            await CommonBusinessLogic.ValidateCustomer(resource.CustomerDeclarant);
        }

        public static async Task NotifyAfterPost(Affidavit resource, Utils.CrudAction crudAction, string remarks, bool resend)
        {
            // ClientName is used both for the folder that holds attachment files and for the
            // subject line, where ToUpper needs it to be non-null.
            string ClientName = Utils.GetClientName();
            string eMails = "";
            string sSMSNos = "";
            (eMails, sSMSNos) = await Utils.GetEmailSmsAddress(resource._TableName, resource.EntryID, eMails, sSMSNos);
            if (eMails != "")
            {
                string msgBody = "<hr />";
                msgBody += "<br><b>Entry ID:</b> " + resource.EntryID + "<br>";
                // Names and free text are HTML-encoded because the body is sent as HTML. Only
                // Create, Edit and Delete add a by-line. Edit and Delete both read UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) msgBody += "<b>Created By:</b> " + HttpUtility.HtmlEncode(resource.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) msgBody += "<b>Updated By:</b> " + HttpUtility.HtmlEncode(resource.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) msgBody += "<b>Deleted By:</b> " + HttpUtility.HtmlEncode(resource.UpdatedBy) + "<br>";
                msgBody += "<b>Declarant:</b> " + HttpUtility.HtmlEncode(resource.Declarant) + "<br>";
                msgBody += "<b>Subject:</b> " + HttpUtility.HtmlEncode(resource.Subject) + "<br>";
                msgBody += "<b>CommissionerForOath:</b> " + HttpUtility.HtmlEncode(resource.CommissionerForOath) + "<br>";
                // In a custom format the "-" is literal, so the separator never follows the
                // culture's date separator.
                msgBody += "<b>DateSworn:</b> " + resource.DateSworn.ToString("yyyy-MM-dd") + "<br>";
                msgBody += "<b>AffidavitTypeFK:</b> " + resource.AffidavitTypeFK + "<br>";
                // The custom format "#####0.00" always gives two decimals and at least one integer
                // digit, so 7 prints as "7.00" and 0 as "0.00".
                if (resource.BillDetailsFK.HasValue)
                    msgBody += "<b>BillDetailsFK:</b> " + resource.BillDetailsFK.Value.ToString("#####0.00") + "<br>";
                if (resource.Notes != null) msgBody += "<b>Notes:</b> " + HttpUtility.HtmlEncode(resource.Notes) + "<br>";
                if (resource.SysRef != null) msgBody += "<b>SysRef:</b> " + HttpUtility.HtmlEncode(resource.SysRef) + "<br>";
                // These records are read only to decide whether an Attachments section is wanted
                // at all; the list is fetched again inside the folder check for the loop.
                ICollection<AffidavitAttachment> affidavitAttachments = await resource.AffidavitAttachmentAffidavitFKs("?");
                if (affidavitAttachments.Any())
                {
                    affidavitAttachments = null;
                    // Files are expected under a site folder named by the client name and the
                    // entry ID, so with client name X and entry 15 the folder is ~/X/15.
                    string sPath = HttpContext.Current.Server.MapPath("~/" + ClientName + "/" + resource.EntryID);
                    // When the entry's folder is missing, the whole Attachments section is
                    // omitted, even though attachment records exist.
                    if (Directory.Exists(sPath))
                    {
                        msgBody += "<hr><b>Attachments:</b>";
                        string strLocalRootDirectory = HttpContext.Current.Server.MapPath("~/FilesStore");
                        string strLocalHosting = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string strHostDirectory = sPath.Replace(strLocalRootDirectory, strLocalHosting).Replace("\\", "/");
                        ICollection<AffidavitAttachment> attachments = await resource.AffidavitAttachmentAffidavitFKs("?");
                        // Records whose file is not on disk are skipped without notice, so the
                        // mail can list fewer links than there are attachment records, or none
                        // under the heading.
                        foreach (AffidavitAttachment item in attachments)
                            if (item != null && File.Exists(Path.Combine(sPath, item.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which a path segment does not
                                // decode back to a space. For example, "my file.pdf" becomes
                                // "my%20file.pdf".
                                string url = strHostDirectory + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                msgBody += "<br><a href=\"" + url + "\">" + url + "</a>";
                            }
                    }
                    sPath = null;
                }
                // The current user's address goes on copy.
                string sCC = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case and is the same for every
                // action; which action happened shows only in the by-line.
                await Utils.SendMail(eMails, sCC, "", "", msgBody, "Automatic Notification from ErpWeb " + ClientName.ToUpper() + " ***Don't Reply*** : Affidavit Module", true, "");
            }
            // The SMS is decided separately from the e-mail, so either can be sent without the
            // other.
            if (sSMSNos != "")
            {
                await Utils.SendSMS(sSMSNos, "ERPWeb " + ClientName + ": Affidavit Module data updated, please check", "", "Default", "", "");
            }
        }
        #endregion Notify after post

        #region Workflow

        public static async Task ProcessAffidavitAttachment(AffidavitAttachment resource, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Recipients set up for the attachment table only decide whether mail is sent; the mail
        /// itself goes to whatever addresses the affidavit overload looks up for the parent's table
        /// and entry. AffidavitAffidavitFK must be loaded, and an AffidavitFK of zero or less sends
        /// no mail.
        /// </summary>
        public static async Task NotifyAfterPost(AffidavitAttachment resource, Utils.CrudAction crudAction, string remarks, bool resend)
        {
            string ClientName = Utils.GetClientName();
            string eMails = "";
            string sSMSNos = "";
            (eMails, sSMSNos) = await Utils.GetEmailSmsAddress(resource._TableName, resource.EntryID, eMails, sSMSNos);
            if (eMails != "")
            {
                if (resource.AffidavitFK > 0)
                    await NotifyAfterPost(resource.AffidavitAffidavitFK, crudAction, remarks, resend);
            }
            // This SMS goes to the attachment table's numbers, and the affidavit overload above
            // may send its own SMS to the parent's numbers, so one save can produce two messages.
            if (sSMSNos != "")
            {
                await Utils.SendSMS(sSMSNos, "ERPWeb " + ClientName + ": Affidavit Module data updated, please check", "", "Default", "", "");
            }
        }
        #endregion Workflow

        #region Workflow

        public static async Task ProcessAffidavitAttachmentType(AffidavitAttachmentType resource, Utils.CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(AffidavitAttachmentType resource, Utils.CrudAction crudAction, string remarks, bool resend)
        {
            string ClientName = Utils.GetClientName();
            string eMails = "";
            string sSMSNos = "";
            (eMails, sSMSNos) = await Utils.GetEmailSmsAddress(resource._TableName, resource.EntryID, eMails, sSMSNos);
            if (eMails != "")
            {
                // The layout matches the affidavit notice but has no attachment section;
                // IsRequired prints through bool.ToString as True or False.
                string msgBody = "<hr />";
                msgBody += "<br><b>Entry ID:</b> " + resource.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) msgBody += "<b>Created By:</b> " + HttpUtility.HtmlEncode(resource.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) msgBody += "<b>Updated By:</b> " + HttpUtility.HtmlEncode(resource.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) msgBody += "<b>Deleted By:</b> " + HttpUtility.HtmlEncode(resource.UpdatedBy) + "<br>";
                msgBody += "<b>DivorceAttachmentTypeName:</b> " + HttpUtility.HtmlEncode(resource.DivorceAttachmentTypeName) + "<br>";
                msgBody += "<b>IsRequired:</b> " + resource.IsRequired + "<br>";
                string sCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(eMails, sCC, "", "", msgBody, "Automatic Notification from ErpWeb " + ClientName.ToUpper() + " ***Don't Reply*** : Affidavit Module", true, "");
            }
            if (sSMSNos != "")
            {
                await Utils.SendSMS(sSMSNos, "ERPWeb " + ClientName + ": Affidavit Module data updated, please check", "", "Default", "", "");
            }
        }
        #endregion Workflow

        #region Workflow

        public static async Task ProcessAffidavitRecipient(AffidavitRecipient resource, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(resource.CustomerRecipient);
        }
        #endregion Workflow
    }
}
