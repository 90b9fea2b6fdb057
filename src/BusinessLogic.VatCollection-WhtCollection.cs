/*
 * Builds and sends change notifications for four tax record types (VAT collections, VAT
 * remittances, WHT deductions and WHT collections), with one NotifyViaEmailAndSms overload for
 * each. Every overload first passes the record's table name and EntryID to GetEmailSmsAddress to
 * get an e-mail address and a mobile number. It then handles the two channels independently: a
 * non-empty address gets an HTML mail through SendMail, and a non-empty number gets a fixed SMS
 * through SendSMS. The first three overloads build the HTML body from the record's fields,
 * HTML-encoding text values, while the WHT collection overload sends the caller's mailBody
 * unchanged. The deduction overload also links attachment files found on disk, so it needs a live
 * ASP.NET request.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the VAT collection body locally; unlike the other overloads, it takes no mailBody
        /// argument. The empty-string seeds go into GetEmailSmsAddress and are replaced by its
        /// returned tuple, so an empty result on either channel skips that channel.
        /// </summary>
        public static async Task NotifyViaEmailAndSms(VatCollection gt, CrudAction crudAction)
        {
            var clientName = GetClientName();
            var toEmail = "";
            var toMobile = "";
            (toEmail, toMobile) = await GetEmailSmsAddress(gt._TableName, gt.EntryID, toEmail, toMobile);

            if (toEmail != "")
            {
                string mailBody = $"<b>{nameof(VatCollection)}</b> <br/>" +
                    $"<b>EntryID</b> : {gt.EntryID} <br/>";

                // At most one audit line is added: Create shows CreatedBy, Edit and Delete both
                // show UpdatedBy, and any other CrudAction value shows neither.
                if (crudAction == CrudAction.Create) mailBody += $"<b>CreatedBy</b> : {HttpUtility.HtmlEncode(gt.CreatedBy)} <br/>";
                if (crudAction == CrudAction.Edit) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";
                if (crudAction == CrudAction.Delete) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";

                mailBody +=
                    $"<b>CollectedBy</b> : {HttpUtility.HtmlEncode(gt.CollectedBy)} <br/>" +
                    $"<b>CollectedFrom</b> : {HttpUtility.HtmlEncode(gt.CollectedFrom)} <br/>" +
                    $"<b>DateCollected</b> : {gt.DateCollected.ToString("dd-MMM-yyyy")} <br/>";

                // Nullable numbers appear only when they hold a value. The "n2" format gives
                // grouped digits and two decimals in the current culture, so 1234.5 becomes
                // 1,234.50 under an English culture.
                if (gt.TransCount != null) mailBody += $"<b>TransCount</b> : {gt.TransCount.Value.ToString("n2")} <br/>";
                // The currency line joins the key and the CurrencyName of CurrencyCurrencyFK with
                // a slash, so CurrencyCurrencyFK is read whenever CurrencyFK is set.
                if (gt.CurrencyFK != null) mailBody += $"<b>CurrencyFK</b> : {HttpUtility.HtmlEncode(gt.CurrencyFK)}/{HttpUtility.HtmlEncode(gt.CurrencyCurrencyFK.CurrencyName)} <br/>";
                mailBody +=
                    $"<b>VatAmount</b> : {gt.VatAmount.ToString("n2")} <br/>" +
                    $"<b>PrincipalAmount</b> : {gt.PrincipalAmount.ToString("n2")} <br/>";
                if (gt.TransactionAmount != null) mailBody += $"<b>TransactionAmount</b> : {gt.TransactionAmount.Value.ToString("n2")} <br/>";
                mailBody +=
                    $"<b>TransactionSourceFK</b> : {HttpUtility.HtmlEncode(gt.TransactionSourceFK)} <br/>";
                if (gt.VatRemittanceFK != null) mailBody += $"<b>VatRemittanceFK</b> : {gt.VatRemittanceFK.Value.ToString("n2")} <br/>";
                if (gt.Notes != null) mailBody += $"<b>Notes</b> : {HttpUtility.HtmlEncode(gt.Notes)} <br/>";
                if (gt.SysRef != null) mailBody += $"<b>SysRef</b> : {HttpUtility.HtmlEncode(gt.SysRef)} <br/>";

                var fromEmail = toEmail;
                var fromDisplayname = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address receives the mail, with a copy to the current user's e-mail.
                await SendMail(fromEmail, fromDisplayname,
                                        "", "",
                                        mailBody, $"NOTIFICATION: {clientName.ToUpper()} VAT COLLECTION", true);
                fromEmail = null;
                fromDisplayname = null;
                mailBody = null;
            }

            // The SMS branch runs whether or not a mail was sent, and its text names only the
            // client and the record type, not the record itself.
            if (toMobile != "")
            {
                await SendSMS(toMobile, $"Dear IT Personnel," +
                                    $"A {clientName} VAT Collection Record was CHANGED. ", "233", "", "", "");
            }
        }

        /// <summary>
        /// When an address is found, any mailBody passed in is discarded, because the body is
        /// rebuilt from the remittance fields.
        /// </summary>
        public static async Task NotifyViaEmailAndSms(VatRemittance gt, CrudAction crudAction, string mailBody, bool isAttention = false)
        {
            var clientName = GetClientName();
            var toEmail = "";
            var toMobile = "";
            (toEmail, toMobile) = await GetEmailSmsAddress(gt._TableName, gt.EntryID, toEmail, toMobile);

            if (toEmail != "")
            {
                // The body is started by assignment, not by appending, so text from the caller
                // never reaches the mail.
                mailBody = $"<b>{nameof(VatRemittance)}</b> <br/>" +
                    $"<b>EntryID</b> : {gt.EntryID} <br/>";

                if (crudAction == CrudAction.Create) mailBody += $"<b>CreatedBy</b> : {HttpUtility.HtmlEncode(gt.CreatedBy)} <br/>";
                if (crudAction == CrudAction.Edit) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";
                if (crudAction == CrudAction.Delete) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";

                mailBody +=
                    $"<b>RemittanceRef</b> : {HttpUtility.HtmlEncode(gt.RemittanceRef)} <br/>" +
                    $"<b>VatAmountRemitted</b> : {gt.VatAmountRemitted.ToString("n2")} <br/>" +
                    $"<b>DateRemitted</b> : {gt.DateRemitted.ToString("dd-MMM-yyyy")} <br/>";
                if (gt.CurrencyFK != null) mailBody += $"<b>CurrencyFK</b> : {HttpUtility.HtmlEncode(gt.CurrencyFK)}/{HttpUtility.HtmlEncode(gt.CurrencyCurrencyFK.CurrencyName)} <br/>";
                mailBody +=
                    $"<b>RemittedToFirsAccountFK</b> : {HttpUtility.HtmlEncode(gt.RemittedToFirsAccountFK)} <br/>";

                if (gt.Notes != null) mailBody += $"<b>Notes</b> : {HttpUtility.HtmlEncode(gt.Notes)} <br/>";
                if (gt.SysRef != null) mailBody += $"<b>SysRef</b> : {HttpUtility.HtmlEncode(gt.SysRef)} <br/>";
                if (gt.VatFilingFK != null) mailBody += $"<b>VatFilingFK</b> : {gt.VatFilingFK.Value.ToString("n2")} <br/>";

                // The looked-up address is the first SendMail argument and the current user's
                // e-mail is the second; the subject carries the client name in upper case.
                var fromEmail = toEmail;
                var fromDisplayname = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, fromDisplayname,
                                        "", "",
                                        mailBody, $"NOTIFICATION: {clientName.ToUpper()} VAT REMITTANCE", true);
                fromEmail = null;
                fromDisplayname = null;
                mailBody = null;
            }

            if (toMobile != "")
            {
                await SendSMS(toMobile, $"Dear IT Personnel," +
                                    $"A {clientName} VAT Remittance Record was CHANGED. ", "233", "", "", "");
            }
        }

        /// <summary>
        /// Builds the deduction body the same way as the remittance overload, then adds attachment
        /// links when the record has attachment rows and their upload folder exists.
        /// </summary>
        public static async Task NotifyViaEmailAndSms(WhtDeduction gt, CrudAction crudAction, string mailBody, bool isAttention = false)
        {
            var clientName = GetClientName();
            var toEmail = "";
            var toMobile = "";
            (toEmail, toMobile) = await GetEmailSmsAddress(gt._TableName, gt.EntryID, toEmail, toMobile);

            if (toEmail != "")
            {
                mailBody = $"<b>{nameof(WhtDeduction)}</b> <br/>" +
                    $"<b>EntryID</b> : {gt.EntryID} <br/>";

                if (crudAction == CrudAction.Create) mailBody += $"<b>CreatedBy</b> : {HttpUtility.HtmlEncode(gt.CreatedBy)} <br/>";
                if (crudAction == CrudAction.Edit) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";
                if (crudAction == CrudAction.Delete) mailBody += $"<b>UpdatedBy</b> : {HttpUtility.HtmlEncode(gt.UpdatedBy)} <br/>";

                mailBody +=
                    $"<b>TaxPayer</b> : {HttpUtility.HtmlEncode(gt.TaxPayer)} <br/>" +
                    $"<b>StateOfResidence</b> : {HttpUtility.HtmlEncode(gt.StateOfResidence)} <br/>";

                if (gt.CurrencyFK != null) mailBody += $"<b>CurrencyFK</b> : {HttpUtility.HtmlEncode(gt.CurrencyFK)}/{HttpUtility.HtmlEncode(gt.CurrencyCurrencyFK.CurrencyName)} <br/>";
                mailBody += $"<b>DateDeducted</b> : {gt.DateDeducted.ToString("dd-MMM-yyyy")} <br/>";

                if (gt.SysRef != null) mailBody += $"<b>SysRef</b> : {HttpUtility.HtmlEncode(gt.SysRef)} <br/>";
                if (gt.Reference != null) mailBody += $"<b>Reference</b> : {HttpUtility.HtmlEncode(gt.Reference)} <br/>";
                if (gt.Notes != null) mailBody += $"<b>Notes</b> : {HttpUtility.HtmlEncode(gt.Notes)} <br/>";

                // Load the attachments
                ICollection<WhtDeductionAttachment> atts2 = await gt.WhtDeductionAttachmentWhtDeductionFKs();
                // The attachment query only acts as a gate here; the collection is dropped, then
                // queried again once the folder is confirmed.
                if (atts2.Any())
                {
                    atts2 = null;

                    // Get the Path to the upload folder
                    string physicalFolder = HttpContext.Current.Server.MapPath($"~/asset/ImageUpload/{clientName}/{gt.EntryID}");

                    // Without the folder, no Attachments heading is written, even when attachment
                    // rows exist.
                    if (System.IO.Directory.Exists(physicalFolder))
                    {
                        mailBody += "<br/><br/><b>Attachments: </b>";
                        // Get MapPath of ~/
                        string mapPathTilde = HttpContext.Current.Server.MapPath("~/");
                        // Get Domain Url
                        string domainUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string folderUrl = physicalFolder.Replace(mapPathTilde, domainUrl).Replace(@"\", "/");

                        ICollection<WhtDeductionAttachment> atts4 = await gt.WhtDeductionAttachmentWhtDeductionFKs();

                        foreach (var att in atts4)
                        {
                            // Rows that are null, or whose file is missing from the folder, are
                            // skipped, so only files present on disk are linked.
                            if (att == null || !File.Exists(Path.Combine(physicalFolder, att.Filename))) continue;
                            // UrlEncode writes a space as '+' and a literal plus sign as %2B, so
                            // this Replace changes only spaces; for example, my file.pdf becomes
                            // my%20file.pdf.
                            var attUrl = folderUrl + "/" + HttpUtility.UrlEncode(att.Filename).Replace(@"+", "%20");
                            // The URL is HTML-encoded both in href and in the link text; an
                            // apostrophe left in place by UrlEncode becomes &#39; and cannot end
                            // the single-quoted attribute.
                            mailBody += $"<a target='_blank' href='{HttpUtility.HtmlEncode(attUrl)}'>{HttpUtility.HtmlEncode(attUrl)}</a>";
                            attUrl = null;
                        }
                        atts4 = null;

                        mapPathTilde = null;
                        domainUrl = null;
                        folderUrl = null;
                    }
                    physicalFolder = null;
                }

                var fromEmail = toEmail;
                var fromDisplayname = await CommonBusinessLogic.GetUserEmail();
                // The deduction mail is sent whether or not any attachment links were added.
                await SendMail(fromEmail, fromDisplayname,
                                        "", "",
                                        mailBody, $"NOTIFICATION: {clientName.ToUpper()} WHT DEDUCTION", true);
                fromEmail = null;
                fromDisplayname = null;
                mailBody = null;
            }

            if (toMobile != "")
            {
                await SendSMS(toMobile, $"Dear IT Personnel," +
                                    $"A {clientName} WHT Deduction Record was CHANGED. ", "233", "", "", "");
            }
        }

        /// <summary>
        /// Sends mailBody exactly as the caller built it. No record fields are read apart from the
        /// table name and EntryID used for the address lookup, so the body reaches SendMail as
        /// given.
        /// </summary>
        public static async Task NotifyViaEmailAndSms(WhtCollection gt, CrudAction crudAction, string mailBody, bool isAttention = false)
        {
            var clientName = GetClientName();
            var toEmail = "";
            var toMobile = "";
            (toEmail, toMobile) = await GetEmailSmsAddress(gt._TableName, gt.EntryID, toEmail, toMobile);

            if (toEmail != "")
            {
                var fromEmail = toEmail;
                var fromDisplayname = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, fromDisplayname,
                                        "", "",
                                        mailBody, $"NOTIFICATION: {clientName.ToUpper()} WHT COLLECTION", true);
                fromEmail = null;
                fromDisplayname = null;
                mailBody = null;
            }

            if (toMobile != "")
            {
                // Sends the same fixed SMS as the other overloads; only the record-type wording
                // differs.
                await SendSMS(toMobile, $"Dear IT Personnel," +
                                    $"A {clientName} WHT COLLECTION Record was CHANGED. ", "233", "", "", "");
            }
        }
    }
}
