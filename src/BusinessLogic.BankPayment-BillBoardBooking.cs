/*
 * Sends email and SMS notices when a bank payment, bank transaction or billboard booking is
 * created, edited or deleted. Each of the three static methods works alone and shares no state
 * with the others. Each looks up an email address and a mobile number from the record's table name
 * and entry id. If an address comes back, it builds an HTML table of the record's fields and mails
 * it. If a mobile number comes back, it then sends a short SMS. The booking method also collects
 * the booking's attachments, attaches the files to the mail and appends a table of download links.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Net.Mail;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notice for one bank payment. The email body lists the entry id, the
        /// user behind the action, and every field of the payment that is set. The SMS, when a
        /// mobile number is found, carries only the client name and fixed text, with no payment
        /// details.
        /// </summary>
        public async static Task BankPaymentCreateEditDeleteNotificationAsync(BankPayment _BankPayment, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction)
        {
            // The client name is used twice: upper-cased inside the mail subject, and unchanged
            // inside the SMS text.
            var _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // The address and number start empty and are passed into the lookup together with the
            // record's key. Whatever comes back is tested against the empty string, so an empty
            // result means that channel is skipped.
            var _ToMail = "";
            var _ToMobile = "";
            (_ToMail, _ToMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankPayment._TableName, _BankPayment.EntryID, _ToMail, _ToMobile);
            // Email is built only when the lookup gave an address. Without one, the whole
            // table-building block is skipped, but the SMS step below still runs.
            if (_ToMail != "")
            {
                #region
                // The body is grown by string concatenation, one table row per field. Every row is
                // closed with the same cell and row end tags.
                var _TableData = 3525912.B();
                _TableData = _TableData + 2951020.B() + _BankPayment.EntryID.ToString() + "</td></tr>";
                // Only one of these three actor rows can match. Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy. Any other action value adds no actor row at all.
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _TableData = _TableData + 2951041.B() + _BankPayment.CreatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _TableData = _TableData + 2951066.B() + _BankPayment.UpdatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _TableData = _TableData + 2951089.B() + _BankPayment.UpdatedBy.ToString() + "</td></tr>";
                // Nullable key fields get a row only when they hold a value, and are printed with
                // the "0.00" format. For example, a key of 42 shows as "42.00".
                if (_BankPayment.DebitBankAccountFK != null) _TableData = _TableData + 3049247.B() + _BankPayment.DebitBankAccountFK.Value.ToString("0.00") + "</td></tr>";
                // TransDate is read through the null-conditional operator. When it is empty, the
                // concatenation adds nothing, so the row still appears with a blank cell instead
                // of being left out.
                _TableData = _TableData + 2952318.B() + _BankPayment.TransDate?.ToString("dd MMM, yyyy") + "</td></tr>";
                // Free-text fields pass through HtmlEncode so that characters such as < or & in
                // the value cannot break the table markup. A null reference turns into an empty
                // cell.
                _TableData = _TableData + 3039761.B() + HttpUtility.HtmlEncode(_BankPayment.TransRef) + "</td></tr>";
                if (_BankPayment.PayrollProcessFK != null) _TableData = _TableData + 3526050.B() + _BankPayment.PayrollProcessFK.Value.ToString("0.00") + "</td></tr>";
                // AmountPaid gets no null check, so this row is always present. The "0.00" format
                // rounds to two decimals and adds no thousands separator, so 1234.5 shows as
                // "1234.50".
                _TableData = _TableData + 3016316.B() + _BankPayment.AmountPaid.ToString("0.00") + "</td></tr>";
                if (_BankPayment.ValueDate != null) _TableData = _TableData + 2969197.B() + _BankPayment.ValueDate.Value.ToString("dd MMM, yyyy") + "</td></tr>";
                // When CurrencyFK is set, this row also reads the CurrencyCurrencyFK navigation
                // property for the currency name. That related record therefore has to be loaded
                // whenever the key is present, or the dereference throws. The cell shows the key
                // and the name joined by " | ".
                if (_BankPayment.CurrencyFK != null) _TableData = _TableData + 2961605.B() + _BankPayment.CurrencyFK.ToString() + " | " + HttpUtility.HtmlEncode(_BankPayment.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";
                if (_BankPayment.BankRef != null) _TableData = _TableData + 3525048.B() + HttpUtility.HtmlEncode(_BankPayment.BankRef) + "</td></tr>";
                if (_BankPayment.Quantity != null) _TableData = _TableData + 3003388.B() + _BankPayment.Quantity.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.UnitsOfMeasureFK != null) _TableData = _TableData + 3065312.B() + _BankPayment.UnitsOfMeasureFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.Notes != null) _TableData = _TableData + 2953118.B() + HttpUtility.HtmlEncode(_BankPayment.Notes) + "</td></tr>";
                if (_BankPayment.BankNotes != null) _TableData = _TableData + 3525102.B() + HttpUtility.HtmlEncode(_BankPayment.BankNotes) + "</td></tr>";
                if (_BankPayment.BillHeaderFK != null) _TableData = _TableData + 3081356.B() + _BankPayment.BillHeaderFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.BillDetailsFK != null) _TableData = _TableData + 2969724.B() + _BankPayment.BillDetailsFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.BankAccountBalanceFK != null) _TableData = _TableData + 3462932.B() + _BankPayment.BankAccountBalanceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.PostingChartFK != null) _TableData = _TableData + 2964917.B() + _BankPayment.PostingChartFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.SysRef != null) _TableData = _TableData + 2951187.B() + HttpUtility.HtmlEncode(_BankPayment.SysRef) + "</td></tr>";
                if (_BankPayment.PaymentRef != null) _TableData = _TableData + 2983254.B() + HttpUtility.HtmlEncode(_BankPayment.PaymentRef) + "</td></tr>";
                if (_BankPayment.InvoiceFK != null) _TableData = _TableData + 2969665.B() + _BankPayment.InvoiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.InvoiceRequestFK != null) _TableData = _TableData + 2965224.B() + _BankPayment.InvoiceRequestFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.PaymentCount != null) _TableData = _TableData + 2969430.B() + _BankPayment.PaymentCount.Value.ToString("0.00") + "</td></tr>";
                if (_BankPayment.BeneficiaryBankAccountFK != null) _TableData = _TableData + 3526085.B() + _BankPayment.BeneficiaryBankAccountFK.Value.ToString("0.00") + "</td></tr>";
                // The looked-up address goes into SendMail's first argument. The current user's
                // email, fetched next, goes into the second argument.
                var _MailFrom = _ToMail;
                var _FromDisplayName = await CommonBusinessLogic.GetUserEmail();
                // SendMail is awaited here. If it throws, the exception leaves this method and the
                // SMS step below is never reached.
                await ErpWeb.Services.MyCode.Utils.SendMail(_MailFrom, _FromDisplayName, "", "", _TableData, 1490557.B() + _ClientName.ToUpper() + 3526138.B(), true, "");
                _MailFrom = null;
                _FromDisplayName = null;
                _TableData = null;
                #endregion
            }
            // The SMS check does not depend on the email branch. It runs whether or not a mail
            // went out, provided the lookup returned a mobile number.
            if (_ToMobile != "")
            {
                #region
                // The message is only the client name wrapped in fixed text, with no record
                // fields. It is sent after the mail has finished, because both calls are awaited
                // one after the other.
                await ErpWeb.Services.MyCode.Utils.SendSMS(_ToMobile, 3526163.B() + _ClientName + 2951288.B(), "", 9421.B(), "", "");
                #endregion
            }
        }

        /// <summary>
        /// Builds and sends the notice for one bank transaction. It follows the same lookup, table,
        /// mail and SMS sequence as the payment method. The difference is the field set: sender and
        /// recipient, approval and settlement times, and gateway details.
        /// </summary>
        public async static Task BankTransactionCreateEditDeleteNotificationAsync(BankTransaction _BankTransaction, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction, string _Source, bool _AdminNotification)
        {
            var _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var _ToMail = "";
            var _ToMobile = "";
            (_ToMail, _ToMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankTransaction._TableName, _BankTransaction.EntryID, _ToMail, _ToMobile);
            // As in the payment notice, this table is built only when the lookup returned a
            // non-empty address.
            if (_ToMail != "")
            {
                #region
                var _TableData = 3526605.B();
                _TableData = _TableData + 2951020.B() + _BankTransaction.EntryID.ToString() + "</td></tr>";
                // Create shows CreatedBy, and Edit and Delete show UpdatedBy. No other action
                // value adds a row.
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _TableData = _TableData + 2951041.B() + _BankTransaction.CreatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _TableData = _TableData + 2951066.B() + _BankTransaction.UpdatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _TableData = _TableData + 2951089.B() + _BankTransaction.UpdatedBy.ToString() + "</td></tr>";
                if (_BankTransaction.SenderFK != null) _TableData = _TableData + 2961554.B() + _BankTransaction.SenderFK.Value.ToString("0.00") + "</td></tr>";
                // The sender account row is always added and uses plain ToString. So a key of 7
                // shows as "7", not the "7.00" that the other key rows produce.
                _TableData = _TableData + 3526751.B() + _BankTransaction.SenderBankAccountFK.ToString() + "</td></tr>";
                // TransDate is formatted directly, with no null-conditional operator, so this row
                // is always present and always holds a date.
                _TableData = _TableData + 2952318.B() + _BankTransaction.TransDate.ToString("dd MMM, yyyy") + "</td></tr>";
                _TableData = _TableData + 3039761.B() + HttpUtility.HtmlEncode(_BankTransaction.TransRef) + "</td></tr>";
                if (_BankTransaction.JobFK != null) _TableData = _TableData + 2969713.B() + _BankTransaction.JobFK.Value.ToString("0.00") + "</td></tr>";
                _TableData = _TableData + 2953101.B() + _BankTransaction.Amount.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.ValueDate != null) _TableData = _TableData + 2969197.B() + _BankTransaction.ValueDate.Value.ToString("dd MMM, yyyy") + "</td></tr>";
                if (_BankTransaction.RecipientFK != null) _TableData = _TableData + 3333621.B() + _BankTransaction.RecipientFK.Value.ToString("0.00") + "</td></tr>";
                // The recipient account row, like the sender one, is always present and has no
                // decimal format.
                _TableData = _TableData + 3526794.B() + _BankTransaction.RecipientBankAccountFK.ToString() + "</td></tr>";
                if (_BankTransaction.Quantity != null) _TableData = _TableData + 3003388.B() + _BankTransaction.Quantity.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.UnitsOfMeasureFK != null) _TableData = _TableData + 3065312.B() + _BankTransaction.UnitsOfMeasureFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.Notes != null) _TableData = _TableData + 2953118.B() + HttpUtility.HtmlEncode(_BankTransaction.Notes) + "</td></tr>";
                // The approval and settlement rows include the time in 24-hour "HH:mm" form,
                // unlike the date-only fields above.
                if (_BankTransaction.DateApproved != null) _TableData = _TableData + 3248854.B() + _BankTransaction.DateApproved.Value.ToString("dd MMM, yyyy HH:mm") + "</td></tr>";
                if (_BankTransaction.DateSettled != null) _TableData = _TableData + 3526843.B() + _BankTransaction.DateSettled.Value.ToString("dd MMM, yyyy HH:mm") + "</td></tr>";
                if (_BankTransaction.PayrollProcessFK != null) _TableData = _TableData + 3526050.B() + _BankTransaction.PayrollProcessFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.InvoiceFK != null) _TableData = _TableData + 2969665.B() + _BankTransaction.InvoiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.InvoiceRequestFK != null) _TableData = _TableData + 2965224.B() + _BankTransaction.InvoiceRequestFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.PaymentCount != null) _TableData = _TableData + 2969430.B() + _BankTransaction.PaymentCount.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.BillHeaderFK != null) _TableData = _TableData + 3081356.B() + _BankTransaction.BillHeaderFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.BillDetailsFK != null) _TableData = _TableData + 2969724.B() + _BankTransaction.BillDetailsFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.PostingChartFK != null) _TableData = _TableData + 2964917.B() + _BankTransaction.PostingChartFK.Value.ToString("0.00") + "</td></tr>";
                // The sender and recipient balance keys each get their own optional row. Either
                // one, both or neither may appear.
                if (_BankTransaction.SenderBankAccountBalanceFK != null) _TableData = _TableData + 3526872.B() + _BankTransaction.SenderBankAccountBalanceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.RecipientBankAccountBalanceFK != null) _TableData = _TableData + 3526931.B() + _BankTransaction.RecipientBankAccountBalanceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.ParentFK != null) _TableData = _TableData + 2959059.B() + _BankTransaction.ParentFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.SysRef != null) _TableData = _TableData + 2951187.B() + HttpUtility.HtmlEncode(_BankTransaction.SysRef) + "</td></tr>";
                if (_BankTransaction.BillingServiceFK != null) _TableData = _TableData + 3049650.B() + _BankTransaction.BillingServiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.PayrollServiceFK != null) _TableData = _TableData + 3211056.B() + _BankTransaction.PayrollServiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BankTransaction.PaymentGatewayFK != null) _TableData = _TableData + 3051288.B() + _BankTransaction.PaymentGatewayFK.Value.ToString("0.00") + "</td></tr>";
                // GatewayReference is free text, so it is HTML-encoded like the other reference
                // fields.
                if (_BankTransaction.GatewayReference != null) _TableData = _TableData + 3208696.B() + HttpUtility.HtmlEncode(_BankTransaction.GatewayReference) + "</td></tr>";
                var _MailFrom = _ToMail;
                var _FromDisplayName = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as in the payment notice: the upper-cased
                // client name between fixed parts.
                await ErpWeb.Services.MyCode.Utils.SendMail(_MailFrom, _FromDisplayName, "", "", _TableData, 1490557.B() + _ClientName.ToUpper() + 3526996.B(), true, "");
                _MailFrom = null;
                _FromDisplayName = null;
                _TableData = null;
                #endregion
            }
            // The SMS runs independently of the email branch, and only after any mail has been
            // awaited.
            if (_ToMobile != "")
            {
                #region
                await ErpWeb.Services.MyCode.Utils.SendSMS(_ToMobile, 3527029.B() + _ClientName + 2951288.B(), "", 9421.B(), "", "");
                #endregion
            }
        }

        /// <summary>
        /// Builds and sends the notice for one billboard booking. It follows the same lookup, mail
        /// and SMS sequence as the two methods above. It also writes the table tags inline, can
        /// show the site image, and attaches the booking's files along with a list of download
        /// links.
        /// </summary>
        public async static Task BillBoardBookingCreateEditDeleteNotificationAsync(BillBoardBooking _BillBoardBooking, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction, string _Source, bool _AdminNotification)
        {
            var _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var _ToMail = "";
            var _ToMobile = "";
            (_ToMail, _ToMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BillBoardBooking._TableName, _BillBoardBooking.EntryID, _ToMail, _ToMobile);
            if (_ToMail != "")
            {
                #region
                // The table is declared here with a border, a text colour and a 14px font size.
                // Each row pairs a bold label cell with a value cell.
                var _TableData = "<table  border='1' cellspacing='1' cellpadding='1' align='left' style='color:" + 3521419.B() + "; font-size:14px'>";
                #region
                _TableData = _TableData + "<tr><td><strong>" + 2951020.B() + "</strong></td><td>" + _BillBoardBooking.EntryID.ToString() + "</td></tr>";
                // Create shows CreatedBy, and Edit and Delete both show UpdatedBy.
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _TableData = _TableData + "<tr><td><strong>" + 2951041.B() + "</strong></td><td>" + _BillBoardBooking.CreatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _TableData = _TableData + "<tr><td><strong>" + 2951066.B() + "</strong></td><td>" + _BillBoardBooking.UpdatedBy.ToString() + "</td></tr>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _TableData = _TableData + "<tr><td><strong>" + 2951089.B() + "</strong></td><td>" + _BillBoardBooking.UpdatedBy.ToString() + "</td></tr>";
                // The site and type rows show both the key and a name taken from their navigation
                // properties. So those related records have to be loaded whenever their keys are
                // set.
                if (_BillBoardBooking.BillBoardSiteFK != null) _TableData = _TableData + "<tr><td><strong>" + 3049404.B() + "</strong></td><td>" + _BillBoardBooking.BillBoardSiteFK.ToString() + " | " + HttpUtility.HtmlEncode(_BillBoardBooking.BillBoardSiteFKBoardSite.SiteName) + "</td></tr>";
                if (_BillBoardBooking.BillBoardTypeFK != null) _TableData = _TableData + "<tr><td><strong>" + 3065319.B() + "</strong></td><td>" + _BillBoardBooking.BillBoardTypeFK.ToString() + " | " + HttpUtility.HtmlEncode(_BillBoardBooking.BillBoardTypeFKBoardType.TypeName) + "</td></tr>";
                // The image row needs two things: the image key, and an image value on the related
                // site-image record. If either is missing, the row is skipped.
                if (_BillBoardBooking.BillBoardSiteImageFK != null)
                {
                    // The encoded image value is placed into an img src attribute at a fixed
                    // display size of 400 by 350 pixels.
                    if (_BillBoardBooking.BillBoardSiteImageFKBoardSiteImage.ImageBoardImage != null) _TableData = _TableData + "<tr><td><strong>" + 2998538.B() + "</strong></td><td><img src='" + 8520.B() + HttpUtility.HtmlEncode(_BillBoardBooking.BillBoardSiteImageFKBoardSiteImage.ImageBoardImage) + "' height='400px' width='350px'></img></td></tr>";
                }
                if (_BillBoardBooking.AccountFK != null) _TableData = _TableData + "<tr><td><strong>" + 2950591.B() + "</strong></td><td>" + _BillBoardBooking.AccountFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.DebtorsAccountFK != null) _TableData = _TableData + "<tr><td><strong>" + 2961558.B() + "</strong></td><td>" + _BillBoardBooking.DebtorsAccountFK.Value.ToString("0.00") + "</td></tr>";
                // BookingRef has no null check, so its row is always present; a null value shows
                // as an empty cell.
                _TableData = _TableData + "<tr><td><strong>" + 2965758.B() + "</strong></td><td>" + HttpUtility.HtmlEncode(_BillBoardBooking.BookingRef) + "</td></tr>";
                // BookingDate and EndDate are read through "?." and so always get a row, left
                // blank when empty. StartDate is formatted directly and always holds a date.
                _TableData = _TableData + "<tr><td><strong>" + 3049131.B() + "</strong></td><td>" + _BillBoardBooking.BookingDate?.ToString("dd MMM, yyyy") + "</td></tr>";
                _TableData = _TableData + "<tr><td><strong>" + 2983223.B() + "</strong></td><td>" + _BillBoardBooking.StartDate.ToString("dd MMM, yyyy") + "</td></tr>";
                _TableData = _TableData + "<tr><td><strong>" + 2952345.B() + "</strong></td><td>" + _BillBoardBooking.EndDate?.ToString("dd MMM, yyyy") + "</td></tr>";
                if (_BillBoardBooking.DurationInDays != null) _TableData = _TableData + "<tr><td><strong>" + 3080355.B() + "</strong></td><td>" + _BillBoardBooking.DurationInDays.Value.ToString("0.00") + "</td></tr>";
                // The Quantity row is always present and blank when there is no value. UnitCost,
                // below, is left out entirely when it is null.
                _TableData = _TableData + "<tr><td><strong>" + 3015026.B() + "</strong></td><td>" + _BillBoardBooking.Quantity?.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.UnitsOfMeasureFK != null) _TableData = _TableData + "<tr><td><strong>" + 3065312.B() + "</strong></td><td>" + _BillBoardBooking.UnitsOfMeasureFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.UnitCost != null) _TableData = _TableData + "<tr><td><strong>" + 2955119.B() + "</strong></td><td>" + _BillBoardBooking.UnitCost.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.InvoiceFK != null) _TableData = _TableData + "<tr><td><strong>" + 2969665.B() + "</strong></td><td>" + _BillBoardBooking.InvoiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.BillHeaderFK != null) _TableData = _TableData + "<tr><td><strong>" + 3081356.B() + "</strong></td><td>" + _BillBoardBooking.BillHeaderFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.BillDetailsFK != null) _TableData = _TableData + "<tr><td><strong>" + 2969724.B() + "</strong></td><td>" + _BillBoardBooking.BillDetailsFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.SysRef != null) _TableData = _TableData + "<tr><td><strong>" + 2951187.B() + "</strong></td><td>" + HttpUtility.HtmlEncode(_BillBoardBooking.SysRef) + "</td></tr>";
                if (_BillBoardBooking.BillingServiceFK != null) _TableData = _TableData + "<tr><td><strong>" + 3049650.B() + "</strong></td><td>" + _BillBoardBooking.BillingServiceFK.Value.ToString("0.00") + "</td></tr>";
                if (_BillBoardBooking.SupplierTransTime != null) _TableData = _TableData + "<tr><td><strong>" + 3207128.B() + "</strong></td><td>" + _BillBoardBooking.SupplierTransTime.Value.ToString("dd MMM, yyyy HH:mm") + "</td></tr>";
                if (_BillBoardBooking.ClientTransTime != null) _TableData = _TableData + "<tr><td><strong>" + 3208445.B() + "</strong></td><td>" + _BillBoardBooking.ClientTransTime.Value.ToString("dd MMM, yyyy HH:mm") + "</td></tr>";
                if (_BillBoardBooking.BookingStatus != null) _TableData = _TableData + "<tr><td><strong>" + 2953934.B() + "</strong></td><td>" + HttpUtility.HtmlEncode(_BillBoardBooking.BookingStatus) + "</td></tr>";
                // RequestedByClient is always shown, HTML-encoded.
                _TableData = _TableData + "<tr><td><strong>" + 3209602.B() + "</strong></td><td>" + HttpUtility.HtmlEncode(_BillBoardBooking.RequestedByClient) + "</td></tr>";
                // The field table closes here. Any attachment links are appended as a separate
                // table after it.
                _TableData = _TableData + "</table>";
                #endregion
                var _MailFrom = _ToMail;
                var _FromDisplayName = await CommonBusinessLogic.GetUserEmail();
                #region Start | Attachments
                // The loop fills two outputs at once: file paths that SendMail attaches to the
                // message, and link rows for the mail body.
                var _EmailAttachmentsList = new List<string>();
                var _EmailAttachmentsHtml = "";
                // The attachments come from the booking logic. A null result is treated the same
                // as an empty one.
                ICollection<BillBoardBookingAttachment> _AttachmentsList = await BillBoardBookingBusinessLogic.UploadAttachment(_BillBoardBooking);
                if (_AttachmentsList != null)
                {
                    // ToList copies the collection before the loop walks through it.
                    foreach (var _BillBoardBookingAttachment in _AttachmentsList.ToList())
                    {
                        // Each full file name is built from the link, the name and the extension,
                        // and is awaited one at a time. The attachment order therefore matches the
                        // collection order.
                        _EmailAttachmentsList.Add(await ErpWeb.Services.MyCode.Utils.GetFullFileNameAsync(_BillBoardBookingAttachment.FileLink, _BillBoardBookingAttachment.FileName, _BillBoardBookingAttachment.FileExtFK));
                        // Each link points at the site's base URL plus the encoded link, name and
                        // extension. The visible text of the link is the encoded file title.
                        _EmailAttachmentsHtml = _EmailAttachmentsHtml + "<tr><td colspan='2'><a href='" + ErpWeb.Services.MyCode.Utils.GetBaseUrl() + HttpUtility.HtmlEncode(_BillBoardBookingAttachment.FileLink) + 8495.B() + HttpUtility.HtmlEncode(_BillBoardBookingAttachment.FileName) + 7028.B() + HttpUtility.HtmlEncode(_BillBoardBookingAttachment.FileExtFK) + "' style='FONT-SIZE: 13px;COLOR:" + 9680.B() + ";TEXT-DECORATION: none;'>" + HttpUtility.HtmlEncode(_BillBoardBookingAttachment.FileTitle) + "</a></td></tr>";
                    }
                }
                // The links table is added only when at least one attachment produced a row. With
                // no attachments, the body ends with the field table.
                if (_EmailAttachmentsHtml != "")
                {
                    // The links table gets a bold heading row, followed by the rows built in the
                    // loop.
                    _TableData = _TableData + "<table align='left' cellpadding='1' cellspacing='0' border='0'><tr><td colspan='2'><strong>" + 3526040.B() + "</strong></td></tr>" + _EmailAttachmentsHtml + "</table>";
                }
                #endregion End | Attachments
                // The collected paths are passed to SendMail as an array. When there are no
                // attachments, the array is empty.
                await ErpWeb.Services.MyCode.Utils.SendMail(_MailFrom, _FromDisplayName, "", "", _TableData, 1490557.B() + _ClientName.ToUpper() + 3526093.B(), true, "", _EmailAttachmentsList.ToArray());
                _MailFrom = null;
                _FromDisplayName = null;
                _TableData = null;
                #endregion
            }
            // The SMS is checked separately from the email and is sent only after any mail has
            // been awaited.
            if (_ToMobile != "")
            {
                #region
                // Like the other notices, the SMS carries only the client name and fixed text,
                // with no booking fields.
                await ErpWeb.Services.MyCode.Utils.SendSMS(_ToMobile, 3521386.B() + _ClientName + 2951288.B(), "", 9421.B(), "", "");
                #endregion
            }
        }
    }
}
