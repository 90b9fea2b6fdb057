using A;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using T = A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Send mail/sms notification to Currency's System User/s upon CRUD action on Currency.
        /// </summary> 
        /// <param name="crudAction" type="ErpWeb.Services.MyCode.Utils.CrudAction">
        /// <para>
        /// The CRUD action performed on this record
        /// </para> 
        /// </param> 
        /// <param name="entry" type="Currency">
        /// <para>
        /// The current object data
        /// </para> 
        /// </param> 

        public async Task SendEmailSmsCurrency(Utils.CrudAction crudAction, Currency entry)
        {
            //get the client name
            string clientName = Utils.GetClientName();

            //get the parent's email address or sms number
            string emailAddress = "";
            string smsNumber = "";

            //get application entry email address
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);

            // The mail is built only when an address has been found; an empty string skips it, and
            // the SMS step below still runs on its own.
            if (emailAddress != "")
            {
                //send email notification to owner

                //formulate email body
                string message = "";

                // Each field line is a label, the value and the same closing text T.B(1490130), so
                // every field reads the same way in the mail. A new field should follow that
                // pattern.
                message = T.B(3570177);
                // The entry ID, and then one of the three action lines, are always written, so
                // every mail names the record and who acted on it.
                message = message + T.B(2951020) + entry.EntryID.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Create) message = message + T.B(2951041) + entry.CreatedBy.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) message = message + T.B(2951066) + entry.UpdatedBy.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) message = message + T.B(2951089) + entry.UpdatedBy.ToString() + T.B(1490130);
                message = message + T.B(3315990) + entry.CurrencyName + T.B(1490130);
                // The cast to object makes this a plain reference null check. An empty string
                // still passes and adds a line with no value.
                if (((object)entry.Code) != null) message = message + T.B(1490117) + entry.Code + T.B(1490130);
                if (((object)entry.CurrencyMajor) != null) message = message + T.B(3570307) + entry.CurrencyMajor + T.B(1490130);
                if (((object)entry.CurrencyMinor) != null) message = message + T.B(3570340) + entry.CurrencyMinor + T.B(1490130);
                if (((object)entry.CurrencyMajorSymbol) != null) message = message + T.B(3570373) + entry.CurrencyMajorSymbol + T.B(1490130);
                if (((object)entry.CurrencyMinorSymbol) != null) message = message + T.B(3570420) + entry.CurrencyMinorSymbol + T.B(1490130);
                if (((object)entry.CurrencyMajorNameLong) != null) message = message + T.B(3570467) + entry.CurrencyMajorNameLong + T.B(1490130);
                if (((object)entry.CurrencyMajorNameShort) != null) message = message + T.B(3570520) + entry.CurrencyMajorNameShort + T.B(1490130);
                if (((object)entry.CurrencyMinorNameLong) != null) message = message + T.B(3570575) + entry.CurrencyMinorNameLong + T.B(1490130);
                if (((object)entry.CurrencyMinorNameShort) != null) message = message + T.B(3570628) + entry.CurrencyMinorNameShort + T.B(1490130);
                // Nullable keys are listed only when set, and use the shared numeric format
                // T.B(1485974), the same format as the other key and amount fields.
                if (entry.AddressCountryFK.HasValue) message = message + T.B(3037236) + entry.AddressCountryFK.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (((object)entry.SysRef) != null) message = message + T.B(2951187) + entry.SysRef + T.B(1490130);

                // If clientName is null, ToUpper throws and no mail is sent. ToUpper also uses the
                // current culture.
                string subject = T.B(1490557) + clientName.ToUpper() + T.B(3570683);

                // The sender address comes from the current user. That lookup is awaited before
                // the mail goes out, so if it fails, nothing is sent.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject);
            }

            // The SMS is sent independently of the e-mail, so an owner with both an address and a
            // number gets both notices.
            if (smsNumber != "")
            {
                //send SMS notification to owner

                //Formulate SMS body
                string message = T.B(3570702) + clientName + T.B(2951288);

                // The SMS carries only the client name and fixed text, never record details.
                await Utils.SendSMS(smsNumber, message, "", T.B(9421), "", ""); //send SMS 
            }
        }


        /// <summary>
        /// /// Send email notification to Customer's System User/s upon CRUD action on Customer.
        /// </summary> 
        /// <param name="crudAction" type="ErpWeb.Services.MyCode.Utils.CrudAction">
        /// <para>
        /// The CRUD action performed on this record
        /// </para> 
        /// </param> 
        /// <param name="entry" type="Customer">
        /// <para>
        /// The current object data
        /// </para> 
        /// </param> 
        /// <param name="filePath" type="string">
        /// <para>
        /// The file path where the email should be sent. Leave it empty if no attachment.
        /// </para> 
        /// </param> 
        /// <param name="attachEntryDoc" type="bool">
        /// <para>
        /// Whether or not to attach the current entry header's document 
        /// </para> 
        /// </param> 

        public async Task SendEmailSmsCustomer(Utils.CrudAction crudAction, Customer entry, string filePath = "", bool attachEntryDoc = false)
        {
            //get the client name
            string clientName = Utils.GetClientName();

            //get the parent's email address or sms number
            string emailAddress = "";
            string smsNumber = "";

            //get application entry email address
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);


            if (emailAddress != "")
            {
                //send email notification to owner

                //formulate email body
                string message = "";

                // The customer mail follows the same header as the currency mail; only the opening
                // text and the fields differ.
                message = T.B(3570771);
                message = message + T.B(2951020) + entry.EntryID.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Create) message = message + T.B(2951041) + entry.CreatedBy.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) message = message + T.B(2951066) + entry.UpdatedBy.ToString() + T.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) message = message + T.B(2951089) + entry.UpdatedBy.ToString() + T.B(1490130);
                if (entry.CorporateFK.HasValue) message = message + T.B(3031765) + entry.CorporateFK.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (entry.NoncorporateFK.HasValue) message = message + T.B(2971987) + entry.NoncorporateFK.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (entry.CreditLimit.HasValue) message = message + T.B(3570901) + entry.CreditLimit.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (((object)entry.TaxId) != null) message = message + T.B(3570930) + entry.TaxId + T.B(1490130);
                if (((object)entry.VATId) != null) message = message + T.B(3570947) + entry.VATId + T.B(1490130);
                if (entry.UserDataFK.HasValue) message = message + T.B(2983181) + entry.UserDataFK.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (((object)entry.PayerID) != null) message = message + T.B(3570964) + entry.PayerID + T.B(1490130);
                // Both payment dates share the date format T.B(2954571), so they read alike.
                if (entry.LastDepositDate.HasValue) message = message + T.B(3570985) + entry.LastDepositDate.Value.ToString(T.B(2954571)) + T.B(1490130);
                if (entry.LastPaymentDate.HasValue) message = message + T.B(3571024) + entry.LastPaymentDate.Value.ToString(T.B(2954571)) + T.B(1490130);
                if (((object)entry.SysRef) != null) message = message + T.B(2951187) + entry.SysRef + T.B(1490130);
                if (entry.QrPerTransactionLimit.HasValue) message = message + T.B(3571063) + entry.QrPerTransactionLimit.Value.ToString(T.B(1485974)) + T.B(1490130);
                if (entry.QrDailyLimit.HasValue) message = message + T.B(3571116) + entry.QrDailyLimit.Value.ToString(T.B(1485974)) + T.B(1490130);
                // The two suspension flags are not nullable, so they are always listed, whether
                // true or false.
                message = message + T.B(3571149) + entry.IsMerchantQrSuspended.ToString() + T.B(1490130);
                message = message + T.B(3571198) + entry.IsCustomerQrSuspended.ToString() + T.B(1490130);
                if (((object)entry.Notes) != null) message = message + T.B(2953118) + entry.Notes + T.B(1490130);
                // This first query only tests whether any attachments exist. The same query is run
                // again below, once the folder is known to exist.
                var entryAttachments = await entry.CustomerAttachmentCustomerFKs(T.B(2954852));
                if (entryAttachments.Any())
                {
                    // The first list is dropped here because only its Any() result was needed.
                    entryAttachments = null;
                    //Make <A Href> for attachments

                    string folderPath = HttpContext.Current.Server.MapPath(T.B(3571247) + clientName + T.B(9524) + entry.EntryID.ToString());
                    // If the customer has attachment records but no folder on disk, the link
                    // heading and links are left out altogether, while the rest of the mail is
                    // still sent.
                    if (System.IO.Directory.Exists(folderPath))
                    {
                        message = message + T.B(2954964);
                        // The physical application root is needed to turn the folder's disk path
                        // back into a web path.
                        string appPath = HttpContext.Current.Server.MapPath(T.B(2955067));
                        // The base address is built from the current request's scheme and
                        // authority. This method therefore needs a live HTTP request, and
                        // HttpContext.Current is null off the request thread.
                        string baseAddress = HttpContext.Current.Request.Url.Scheme + T.B(11893) + HttpContext.Current.Request.Url.Authority + T.B(9524);
                        // The folder becomes a URL by swapping the application root prefix for the
                        // base address, then rewriting path separators. This works only when
                        // folderPath begins with exactly the appPath text; otherwise the disk path
                        // stays in the link.
                        string completeAddressAndPath = folderPath.Replace(appPath, baseAddress).Replace(T.B(7656), T.B(9524));
                        // The attachments are re-read here, so the links reflect the stored rows
                        // at this moment.
                        var x = await entry.CustomerAttachmentCustomerFKs(T.B(2954852));
                        foreach (CustomerAttachment attach in x)
                        {
                            // Null items in the returned list are skipped rather than failing the
                            // whole mail.
                            if (attach != null)
                            {
                                // A link is added only for files that are actually present. Rows
                                // whose file is missing give no link and raise no error.
                                if (System.IO.File.Exists(System.IO.Path.Combine(folderPath, attach.Filename)))
                                {
                                    // The file name is URL-encoded so that names with reserved
                                    // characters stay within one path segment. The Replace then
                                    // adjusts the encoded text before it is used.
                                    string filenameWithPath = completeAddressAndPath + T.B(9524) + HttpUtility.UrlEncode(attach.Filename).Replace(T.B(7514), T.B(2955070));
                                    // The same URL is used both as the link target and as the
                                    // visible link text.
                                    message = message + T.B(2955077) + filenameWithPath + T.B(2955096) + filenameWithPath + T.B(2955101);
                                    filenameWithPath = null;
                                }
                            }
                        }
                    }

                }

                // The subject is built like the currency subject, with only the closing text
                // changed, so it names the record type.
                string subject = T.B(1490557) + clientName.ToUpper() + T.B(3571332);

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject);
            }


            // As with currency, the SMS is sent whether or not the mail went out.
            if (smsNumber != "")
            {
                //send SMS notification to owner

                //Formulate SMS body
                string message = T.B(3571351) + clientName + T.B(2951288);

                await Utils.SendSMS(smsNumber, message, "", T.B(9421), "", ""); //send SMS
            }
        }


        /// <summary>
        /// /// Send email notification to CustomerBankAccount's System User/s upon CRUD action on CustomerBankAccount.
        /// </summary> 
        /// <param name="crudAction" type="ErpWeb.Services.MyCode.Utils.CrudAction">
        /// <para>
        /// The CRUD action performed on this record
        /// </para> 
        /// </param> 
        /// <param name="entry" type="CustomerBankAccount">
        /// <para>
        /// The current object data
        /// </para> 
        /// </param> 
        /// <param name="filePath" type="string">
        /// <para>
        /// The file path where the email should be sent. Leave it empty if no attachment.
        /// </para> 
        /// </param> 
        /// <param name="attachEntryDoc" type="bool">
        /// <para>
        /// Whether or not to attach the current entry header's document 
        /// </para> 
        /// </param> 

        public async Task SendEmailSmsCustomerBankAccount(CrudAction crudAction, CustomerBankAccount entry, string filePath = "", bool attachEntryDoc = false)
        {
            //get the client name
            string clientName = Utils.GetClientName();

            //get the parent's email address or sms number
            string emailAddress = "";
            string smsNumber = "";

            //get application entry email address
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);


            if (emailAddress != "")
            {
                //send email notification to owner

                //formulate email body
                string message = "";

                // The bank account mail has the same header lines as the other two notices.
                message = T.B(3572000);
                message = message + T.B(2951020) + entry.EntryID.ToString() + T.B(1490130);
                if (crudAction == CrudAction.Create) message = message + T.B(2951041) + entry.CreatedBy.ToString() + T.B(1490130);
                if (crudAction == CrudAction.Edit) message = message + T.B(2951066) + entry.UpdatedBy.ToString() + T.B(1490130);
                if (crudAction == CrudAction.Delete) message = message + T.B(2951089) + entry.UpdatedBy.ToString() + T.B(1490130);
                // This reads through CustomerCustomerFK, so the related customer must be loaded.
                // If it is null, a NullReferenceException ends the method before any mail or SMS
                // is sent.
                if (entry.CustomerCustomerFK.CorporateFK.HasValue) message = message + T.B(2951530) + entry.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + T.B(1490130);
                // Both name lines share one label. A customer with both a corporate key and a
                // non-corporate key gets two name lines.
                if (entry.CustomerCustomerFK.NoncorporateFK.HasValue) message = message + T.B(2951530) + entry.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + T.B(1490130);
                // The bank name key, account name and account number are always listed, even when
                // empty.
                message = message + T.B(3094053) + entry.BankNameFK.ToString() + T.B(1490130);
                message = message + T.B(3079952) + entry.AccountName + T.B(1490130);
                message = message + T.B(3015983) + entry.AccountNumber + T.B(1490130);
                if (((object)entry.IBAN) != null) message = message + T.B(3522806) + entry.IBAN + T.B(1490130);
                // The currency line shows the key and then the related currency's name, joined by
                // T.B(9524). CurrencyCurrencyFK must be non-null whenever CurrencyFK has a value,
                // or this line throws.
                if (entry.CurrencyFK.HasValue) message = message + T.B(2961605) + entry.CurrencyFK.ToString() + T.B(9524) + entry.CurrencyCurrencyFK.CurrencyName + T.B(1490130);
                // Both account dates use the format T.B(2953735), which is not the format used for
                // the customer payment dates.
                if (entry.DateOpened.HasValue) message = message + T.B(3317859) + entry.DateOpened.Value.ToString(T.B(2953735)) + T.B(1490130);
                if (entry.DateClosed.HasValue) message = message + T.B(3317886) + entry.DateClosed.Value.ToString(T.B(2953735)) + T.B(1490130);
                if (((object)entry.BVN) != null) message = message + T.B(3522943) + entry.BVN + T.B(1490130);
                if (((object)entry.AccountID) != null) message = message + T.B(3079156) + entry.AccountID + T.B(1490130);
                if (((object)entry.Notes) != null) message = message + T.B(2953118) + entry.Notes + T.B(1490130);
                if (((object)entry.SysRef) != null) message = message + T.B(2951187) + entry.SysRef + T.B(1490130);
                // The bank key and the inactive flag are always listed.
                message = message + T.B(2962470) + entry.BankFK.ToString() + T.B(1490130);
                message = message + T.B(3351198) + entry.IsInactive.ToString() + T.B(1490130);
                if (entry.PostingChartFK.HasValue) message = message + T.B(2964917) + entry.PostingChartFK.Value.ToString(T.B(1485974)) + T.B(1490130);
                // The API and verification flags are always listed, true or false alike.
                message = message + T.B(3572156) + entry.AllowApi.ToString() + T.B(1490130);
                message = message + T.B(3572179) + entry.IsNibbsVerified.ToString() + T.B(1490130);
                if (((object)entry.KycLevel) != null) message = message + T.B(3572214) + entry.KycLevel + T.B(1490130);
                if (entry.SettlementAccountFK.HasValue) message = message + T.B(3572237) + entry.SettlementAccountFK.Value.ToString(T.B(1485974)) + T.B(1490130);

                // The subject follows the same pattern as the other notices, with a closing text
                // particular to bank accounts.
                string subject = T.B(1490557) + clientName.ToUpper() + T.B(3572278);
                 
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject);
            }


            // As in the other two methods, the SMS path depends only on smsNumber.
            if (smsNumber != "")
            {
                //send SMS notification to owner

                //Formulate SMS body
                string message = T.B(3572319) + clientName + T.B(2951288);

                await Utils.SendSMS(smsNumber, message, "", T.B(9421), "", ""); //send SMS
            }
        }
    }
}
