/*
 * Holds per-record hooks of the partial BusinessLogic class for invoice-related entities:
 * notification senders that run after a record is posted, and Logics methods that validate before
 * saving. Each SendEmailAfterPost overload asks Utils.GetEmailSmsAddress for the recipients
 * configured for the record's table and entry. When the email list is non-empty it builds a
 * semicolon-separated field summary and mails it with the current user's email as the second
 * address argument. When the phone list is non-empty it sends a short SMS. Only the InvoiceDetails
 * Logics overload enforces any rule: a posting chart must be chosen and its debit account must
 * have a budget row; the other Logics overloads do nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Send Email For Invoice==============================================================================================

        /// <summary>
        /// Notifies recipients after an advance payment settlement is created, edited or deleted.
        /// Email and SMS are decided independently, so a record can get either, both or neither,
        /// depending on which lists come back non-empty.
        /// </summary>
        public static async Task SendEmailAfterPost(InvoiceAdvancePaymentSettlement dataItem, Utils.CrudAction PostAction)
        {

            #region Send Email To Top Authority -------------------------------------------------------------------------

            // Read once here and reused in both the email subject, which is upper-cased, and the
            // SMS text, which is not.
            var ClientName = Utils.GetClientName();

            // Both lists start empty and are passed into the lookup, which returns the filled pair
            // as a tuple. An empty string after the call means nobody is set up for that channel.
            var AddressList = "";
            var CellNoList = "";

            (AddressList, CellNoList) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, AddressList, CellNoList);

            // With no email recipients the whole message build and the user-email lookup are
            // skipped.
            if (AddressList != "")
            {

                #region Get Message

                // The message starts with a single space and every field ends with ";". For
                // example, Create with EntryID 5 and CreatedBy 3 begins " EntryID = 5;Created By =
                // 3;".
                var EmailMessage = (" ");

                EmailMessage = EmailMessage + "EntryID = " + dataItem.EntryID.ToString() + ";";

                // Only one of these three lines applies per call. Delete reports UpdatedBy, the
                // same field as Edit, because there is no separate deleted-by field here.
                if (PostAction == Utils.CrudAction.Create) EmailMessage = EmailMessage + "Created By = " + dataItem.CreatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Edit) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Delete) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";

                EmailMessage = EmailMessage + "InvoiceAdvancePaymentFK = " + dataItem.InvoiceAdvancePaymentFK.ToString() + ";";
                EmailMessage = EmailMessage + "InvoiceFK = " + dataItem.InvoiceFK.ToString() + ";";

                // Free-text fields are HTML-encoded and are left out entirely when null, while the
                // numeric keys above are always written.
                if (dataItem.Notes != null) EmailMessage = EmailMessage + "Notes = " + HttpUtility.HtmlEncode(dataItem.Notes) + ";";
                if (dataItem.SysRef != null) EmailMessage = EmailMessage + "SysRef = " + HttpUtility.HtmlEncode(dataItem.SysRef) + ";";

                #endregion

                var EmailTOAddress = AddressList;
                // The current user's email goes in the second address argument of SendMail, next
                // to the configured recipient list.
                var HOD_Email = await CommonBusinessLogic.GetUserEmail();

                // The empty strings fill the two remaining address arguments of SendMail. The
                // subject embeds the upper-cased client name.
                await Utils.SendMail(EmailTOAddress, HOD_Email, "", "", EmailMessage, $"A Record Has Been {ClientName.ToUpper()} Sent To Your Email For Approval!!!", true);

            }

            #endregion

            #region Send SMS To Top Authority -------------------------------------------------------------------------

            // The SMS carries no record details, only a fixed notice that includes the client
            // name.
            if (CellNoList != "")
            {

                var SMSMessage = $"A Record Has Been {ClientName} Sent To Your Email For Approval";

                await Utils.SendSMS(CellNoList, SMSMessage);

            }

            #endregion

        }

        #endregion Send Email For Invoice==============================================================================================

        #region Logics For Invoice Attachment============================================================================

        /// <summary>
        /// Hook for invoice attachments. Every branch is empty, so it completes immediately for any
        /// action.
        /// </summary>
        public static async Task Logics(InvoiceAttachment dataItem, Utils.CrudAction PostAction)
        {

            if (PostAction == Utils.CrudAction.Create)
            {

            }

            if (PostAction == Utils.CrudAction.Edit)
            {

            }

            if (PostAction == Utils.CrudAction.Delete)
            {

            }

            // Awaiting a completed task keeps the method async with no real work to do.
            await Task.CompletedTask;

        }

        #endregion Logics For Invoice Attachment============================================================================

        #region Send Email To Next Approver For Invoice==============================================================================================

        /// <summary>
        /// Unlike the other senders, this overload builds no message of its own. When email
        /// recipients exist and the attachment points at an invoice, it hands the invoice's
        /// navigation object to NotifyAfterPost together with the action, remarks and approval
        /// flag.
        /// </summary>
        public static async Task SendEmailAfterPost(InvoiceAttachment dataItem, Utils.CrudAction PostAction, string Remarks, bool IsApproval)
        {

            #region Send Email To Top Authority -------------------------------------------------------------------------

            var ClientName = Utils.GetClientName();

            var AddressList = "";
            var CellNoList = "";

            (AddressList, CellNoList) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, AddressList, CellNoList);

            // The recipient list is fetched for the attachment's table, yet it is used here only
            // as a gate. The addresses themselves are not passed on.
            if (AddressList != "")
            {

                // A non-positive InvoiceFK means no parent invoice, and in that case no email is
                // sent even if recipients exist.
                if (dataItem.InvoiceFK > 0)
                {
                    await NotifyAfterPost(dataItem.InvoiceInvoiceFK, PostAction, Remarks, IsApproval);
                }

            }

            #endregion

            #region Send SMS To Top Authority -------------------------------------------------------------------------

            if (CellNoList != "")
            {

                var SMSMessage = $"A Record Has Been {ClientName} Sent To Your Email For Approval";

                await Utils.SendSMS(CellNoList, SMSMessage);

            }

            #endregion

        }

        #endregion Send Email To Next Approver For Invoice==============================================================================================

        #region Send Email To Next Approver For Invoice==============================================================================================

        /// <summary>
        /// Notifies recipients about an invoice detail line, following the same email-then-SMS flow
        /// as the settlement overload. It lists more fields and reads the related employee record
        /// while building the message.
        /// </summary>
        public static async Task SendEmailAfterPost(InvoiceDetails dataItem, Utils.CrudAction PostAction, string Remarks, bool IsApproval)
        {

            #region Send Email To Top Authority -------------------------------------------------------------------------

            var ClientName = Utils.GetClientName();

            var AddressList = "";
            var CellNoList = "";

            (AddressList, CellNoList) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, AddressList, CellNoList);

            if (AddressList != "")
            {

                #region Get Message

                var EmailMessage = (" ");

                EmailMessage = EmailMessage + "EntryID = " + dataItem.EntryID.ToString() + ";";

                if (PostAction == Utils.CrudAction.Create) EmailMessage = EmailMessage + "Created By = " + dataItem.CreatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Edit) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Delete) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";

                EmailMessage = EmailMessage + "InvoiceFK = " + dataItem.InvoiceFK.ToString() + ";";
                EmailMessage = EmailMessage + "InvoiceItemFK = " + dataItem.InvoiceItemFK.ToString() + ";";

                EmailMessage = EmailMessage + "UnitPrice = " + dataItem.UnitPrice.ToString() + ";";
                EmailMessage = EmailMessage + "Quantity = " + dataItem.Quantity.ToString() + ";";

                // Optional numeric keys appear only when they have a value. They are formatted
                // with the "G" general format, so for example 12 prints as "12".
                if (dataItem.UnitsOfMeasureFK.HasValue) EmailMessage = EmailMessage + "UnitsOfMeasureFK = " + dataItem.UnitsOfMeasureFK.Value.ToString("G") + ";";

                // This line builds the employee's name from the EmployeeEmployeeFK navigation, so
                // that object must be loaded or dereferencing it fails. The middle name and its
                // trailing space are added only when the middle name is not null.
                EmailMessage = EmailMessage + "EmployeeFK = " + dataItem.EmployeeFK.ToString() + " (" + HttpUtility.HtmlEncode(dataItem.EmployeeEmployeeFK.FirstName) + " " + (dataItem.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(dataItem.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(dataItem.EmployeeEmployeeFK.LastName) + ";";

                // Unlike the other text fields, the telephone number is not HTML-encoded, and it
                // is skipped when it is null or empty.
                if (!string.IsNullOrEmpty(dataItem.TelephoneNumber)) EmailMessage = EmailMessage + "TelephoneNumber = " + dataItem.TelephoneNumber.ToString() + ";";

                if (dataItem.FuelTypeFK.HasValue) EmailMessage = EmailMessage + "FuelTypeFK = " + dataItem.FuelTypeFK.Value.ToString("G") + ";";
                // The label is singular here although the property name is plural, so the text
                // shows "GoodsReceivedNoteFK".
                if (dataItem.GoodsReceivedNotesFK.HasValue) EmailMessage = EmailMessage + "GoodsReceivedNoteFK = " + dataItem.GoodsReceivedNotesFK.Value.ToString("G") + ";";
                if (dataItem.Mileage.HasValue) EmailMessage = EmailMessage + "Mileage = " + dataItem.Mileage.Value.ToString("G") + ";";
                if (dataItem.Durationdays.HasValue) EmailMessage = EmailMessage + "Durationdays = " + dataItem.Durationdays.Value.ToString("G") + ";";
                if (dataItem.PostingChartFK.HasValue) EmailMessage = EmailMessage + "PostingChartFK = " + dataItem.PostingChartFK.Value.ToString("G") + ";";

                EmailMessage = EmailMessage + "JobFK = " + dataItem.JobFK.ToString() + ";";

                if (dataItem.SysRef != null) EmailMessage = EmailMessage + "SysRef = " + HttpUtility.HtmlEncode(dataItem.SysRef) + ";";

                #endregion

                var EmailTOAddress = AddressList;
                var HOD_Email = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailTOAddress, HOD_Email, "", "", EmailMessage, $"A Record Has Been {ClientName.ToUpper()} Sent To Your Email For Approval!!!", true);

            }

            #endregion

            #region Send SMS To Top Authority -------------------------------------------------------------------------

            if (CellNoList != "")
            {

                var SMSMessage = $"A Record Has Been {ClientName} Sent To Your Email For Approval";

                await Utils.SendSMS(CellNoList, SMSMessage);

            }

            #endregion

        }

        #endregion Send Email To Next Approver For Invoice==============================================================================================

        #region Logics For Invoice============================================================================

        /// <summary>
        /// Validation hook for invoice detail lines. It throws to block the save when the line has
        /// no posting chart, or when that chart's debit account has no budget row. Create and Edit
        /// get the same checks.
        /// </summary>
        public static async Task Logics(InvoiceDetails dataItem, Utils.CrudAction PostAction)
        {


            // Deletes skip all validation, so a line can be removed even if its account has no
            // budget.
            if (PostAction == Utils.CrudAction.Delete) return;

            if (PostAction == Utils.CrudAction.Create)
            {

            }

            if (PostAction == Utils.CrudAction.Edit)
            {

            }

            #region Validate Assign Cost Has Budget --------------------------------------------------------------------------------

            // A missing posting chart is rejected before any lookup, because the budget query
            // below needs the chart's debit account.
            if (!dataItem.PostingChartFK.HasValue)
            {
                throw new Exception($"Please Choose Expense Or Revenue");
            }

            // Loads every budget row whose ChartAccountFK equals the posting chart's
            // DebitAccountFK. This requires the PostingChartPostingChartFK navigation to be
            // loaded, since it is dereferenced directly.
            var BudgetList = await DTO.Budget($"Select * from _tBudget Where ChartAccountFK = {dataItem.PostingChartPostingChartFK.DebitAccountFK.ToString()}");

            // Any matching row is enough to pass, whatever its amounts. With no rows, the
            // exception message names the debit account number and its GL account name, so the
            // user knows which budget entry to add.
            if (!BudgetList.Any())
            {
                BudgetList = null;

                throw new Exception($"Please Add {dataItem.PostingChartPostingChartFK.DebitAccountFK.ToString()} For {dataItem.PostingChartPostingChartFK.GLChartDebitAccountFK.AccountName} In Budget Section");
            }

            if (PostAction == Utils.CrudAction.Delete) return;


            #endregion Validate Assign Cost Has Budget --------------------------------------------------------------------------------

            return;

        }

        #endregion Logics For Invoice============================================================================

        #region Logics For Invoice Attachment Type============================================================================

        /// <summary>
        /// Hook for invoice attachment types. Like the attachment overload, it has empty branches
        /// and completes at once.
        /// </summary>
        public static async Task Logics(InvoiceAttachmentType dataItem, Utils.CrudAction PostAction)
        {

            if (PostAction == Utils.CrudAction.Create)
            {

            }

            if (PostAction == Utils.CrudAction.Edit)
            {

            }

            if (PostAction == Utils.CrudAction.Delete)
            {

            }

            await Task.CompletedTask;

        }

        #endregion Logics For Invoice Attachment Type============================================================================

        #region Send Email To Next Approver For Invoice==============================================================================================

        /// <summary>
        /// Notifies recipients about an attachment type record. The email summary holds only the
        /// type's name and its required flag, besides the entry and user fields.
        /// </summary>
        public static async Task SendEmailAfterPost(InvoiceAttachmentType dataItem, Utils.CrudAction PostAction, string Remarks, bool IsApproval)
        {

            #region Send Email To Top Authority -------------------------------------------------------------------------

            var ClientName = Utils.GetClientName();

            var AddressList = "";
            var CellNoList = "";

            (AddressList, CellNoList) = await Utils.GetEmailSmsAddress(dataItem._TableName, dataItem.EntryID, AddressList, CellNoList);

            if (AddressList != "")
            {

                #region Get Message

                var EmailMessage = (" ");

                EmailMessage = EmailMessage + "EntryID = " + dataItem.EntryID.ToString() + ";";

                if (PostAction == Utils.CrudAction.Create) EmailMessage = EmailMessage + "Created By = " + dataItem.CreatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Edit) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";
                if (PostAction == Utils.CrudAction.Delete) EmailMessage = EmailMessage + "Updated By = " + dataItem.UpdatedBy.ToString() + ";";

                // The type name is always HTML-encoded and included, with no null check. The check
                // used for Notes and SysRef in the other overloads is not applied here.
                EmailMessage = EmailMessage + "InvoiceAttachmentTypeName = " + HttpUtility.HtmlEncode(dataItem.InvoiceAttachmentTypeName) + ";";
                // The required flag is written in .NET's bool text form, so the message shows
                // "True" or "False".
                EmailMessage = EmailMessage + "IsRequired = " + dataItem.IsRequired.ToString() + ";";

                #endregion

                var EmailTOAddress = AddressList;
                var HOD_Email = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailTOAddress, HOD_Email, "", "", EmailMessage, $"A Record Has Been {ClientName.ToUpper()} Sent To Your Email For Approval!!!", true);

            }

            #endregion

            #region Send SMS To Top Authority -------------------------------------------------------------------------

            // The SMS path matches the other overloads: it is independent of the email path and
            // carries only the client name.
            if (CellNoList != "")
            {

                var SMSMessage = $"A Record Has Been {ClientName} Sent To Your Email For Approval";

                await Utils.SendSMS(CellNoList, SMSMessage);

            }

            #endregion

        }

        #endregion Send Email To Next Approver For Invoice==============================================================================================

    }
}
