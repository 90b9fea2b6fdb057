/*
 * Gives four record types (NoncorporateOccupation, Occupation, PlotEncumberanceDetails,
 * PlotOwnershipChange) each an overload pair on the partial BusinessLogic class, chosen by the
 * record's static type: ExecuteBusinessLogic runs the pre-save checks for a CRUD action, and
 * SendApprovalEmail notifies the approvers. Every SendApprovalEmail follows the same sequence:
 * read the client name, look up the email and SMS destinations for the record's table name and
 * entry ID, build an HTML body with "</br>" line breaks, mail it with the current user's address
 * as CC, then send a short SMS. Free text is HTML-encoded before it goes into the body, while
 * keys, dates and amounts are formatted directly.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region Occupation Business Logic
    public partial class BusinessLogic
    {

        #region Noncorporate occupation business logic method

        /// <summary>
        /// Only check for this record type is that its noncorporate foreign key refers to a valid
        /// customer; nothing here catches a failure from the awaited validator, so it reaches the
        /// caller.
        /// </summary>
        public async Task ExecuteBusinessLogic(NoncorporateOccupation NoncorporateOccupation, CrudAction Action)
        {
            #region Validations
            // Validate for "noncorporate" exists in the record
            await CommonBusinessLogic.ValidateCustomer(NoncorporateOccupation.NoncorporateNoncorporateFK, false, false);

            #endregion Validations
        }
        #endregion Noncorporate occupation business logic method
        #region Approval email method for Noncorporate occupation
        public async Task SendApprovalEmail(NoncorporateOccupation NoncorporateOccupation, CrudAction Action, string userID, bool submit)
        {
            // The client name is used twice: upper-cased in the mail subject and as written in the
            // SMS text.
            var clientName = GetClientName();

            // Both destinations start empty and are replaced by the tuple the lookup returns; an
            // empty string below means that channel is skipped.
            var client_email = "";
            var client_sms = "";

            (client_email, client_sms) = await GetEmailSmsAddress(NoncorporateOccupation._TableName, NoncorporateOccupation.EntryID, client_email, client_sms);

            // Email and SMS are decided separately, so a record can trigger both, either or
            // neither.
            if (client_email != "")
            {
                // The body is HTML: each field ends with a "</br>" tag so the mail client shows
                // one field per line, starting with the record's entry ID.
                var emailBody = "email body: Noncorporate Occupation " + NoncorporateOccupation.EntryID.ToString() + "</br>";
                // Action holds one value, so at most one actor line is added: Create reports
                // CreatedBy, Edit and Delete report UpdatedBy, and any other action adds none.
                if (Action == CrudAction.Create) emailBody += "Created By: " + NoncorporateOccupation.CreatedBy.ToString() + "</br>";
                if (Action == CrudAction.Edit) emailBody += "Edited By: " + NoncorporateOccupation.UpdatedBy.ToString() + "</br>";
                if (Action == CrudAction.Delete) emailBody += "Deleted By: " + NoncorporateOccupation.UpdatedBy.ToString() + "</br>";
                emailBody += "NoncorporateFK: " + NoncorporateOccupation.NoncorporateFK.ToString() + "</br>";
                emailBody += "OccupationFK: " + NoncorporateOccupation.OccupationFK.ToString() + "</br>";
                // "dd-MMM-yyyy" gives a two-digit day, the abbreviated month name and a four-digit
                // year; the month name comes from the current culture.
                emailBody += "DateStarted: " + NoncorporateOccupation.DateStarted.ToString("dd-MMM-yyyy") + "</br>";
                // Optional fields are only listed when they have a value, so a record with no stop
                // date, income, notes or SysRef yields a shorter body.
                if (NoncorporateOccupation.DateStopped != null)
                    emailBody += "DateStopped: " + NoncorporateOccupation.DateStopped.Value.ToString("dd-MMM-yyyy") + "</br>";
                if (NoncorporateOccupation.AnnualIncome != null)
                    emailBody += "AnnualIncome: " + NoncorporateOccupation.AnnualIncome.Value.ToString("#,###.00") + "</br>";
                if (NoncorporateOccupation.Notes != null)
                    emailBody += "Notes: " + HttpUtility.HtmlEncode(NoncorporateOccupation.Notes) + "</br>";
                if (NoncorporateOccupation.SysRef != null) emailBody += "SysRef: " + HttpUtility.HtmlEncode(NoncorporateOccupation.SysRef) + "</br>";

                var toAddress = client_email;
                // The CC address is the current user's own email, taken from the common business
                // logic rather than from userID.
                var ccAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is the same for every record type here: the upper-cased client name
                // followed by a fixed approve-or-reject request.
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, ccAddress, "", "", emailBody, "CONCEPT: " + clientName.ToUpper() + " | REQUEST TO APPROVE OR REJECT A RECORD");

                emailBody = null;
                ccAddress = null;
                toAddress = null;

            }
            // SMS is sent whenever a number was found, even if no email address was.
            if (client_sms != "")
            {
                // The SMS carries no record details, only a fixed prompt naming the client system.
                var smsBody = "A new occupation has been processed on " + clientName + " system. Please confirm!";

                await ErpWeb.Services.MyCode.Utils.SendSMS(client_sms, smsBody, "", "97041", "", "");

            }
        }
        #endregion Approval method for Noncorporate occupation
        #region Occupation business logic method

        /// <summary>
        /// Occupation has no checks, so this returns a completed task and every Occupation action
        /// passes this stage.
        /// </summary>
        public async Task ExecuteBusinessLogic(Occupation Occupation, CrudAction Action)
        {
            #region Validations
            #endregion Validations
        }
        #endregion Occupation business logic method
        #region Approval email method for Occupation
        /// <summary>
        /// Same notification flow as the noncorporate overload, with a body listing only the
        /// occupation name.
        /// </summary>
        public async Task SendApprovalEmail(Occupation Occupation, CrudAction Action, string userID, bool submit)
        {
            var clientName = GetClientName();

            var client_email = "";
            var client_sms = "";

            (client_email, client_sms) = await GetEmailSmsAddress(Occupation._TableName, Occupation.EntryID, client_email, client_sms);

            if (client_email != "")
            {
                var emailBody = "email body: Occupation " + Occupation.EntryID.ToString() + "</br>";
                if (Action == CrudAction.Create) emailBody += "Created By: " + Occupation.CreatedBy.ToString() + "</br>";
                if (Action == CrudAction.Edit) emailBody += "Edited By: " + Occupation.UpdatedBy.ToString() + "</br>";
                if (Action == CrudAction.Delete) emailBody += "Deleted By: " + Occupation.UpdatedBy.ToString() + "</br>";
                // OccupationName is always added, unlike the optional fields elsewhere, and is
                // encoded as user text.
                emailBody += "OccupationName: " + HttpUtility.HtmlEncode(Occupation.OccupationName) + "</br>";

                var toAddress = client_email;
                var ccAddress = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, ccAddress, "", "", emailBody, "CONCEPT: " + clientName.ToUpper() + " | REQUEST TO APPROVE OR REJECT A RECORD");

                emailBody = null;
                ccAddress = null;
                toAddress = null;

            }
            if (client_sms != "")
            {
                // This SMS text is identical to the noncorporate occupation one, so the recipient
                // cannot tell the two record types apart from it.
                var smsBody = "A new occupation has been processed on " + clientName + " system. Please confirm!";

                await ErpWeb.Services.MyCode.Utils.SendSMS(client_sms, smsBody, "", "97041", "", "");

            }
        }
        #endregion Approval method for Occupation
        #region Plot encumberance details business logic method

        /// <summary>
        /// Validates the charged-by customer with the validator's default arguments, unlike the
        /// noncorporate overload, which passes two explicit false flags.
        /// </summary>
        public async Task ExecuteBusinessLogic(PlotEncumberanceDetails PlotEncumberanceDetails, CrudAction Action)
        {
            #region Validations
            // Validate for "ChargedBy" exists in the record
            await CommonBusinessLogic.ValidateCustomer(PlotEncumberanceDetails.CustomerChargedByFK);

            #endregion Validations
        }
        #endregion Plot encumberance details business logic method
        #region Approval email method for Plot encumberance details
        public async Task SendApprovalEmail(PlotEncumberanceDetails PlotEncumberanceDetails, CrudAction Action, string userID, bool submit)
        {
            var clientName = GetClientName();

            var client_email = "";
            var client_sms = "";

            (client_email, client_sms) = await GetEmailSmsAddress(PlotEncumberanceDetails._TableName, PlotEncumberanceDetails.EntryID, client_email, client_sms);

            if (client_email != "")
            {
                // Body header names the record type and entry ID, as in the other overloads.
                var emailBody = "email body: Plot Encumberance Details " + PlotEncumberanceDetails.EntryID.ToString() + "</br>";
                if (Action == CrudAction.Create) emailBody += "Created By: " + PlotEncumberanceDetails.CreatedBy.ToString() + "</br>";
                if (Action == CrudAction.Edit) emailBody += "Edited By: " + PlotEncumberanceDetails.UpdatedBy.ToString() + "</br>";
                if (Action == CrudAction.Delete) emailBody += "Deleted By: " + PlotEncumberanceDetails.UpdatedBy.ToString() + "</br>";
                emailBody += "PlotEncumberanceFK: " + PlotEncumberanceDetails.PlotEncumberanceFK.ToString() + "</br>";
                emailBody += "ChargedByFK: " + PlotEncumberanceDetails.ChargedByFK.ToString() + "</br>";
                // The percentage uses the same number format with no "%" sign, so 25 appears as
                // "25.00".
                if (PlotEncumberanceDetails.OwnershipInterestPercent != null)
                    emailBody += "OwnershipInterestPercent: " + PlotEncumberanceDetails.OwnershipInterestPercent.Value.ToString("#,###.00") + "</br>";
                if (PlotEncumberanceDetails.SysRef != null) emailBody += "SysRef: " + HttpUtility.HtmlEncode(PlotEncumberanceDetails.SysRef) + "</br>";

                var toAddress = client_email;
                var ccAddress = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, ccAddress, "", "", emailBody, "CONCEPT: " + clientName.ToUpper() + " | REQUEST TO APPROVE OR REJECT A RECORD");

                emailBody = null;
                ccAddress = null;
                toAddress = null;

            }
            if (client_sms != "")
            {
                var smsBody = "A new plot encumberance details has been processed on " + clientName + " system. Please confirm!";

                await ErpWeb.Services.MyCode.Utils.SendSMS(client_sms, smsBody, "", "97041", "", "");

            }
        }
        #endregion Approval method for Plot encumberance details
        #region Plot ownership change business logic method

        /// <summary>
        /// Only the applicant customer is validated before a plot ownership change is saved; the
        /// plot and transaction type are not checked here.
        /// </summary>
        public async Task ExecuteBusinessLogic(PlotOwnershipChange PlotOwnershipChange, CrudAction Action)
        {
            #region Validations
            // Validate for "Customer" exists in the record
            await CommonBusinessLogic.ValidateCustomer(PlotOwnershipChange.CustomerApplicant);

            #endregion Validations
        }
        #endregion Plot ownership change business logic method
        #region Approval email method for Plot ownership change
        public async Task SendApprovalEmail(PlotOwnershipChange PlotOwnershipChange, CrudAction Action, string userID, bool submit)
        {
            var clientName = GetClientName();

            var client_email = "";
            var client_sms = "";

            (client_email, client_sms) = await GetEmailSmsAddress(PlotOwnershipChange._TableName, PlotOwnershipChange.EntryID, client_email, client_sms);

            if (client_email != "")
            {
                var emailBody = "email body: Plot Ownership Change " + PlotOwnershipChange.EntryID.ToString() + "</br>";
                if (Action == CrudAction.Create) emailBody += "Created By: " + PlotOwnershipChange.CreatedBy.ToString() + "</br>";
                if (Action == CrudAction.Edit) emailBody += "Edited By: " + PlotOwnershipChange.UpdatedBy.ToString() + "</br>";
                if (Action == CrudAction.Delete) emailBody += "Deleted By: " + PlotOwnershipChange.UpdatedBy.ToString() + "</br>";
                // AM_TransactionType and AM_CustomerApplicant are dereferenced without a null
                // check, so both related records must be loaded on the entity or building the body
                // throws.
                emailBody += "TransactionType: " + HttpUtility.HtmlEncode(PlotOwnershipChange.AM_TransactionType.Description.ToString()) + "</br>";
                emailBody += "PlotFK: " + PlotOwnershipChange.PlotFK.ToString() + "</br>";
                emailBody += "CustomerApplicant: " + HttpUtility.HtmlEncode(PlotOwnershipChange.AM_CustomerApplicant.Name.ToString()) + "</br>";
                // RegistrationDate and ChangeDate are formatted directly without a HasValue test,
                // so both lines appear in every ownership change email.
                emailBody += "RegistrationDate: " + PlotOwnershipChange.RegistrationDate.ToString("dd-MMM-yyyy") + "</br>";
                emailBody += "ChangeDate: " + PlotOwnershipChange.ChangeDate.ToString("dd-MMM-yyyy") + "</br>";
                // Comment and SysRef are optional and encoded because they are free text.
                if (PlotOwnershipChange.Comment != null)
                    emailBody += "Comment: " + HttpUtility.HtmlEncode(PlotOwnershipChange.Comment) + "</br>";
                if (PlotOwnershipChange.SysRef != null) emailBody += "SysRef: " + HttpUtility.HtmlEncode(PlotOwnershipChange.SysRef) + "</br>";

                var toAddress = client_email;
                var ccAddress = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, ccAddress, "", "", emailBody, "CONCEPT: " + clientName.ToUpper() + " | REQUEST TO APPROVE OR REJECT A RECORD");

                emailBody = null;
                ccAddress = null;
                toAddress = null;

            }
            if (client_sms != "")
            {
                // Unlike the occupation overloads, this SMS names the record type as a plot
                // ownership change.
                var smsBody = "A new plot ownership change has been processed on " + clientName + " system. Please confirm!";

                await ErpWeb.Services.MyCode.Utils.SendSMS(client_sms, smsBody, "", "97041", "", "");

            }
        }
        #endregion Approval method for Plot ownership change
    }
    #endregion Occupation Business Logic
}
