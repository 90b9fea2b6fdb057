/*
 * Sends change notices to a client for social media accounts, contract awards, job bank charges
 * and job advance payments. Every method follows one path. It reads the client name and gets the
 * email and mobile recipients for the record's table name and entry id from
 * Utils.GetEmailSmsAddress. When the email is non-empty, it builds an HTML body of "Label:
 * value<br/>" lines and sends it, passing the address from CommonBusinessLogic.GetUserEmail in the
 * bcc position. When the mobile is non-empty, it sends a fixed-text SMS tagged
 * SYS_ADMIN_TO_CUSTOMER. Free text is HTML-encoded, ids and numbers are written raw or through a
 * digit pattern, and dates use "dd MMM yyyy". The methods share no state and may be called in any
 * order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Lists the account's fields. When the account has media attachments stored under
        /// ~/FileStore/Media/{client}/{entry id}, it also adds a link for each file still on disk.
        /// It reads HttpContext.Current, so it must run while an HTTP request is being handled.
        /// </summary>
        public async Task SendSocialMediaAccountNotification(SocialMediaAccount socialMediaAccount, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            // Both start empty and are replaced by the returned tuple. An empty value turns that
            // channel off.
            string clientEmail = "", clientMobile = "";
            #region get client details

            (clientEmail, clientMobile) = await Utils.GetEmailSmsAddress(socialMediaAccount._TableName, socialMediaAccount.EntryID, clientEmail, clientMobile);

            #endregion

            #region send email

            if (clientEmail != "")
            {
                string emailBody = "Social Media Account<br/>";

                emailBody += $"Entry ID: {socialMediaAccount.EntryID.ToString()}<br/>";

                // Only one actor line is written: Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy.
                if (crudAction == Utils.CrudAction.Create)
                    emailBody += $"Created by: {socialMediaAccount.CreatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Edit)
                    emailBody += $"Updated by: {socialMediaAccount.UpdatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Delete)
                    emailBody += $"Deleted by: {socialMediaAccount.UpdatedBy.ToString()}<br/>";

                // SocialMediaFK is written as the raw id.
                emailBody += $"Social Media Type: {socialMediaAccount.SocialMediaFK.ToString()}<br/>";
                emailBody += $"Account Name: {HttpUtility.HtmlEncode(socialMediaAccount.AccountName)}<br/>";
                if (socialMediaAccount.AccountUrl != null) emailBody += $"Account Url: {HttpUtility.HtmlEncode(socialMediaAccount.AccountUrl)}<br/>";
                if (socialMediaAccount.FirstName != null) emailBody += $"First Name: {HttpUtility.HtmlEncode(socialMediaAccount.FirstName)}<br/>";
                if (socialMediaAccount.LastName != null) emailBody += $"Last Name: {HttpUtility.HtmlEncode(socialMediaAccount.LastName)}<br/>";
                // The format gives day, abbreviated month and four-digit year; for example, 5
                // March 1990 becomes 05 Mar 1990 under an English culture.
                if (socialMediaAccount.BirthDate != null)
                    emailBody += $"Birth Date: {socialMediaAccount.BirthDate.Value.ToString("dd MMM yyyy")}<br/>";
                // The password itself is never sent. A set password appears only as asterisks.
                if (socialMediaAccount.Password != null) emailBody += "Password: ********<br/>";
                if (socialMediaAccount.Notes != null) emailBody += $"Notes: {HttpUtility.HtmlEncode(socialMediaAccount.Notes)}<br/>";
                if (socialMediaAccount.SysRef != null) emailBody += $"Ref: {HttpUtility.HtmlEncode(socialMediaAccount.SysRef)}<br/>";


                #region media

                // Filtered by the "Media Files" argument and used only to decide whether to look
                // for the folder.
                var attachments = await socialMediaAccount.SocialMediaTalneViotachmentSocialMediaAccountFKs("Media Files");

                if (attachments.Any())
                {
                    attachments = null;

                    var mediaDirPath = HttpContext.Current.Server.MapPath(
                        $"~/FileStore/Media/{clientName}/{socialMediaAccount.EntryID.ToString()}");
                    // If the folder is not on disk, no media section is written, even when
                    // attachment rows exist.
                    if (Directory.Exists(mediaDirPath))
                    {
                        emailBody += "<br/>Media Files:<br/>";

                        var sourcePath = HttpContext.Current.Server.MapPath(@"~/FileStore/");
                        var mediaUrl = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/FileStore/";
                        var mediaDirUrl = mediaDirPath
                            .Replace(sourcePath, mediaUrl)
                            .Replace(@"\", @"/");

                        // The attachments are queried again with the same filter for the loop.
                        var attachmentsX = await socialMediaAccount.SocialMediaTalneViotachmentSocialMediaAccountFKs("Media Files");

                        foreach (var attachment in attachmentsX)
                        {
                            // Null rows and files missing from the folder are skipped, so each
                            // link names a file that was present when the mail was built.
                            if (attachment == null) continue;

                            if (!File.Exists(Path.Combine(mediaDirPath, attachment.Filename))) continue;

                            // UrlEncode writes a space as +, which a URL path reads as a literal
                            // plus, so it is turned into %20; for example, "my photo.jpg" becomes
                            // my%20photo.jpg.
                            var mediaFileUrl =
                                $"{mediaDirUrl}/{HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", "%20")}";

                            // The same URL is both the link target and its visible text.
                            emailBody += $"<a href=\"{mediaFileUrl}\">{mediaFileUrl}</a><br/>";
                        }
                    }

                    mediaDirPath = null;
                }

                #endregion


                // Fetched before the send and passed in the bcc position.
                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name plus a fixed label; for example,
                // client abc gives ABC - Social Media Account.
                await Utils.SendMail(
                    clientEmail,
                    bccEmail,
                    "",
                    "",
                    emailBody,
                    $"{clientName.ToUpper()} - Social Media Account",
                    true,
                    "");
            }

            #endregion

            #region send sms

            // The SMS carries only fixed text and the client name. It is sent whether or not an
            // email went out.
            if (clientMobile != "")
            {
                await Utils.SendSMS(clientMobile,
                    $"{clientName} supplier update",
                    "",
                    ErpWeb.Services.MyCode.EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER,
                    "",
                    "");
            }

            #endregion
        }


        /// <summary>
        /// Builds a contract award notice with dates, award type, contract sum and optional tax
        /// amounts, ending with the awarding user.
        /// </summary>
        public async Task SendContractAwardNotification(ContractAward contractAward, Utils.CrudAction crudAction, string remarks, bool silent)
        {

            string clientName = Utils.GetClientName();

            string clientEmail = "", clientMobile = "";
            #region get client details

            (clientEmail, clientMobile) = await Utils.GetEmailSmsAddress(contractAward._TableName, contractAward.EntryID, clientEmail, clientMobile);

            #endregion

            #region send email

            if (clientEmail != "")
            {

                string emailBody = "Contract Award<br/>";

                emailBody += $"Entry ID: {contractAward.EntryID.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    emailBody += $"Created by: {contractAward.CreatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Edit)
                    emailBody += $"Updated by: {contractAward.UpdatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Delete)
                    emailBody += $"Deleted by: {contractAward.UpdatedBy.ToString()}<br/>";

                // The "####;-####;######" pattern has positive, negative and zero sections: 1234
                // gives 1234, -56 gives -56, and 0 gives an empty string because # prints no digit
                // for zero. Fractions round to whole units, so 1234.56 gives 1235, and longer
                // numbers keep all their digits.
                if (contractAward.ParentFK != null) emailBody += $"Ref Ids: {contractAward.ParentFK.Value.ToString("####;-####;######")}<br/>";

                emailBody += $"Name: {HttpUtility.HtmlEncode(contractAward.ContractName)}<br/>";
                // AwardDate and both expected dates are not nullable, so they are always written.
                emailBody += $"Award Date: {contractAward.AwardDate.ToString("dd MMM yyyy")}<br/>";
                emailBody += $"Award Type: {contractAward.ContractAwardTypeFK.ToString()}<br/>";
                // The contract sum uses plain ToString. Unlike the tax lines, it keeps decimals
                // and shows 0.
                emailBody += $"Contract Sum: {contractAward.TotalContractSum.ToString()}<br/>";
                // Tax lines appear only when set. A set value of zero still prints its label, with
                // nothing after it.
                if (contractAward.VatAmount != null) emailBody += $"VAT: {contractAward.VatAmount.Value.ToString("####;-####;######")}<br/>";
                if (contractAward.WhtAmount != null) emailBody += $"WHT: {contractAward.WhtAmount.Value.ToString("####;-####;######")}<br/>";
                if (contractAward.OtherTaxAmount != null) emailBody += $"Other Taxes: {contractAward.OtherTaxAmount.Value.ToString("####;-####;######")}<br/>";
                emailBody += $"Expected Start Date: {contractAward.ExpectedStartDate.ToString("dd MMM yyyy")}<br/>";
                emailBody += $"Expected End Date: {contractAward.ExpectedEndDate.ToString("dd MMM yyyy")}<br/>";
                if (contractAward.ActualStartDate != null) emailBody += $"Actual Start Date: {contractAward.ActualStartDate.Value.ToString("dd MMM yyyy")}<br/>";
                if (contractAward.ActualEndDate != null) emailBody += $"Actual End Date: {contractAward.ActualEndDate.Value.ToString("dd MMM yyyy")}<br/>";
                if (contractAward.SysRef != null) emailBody += $"Ref: {HttpUtility.HtmlEncode(contractAward.SysRef)}<br/>";
                
                // AwardedBy is written raw and always comes last.
                emailBody += $"Awarded by: {contractAward.AwardedBy.ToString()}<br/>";

                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    clientEmail,
                    bccEmail,
                    "",
                    "",
                    emailBody,
                    $"{clientName.ToUpper()} - Contract Award",
                    true,
                    "");
            }

            #endregion

            #region send sms

            if (clientMobile != "")
            {
                // Same SMS path and tag as the other notices; only the fixed text differs.
                await Utils.SendSMS(clientMobile,
                    $"{clientName} contract direction",
                    "",
                    ErpWeb.Services.MyCode.EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER,
                    "",
                    "");
            }

            #endregion

        }

        /// <summary>
        /// Builds a bank charges notice with the job and customer bank account ids, amount, date
        /// and reference, plus an optional charges type, notes and reference numbers.
        /// </summary>
        public async Task SendJobBankChargesNotification(JobBankCharges jobBankCharges, Utils.CrudAction crudAction, string remarks, bool silent)
        {

            string clientName = Utils.GetClientName();

            string clientEmail = "", clientMobile = "";
            #region get client details

            (clientEmail, clientMobile) = await Utils.GetEmailSmsAddress(jobBankCharges._TableName, jobBankCharges.EntryID, clientEmail, clientMobile);

            #endregion

            #region send email

            if (clientEmail != "")
            {
                string emailBody = "Bank Charges<br/>";

                emailBody += $"Entry ID: {jobBankCharges.EntryID.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    emailBody += $"Created by: {jobBankCharges.CreatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Edit)
                    emailBody += $"Updated by: {jobBankCharges.UpdatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Delete)
                    emailBody += $"Deleted by: {jobBankCharges.UpdatedBy.ToString()}<br/>";

                emailBody += $"Job Bank Account Id: {jobBankCharges.JobFK.ToString()}<br/>";
                emailBody += $"Bank Account Id: {jobBankCharges.CustomerBankAccountFK.ToString()}<br/>";
                // Amount goes through the digit pattern, so a zero amount prints an empty value
                // and fractions round to whole units.
                emailBody += $"Amount: {jobBankCharges.Amount.ToString("####;-####;######")}<br/>";
                emailBody += $"Date: {jobBankCharges.TransDate.ToString("dd MMM yyyy")}<br/>";
                // The charges type id is written only when set, through the same pattern.
                if (jobBankCharges.BankChargesTypeFK != null) emailBody += $"Charges Type Id: {jobBankCharges.BankChargesTypeFK.Value.ToString("####;-####;######")}<br/>";


                // Reference is always written. HtmlEncode of null returns null, which interpolates
                // as an empty value.
                emailBody += $"Reference: {HttpUtility.HtmlEncode(jobBankCharges.Reference)}<br/>";

                if (jobBankCharges.Notes != null) emailBody += $"Notes: {HttpUtility.HtmlEncode(jobBankCharges.Notes)}<br/>";
                // CostAllocation and ItemCount are nullable numbers, shown only when set and
                // formatted with the same pattern.
                if (jobBankCharges.CostAllocation != null) emailBody += $"Cost From: {jobBankCharges.CostAllocation.Value.ToString("####;-####;######")}<br/>";
                if (jobBankCharges.SysRef != null) emailBody += $"Ref: {HttpUtility.HtmlEncode(jobBankCharges.SysRef)}<br/>";
                if (jobBankCharges.ItemCount != null) emailBody += $"Ref Item: {jobBankCharges.ItemCount.Value.ToString("####;-####;######")}<br/>";

                // Fetched before the send and passed in the bcc position.
                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    clientEmail,
                    bccEmail,
                    "",
                    "",
                    emailBody,
                    $"{clientName.ToUpper()} - Bank Charges",
                    true,
                    "");
            }

            #endregion

            #region send sms

            // The SMS is sent independently of the email, with the same tag as the other notices.
            if (clientMobile != "")
            {
                await Utils.SendSMS(clientMobile,
                    $"{clientName} bank charges",
                    "",
                    ErpWeb.Services.MyCode.EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER,
                    "",
                    "");
            }

            #endregion

        }

        /// <summary>
        /// Uses the same layout as the bank charges notice, but without a charges type line.
        /// </summary>
        public async Task SendJobAdvancePaymentNotification(JobAdvancePayment jobAdvancePayment, Utils.CrudAction crudAction, string remarks, bool silent)
        {

            string clientName = Utils.GetClientName();

            string clientEmail = "", clientMobile = "";
            #region get client details

            (clientEmail, clientMobile) = await Utils.GetEmailSmsAddress(jobAdvancePayment._TableName, jobAdvancePayment.EntryID, clientEmail, clientMobile);

            #endregion

            #region send email

            if (clientEmail != "")
            {
                string emailBody = "Job Payhances<br/>";

                emailBody += $"Entry ID: {jobAdvancePayment.EntryID.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    emailBody += $"Created by: {jobAdvancePayment.CreatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Edit)
                    emailBody += $"Updated by: {jobAdvancePayment.UpdatedBy.ToString()}<br/>";

                if (crudAction == Utils.CrudAction.Delete)
                    emailBody += $"Deleted by: {jobAdvancePayment.UpdatedBy.ToString()}<br/>";

                emailBody += $"Job Id: {jobAdvancePayment.JobFK.ToString()}<br/>";
                emailBody += $"Customer Bank Account Id: {jobAdvancePayment.CustomerBankAccountFK.ToString()}<br/>";
                // Uses the same digit pattern as elsewhere: 2500 gives 2500, and 0 gives an empty
                // value.
                emailBody += $"Amount: {jobAdvancePayment.Amount.ToString("####;-####;######")}<br/>";
                emailBody += $"Date: {jobAdvancePayment.TransDate.ToString("dd MMM yyyy")}<br/>";
                emailBody += $"Reference: {HttpUtility.HtmlEncode(jobAdvancePayment.Reference)}<br/>";
                if (jobAdvancePayment.Notes != null) emailBody += $"Notes: {HttpUtility.HtmlEncode(jobAdvancePayment.Notes)}<br/>";
                // CostAllocation is labelled Ref Job here and Cost From in the bank charges
                // notice.
                if (jobAdvancePayment.CostAllocation != null) emailBody += $"Ref Job: {jobAdvancePayment.CostAllocation.Value.ToString("####;-####;######")}<br/>";
                if (jobAdvancePayment.SysRef != null) emailBody += $"Ref Sys: {HttpUtility.HtmlEncode(jobAdvancePayment.SysRef)}<br/>";
                if (jobAdvancePayment.ItemCount != null) emailBody += $"Ref Item: {jobAdvancePayment.ItemCount.Value.ToString("####;-####;######")}<br/>";

                // Fetched before the send and passed in the bcc position.
                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    clientEmail,
                    bccEmail,
                    "",
                    "",
                    emailBody,
                    $"{clientName.ToUpper()} - Job Payhances",
                    true,
                    "");
            }

            #endregion

            #region send sms

            if (clientMobile != "")
            {
                // The SMS carries only the client name and fixed text. It is sent whether or not
                // an email went out.
                await Utils.SendSMS(clientMobile,
                    $"{clientName} job payments",
                    "",
                    ErpWeb.Services.MyCode.EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER,
                    "",
                    "");
            }

            #endregion
        }
    }
}
