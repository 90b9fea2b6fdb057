/*
 * Builds and sends change notices for prepaid parking, posting authorisation, bank transaction
 * download and goods issuance records after a create, edit or delete. Each method follows the same
 * path. It asks Utils.GetEmailSmsAddress for email and SMS recipients, keyed by the record's table
 * name and EntryID. When an email recipient exists, it builds a body by appending the record's
 * fields one at a time and sends it through Utils.SendMail, using a sender address from
 * CommonBusinessLogic.GetUserEmail. Separately, a non-empty SMS recipient gets a short text built
 * around the client name. Only the prepaid parking method adds links to attachment files found on
 * disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using A;
using RuntimeDefaultString = A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a PrepaidParking change. Unlike the other three methods, its body can
        /// also include links to attachment files stored in a per-client, per-entry folder.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyPrepaidParking(PrepaidParking record, CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailTo, smsTo);
            if (emailTo != "")
            {
                // The body starts with a heading piece and the EntryID. Every later field is added
                // as a label piece, then the value, then the same closing piece B(1490130), so one
                // field's text always ends where the next label begins.
                string body = RuntimeDefaultString.B(3360766) + RuntimeDefaultString.B(2951020) + record.EntryID + RuntimeDefaultString.B(1490130);
                // At most one of these three lines matches. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other CrudAction value adds no user line
                // at all.
                if (action == CrudAction.Create) body = body + RuntimeDefaultString.B(2951041) + record.CreatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Edit) body = body + RuntimeDefaultString.B(2951066) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Delete) body = body + RuntimeDefaultString.B(2951089) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                // Free-text fields such as ParkingID go through HtmlEncode. Numeric keys, amounts
                // and dates are turned into text with ToString and appended as they are.
                body = body + RuntimeDefaultString.B(3360910) + System.Web.HttpUtility.HtmlEncode(record.ParkingID) + RuntimeDefaultString.B(1490130);
                // Nullable fields are appended only when they hold a value, so the number of lines
                // varies from record to record. Numeric ones are formatted with the format key
                // B(1485974).
                if (record.PrepaidParkingZoneFK != null)
                {
                    body = body + RuntimeDefaultString.B(3359928) + record.PrepaidParkingZoneFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.PrepaidDurationFK != null)
                {
                    body = body + RuntimeDefaultString.B(3360257) + record.PrepaidDurationFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.EndDate != null)
                {
                    // EndDate uses the date format key B(2953735), the same key used for
                    // ExpiryDate and DownloadDate further down.
                    body = body + RuntimeDefaultString.B(2956460) + record.EndDate.Value.ToString(RuntimeDefaultString.B(2953735)) + RuntimeDefaultString.B(1490130);
                }
                if (record.AuthorisedPhone != null)
                    body = body + RuntimeDefaultString.B(3360935) + System.Web.HttpUtility.HtmlEncode(record.AuthorisedPhone.ToString()) + RuntimeDefaultString.B(1490130);
                // FaceValue and DiscountedValue are appended unconditionally, with no format
                // string, so they rely on the default ToString of their type.
                body = body + RuntimeDefaultString.B(3360972) + record.FaceValue.ToString() + RuntimeDefaultString.B(1490130);
                body = body + RuntimeDefaultString.B(3360997) + record.DiscountedValue.ToString() + RuntimeDefaultString.B(1490130);
                // The currency line joins the CurrencyFK code and the CurrencyName of the related
                // CurrencyCurrencyFK record with B(9524). Both parts are HTML-encoded.
                if (record.CurrencyFK != null)
                    body = body + RuntimeDefaultString.B(2961605) + System.Web.HttpUtility.HtmlEncode(record.CurrencyFK) + RuntimeDefaultString.B(9524) + System.Web.HttpUtility.HtmlEncode(record.CurrencyCurrencyFK.CurrencyName) + RuntimeDefaultString.B(1490130);
                if (record.BillDetailsFK != null)
                {
                    body = body + RuntimeDefaultString.B(2969724) + record.BillDetailsFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.PostingChartFaceValueFK != null)
                {
                    body = body + RuntimeDefaultString.B(3361034) + record.PostingChartFaceValueFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.PostingChartDiscountedValueFK != null)
                {
                    body = body + RuntimeDefaultString.B(3361087) + record.PostingChartDiscountedValueFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.SysRef != null) body = body + RuntimeDefaultString.B(2951187) + System.Web.HttpUtility.HtmlEncode(record.SysRef) + RuntimeDefaultString.B(1490130);
                // Attachment rows are loaded with the argument B(2954852). The attachment section
                // is considered only when at least one row comes back.
                ICollection<PrepaidParkingAttachment> attachments = await record.PrepaidParkingAttachmentPrepaidParkingFKs(RuntimeDefaultString.B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    // The folder is the virtual path B(3361152) + clientName + B(9524) + EntryID,
                    // mapped to a physical path. Server.MapPath is reached through
                    // HttpContext.Current, so this step needs a current web request.
                    string folder = System.Web.HttpContext.Current.Server.MapPath(RuntimeDefaultString.B(3361152) + clientName + RuntimeDefaultString.B(9524) + record.EntryID);
                    // If the folder does not exist, the attachments heading and all links are left
                    // out, even though attachment rows were found.
                    if (System.IO.Directory.Exists(folder))
                    {
                        body = body + RuntimeDefaultString.B(2954964);
                        // The site root's physical path is used below as the prefix to swap out of
                        // the folder path.
                        string siteRoot = System.Web.HttpContext.Current.Server.MapPath(RuntimeDefaultString.B(2955067));
                        // The base URL is built from the current request's scheme and authority,
                        // joined by B(11893) and ending with B(9524).
                        string siteUrl = System.Web.HttpContext.Current.Request.Url.Scheme + RuntimeDefaultString.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + RuntimeDefaultString.B(9524);
                        // Replacing the physical root prefix with the base URL, and then B(7656)
                        // with B(9524), turns the folder's disk path into a web address. This
                        // works only when the folder path actually contains the siteRoot text.
                        string folderUrl = folder.Replace(siteRoot, siteUrl).Replace(RuntimeDefaultString.B(7656), RuntimeDefaultString.B(9524));

                        ICollection<PrepaidParkingAttachment> attachmentList = await record.PrepaidParkingAttachmentPrepaidParkingFKs(RuntimeDefaultString.B(2954852));
                        // Each row of the freshly loaded list is examined. Null entries are
                        // skipped rather than failing on the Filename access.
                        foreach (PrepaidParkingAttachment attachment in attachmentList)
                        {
                            if (attachment == null) continue;

                            // A link is written only if the named file exists in the folder. Rows
                            // whose file is missing on disk leave no trace in the body.
                            if (System.IO.File.Exists(System.IO.Path.Combine(folder, attachment.Filename)))
                            {
                                // The file name is URL-encoded, then every B(7514) in the encoded
                                // text is replaced by B(2955070) before it is appended to the
                                // folder URL.
                                string fileUrl = folderUrl + RuntimeDefaultString.B(9524) + System.Web.HttpUtility.UrlEncode(attachment.Filename).Replace(RuntimeDefaultString.B(7514), RuntimeDefaultString.B(2955070));
                                // The same fileUrl is placed twice, between the pieces B(2955077),
                                // B(2955096) and B(2955101).
                                body = body + RuntimeDefaultString.B(2955077) + fileUrl + RuntimeDefaultString.B(2955096) + fileUrl + RuntimeDefaultString.B(2955101);
                                fileUrl = null;
                            }
                        }
                        siteRoot = null;
                        siteUrl = null;
                        folderUrl = null;
                    }
                    folder = null;
                }
                string toAddress = emailTo;
                // The sender address is looked up only inside the email branch, so no lookup
                // happens when there is no email recipient.
                string fromAddress = await Models.CommonBusinessLogic.GetUserEmail();
                // The sixth argument is B(1490557) + the upper-cased client name + a suffix key.
                // That suffix differs in each of the four methods, so each record type gets its
                // own text there.
                await MyCode.Utils.SendMail(toAddress, fromAddress, RuntimeDefaultString.B(2486152), RuntimeDefaultString.B(2477210), body, RuntimeDefaultString.B(1490557) + clientName.ToUpper() + RuntimeDefaultString.B(3361249), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                // The SMS carries only the client name between two fixed pieces. No field from the
                // record is included, and the same B(9421) argument is passed in all four methods.
                await MyCode.Utils.SendSMS(smsTo, RuntimeDefaultString.B(3361280) + clientName + RuntimeDefaultString.B(2951288), "", RuntimeDefaultString.B(9421), "", "");
            }


        }
        /// <summary>
        /// Notifies about a PostingAuthorisation change. It follows the same recipient lookup, body
        /// assembly and send order as the prepaid parking method, without the attachment section.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyPostingAuthorisation(PostingAuthorisation record, CrudAction action, string extraInfo, bool isBatch)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailTo, smsTo);
            if (emailTo != "")
            {
                string body = RuntimeDefaultString.B(3362764) + RuntimeDefaultString.B(2951020) + record.EntryID + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Create) body = body + RuntimeDefaultString.B(2951041) + record.CreatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Edit) body = body + RuntimeDefaultString.B(2951066) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Delete) body = body + RuntimeDefaultString.B(2951089) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                // AuthorisationId, ObjectsFK and Notes are appended without a null check, so their
                // labels appear in every email even when the value is empty.
                body = body + RuntimeDefaultString.B(3362920) + System.Web.HttpUtility.HtmlEncode(record.AuthorisationId) + RuntimeDefaultString.B(1490130);
                // ExpectedRowCount is appended directly with no format string. RunningRowCount
                // below is nullable and is formatted with the key B(1485974).
                body = body + RuntimeDefaultString.B(3362957) + record.ExpectedRowCount + RuntimeDefaultString.B(1490130);
                body = body + RuntimeDefaultString.B(2993140) + System.Web.HttpUtility.HtmlEncode(record.ObjectsFK) + RuntimeDefaultString.B(1490130);
                // ExpiryDate is not nullable here, so the expiry line is always present, formatted
                // with the key B(2953735).
                body = body + RuntimeDefaultString.B(3007579) + record.ExpiryDate.ToString(RuntimeDefaultString.B(2953735)) + RuntimeDefaultString.B(1490130);
                body = body + RuntimeDefaultString.B(2953118) + System.Web.HttpUtility.HtmlEncode(record.Notes) + RuntimeDefaultString.B(1490130);
                // ReviewedBy and ApprovedBy are nullable values. Each gets a line only when set,
                // formatted with the same numeric key as the other optional fields.
                if (record.ReviewedBy != null)
                {
                    body = body + RuntimeDefaultString.B(2963920) + record.ReviewedBy.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.ApprovedBy != null)
                {
                    body = body + RuntimeDefaultString.B(2965493) + record.ApprovedBy.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.RunningRowCount != null)
                {
                    body = body + RuntimeDefaultString.B(3362998) + record.RunningRowCount.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.SysRef != null) body = body + RuntimeDefaultString.B(2951187) + System.Web.HttpUtility.HtmlEncode(record.SysRef) + RuntimeDefaultString.B(1490130);
                string toAddress = emailTo;
                string fromAddress = await Models.CommonBusinessLogic.GetUserEmail();
                // Same send call as the other methods. Only the suffix key B(3363037) marks this
                // as a posting authorisation notice.
                await MyCode.Utils.SendMail(toAddress, fromAddress, RuntimeDefaultString.B(2486152), RuntimeDefaultString.B(2477210), body, RuntimeDefaultString.B(1490557) + clientName.ToUpper() + RuntimeDefaultString.B(3363037), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                // The SMS text uses its own opening key B(3363080) around the client name. It
                // shares the closing piece B(2951288) with the other methods.
                await MyCode.Utils.SendSMS(smsTo, RuntimeDefaultString.B(3363080) + clientName + RuntimeDefaultString.B(2951288), "", RuntimeDefaultString.B(9421), "", "");
            }

        }
        /// <summary>
        /// Notifies about a BankTransactionDownload change. It uses the same two-channel flow, with
        /// fields for the bank account, dates, amounts, balances and references.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyBankTransactionDownload(BankTransactionDownload record, CrudAction action, string extraInfo, bool isBatch)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailTo, smsTo);
            if (emailTo != "")
            {
                string body = RuntimeDefaultString.B(3363175) + RuntimeDefaultString.B(2951020) + record.EntryID + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Create) body = body + RuntimeDefaultString.B(2951041) + record.CreatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Edit) body = body + RuntimeDefaultString.B(2951066) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Delete) body = body + RuntimeDefaultString.B(2951089) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                // The customer bank account key is HTML-encoded and always appended, ahead of the
                // transaction date.
                body = body + RuntimeDefaultString.B(2953659) + System.Web.HttpUtility.HtmlEncode(record.CustomerBankAccountFK) + RuntimeDefaultString.B(1490130);
                // TransDate and ValueDate use the format key B(2954571), while DownloadDate uses
                // B(2953735). The two kinds of date can therefore render differently in the same
                // email.
                body = body + RuntimeDefaultString.B(2952318) + record.TransDate.ToString(RuntimeDefaultString.B(2954571)) + RuntimeDefaultString.B(1490130);
                if (record.ValueDate != null)
                {
                    body = body + RuntimeDefaultString.B(2969197) + record.ValueDate.Value.ToString(RuntimeDefaultString.B(2954571)) + RuntimeDefaultString.B(1490130);
                }
                // Each of the four amount and balance fields is appended only when it has a value.
                // For example, a row with only CreditAmount and CreditBalance set produces just
                // those two money lines.
                if (record.DebitAmount != null)
                {
                    body = body + RuntimeDefaultString.B(3167716) + record.DebitAmount.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.CreditAmount != null)
                {
                    body = body + RuntimeDefaultString.B(3167745) + record.CreditAmount.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.DebitBalance != null)
                {
                    body = body + RuntimeDefaultString.B(3363339) + record.DebitBalance.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.CreditBalance != null)
                {
                    body = body + RuntimeDefaultString.B(3351165) + record.CreditBalance.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                // BankNarration is appended without a null check, so its label is always present.
                body = body + RuntimeDefaultString.B(3049565) + System.Web.HttpUtility.HtmlEncode(record.BankNarration) + RuntimeDefaultString.B(1490130);
                if (record.DownloadDate != null)
                {
                    body = body + RuntimeDefaultString.B(3315868) + record.DownloadDate.Value.ToString(RuntimeDefaultString.B(2953735)) + RuntimeDefaultString.B(1490130);
                }
                // Here Notes, SysRef, TransReference and BankUniqueID are each guarded by a null
                // check, so missing values add no line.
                if (record.Notes != null) body = body + RuntimeDefaultString.B(2953118) + System.Web.HttpUtility.HtmlEncode(record.Notes) + RuntimeDefaultString.B(1490130);
                if (record.SysRef != null) body = body + RuntimeDefaultString.B(2951187) + System.Web.HttpUtility.HtmlEncode(record.SysRef) + RuntimeDefaultString.B(1490130);
                if (record.TransReference != null) body = body + RuntimeDefaultString.B(3363370) + System.Web.HttpUtility.HtmlEncode(record.TransReference) + RuntimeDefaultString.B(1490130);
                if (record.BankUniqueID != null) body = body + RuntimeDefaultString.B(3025231) + System.Web.HttpUtility.HtmlEncode(record.BankUniqueID) + RuntimeDefaultString.B(1490130);
                // TransPartyBankAccountFK is the last optional field. It is formatted like the
                // other nullable numbers with B(1485974).
                if (record.TransPartyBankAccountFK != null)
                {
                    body = body + RuntimeDefaultString.B(3025264) + record.TransPartyBankAccountFK.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                string toAddress = emailTo;
                string fromAddress = await Models.CommonBusinessLogic.GetUserEmail();
                // The suffix key B(3363405) identifies the bank transaction download notice in the
                // sixth argument.
                await MyCode.Utils.SendMail(toAddress, fromAddress, RuntimeDefaultString.B(2486152), RuntimeDefaultString.B(2477210), body, RuntimeDefaultString.B(1490557) + clientName.ToUpper() + RuntimeDefaultString.B(3363405), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                await MyCode.Utils.SendSMS(smsTo, RuntimeDefaultString.B(3363454) + clientName + RuntimeDefaultString.B(2951288), "", RuntimeDefaultString.B(9421), "", "");
            }

        }
        /// <summary>
        /// Notifies about a GoodsIssuance change. It covers document, approval, inactivity, closing
        /// and note fields, and includes the table name itself in the heading.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyGoodsIssuance(GoodsIssuance record, CrudAction action, string extraInfo, bool isBatch)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailTo, smsTo);
            if (emailTo != "")
            {
                // The heading inserts the table name after replacing every B(126) in it with
                // B(54), placed before the EntryID piece.
                string body = RuntimeDefaultString.B(3363594) + record._TableName.Replace(RuntimeDefaultString.B(126), RuntimeDefaultString.B(54)) + RuntimeDefaultString.B(2951020) + record.EntryID + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Create) body = body + RuntimeDefaultString.B(2951041) + record.CreatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Edit) body = body + RuntimeDefaultString.B(2951066) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                if (action == CrudAction.Delete) body = body + RuntimeDefaultString.B(2951089) + record.UpdatedBy.ToString() + RuntimeDefaultString.B(1490130);
                // IssuanceDateTime uses ?.ToString rather than an if-guard. When it is null, the
                // label and closing piece are still added with nothing between them.
                body = body + RuntimeDefaultString.B(3140920) + record.IssuanceDateTime?.ToString(RuntimeDefaultString.B(2947863)) + RuntimeDefaultString.B(1490130);
                if (record.DocDate != null)
                {
                    // DocDate and OriginalDocDate share the format key B(2943897).
                    // IssuanceDateTime, ApprovedDate and InactiveDate use B(2947863).
                    body = body + RuntimeDefaultString.B(3363749) + record.DocDate.Value.ToString(RuntimeDefaultString.B(2943897)) + RuntimeDefaultString.B(1490130);
                }
                if (record.DocNo != null) body = body + RuntimeDefaultString.B(3109490) + System.Web.HttpUtility.HtmlEncode(record.DocNo) + RuntimeDefaultString.B(1490130);
                // WarehouseFK is always appended and HTML-encoded, whatever its value.
                body = body + RuntimeDefaultString.B(3363763) + System.Web.HttpUtility.HtmlEncode(record.WarehouseFK) + RuntimeDefaultString.B(1490130);
                if (record.DocStatusTrackingCode != null) body = body + RuntimeDefaultString.B(3363813) + System.Web.HttpUtility.HtmlEncode(record.DocStatusTrackingCode) + RuntimeDefaultString.B(1490130);
                if (record.Approved != null)
                {
                    body = body + RuntimeDefaultString.B(2941323) + record.Approved.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                // Closed is concatenated directly, so its text comes from its default ToString.
                // ClosedDescription further down is also unconditional.
                body = body + RuntimeDefaultString.B(3029430) + record.Closed + RuntimeDefaultString.B(1490130);
                if (record.ApprovedById != null) body = body + RuntimeDefaultString.B(3362503) + System.Web.HttpUtility.HtmlEncode(record.ApprovedById) + RuntimeDefaultString.B(1490130);
                if (record.ApprovedDate != null)
                {
                    body = body + RuntimeDefaultString.B(3363840) + record.ApprovedDate.Value.ToString(RuntimeDefaultString.B(2947863)) + RuntimeDefaultString.B(1490130);
                }
                if (record.InactiveById != null) body = body + RuntimeDefaultString.B(3363858) + System.Web.HttpUtility.HtmlEncode(record.InactiveById) + RuntimeDefaultString.B(1490130);
                if (record.InactiveDate != null)
                {
                    body = body + RuntimeDefaultString.B(3363901) + record.InactiveDate.Value.ToString(RuntimeDefaultString.B(2947863)) + RuntimeDefaultString.B(1490130);
                }
                body = body + RuntimeDefaultString.B(3363941) + System.Web.HttpUtility.HtmlEncode(record.ClosedDescription) + RuntimeDefaultString.B(1490130);
                if (record.DocRevisionNo != null) body = body + RuntimeDefaultString.B(3363960) + System.Web.HttpUtility.HtmlEncode(record.DocRevisionNo) + RuntimeDefaultString.B(1490130);
                // Parked, like Approved, is a nullable value formatted with B(1485974) and shown
                // only when set.
                if (record.Parked != null)
                {
                    body = body + RuntimeDefaultString.B(3364026) + record.Parked.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                // SysRef here uses the label key B(2819242), not the B(2951187) used in the other
                // three methods.
                if (record.SysRef != null) body = body + RuntimeDefaultString.B(2819242) + System.Web.HttpUtility.HtmlEncode(record.SysRef) + RuntimeDefaultString.B(1490130);
                if (record.ReceiptNote != null) body = body + RuntimeDefaultString.B(3364042) + System.Web.HttpUtility.HtmlEncode(record.ReceiptNote) + RuntimeDefaultString.B(1490130);
                if (record.PackagingNote != null) body = body + RuntimeDefaultString.B(3364063) + System.Web.HttpUtility.HtmlEncode(record.PackagingNote) + RuntimeDefaultString.B(1490130);
                if (record.InternalAuditingNote != null)
                    body = body + RuntimeDefaultString.B(3364088) + System.Web.HttpUtility.HtmlEncode(record.InternalAuditingNote) + RuntimeDefaultString.B(1490130);
                // GoodsAttachments is checked with HasValue and only its value is printed. Unlike
                // the prepaid parking method, no attachment files are looked up or linked here.
                if (record.GoodsAttachments.HasValue)
                {
                    body = body + RuntimeDefaultString.B(3364114) + record.GoodsAttachments.Value.ToString(RuntimeDefaultString.B(1485974)) + RuntimeDefaultString.B(1490130);
                }
                if (record.OriginalDocNo != null) body = body + RuntimeDefaultString.B(3364134) + System.Web.HttpUtility.HtmlEncode(record.OriginalDocNo) + RuntimeDefaultString.B(1490130);
                if (record.OriginalDocDate != null)
                {
                    body = body + RuntimeDefaultString.B(3364157) + record.OriginalDocDate.Value.ToString(RuntimeDefaultString.B(2943897)) + RuntimeDefaultString.B(1490130);
                }
                string toAddress = emailTo;
                string fromAddress = await Models.CommonBusinessLogic.GetUserEmail();
                // The suffix key B(3364326) identifies the goods issuance notice in the sixth
                // argument.
                await MyCode.Utils.SendMail(toAddress, fromAddress, RuntimeDefaultString.B(2486152), RuntimeDefaultString.B(2477210), body, RuntimeDefaultString.B(1490557) + clientName.ToUpper() + RuntimeDefaultString.B(3364326), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsTo != "")
            {
                // The SMS text uses its own opening key B(3364361) before the client name. Like
                // the other methods, it sends nothing from the record itself.
                await MyCode.Utils.SendSMS(smsTo, RuntimeDefaultString.B(3364361) + clientName + RuntimeDefaultString.B(2951288), "", RuntimeDefaultString.B(9421), "", "");
            }

        }
    }
}
