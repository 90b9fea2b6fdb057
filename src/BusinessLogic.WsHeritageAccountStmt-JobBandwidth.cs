/*
 * Sends notification email and SMS for saved records of four model types. Each notifier looks up
 * an email address and a mobile number for the record's table and entry ID. When an email address
 * is found, it builds an HTML body of labelled field lines. Text values pass through Html, and
 * fields that can be absent are added only when present. When a mobile number is found, it sends a
 * fixed confirmation SMS, whether or not an email went out. The equipment notifier also lists
 * links to attachment files found on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// HTML-encodes a value so text such as "A&lt;B" is shown as "A&amp;lt;B" in the email body
        /// instead of being read as markup.
        /// </summary>
        private static string Html(string value)
        {
            return System.Web.HttpUtility.HtmlEncode(value);
        }

        #region WS Heritage
        #region Account Statement
        /// <summary>
        /// Emails the fields of an account statement request, then sends an SMS. The mode decides
        /// the audit line: Create adds CreatedBy, Edit and Delete add UpdatedBy, and any other mode
        /// adds neither.
        /// </summary>
        public static async Task _EmailSmsNotifyAccountStmtRequest(WsHeritageAccountStmt model, MyCode.Utils.CrudAction mode)
        {
            string clientNameAbr = MyCode.Utils.GetClientName();

            // Both addresses start empty and are replaced by the lookup result. A channel whose
            // address is still empty after the lookup is skipped.
            string emailAdd = "", mobileNum = "";
            (emailAdd, mobileNum) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAdd, mobileNum); //try to access email and mobile phone from some other tables

            #region Sending Mail
            // The whole email step, including the sender value lookup, runs only when the lookup
            // returned an email address.
            if (emailAdd != "")
            {
                string emailBody = "Dear BB Team,<br><br>";
                emailBody = emailBody + "EntryID: " + model.EntryID.ToString() + "<br>";
                if (mode == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + Html(model.CreatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                emailBody = emailBody + "WsHeritageAuthorizationTokenFK: " + Html(model.WsHeritageAuthorizationTokenFK.ToString()) + "<br>";
                // Nullable text fields get a line only when not null, so missing values leave no
                // empty label in the body.
                if (model.BatchId != null) emailBody = emailBody + "BatchId: " + Html(model.BatchId) + "<br>";
                emailBody = emailBody + "CustomerBankAccountFK: " + Html(model.CustomerBankAccountFK.ToString()) + "<br>";
                emailBody = emailBody + "AccountNumber: " + Html(model.AccountNumber) + "<br>";
                // Dates print as day/month/four-digit year and then 24-hour hours:minutes, so
                // afternoon hours appear as 13 to 23 with no AM/PM.
                emailBody = emailBody + "StartDate: " + model.StartDate.ToString("dd/MM/yyyy HH:mm") + "<br>";
                emailBody = emailBody + "EndDate: " + model.EndDate.ToString("dd/MM/yyyy HH:mm") + "<br>";
                emailBody = emailBody + "RequestDate: " + model.RequestDate.ToString("dd/MM/yyyy HH:mm") + "<br>";
                if (model.ResponseCode != null) emailBody = emailBody + "ResponseCode: " + Html(model.ResponseCode) + "<br>";
                if (model.ResponseMsg != null) emailBody = emailBody + "ResponseMsg: " + Html(model.ResponseMsg) + "<br>";
                if (model.ResponseDesc != null) emailBody = emailBody + "ResponseDesc: " + Html(model.ResponseDesc) + "<br>";
                if (model.SysRef != null) emailBody = emailBody + "SysRef: " + Html(model.SysRef) + "<br>";

                string emailAddFrom = emailAdd;
                string emailAddPasswd = await CommonBusinessLogic.GetUserEmail();

                // The subject is the client name in upper case followed by the record kind.
                await MyCode.Utils.SendMail(emailAddFrom, emailAddPasswd, "", "", emailBody,
                    "Re✎: " + clientNameAbr.ToUpper() + " - Account Statement Request", true, "");
            }
            #endregion
    
            #region Sending SMS
            // The SMS does not depend on the email branch, so it is sent even when no email
            // address was found.
            if (mobileNum != "")
            {
                await MyCode.Utils.SendSMS(mobileNum, "Your " + clientNameAbr + " Request has been recorded.");
            }
            #endregion
        }
        #endregion

        #region Account Statement Transaction
        /// <summary>
        /// Same flow as the account statement notifier, for a statement transaction. The
        /// userFullName and accept_sms_disable_email parameters are not read here.
        /// </summary>
        public static async Task _EmailSmsNotifyAccountStmtTransRequest(WsHeritageAccountStmtTrans model, MyCode.Utils.CrudAction mode,
            string userFullName, bool accept_sms_disable_email)
        {
            string clientNameAbr = MyCode.Utils.GetClientName();

            string emailAdd = "", mobileNum = "";
                 (emailAdd, mobileNum) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAdd, mobileNum); //try to access email and mobile phone from some other tables

            #region Sending Mail
            if (emailAdd != "")
            {
                string emailBody = "Dear BB Team,<br><br>";
                emailBody = emailBody + "EntryID: " + model.EntryID.ToString() + "<br>";
                if (mode == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + Html(model.CreatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                emailBody = emailBody + "WsHeritageAccountStmtFK: " + Html(model.WsHeritageAccountStmtFK.ToString()) + "<br>";
                emailBody = emailBody + "TransactionId: " + Html(model.TransactionId) + "<br>";
                // Amounts use "#,##0.00": digit grouping and exactly two decimals, so 1234.5
                // prints as "1,234.50". Separators follow the current culture.
                if (model.Debit.HasValue) emailBody = emailBody + "Debit: " + model.Debit.Value.ToString("#,##0.00") + "<br>";
                if (model.Credit.HasValue) emailBody = emailBody + "Credit: " + model.Credit.Value.ToString("#,##0.00") + "<br>";
                emailBody = emailBody + "TranParticular: " + Html(model.TranParticular) + "<br>";
                emailBody = emailBody + "TransDate: " + model.TransDate.ToString("dd/MM/yyyy HH:mm") + "<br>";
                emailBody = emailBody + "ValueDate: " + model.ValueDate.ToString("dd/MM/yyyy HH:mm") + "<br>";
                if (model.DrTranBalance.HasValue) emailBody = emailBody + "DrTranBalance: " + model.DrTranBalance.Value.ToString("#,##0.00") + "<br>";
                if (model.TransPartyBankSortcode != null) emailBody = emailBody + "TransPartyBankSortcode: " + Html(model.TransPartyBankSortcode) + "<br>";
                if (model.TransPartyBankAccountNumber != null) emailBody = emailBody + "TransPartyBankAccountNumber: " + Html(model.TransPartyBankAccountNumber) + "<br>";
                if (model.TransPartyEmailCsv != null) emailBody = emailBody + "TransPartyEmailCsv: " + Html(model.TransPartyEmailCsv) + "<br>";
                if (model.TransPartyPhoneCsv != null) emailBody = emailBody + "TransPartyPhoneCsv: " + Html(model.TransPartyPhoneCsv) + "<br>";
                if (model.SysRef != null) emailBody = emailBody + "SysRef: " + Html(model.SysRef) + "<br>";
                if (model.BankUniqueID != null) emailBody = emailBody + "BankUniqueID: " + Html(model.BankUniqueID) + "<br>";
                // This key is printed with the amount format, so a value of 42 appears as "42.00".
                if (model.TransPartyBankAccountFK != null) emailBody = emailBody + "TransPartyBankAccountFK: " + model.TransPartyBankAccountFK.Value.ToString("#,##0.00") + "<br>";
                if (model.CrTranBalance.HasValue) emailBody = emailBody + "CrTranBalance: " + model.CrTranBalance.Value.ToString("#,##0.00") + "<br>";

                string emailAddFrom = emailAdd;
                string emailAddPasswd = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(emailAddFrom, emailAddPasswd, "", "", emailBody,
                    "Re✎: " + clientNameAbr.ToUpper() + " - Account Statement Transaction Request", true, "");
            }
            #endregion

            #region Sending SMS
            if (mobileNum != "")
            {
                await MyCode.Utils.SendSMS(mobileNum, "Your " + clientNameAbr + " Request has been recorded.");
            }
            #endregion
        }
        #endregion
        #endregion

        #region Empss
        #region Equipment
        /// <summary>
        /// Emails equipment fields plus links to any attachment files, then sends the SMS.
        /// </summary>
        public static async Task _EmailSmsNotifyEquipment(Equipment model, MyCode.Utils.CrudAction mode, string userFullName, bool accept_sms_disable_email)
        {
            string clientNameAbr = MyCode.Utils.GetClientName();

            string emailAdd = "", mobileNum = "";
                 (emailAdd, mobileNum) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAdd, mobileNum); //try to access email and mobile phone from some other tables

            #region Sending Mail
            if (emailAdd != "")
            {
                string emailBody = "Dear BB Team,<br><br>";
                emailBody = emailBody + "EntryID: " + model.EntryID.ToString() + "<br>";
                if (mode == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + Html(model.CreatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                if (mode == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "UpdatedBy: " + Html(model.UpdatedBy.ToString()) + "<br>";
                emailBody = emailBody + "EquipmentName: " + Html(model.EquipmentName) + "<br>";
                // GoodsReceivedNotesFK is printed with the two-decimal amount format too, so 7
                // appears as "7.00".
                if (model.GoodsReceivedNotesFK != null) emailBody = emailBody + "GoodsReceivedNotesFK: " + model.GoodsReceivedNotesFK.Value.ToString("#,##0.00") + "<br>";
                if (model.SysRef != null) emailBody = emailBody + "SysRef: " + Html(model.SysRef) + "<br>";
                if (model.SerialNumber != null) emailBody = emailBody + "SerialNumber: " + Html(model.SerialNumber) + "<br>";

                #region Attachment List
                // Attachment links are added only if the record has attachment rows. The list is
                // fetched again for the loop below.
                if ((await model.EquipmentAttachmentEquipmentFKs("")).Any())
                {
                    // Attachments are expected in a folder per client name and entry ID under
                    // Uploads/_Models. MapPath turns that into a physical disk path.
                    string temp_filepath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/_Models/" + clientNameAbr + "/" + model.EntryID.ToString());

                    // If the folder is missing, the section is left out entirely, including the
                    // "Attachments:" heading.
                    if (System.IO.Directory.Exists(temp_filepath))
                    {
                        emailBody += "<br>Attachments:<br>";
                        string serverPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        string urlPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        // Builds the public folder URL from the physical path. The site root path
                        // is replaced with the request's scheme and host, and backslashes become
                        // forward slashes.
                        string filepath = temp_filepath.Replace(serverPath, urlPath).Replace(@"\", "/");
                        foreach (var item in await model.EquipmentAttachmentEquipmentFKs(""))
                        {
                            // Rows that are null, or whose file is not in the folder, are skipped.
                            // Only files that exist on disk get a link.
                            if (item == null) continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(temp_filepath, item.Filename))) continue;

                            // UrlEncode turns spaces into '+', which are then rewritten as %20 so
                            // they stay spaces in the path. For example, "my file.pdf" becomes
                            // "my%20file.pdf".
                            string publicationURL = filepath + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text, so quotes or angle brackets in a filename cannot
                            // break the tag.
                            emailBody = emailBody + "<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(publicationURL) + "' target='_blank'>" + Html(publicationURL) + "</a><br>";
                        }
                    }
                }
                #endregion

                string emailAddFrom = emailAdd;
                string emailAddPasswd = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(emailAddFrom, emailAddPasswd, "", "", emailBody,
                    "Re✎: " + clientNameAbr.ToUpper() + " - Equipment:", true, "");
            }
            #endregion

            #region Sending SMS
            if (mobileNum != "")
            {
                await MyCode.Utils.SendSMS(mobileNum, "Your " + clientNameAbr + " Request has been recorded.");
            }
            #endregion
        }
        #endregion

        #region Job Bandwidth
        /// <summary>
        /// Looks up addresses the same way as the other notifiers.
        /// </summary>
        public static async Task _EmailSmsNotifyJobBandwidth(JobBandwidth model, MyCode.Utils.CrudAction mode, string userFullName,
            bool accept_sms_disable_email)
        {
            string clientNameAbr = MyCode.Utils.GetClientName();

            string emailAdd = "", mobileNum = "";
                 (emailAdd, mobileNum) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAdd, mobileNum); //try to access email and mobile phone from some other tables

            #region Sending Mail
            if (emailAdd != "")
            {
                if (mode == MyCode.Utils.CrudAction.Create) { }
            }
            #endregion

            #region Sending SMS
            // Uses the same fixed SMS text as the other notifiers, naming only the client.
            if (mobileNum != "")
            {
                await MyCode.Utils.SendSMS(mobileNum, "Your " + clientNameAbr + " Request has been recorded.");
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
