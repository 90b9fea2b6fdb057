/*
 * Sends change notifications for three kinds of records: a token-validation transaction log entry,
 * a professional-fee job line and a property ownership change. Each public method looks up e-mail
 * and SMS targets for the record's table and EntryID. If an e-mail target exists, it builds a body
 * by joining OTWB.B text fragments with the record's fields and mails it. Separately, if an SMS
 * target exists, it sends a short message naming the client. String fields pass through EncodeHtml
 * before being appended, while keys, counts and formatted numbers and dates are appended as they
 * are.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading.Tasks;
    using Services.MyCode;
    using global::A;
    
    
    public partial class BusinessLogic
    {
        /// <summary>
        /// Converts any value to text and HTML-encodes it. Convert.ToString gives an empty string
        /// for a null object, so a null field yields an empty entry rather than an exception. For
        /// example, text holding &lt; and &amp; comes back with &amp;lt; and &amp;amp;.
        /// </summary>
        private static string EncodeHtml(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        public static async Task SendMail_ELVEDOR_TRANSACTION_LOG(WsElvedorValidateToken element, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Email and SMS start empty and are passed to GetEmailSmsAddress, and the returned
            // tuple replaces both. An empty result on either side skips that channel below.
            var Email = "";
            var SMS = "";
            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(element._TableName, element.EntryID, Email, SMS);
            if (!string.IsNullOrEmpty(Email))
            {
                var EmailBody = "";

                // The body opens with a fixed fragment and the record's EntryID. Every field line
                // in these methods ends with the same OTWB.B(1490130) fragment.
                EmailBody = OTWB.B(3257324) + OTWB.B(2951020) + element.EntryID + OTWB.B(1490130); 

                // At most one of these three checks matches. Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy, each under its own label fragment. Any other
                // action value adds no audit line.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    EmailBody += OTWB.B(2951041) + EncodeHtml(element.CreatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    EmailBody += OTWB.B(2951066) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    EmailBody += OTWB.B(2951089) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 

                EmailBody += OTWB.B(3187337) + element.WsElvedorApiFK + OTWB.B(1490130); 
                EmailBody += OTWB.B(3023985) + EncodeHtml(element.BatchId) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3256615) + EncodeHtml(element.Accesscode) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3024033) + EncodeHtml(element.Username) + OTWB.B(1490130); 
                // RequestDate is always written. DateConfirmed below uses the same OTWB.B(2954571)
                // format fragment.
                EmailBody += OTWB.B(3012396) + element.RequestDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130); 
                
                // Optional response fields are appended only when non-null, so an absent value
                // drops its whole line instead of showing an empty label.
                if (element.Hash != null) EmailBody += OTWB.B(3024054) + EncodeHtml(element.Hash) + OTWB.B(1490130); 
                if (element.Responsecode != null) EmailBody += OTWB.B(3024067) + EncodeHtml(element.Responsecode) + OTWB.B(1490130); 
                if (element.Responsedesc != null) EmailBody += OTWB.B(3024096) + EncodeHtml(element.Responsedesc) + OTWB.B(1490130); 
                if (element.Message != null) EmailBody += OTWB.B(2954791) + EncodeHtml(element.Message) + OTWB.B(1490130); 
                if (element.HashResponse != null) EmailBody += OTWB.B(3257480) + EncodeHtml(element.HashResponse) + OTWB.B(1490130); 

                EmailBody += OTWB.B(2961554) + element.SenderFK + OTWB.B(1490130); 
                
                if (element.SysRef != null) EmailBody += OTWB.B(2951187) + EncodeHtml(element.SysRef) + OTWB.B(1490130); 

                // Nullable numbers are unwrapped with .Value only after the null check on the same
                // line, then formatted with the shared OTWB.B(1485974) fragment.
                if (element.IcePaymentFK != null) EmailBody += OTWB.B(2969975) + element.IcePaymentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                if (element.DateConfirmed != null) EmailBody += OTWB.B(2959328) + element.DateConfirmed.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (element.CustomerMandateFK != null) EmailBody += OTWB.B(2967378) + element.CustomerMandateFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                
                var EmailTo = Email;
                // The sender is whatever CommonBusinessLogic.GetUserEmail returns. The subject
                // wraps the upper-cased client name between two fragments, and attachment_path is
                // passed empty.
                var EmailFrom = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3257511), true, attachment_path: "");
            }

            // The SMS check runs whether or not an e-mail was sent. The SMS text uses ClientName
            // as it is, not upper-cased.
            if (!string.IsNullOrEmpty(SMS))
            {
                var MessageBody = OTWB.B(3257550) + ClientName + OTWB.B(2951288);
                await MyCode.Utils.SendSMS(SMS, MessageBody, "", OTWB.B(9421)); 
            }
        }

        /// <summary>
        /// Builds the same kind of notification for a JobProfessionalFees record: header, EntryID
        /// and audit line, then job, provider, service type, team size and money fields.
        /// </summary>
        public static async Task SendMailUploadTaxpayers(JobProfessionalFees element, ErpWeb.Services.MyCode.Utils.CrudAction action, string ITN, bool FinalRow)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(element._TableName, element.EntryID, Email, SMS);
            if (!string.IsNullOrEmpty(Email))
            {
                var EmailBody = OTWB.B(3257962); 
                EmailBody += OTWB.B(2951020) + element.EntryID + OTWB.B(1490130); 

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    EmailBody += OTWB.B(2951041) + EncodeHtml(element.CreatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    EmailBody += OTWB.B(2951066) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    EmailBody += OTWB.B(2951089) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 

                EmailBody += OTWB.B(2969713) + element.JobFK + OTWB.B(1490130); 
                EmailBody += OTWB.B(2959223) + EncodeHtml(element.ServiceProvider) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3258118) + element.ServiceTypeFK + OTWB.B(1490130); 
                EmailBody += OTWB.B(3117982) + element.TeamSize + OTWB.B(1490130); 
                // TurnOver, BillingRate and BillingFrequencyFK each appear only when set. Amount
                // is non-nullable, so it is always written with the same numeric format.
                if (element.TurnOver != null) EmailBody += OTWB.B(3258147) + element.TurnOver.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                if (element.BillingRate != null) EmailBody += OTWB.B(3118005) + element.BillingRate.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                if (element.BillingFrequencyFK != null) EmailBody += OTWB.B(3118034) + element.BillingFrequencyFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                EmailBody += OTWB.B(2953101) + element.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                // When CurrencyFK is set, the key and the name from the CurrencyCurrencyFK
                // navigation are joined by OTWB.B(9524). This line therefore needs that related
                // currency object to be loaded whenever the key is non-null.
                if (element.CurrencyFK != null) EmailBody += OTWB.B(2961605) + element.CurrencyFK + OTWB.B(9524) + EncodeHtml(element.CurrencyCurrencyFK.CurrencyName) + OTWB.B(1490130); 
                // TransDate uses the OTWB.B(2953735) date format, not the one the token log uses
                // for RequestDate.
                EmailBody += OTWB.B(2952318) + element.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130); 
                // Reference is always written, and a null value becomes an empty entry through
                // EncodeHtml.
                EmailBody += OTWB.B(3000373) + EncodeHtml(element.Reference) + OTWB.B(1490130); 
                if (element.Notes != null) EmailBody += OTWB.B(2953118) + EncodeHtml(element.Notes) + OTWB.B(1490130); 
                if (element.CostAllocation != null) EmailBody += OTWB.B(3109747) + element.CostAllocation.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                if (element.ItemCount != null) EmailBody += OTWB.B(3109782) + element.ItemCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                if (element.SysRef != null) EmailBody += OTWB.B(2951187) + EncodeHtml(element.SysRef) + OTWB.B(1490130);

                var EmailTo = Email;
                var EmailFrom = await CommonBusinessLogic.GetUserEmail();
                // Each method ends the subject with its own fragment, so the three notification
                // kinds can be told apart by subject.
                await MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3258170), true, attachment_path: ""); 
            }

            if (!string.IsNullOrEmpty(SMS))
            {
                var MessageBody = OTWB.B(3258211) + ClientName + OTWB.B(2951288);
                await MyCode.Utils.SendSMS(SMS, MessageBody, "", OTWB.B(9421)); 
            }
        }

        /// <summary>
        /// Builds the notification for a PropertyOwnershipChange record. Beyond the usual fields,
        /// it adds gathered approver names and the file names of the record's attachments.
        /// </summary>
        public static async Task SendMailChangeExemptStatus(PropertyOwnershipChange element, ErpWeb.Services.MyCode.Utils.CrudAction action, string EntryIDs, bool FinalRow)
        {
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var AccountOwner = "";
            var Email = "";
            var SMS = "";
            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(element._TableName, element.EntryID, Email, SMS);
            if (!string.IsNullOrEmpty(Email))
            {
                var List_Approvals = new List<PropertyOwnershipChangeProcessingAction>();
                // Fetches the record's processing actions. This result replaces the empty list
                // created on the line above.
                List_Approvals = await ErpWeb.Services.MyCode.Utils.GetChangeExemptStatusProcessingActionsForMail(element.EntryID);

                // Approver names are gathered only when at least one action is
                // Processing_RequestToModify. Then each action with ActionFK 1 adds its CreatedBy,
                // joined with the OTWB.B(58) fragment. On the first match AccountOwner is empty,
                // so it is set to that name, and the same name is then appended after the
                // fragment. Each later match appends one more name. With no such actions,
                // AccountOwner stays empty and shows as an empty entry.
                if (List_Approvals.Exists(x => x.ActionFK == Convert.ToInt32(ErpWeb.Services.MyCode.Utils.WorkflowActions.Processing_RequestToModify)))
                {
                    foreach (var _item in List_Approvals)
                    {
                        if (_item.ActionFK == 1)
                        {
                            if (string.IsNullOrEmpty(AccountOwner)) AccountOwner = _item.CreatedBy;
                            AccountOwner = AccountOwner + OTWB.B(58) + _item.CreatedBy;
                        }
                    }
                }

                // Attachments are read before the body is built, and only their file names go into
                // the text.
                var AttachmentFiles = await CommonBusinessLogic.GetChangeExemptStatusAttachments(element.EntryID);

                var EmailBody = OTWB.B(3257867);
                EmailBody += OTWB.B(2951020) + element.EntryID + OTWB.B(1490130); 

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    EmailBody += OTWB.B(2951041) + EncodeHtml(element.CreatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    EmailBody += OTWB.B(2951066) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    EmailBody += OTWB.B(2951089) + EncodeHtml(element.UpdatedBy) + OTWB.B(1490130); 

                // Unlike in the other two methods, every field here is written unconditionally.
                // Null strings therefore appear as empty entries via EncodeHtml.
                EmailBody += OTWB.B(2951138) + EncodeHtml(element.RefNo) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3258231) + EncodeHtml(element.BankRefNo) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3258244) + element.VendorFK + OTWB.B(1490130); 
                EmailBody += OTWB.B(2959223) + EncodeHtml(element.ServiceProvider) + OTWB.B(1490130);
                EmailBody += OTWB.B(3258255) + element.RequestTypeFK + OTWB.B(1490130); 
                EmailBody += OTWB.B(2955161) + EncodeHtml(element.Currency) + OTWB.B(1490130);
                EmailBody += OTWB.B(2955162) + EncodeHtml(element.AccountNo) + OTWB.B(1490130);
                EmailBody += OTWB.B(2955163) + element.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130); 
                EmailBody += OTWB.B(3258282) + EncodeHtml(element.Status) + OTWB.B(1490130); 
                EmailBody += OTWB.B(2956668) + EncodeHtml(element.Payee) + OTWB.B(1490130);
                EmailBody += OTWB.B(2956669) + EncodeHtml(element.Description) + OTWB.B(1490130); 
                // ValueDate shares the OTWB.B(2953735) format with TransDate in the job-fee
                // method.
                EmailBody += OTWB.B(2956670) + element.ValueDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130); 
                EmailBody += OTWB.B(2955169) + EncodeHtml(element.DrCr) + OTWB.B(1490130);
                EmailBody += OTWB.B(3258299) + element.AccountOfficerFK + OTWB.B(1490130);
                EmailBody += OTWB.B(2956663) + EncodeHtml(element.Notes) + OTWB.B(1490130);
                // AccountOwner holds the names gathered in the approval scan above, or stays
                // empty.
                EmailBody += OTWB.B(2955171) + EncodeHtml(AccountOwner) + OTWB.B(1490130);

                // The attachment block is added only for a non-empty list: one opening fragment,
                // one encoded entry per file name, then a closing fragment. For example, two files
                // give open, two entries, close.
                if(AttachmentFiles.Count > 0)
                {
                    EmailBody = EmailBody + OTWB.B(3258309);
                    foreach (var _item in AttachmentFiles)
                    {
                        EmailBody = EmailBody + OTWB.B(3258344) + EncodeHtml(_item.FileName) + OTWB.B(3258336);
                    }
                    EmailBody = EmailBody + OTWB.B(3258322);
                }

                var EmailTo = Email;
                var EmailFrom = await CommonBusinessLogic.GetUserEmail();
                // attachment_path is passed empty here as well, so the listed files appear only by
                // name in the body.
                await MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3258370), true, attachment_path: ""); 
            }

            if (!string.IsNullOrEmpty(SMS))
            {
                // The SMS follows the same shape as in the other methods, with its own leading
                // fragment and the shared OTWB.B(9421) final argument.
                var MessageBody = OTWB.B(3258390) + ClientName + OTWB.B(2951288); 
                await MyCode.Utils.SendSMS(SMS, MessageBody, "", OTWB.B(9421)); 
            }
        }
    }
}
