/*
 * Sends email and SMS notifications about a tax filing, a tax filing detail line or a tax filing
 * payment after it is created, edited or deleted. Each method first asks
 * MyCode.Utils.GetEmailSmsAddress for recipients, using the record's table name and entry id. When
 * an email address comes back, it builds a body with one line per field and sends it from the
 * current user's address. Optional fields are left out when null, and user-typed text is
 * HTML-encoded. An SMS goes out separately whenever an SMS address is returned. For filings only,
 * the email also carries a table of processing actions and links to attachment files found on
 * disk.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vat Return Taxing


        #region TaxFiling

        /// <summary>
        /// Builds and sends the filing notification. The body grows by string concatenation in a
        /// fixed order: header, entry id, who acted, the filing fields, a processing-action table
        /// and then attachment links.
        /// </summary>
        public async Task SendTaxFilingNotification(TaxFiling e, MyCode.Utils.CrudAction actionID)
        {
            // The client name is reused in the attachment folder path, the email subject and the
            // SMS text.
            string clientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple the lookup returns. An
            // empty string means there is no recipient for that channel.
            string emailTo = "";
            string smsTo = "";

            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(e._TableName, e.EntryID, emailTo, smsTo);

            // When there is no email recipient, the whole body-building section is skipped,
            // including the database and disk lookups. The SMS branch below still runs.
            if (emailTo != "")
            {
                string theBody = global::A.OTWB.B(3777420);
                theBody = theBody + global::A.OTWB.B(2951020) + e.EntryID.ToString() + global::A.OTWB.B(1490130);

                // At most one of these three checks matches, since actionID holds a single value.
                // Create reports CreatedBy, while Edit and Delete report UpdatedBy. Any other
                // action adds no "who" line.
                if (actionID == MyCode.Utils.CrudAction.Create)
                    theBody = theBody + global::A.OTWB.B(2951041) + e.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Edit)
                    theBody = theBody + global::A.OTWB.B(2951066) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Delete)
                    theBody = theBody + global::A.OTWB.B(2951089) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);


                theBody = theBody + global::A.OTWB.B(3111031) + e.CustomerTaxAuthorityFK.ToString() + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3425287) + e.FilingTypeFK.ToString() + global::A.OTWB.B(1490130);
                // Every date in these notifications uses the same format argument, so all dates
                // read alike across the three message types.
                theBody = theBody + global::A.OTWB.B(3117472) + e.PeriodCoveredStart.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3117517) + e.PeriodCoveredEnd.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // A nullable field is appended only when it has a value. A missing due date drops
                // the whole line instead of printing an empty one.
                if (e.FilingDueDate != null) theBody = theBody + global::A.OTWB.B(3777554) + e.FilingDueDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3777589) + e.ActualFilingDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Free-text fields go through HtmlEncode before they are inserted, so markup typed
                // into SysRef, AssessmentReference or Notes shows as text. Numeric keys and
                // formatted dates are appended without encoding.
                if (e.SysRef != null) theBody = theBody + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(e.SysRef) + global::A.OTWB.B(1490130);
                if (e.TaxClearanceFK != null) theBody = theBody + global::A.OTWB.B(3353575) + e.TaxClearanceFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.AssessmentReference != null) theBody = theBody + global::A.OTWB.B(3141165) + HttpUtility.HtmlEncode(e.AssessmentReference) + global::A.OTWB.B(1490130);
                if (e.Notes != null) theBody = theBody + global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(e.Notes) + global::A.OTWB.B(1490130);
                theBody += global::A.OTWB.B(3153565);

                // Processing actions are loaded through DTO and projected to four columns.
                // ActionDate uses the default ToString, so unlike the other dates its form follows
                // the server culture.
                var r = await DTO.TaxFilingProcessingAction(global::A.OTWB.B(3777630));
                
                var theList = from g in r
                              select new
                              {
                                  Action= g.TaxFilingProcessingActionName,
                                  ActionBy = g.CustomerContactProcessingActionByFKofTaxFilingProcessingActionName,
                                  ActionFK= g.TaxFilingProcessingActionFK,
                                  ActionDate= g.ActionDate.ToString(),
                              };

                theBody += MyCode.Utils.HtmlTableFromList(theList, global::A.OTWB.B(3153796), global::A.OTWB.B(3153895)); 

                theBody += global::A.OTWB.B(3154020);

                // The attachment section is added only when the query returns at least one row and
                // the entry's upload folder exists.
                var tfa = await e.TaxFilingAttachmentTaxFilingFKs(global::A.OTWB.B(2954852));

                if (tfa.Any())
                {
                    // The upload folder is made from a fixed prefix, the client name and the entry
                    // id, then mapped to a physical path on the server. For example, entry 42 gets
                    // its own subfolder under the client's folder.
                    var theUploadPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3777753) + clientName + global::A.OTWB.B(9524) + e.EntryID.ToString());
                    if (System.IO.Directory.Exists(theUploadPath))
                    {
                        theBody += global::A.OTWB.B(2954964);

                        var thePath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        var theUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The download base is built by replacing the mapped root path inside the
                        // upload path with the request's scheme and authority, followed by a
                        // second replacement. If the upload path does not contain the mapped root,
                        // the first Replace leaves it unchanged.
                        var theDownloadPath = theUploadPath.Replace(thePath, theUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        // The attachments are queried again here for the loop that writes the
                        // links.
                        var theFiles = await e.TaxFilingAttachmentTaxFilingFKs(global::A.OTWB.B(2954852));

                        foreach (var theFile in theFiles)
                        {
                            // Null entries and files no longer present on disk are skipped, so
                            // each link points at a file that existed when the mail was built.
                            if ((theFile != null && System.IO.File.Exists(Path.Combine(theUploadPath, theFile.Filename))))
                            {
                                // The file name is URL-encoded and one substring in the result is
                                // replaced. The same subURL is then used twice in the link markup
                                // below.
                                string subURL = theDownloadPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(theFile.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                                theBody += global::A.OTWB.B(2955077) + subURL + global::A.OTWB.B(2955096) + subURL + global::A.OTWB.B(2955101);
                            }
                        }
                    }
                }

                var currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject combines the upper-cased client name with a suffix specific to
                // filings. The sender is the signed-in user's address fetched just above.
                await MyCode.Utils.SendMail(emailTo, currentUserEmail, "", "", theBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3777840), true);

            }

            // The SMS text holds only the client name between fixed pieces, not the record
            // details, and it is sent whether or not an email went out.
            if (smsTo != "")
            {
                await MyCode.Utils.SendSMS(smsTo, global::A.OTWB.B(3777861) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421));
            }
        }

        #endregion

        #region TaxFilingDetails

        /// <summary>
        /// Sends the notification for one tax filing detail line. The body follows the same header,
        /// id and actor pattern as the filing email, but has no processing-action table and no
        /// attachment links.
        /// </summary>
        public async Task SendTaxFilingDetailsNotification(TaxFilingDetails e, MyCode.Utils.CrudAction actionID, string message, bool notify)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";

            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(e._TableName, e.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string theBody = global::A.OTWB.B(3778416);
                theBody = theBody + global::A.OTWB.B(2951020) + e.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Create)
                    theBody = theBody + global::A.OTWB.B(2951041) + e.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Edit)
                    theBody = theBody + global::A.OTWB.B(2951066) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Delete)
                    theBody = theBody + global::A.OTWB.B(2951089) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // The foreign keys of the parent filing, income source and taxable item are
                // printed as raw numbers, not as names.
                theBody = theBody + global::A.OTWB.B(3476276) + e.TaxFilingFK.ToString() + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3771536) + e.IncomeSourceFK.ToString() + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3771567) + e.TaxableItemFK.ToString() + global::A.OTWB.B(1490130);
                // When CurrencyFK has a value, the line also reads
                // CurrencyCurrencyFK.CurrencyName, so that related currency object must be loaded
                // for the record. A record with no currency key skips the line entirely.
                if (e.CurrencyFK.HasValue) theBody = theBody + global::A.OTWB.B(2961605) + e.CurrencyFK.ToString() + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(e.CurrencyCurrencyFK.CurrencyName) + global::A.OTWB.B(1490130);
                // Amounts use the same numeric format argument that is applied to the nullable key
                // values elsewhere in these methods.
                theBody = theBody + global::A.OTWB.B(3771596) + e.TaxableAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3771629) + e.TaxPayableAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3771670) + e.PayableDueDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (e.BillDetailsFK != null) theBody = theBody + global::A.OTWB.B(2969724) + e.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.SysRef != null) theBody = theBody + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(e.SysRef) + global::A.OTWB.B(1490130);

                var currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix differs from the filing and payment subjects, which lets
                // recipients tell the three message kinds apart.
                await MyCode.Utils.SendMail(emailTo, currentUserEmail, "", "", theBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3778566), true);

            }

            if (smsTo != "")
            {
                await MyCode.Utils.SendSMS(smsTo, global::A.OTWB.B(3778601) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421));
            }
        }

        #endregion

        #region TaxFilingPayments

        /// <summary>
        /// Sends the notification for a payment against a tax filing. The expected amount and date
        /// always appear, while the bank, reference, receipt and confirmation fields appear only
        /// once they are set.
        /// </summary>
        public async Task SendTaxFilingPaymentNotification(TaxFilingPayments e, MyCode.Utils.CrudAction actionID, string message, bool notify)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";

            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(e._TableName, e.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {

                string theBody = global::A.OTWB.B(3779469);
                theBody = theBody + global::A.OTWB.B(2951020) + e.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Create)
                    theBody = theBody + global::A.OTWB.B(2951041) + e.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Edit)
                    theBody = theBody + global::A.OTWB.B(2951066) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (actionID == MyCode.Utils.CrudAction.Delete)
                    theBody = theBody + global::A.OTWB.B(2951089) + e.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                theBody = theBody + global::A.OTWB.B(3476276) + e.TaxFilingFK.ToString() + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3049331) + e.ExpectedAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // As with detail lines, the currency name comes from the CurrencyCurrencyFK object
                // whenever CurrencyFK has a value.
                if (e.CurrencyFK.HasValue) theBody = theBody + global::A.OTWB.B(2961605) + e.CurrencyFK.ToString() + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(e.CurrencyCurrencyFK.CurrencyName) + global::A.OTWB.B(1490130);
                theBody = theBody + global::A.OTWB.B(3049366) + e.ExpectedDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (e.RemittingBankFK != null) theBody = theBody + global::A.OTWB.B(3779621) + e.RemittingBankFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.ReceivingBankFK != null) theBody = theBody + global::A.OTWB.B(3779654) + e.ReceivingBankFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.PaymentRef != null) theBody = theBody + global::A.OTWB.B(2983254) + HttpUtility.HtmlEncode(e.PaymentRef) + global::A.OTWB.B(1490130);
                if (e.ReceiptRef != null) theBody = theBody + global::A.OTWB.B(3525342) + HttpUtility.HtmlEncode(e.ReceiptRef) + global::A.OTWB.B(1490130);
                if (e.Notes != null) theBody = theBody + global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(e.Notes) + global::A.OTWB.B(1490130);

                // The received amount, received date and confirmed date are each null-checked, so
                // a payment that is only expected produces a shorter message than one that has
                // been received and confirmed.
                if (e.AmountReceived != null) theBody = theBody + global::A.OTWB.B(3322768) + e.AmountReceived.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.DateReceived != null) theBody = theBody + global::A.OTWB.B(3088901) + e.DateReceived.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (e.DateConfirmed  != null) theBody = theBody + global::A.OTWB.B(2959328) + e.DateConfirmed.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);


                // PaidBy and IceCheckFK are nullable numbers formatted with the shared numeric
                // format and are omitted when null.
                if (e.PaidBy  != null) theBody = theBody + global::A.OTWB.B(3016366) + e.PaidBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.IceCheckFK != null) theBody = theBody + global::A.OTWB.B(2969952) + e.IceCheckFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (e.SysRef != null) theBody = theBody + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(e.SysRef) + global::A.OTWB.B(1490130);
 
                var currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The sender is the current user's email address, and the subject uses a suffix
                // specific to payments.
                await MyCode.Utils.SendMail(emailTo, currentUserEmail, "", "", theBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3779687), true);

            }

            if (smsTo != "")
            {
                // The payment SMS follows the same pattern as the other two and is sent
                // independently of the email branch.
                await MyCode.Utils.SendSMS(smsTo, global::A.OTWB.B(3779724) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421));
            }
        }

        #endregion

        #endregion
    }
}
