/*
 * Sends email and SMS notices when a CacBodMeetingAttachmentType, CacBodMeetingAttendance,
 * CacCapitalAllotmentPayment or CacCapitalAllotment record is created, edited or deleted, and
 * holds a ValidateRecord routine for each of those four types. Each SendNotificationUpdate
 * overload asks Utils.GetEmailSmsAddress for the addresses tied to the record's table name and
 * EntryID. It then builds an HTML body from the record's fields and hands it to Utils.SendMail,
 * and separately sends a fixed short text through Utils.SendSMS. Either channel is skipped when
 * its looked-up address is an empty string. The ValidateRecord overloads pass customer references
 * from the record to CommonBusinessLogic.ValidateCustomer; two of them contain no checks.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Net.Http;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "CacBodMeetingAttachmentType"

        // START SendNotificationUpdate
        public async Task SendNotificationUpdate(CacBodMeetingAttachmentType CacBodMeetingAttachmentType, Utils.CrudAction action)
        {
            // The client name is read once here and reused in both the email subject and the SMS
            // text.
            string clientName = Utils.GetClientName();
            string EmailRecipient = "";
            string SmsRecipient = "";

            (EmailRecipient, SmsRecipient) = await Utils.GetEmailSmsAddress(CacBodMeetingAttachmentType._TableName, CacBodMeetingAttachmentType.EntryID, EmailRecipient, SmsRecipient);
            // Both addresses start empty and are passed into the lookup, which returns the pair.
            // An empty result for either one means that channel is not used for this record, so a
            // record with no configured email sends no email.
            if (EmailRecipient != "")
            {
                string MessageHeading = (action == Utils.CrudAction.Create ? "DOCUMENT TYPE ADDED" : (action == Utils.CrudAction.Edit ? "DOCUMENT TYPE UPDATED" : (action == Utils.CrudAction.Delete ? "DOCUMENT TYPE DELETED" : "")));
                // The body is HTML. Each field is appended as a paragraph with a bold label, and
                // free-text fields go through HttpUtility.HtmlEncode so characters such as < or &
                // in a name show as text instead of altering the markup.
                string MessageText = "<p>This is to notify you that a document type has just been recorded on the Statutory Activity Tracking System.</p><p><b>BODY OF MEETING ATTACHMENT TYPE INFO</b></p><hr/>";
                // EntryID is appended as it is, without encoding.
                MessageText += "<p><b>Entry ID:</b> " + CacBodMeetingAttachmentType.EntryID + "</p>";
                // Only one actor line is added: CreatedBy for Create, and UpdatedBy for both Edit
                // and Delete. Any other action value adds no actor line.
                if (action == Utils.CrudAction.Create)
                    MessageText += "<p><b>Recorded By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttachmentType.CreatedBy) + "</p>";
                if (action == Utils.CrudAction.Edit)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttachmentType.UpdatedBy) + "</p>";
                if (action == Utils.CrudAction.Delete)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttachmentType.UpdatedBy) + "</p>";
                MessageText += "<p><b>Document Type Name:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttachmentType.CacBodMeetingAttachmentTypeName) + "</p>";
                // Concatenating a bool writes True or False into the body.
                MessageText += "<p><b>Required?:</b> " + CacBodMeetingAttachmentType.IsRequired + "</p>";

                // The looked-up address is passed as SendMail's first argument, and the current
                // user's address from CommonBusinessLogic.GetUserEmail is passed as its second.
                string senderEmail = EmailRecipient;
                string recipientEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name followed by a fixed label. The empty
                // strings and the empty array fill SendMail's remaining parameters with no values.
                await Utils.SendMail(senderEmail, recipientEmail, "", "", MessageText, "" + clientName.ToUpper() + " - DOCUMENT TYPE NOTIFICATION", true, "", new string[] { });
            }
            // This check runs independently of the email branch, so a record with only an SMS
            // address still gets a text.
            if (SmsRecipient != "")
            {
                // The text carries no record fields, only the client name, so every action on this
                // type produces the same message.
                string SmsText = "New Doc. Type Recorded on " + clientName + "\'s System";
                await Utils.SendSMS(SmsRecipient, SmsText, "", "", "", "");
            }
        }
        // END SendNotificationUpdate


        // START ValidateRecord
        public async Task ValidateRecord(CacBodMeetingAttachmentType CacBodMeetingAttachmentType, Utils.CrudAction action)
        {
            // Perform initial business logic validations here

        }
        // END ValidateRecord

        #endregion

        #region "CacBodMeetingAttendance"

        // START SendNotificationUpdate
        public async Task SendNotificationUpdate(CacBodMeetingAttendance CacBodMeetingAttendance, Utils.CrudAction action, string PersonName = "", bool IsExternal = false)
        {
            string clientName = Utils.GetClientName();
            string EmailRecipient = "";
            string SmsRecipient = "";

            (EmailRecipient, SmsRecipient) = await Utils.GetEmailSmsAddress(CacBodMeetingAttendance._TableName, CacBodMeetingAttendance.EntryID, EmailRecipient, SmsRecipient);
            // Same flow as the attachment-type notice: the email branch runs only when the lookup
            // returned a non-empty address.
            if (EmailRecipient != "")
            {
                string MessageHeading = (action == Utils.CrudAction.Create ? "BODY OF MEETING ATTENDANCE ADDED" : (action == Utils.CrudAction.Edit ? "BODY OF MEETING ATTENDANCE UPDATED" : (action == Utils.CrudAction.Delete ? "BODY OF MEETING ATTENDANCE DELETED" : "")));
                string MessageText = "<p>This is to notify you that a meeting attendee has just been recorded on the Statutory Activity Tracking System.</p><p><b>BODY OF MEETING ATTENDANCE INFO</b></p><hr/>";
                MessageText += "<p><b>Entry ID:</b> " + CacBodMeetingAttendance.EntryID + "</p>";
                // The actor line follows the same rule: CreatedBy on Create, and UpdatedBy on Edit
                // or Delete.
                if (action == Utils.CrudAction.Create)
                    MessageText += "<p><b>Recorded By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.CreatedBy) + "</p>";
                if (action == Utils.CrudAction.Edit) 
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.UpdatedBy) + "</p>";
                if (action == Utils.CrudAction.Delete)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.UpdatedBy) + "</p>";
                // The meeting and affiliate keys are encoded like free text before they go into
                // the HTML.
                MessageText += "<p><b>Body of Meeting Code:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.CacBodMeetingFK) + "</p>";
                MessageText += "<p><b>Body of Meeting Affiliate Code:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.CacAffiliatesFK) + "</p>";
                // AlternateFK is optional, and its line appears only when it has a value. It is
                // formatted with group separators and two decimals, so 1234 shows as 1,234.00
                // under an English-style culture.
                if (CacBodMeetingAttendance.AlternateFK.HasValue)
                    MessageText += "<p><b>Alternate Person Code:</b> " + CacBodMeetingAttendance.AlternateFK.Value.ToString("#,##0.00") + "</p>";
                // Null optional text fields are left out entirely. An empty string still produces
                // a labelled line with no value.
                if (CacBodMeetingAttendance.SysRef != null)
                    MessageText += "<p><b>Reference No:</b> " + HttpUtility.HtmlEncode(CacBodMeetingAttendance.SysRef) + "</p>";

                string senderEmail = EmailRecipient;
                string recipientEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(senderEmail, recipientEmail, "", "", MessageText, "" + clientName.ToUpper() + " - MEETING ATTENDEE NOTIFICATION", true, "", new string[] { });
            }
            // The SMS goes out whenever an SMS address exists, whether or not an email was sent.
            if (SmsRecipient != "")
            {
                string SmsText = "New Meeting Attendee Recorded on " + clientName + "\'s System";
                await Utils.SendSMS(SmsRecipient, SmsText, "", "", "", "");
            }
        }
        // END SendNotificationUpdate


        // START ValidateRecord
        public async Task ValidateRecord(CacBodMeetingAttendance CacBodMeetingAttendance, Utils.CrudAction action)
        {
            // Perform initial business logic validations here
            if (CacBodMeetingAttendance.AlternateFK.HasValue)
                await CommonBusinessLogic.ValidateCustomer(CacBodMeetingAttendance.CustomerAlternateFK);
        }
        // END ValidateRecord

        #endregion

        #region "CacCapitalAllotmentPayment"

        // START SendNotificationUpdate
        public async Task SendNotificationUpdate(CacCapitalAllotmentPayment CacCapitalAllotmentPayment, Utils.CrudAction action, string ItemCode = "", bool IsDataset = false)
        {
            string clientName = Utils.GetClientName();
            string EmailRecipient = "";
            string SmsRecipient = "";

            (EmailRecipient, SmsRecipient) = await Utils.GetEmailSmsAddress(CacCapitalAllotmentPayment._TableName, CacCapitalAllotmentPayment.EntryID, EmailRecipient, SmsRecipient);
            // Builds the allotment-payment body. Fields without a HasValue or null check are
            // always written.
            if (EmailRecipient != "")
            {
                string MessageHeading = (action == Utils.CrudAction.Create ? "SHARE ALLOTMENT PAYMENT ADDED" : (action == Utils.CrudAction.Edit ? "SHARE ALLOTMENT PAYMENT UPDATED" : (action == Utils.CrudAction.Delete ? "SHARE ALLOTMENT PAYMENT DELETED" : "")));
                string MessageText = "<p>This is to notify you that a share allotment payment has just been recorded on the Statutory Activity Tracking System.</p><p><b>SHARE ALLOTMENT PAYMENT INFO</b></p><hr/>";
                MessageText += "<p><b>Entry ID:</b> " + CacCapitalAllotmentPayment.EntryID + "</p>";
                if (action == Utils.CrudAction.Create)
                    MessageText += "<p><b>Recorded By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.CreatedBy) + "</p>";
                if (action == Utils.CrudAction.Edit)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.UpdatedBy) + "</p>";
                if (action == Utils.CrudAction.Delete)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.UpdatedBy) + "</p>";
                MessageText += "<p><b>Capital Allotment Code:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.CacCapitalAllotmentFK) + "</p>";
                // DatePaid is written day first, with a two-digit day and month and a four-digit
                // year.
                MessageText += "<p><b>Payment Date:</b> " + CacCapitalAllotmentPayment.DatePaid.ToString("dd/MM/yyyy") + "</p>";
                MessageText += "<p><b>No. of Shares Paid For:</b> " + CacCapitalAllotmentPayment.QuantityPaidFor + "</p>";
                // AmountPaid uses the same two-decimal grouped format, so 2500 becomes 2,500.00.
                MessageText += "<p><b>Amount Paid:</b> " + CacCapitalAllotmentPayment.AmountPaid.ToString("#,##0.00") + "</p>";
                // The receipt reference is optional and is added only when it is not null.
                if (CacCapitalAllotmentPayment.PaymentRef != null)
                    MessageText += "<p><b>Receipt / Reference No:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.PaymentRef) + "</p>";
                // IsPaidInKind is a bool and prints as True or False.
                MessageText += "<p><b>Is it paied in-kind?:</b> " + CacCapitalAllotmentPayment.IsPaidInKind + "</p>";
                if (CacCapitalAllotmentPayment.NotesOnConsideration != null)
                    MessageText += "<p><b>Notes on Consideration:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.NotesOnConsideration) + "</p>";
                // SourceOfCapital is numeric here and is formatted as a grouped two-decimal number
                // only when it has a value.
                if (CacCapitalAllotmentPayment.SourceOfCapital.HasValue)
                    MessageText += "<p><b>Source of Capital:</b> " + CacCapitalAllotmentPayment.SourceOfCapital.Value.ToString("#,##0.00") + "</p>";
                if (CacCapitalAllotmentPayment.SysRef != null)
                    MessageText += "<p><b>Reference No:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotmentPayment.SysRef) + "</p>";

                string senderEmail = EmailRecipient;
                string recipientEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject pairs the upper-cased client name with the payment label.
                await Utils.SendMail(senderEmail, recipientEmail, "", "", MessageText, "" + clientName.ToUpper() + " - SHARE ALLOTMENT PAYMENT NOTIFICATION", true, "", new string[] { });
            }
            if (SmsRecipient != "")
            {
                string SmsText = "New Share Allotment Payment Recorded on " + clientName + "\'s System";
                await Utils.SendSMS(SmsRecipient, SmsText, "", "", "", "");
            }
        }
        // END SendNotificationUpdate


        // START ValidateRecord
        public async Task ValidateRecord(CacCapitalAllotmentPayment CacCapitalAllotmentPayment, Utils.CrudAction action)
        {
            // Perform initial business logic validations here

        }
        // END ValidateRecord

        #endregion

        #region "CacCapitalAllotment"

        // START SendNotificationUpdate
        public async Task SendNotificationUpdate(CacCapitalAllotment CacCapitalAllotment, Utils.CrudAction action, string ItemCode = "", bool IsDataset = false)
        {
            string clientName = Utils.GetClientName();
            string EmailRecipient = "";
            string SmsRecipient = "";

            (EmailRecipient, SmsRecipient) = await Utils.GetEmailSmsAddress(CacCapitalAllotment._TableName, CacCapitalAllotment.EntryID, EmailRecipient, SmsRecipient);
            // Builds the allotment body, which has the longest field list in the file.
            if (EmailRecipient != "") {
                string MessageHeading = (action == Utils.CrudAction.Create ? "SHARE ALLOTMENT ADDED" : (action == Utils.CrudAction.Edit ? "SHARE ALLOTMENT UPDATED" : (action == Utils.CrudAction.Delete ? "SHARE ALLOTMENT DELETED" : "")));
                // Unlike the other bodies, the opening sentence names the action. Create gives
                // recorded, Edit gives updated, and every other value, not only Delete, gives
                // deleted. For example, Edit with client name C yields "has just been updated on
                // C's Statutory Activity Tracking System".
                string MessageText = "<p>This is to notify you that a new share allotment has just been" + (action == Utils.CrudAction.Create ? " recorded" : (action == Utils.CrudAction.Edit ? " updated" : " deleted")) + " on " + clientName + "\'s Statutory Activity Tracking System.</p><p><b>SHARE ALLOTMENT INFO</b></p><hr/>";
                // EntryID appears here under the label Allotment Code.
                MessageText += "<p><b>Allotment Code:</b> " + CacCapitalAllotment.EntryID + "</p>";
                if (action == Utils.CrudAction.Create) 
                    MessageText += "<p><b>Recorded By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.CreatedBy) + "</p>";
                if (action == Utils.CrudAction.Edit)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.UpdatedBy) + "</p>";
                if (action == Utils.CrudAction.Delete)
                    MessageText += "<p><b>Updated By:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.UpdatedBy) + "</p>";
                // IssueDate always prints in day/month/year form.
                MessageText += "<p><b>Issue Date:</b> " + CacCapitalAllotment.IssueDate.ToString("dd/MM/yyyy") + "</p>";
                // These three flags print as True or False and are always present.
                MessageText += "<p><b>Have board approved allocation?:</b> " + CacCapitalAllotment.HasBoardApproved + "</p>";
                MessageText += "<p><b>Is the amount fully paid-up?:</b> " + CacCapitalAllotment.IsFullPaidUp + "</p>";
                MessageText += "<p><b>Share Capital Extinguished?:</b> " + CacCapitalAllotment.IsCapitalExtinguished + "</p>";
                MessageText += "<p><b>No. of Shares Alloted:</b> " + CacCapitalAllotment.NoOfSharesAlloted + "</p>";
                if (CacCapitalAllotment.UnexploredSharesReservedFor != null)
                    MessageText += "<p><b>Unexplored Shares Reserved For:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.UnexploredSharesReservedFor) + "</p>";
                // NominalValuePerShare and PricePerShare are always written. The totals that
                // follow are optional, and each is added only when it has a value.
                MessageText += "<p><b>Nominal Value per Share:</b> " + CacCapitalAllotment.NominalValuePerShare.ToString("#,##0.00") + "</p>";
                MessageText += "<p><b>Price per Share:</b> " + CacCapitalAllotment.PricePerShare.ToString("#,##0.00") + "</p>";
                // TotalNominalValue, TotalAmount and TotalAmountPaid are printed as stored and are
                // not computed here from the share count and prices.
                if (CacCapitalAllotment.TotalNominalValue.HasValue)
                    MessageText += "<p><b>Total Nominal Value:</b> " + CacCapitalAllotment.TotalNominalValue.Value.ToString("#,##0.00") + "</p>";
                if (CacCapitalAllotment.TotalAmount.HasValue)
                    MessageText += "<p><b>Total Allotment Cost:</b> " + CacCapitalAllotment.TotalAmount.Value.ToString("#,##0.00") + "</p>";
                if (CacCapitalAllotment.TotalAmountPaid.HasValue)
                    MessageText += "<p><b>Total Amount Paid:</b> " + CacCapitalAllotment.TotalAmountPaid.Value.ToString("#,##0.00") + "</p>";
                MessageText += "<p><b>Issue For cash?:</b> " + CacCapitalAllotment.IsIssuedAsCash + "</p>";
                if (CacCapitalAllotment.ConsiderationName != null)
                    MessageText += "<p><b>Consideration Name:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.ConsiderationName) + "</p>";
                // ConfirmedBy is numeric and is formatted with group separators and no decimals,
                // so 12345 becomes 12,345.
                if (CacCapitalAllotment.ConfirmedBy.HasValue)
                    MessageText += "<p><b>Confirmed by:</b> " + CacCapitalAllotment.ConfirmedBy.Value.ToString("#,##0") + "</p>";
                if (CacCapitalAllotment.NoncorporateConfirmedBy != null)
                    MessageText += "<p><b>Non-Corporate Confirmed by:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.NoncorporateConfirmedBy) + "</p>";
                if (CacCapitalAllotment.OtherRemarks != null)
                    MessageText += "<p><b>Remarks:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.OtherRemarks) + "</p>";
                // BoardApprovalDate uses the same day/month/year pattern as IssueDate.
                if (CacCapitalAllotment.BoardApprovalDate.HasValue)
                    MessageText += "<p><b>Date of Board Approval:</b> " + CacCapitalAllotment.BoardApprovalDate.Value.ToString("dd/MM/yyyy") + "</p>";
                if (CacCapitalAllotment.BoardApprovalRef != null)
                    MessageText += "<p><b>Board Approval Ref:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.BoardApprovalRef) + "</p>";
                if (CacCapitalAllotment.SysRef != null)
                    MessageText += "<p><b>Reference No:</b> " + HttpUtility.HtmlEncode(CacCapitalAllotment.SysRef) + "</p>";

                string senderEmail = EmailRecipient;
                string recipientEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the upper-cased client name and the share allotment label.
                await Utils.SendMail(senderEmail, recipientEmail, "", "", MessageText, "" + clientName.ToUpper() + " - SHARE ALLOTMENT NOTIFICATION", true, "", new string[] { });
            }
            if (SmsRecipient != "")
            {
                // The SMS text is the client name, an apostrophe and a fixed phrase, with no
                // record fields.
                string SmsText = "" + clientName + "\' New Share Allotment Recorded";
                await Utils.SendSMS(SmsRecipient, SmsText, "", "", "", "");
            }
        }
        // END SendNotificationUpdate


        // START ValidateRecord
        public async Task ValidateRecord(CacCapitalAllotment CacCapitalAllotment, Utils.CrudAction action)
        {
            // Perform initial business logic validations here
            await CommonBusinessLogic.ValidateCustomer(CacCapitalAllotment.CustomerShareholderFK);
            // Together with the shareholder check above, the filed-by customer is checked on every
            // call, whatever the action.
            await CommonBusinessLogic.ValidateCustomer(CacCapitalAllotment.CustomerFiledBy);
            // When ConfirmedBy has a value, NoncorporateConfirmedBy is passed to ValidateCustomer
            // together with two false arguments.
            if (CacCapitalAllotment.ConfirmedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(CacCapitalAllotment.NoncorporateConfirmedBy, false, false);
        }
        // END ValidateRecord

        #endregion
    }
}
