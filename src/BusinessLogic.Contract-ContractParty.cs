/*
 * Sends notifications after contract records are saved and checks the customers linked to a
 * contract party. Each notifying overload first looks up mail and SMS addresses for the record's
 * table and entry ID. A non-empty mail address leads to an HTML summary email sent from the
 * current user's address. A non-empty SMS address leads to a short text telling the reader to log
 * in to the ERP. Contract emails also link to attachment files in the client's upload folder, with
 * URLs built from the current HTTP request, so they need an active request context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds one email whose audit line depends on Action: Create reports CreatedBy, Edit
        /// reports UpdatedBy, and Delete reports UpdatedBy marked as a deletion. Any other action
        /// adds none of these. Free-text fields are HTML-encoded because the body is assembled from
        /// HTML tags.
        /// </summary>
        public static async Task NotifyAfterPost(Contract C, MyCode.Utils.CrudAction Action)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string mailAddress = "";
            string smsAddress = "";

            (mailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(C._TableName, C.EntryID, mailAddress, smsAddress);

            if (mailAddress != "")
            {
                string mailBody = "";

                mailBody = "Contract Details";
                mailBody += "<br />ContractPK = " + C.EntryID;
                if (Action == MyCode.Utils.CrudAction.Create) mailBody += "<br />CreatedBy = " + HttpUtility.HtmlEncode(C.CreatedBy);
                if (Action == MyCode.Utils.CrudAction.Edit) mailBody += "<br />UpdatedBy = " + HttpUtility.HtmlEncode(C.UpdatedBy);
                if (Action == MyCode.Utils.CrudAction.Delete) mailBody += "<br />(Deleted by user) " + HttpUtility.HtmlEncode(C.UpdatedBy);

                mailBody += "<br />ContractSubject = " + HttpUtility.HtmlEncode(C.ContractSubject);
                mailBody += "<br />ContractTypeFK = " + C.ContractTypeFK;
                // The ?. yields null for a missing start date, so the label is still written with
                // nothing after it, whereas a missing end date omits its line entirely.
                mailBody += "<br />ContractStartDate = " + C.ContractStartDate?.ToString("MM/dd/yyyy");
                if (C.ContractEndDate != null) mailBody += "<br />ContractEndDate = " + C.ContractEndDate.Value.ToString("MM/dd/yyyy");
                mailBody += "<br />ContractSum = " + C.ContractSum;
                // Writes the currency key and its name in the form key:name, read through the
                // CurrencyCurrencyFK navigation property.
                if (C.CurrencyFK != null) mailBody += "<br />CurrencyFK = " + C.CurrencyFK + ":" + HttpUtility.HtmlEncode(C.CurrencyCurrencyFK.CurrencyName);
                mailBody += "<br />ContractExecutionDate = " + C.ContractExecutionDate?.ToString("MM/dd/yyyy");
                if (C.Location != null) mailBody += "<br />Location = " + C.Location.Value.ToString();
                if (C.RenewalFrequency != null) mailBody += "<br />RenewalFrequency = " + C.RenewalFrequency.Value.ToString();
                if (C.CertifiedBy != null) mailBody += "<br />CertifiedBy = " + C.CertifiedBy.Value.ToString();
                if (C.SysRef != null) mailBody += "<br />SysRef = " + HttpUtility.HtmlEncode(C.SysRef);

                //**********************************-Attachments-*****************************************
                var ContractAttachments = await C.ContractAttachmentContractFKs("");
                if (ContractAttachments.Any())
                {
                    ContractAttachments = null;

                    // Attachment files are looked for under
                    // ~/Uploaded/Contract/{client}/{EntryID}. If that folder does not exist, the
                    // attachment section is left out of the email entirely.
                    var FilePath = HttpContext.Current.Server.MapPath($"~/Uploaded/Contract/" + ClientName + @"/" + C.EntryID);
                    if (Directory.Exists(FilePath))
                    {
                        mailBody += "<br /><b>Contract Attachments</b>";

                        var serverPath = HttpContext.Current.Server.MapPath(@"~/");
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var fullPath = FilePath.Replace(serverPath, baseUrl).Replace(@"\", "/");

                        foreach (var attachment in (await C.ContractAttachmentContractFKs("")).ToList())
                        {

                            if (attachment == null) continue;

                            // Lists only the attachments whose file is actually present on disk.
                            if (!File.Exists(Path.Combine(FilePath, attachment.Filename))) continue;

                            // UrlEncode writes spaces as '+', which does not mean a space in a URL
                            // path, so each '+' becomes %20. For example, 'my file.pdf' becomes
                            // 'my%20file.pdf'.
                            var balloonLocation = $"{fullPath}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20")}";
                            var encodedLocation = HttpUtility.HtmlEncode(balloonLocation);
                            mailBody += $@"<br /><a href=""{encodedLocation}"">{encodedLocation}</a>";
                        }
                    }
                    FilePath = null;
                }

                // The subject uses the client name in upper case, followed by CONTRACT
                // NOTIFICATION.
                await MyCode.Utils.SendMail(mailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, "" + ClientName.ToUpper() + " CONTRACT NOTIFICATION", true);
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A new contract message from " + ClientName + ". Login to ERP for more details", "", "PM", "", "");
            }

        }
        /// <summary>
        /// Has an empty body; the overload below, which takes Source and IsCascade, does the
        /// notifying for attachments.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAttachment CA, MyCode.Utils.CrudAction Action)
        {
        }
        public static async Task NotifyAfterPost(ContractAttachment CA, MyCode.Utils.CrudAction Action, string Source, bool IsCascade)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string mailAddress = "";
            string smsAddress = "";

            (mailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(CA._TableName, CA.EntryID, mailAddress, smsAddress);

            if (mailAddress != "")
            {
                // Only a positive ContractFK is forwarded. The email is then built by the parent
                // contract's overload that takes Source and IsCascade, so the attachment gets no
                // email body of its own.
                if (CA.ContractFK > 0) await NotifyAfterPost(CA.ContractContractFK, Action, Source, IsCascade);
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A new contract attachment message from " + ClientName + ". Login to ERP for more details", "", "PM", "", "");
            }

        }
        public static async Task NotifyAfterPost(ContractAttachmentType CAT, MyCode.Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Follows the same pattern as the contract email, but the body holds only the type name
        /// and the IsRequired flag along with the audit line.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAttachmentType CAT, MyCode.Utils.CrudAction Action, string Source, bool IsCascade)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string mailAddress = "";
            string smsAddress = "";

            (mailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(CAT._TableName, CAT.EntryID, mailAddress, smsAddress);

            if (mailAddress != "")
            {
                string mailBody = "";

                mailBody = "ContractAttachmentType Details";
                mailBody += "<br />EntryID = " + CAT.EntryID;
                if (Action == MyCode.Utils.CrudAction.Create) mailBody += "<br />CreatedBy = " + HttpUtility.HtmlEncode(CAT.CreatedBy);
                if (Action == MyCode.Utils.CrudAction.Edit) mailBody += "<br />UpdatedBy = " + HttpUtility.HtmlEncode(CAT.UpdatedBy);
                if (Action == MyCode.Utils.CrudAction.Delete) mailBody += "<br />(Deleted by user) " + HttpUtility.HtmlEncode(CAT.UpdatedBy);

                mailBody += "<br />ContractAttachmentTypeName = " + HttpUtility.HtmlEncode(CAT.ContractAttachmentTypeName);
                mailBody += "<br />IsRequired = " + CAT.IsRequired;

                await MyCode.Utils.SendMail(mailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, "" + ClientName.ToUpper() + " CONTRACTATTACHMENTTYPE NOTIFICATION", true);
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A new contract attachment type message from " + ClientName + ". Login to ERP for more details", "", "PM", "", "");
            }

        }
        /// <summary>
        /// Validates the party and signatory customers every time, and the witness only when
        /// Witness is set. Action is not used here.
        /// </summary>
        public static async Task NotifyAfterPost(ContractParty CP, MyCode.Utils.CrudAction Action)
        {
            await CommonBusinessLogic.ValidateCustomer(CP.CustomerParty);

            await CommonBusinessLogic.ValidateCustomer(CP.CustomerSignatory);

            if (CP.Witness != null) await CommonBusinessLogic.ValidateCustomer(CP.CustomerWitness);
        }
    }
}
