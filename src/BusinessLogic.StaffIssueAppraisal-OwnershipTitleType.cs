/*
 * Sends email and SMS alerts about a staff issue appraisal, an employee promotions processing
 * action, an employee promotions processing exception or an ownership title type being created,
 * edited or deleted. All four methods follow the same path. Each one looks up alert addresses from
 * the record's _TableName and EntryID. When an email address comes back, it builds an HTML table
 * of the record's fields and mails it. When a phone number comes back, it then sends a one-line
 * SMS. The methods share no state, and the CrudAction argument only decides which user row the
 * email shows.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /*-----------------------------------------------------------*/
        #region  "--------- Staff Issue Appraisals ---------"
        /*-----------------------------------------------------------*/

        public async Task POST_StaffIssueAppraisalsReviewAlerts(StaffIssueAppraisal StaffIssueAppraisal, ErpWeb.Services.MyCode.Utils.CrudAction CrudActionparam)
        {

            //alert standard body content
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // overwrites them; an empty string in either slot skips that channel below.
            string sAlertUserEmail = "";
            string sAlertUserPhone = "";

            //get alert users
            (sAlertUserEmail, sAlertUserPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(StaffIssueAppraisal._TableName,
                                                                  StaffIssueAppraisal.EntryID,
                                                                  sAlertUserEmail,
                                                                  sAlertUserPhone);

            //send email
            if (sAlertUserEmail != "")
            {
                string sMailMessage;

                // The body is built by repeated concatenation, one <tr> per field with a label
                // cell and a value cell, all inside this opening table tag.
                sMailMessage  =  "<table style='width: 100%'>";

                // The table row shows a fixed label here, not the _TableName value used for the
                // address lookup.
                sMailMessage   =  sMailMessage + "<tr><td>Table:</td><td>StaffIssueAppraisal</td></tr>";
                sMailMessage   =  sMailMessage + "<tr><td>Record ID:</td><td>" + StaffIssueAppraisal.EntryID.ToString() + "</td></tr>";

                // At most one of these three checks matches; Edit and Delete both print UpdatedBy,
                // and any other CrudAction value adds no user row at all.
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sMailMessage = sMailMessage + "<tr><td>Created By User:</td><td>" + StaffIssueAppraisal.CreatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sMailMessage = sMailMessage + "<tr><td>Updated By User:</td><td>" + StaffIssueAppraisal.UpdatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sMailMessage = sMailMessage + "<tr><td>Deleted By User:</td><td>" + StaffIssueAppraisal.UpdatedBy.ToString() + "</td></tr>";

                // The foreign key, date and flag rows below go in through ToString without HTML
                // encoding; only the string fields are encoded.
                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + StaffIssueAppraisal.StaffIssueAssignmentFK.ToString() + "</td></tr>";
                // The format dd MMM yyyy gives a two-digit day, the culture's abbreviated month
                // name and a four-digit year.
                sMailMessage =    sMailMessage + "<tr><td>Data:</td><td>"      + StaffIssueAppraisal.DateCompleted .ToString("dd MMM yyyy") + "</td></tr>";
                sMailMessage =    sMailMessage + "<tr><td>Yes/No:</td><td>"    + StaffIssueAppraisal.CompletedOnTime.ToString() + "</td></tr>";
                sMailMessage =    sMailMessage + "<tr><td>Decimal:</td><td>"   + StaffIssueAppraisal.PercentPerformanceRating.ToString() + "</td></tr>";
                // Free text passes through HttpUtility.HtmlEncode so characters such as < or &
                // show as text instead of altering the table markup; Notes is always added, while
                // SysRef below adds its row only when it is not null.
                sMailMessage =    sMailMessage + "<tr><td>Text:</td><td>"      + HttpUtility.HtmlEncode(StaffIssueAppraisal.Notes) + "</td></tr>";

                if (StaffIssueAppraisal.SysRef != null) sMailMessage = sMailMessage + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(StaffIssueAppraisal.SysRef) + "</td></tr>";

                // The address is fetched only when an email is going out, and it goes in
                // SendMail's second address slot beside the alert recipients.
                string sCopyAlertToUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client name of North gives " ALERT
                // - NORTH ERP SYSTEM", with the leading space kept.
                await MyCode.Utils.SendMail(sAlertUserEmail, sCopyAlertToUserEmail, "", "", sMailMessage, " ALERT - " + clientName.ToUpper() + " ERP SYSTEM");
            }

            //send sms
            if (sAlertUserPhone != "")
            {
                // This runs only after the email step has finished; an exception from the mail
                // calls propagates and leaves it unsent. The text uses the client name as
                // returned, carries no record fields and reads the same for every CrudActionparam.
                await MyCode.Utils.SendSMS(sAlertUserPhone, " Alert: " + clientName + " Erp System - New Staff Issue Appraisal added", "", "", "", "");
            }

        }      
        #endregion


        /*-----------------------------------------------------------*/
        #region  "--------- Employee Promotions Processing Actions ---------"
        /*-----------------------------------------------------------*/

        public async Task POST_EmployeePromotionsProcessingActionsReviewAlerts(EmployeePromotionsProcessingAction EmployeePromotionsProcessingAction, ErpWeb.Services.MyCode.Utils.CrudAction CrudActionparam)
        {
            //alert standard body content
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // This follows the same lookup-then-send flow as the staff issue appraisal alert,
            // keyed on this record's own _TableName and EntryID.
            string sAlertUserEmail = "";
            string sAlertUserPhone = "";

            //get alert users
            (sAlertUserEmail, sAlertUserPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(EmployeePromotionsProcessingAction._TableName,
                                                                  EmployeePromotionsProcessingAction.EntryID,
                                                                  sAlertUserEmail,
                                                                  sAlertUserPhone);

            //send email
            if (sAlertUserEmail != "")
            {
                string sMailMessage;

                sMailMessage  =  "<table style='width: 100%'>";

                sMailMessage   =  sMailMessage + "<tr><td>Table:</td><td>EmployeePromotionsProcessing</td></tr>";
                sMailMessage   =  sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingAction.EntryID.ToString() + "</td></tr>";

                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sMailMessage = sMailMessage + "<tr><td>Created By User:</td><td>" + EmployeePromotionsProcessingAction.CreatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sMailMessage = sMailMessage + "<tr><td>Updated By User:</td><td>" + EmployeePromotionsProcessingAction.UpdatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sMailMessage = sMailMessage + "<tr><td>Deleted By User:</td><td>" + EmployeePromotionsProcessingAction.UpdatedBy.ToString() + "</td></tr>";

                // ProcessingActionFK is always written, with plain ToString.
                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingAction.ProcessingActionFK.ToString() + "</td></tr>";

                // ParentFK is nullable, so its row appears only when it holds a value. Format n0
                // adds group separators and drops decimals, so 1234567 becomes 1,234,567 under a
                // culture using commas, unlike the plain ToString on the other ID rows.
                if (EmployeePromotionsProcessingAction.ParentFK.HasValue) sMailMessage = sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingAction.ParentFK.Value.ToString("n0") + "</td></tr>";

                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingAction.ActionBy.ToString() + "</td></tr>";
                // ActionRequired and SortOrder are skipped when null and HTML-encoded when
                // present, because they are text placed inside the markup.
                if (EmployeePromotionsProcessingAction.ActionRequired != null) sMailMessage = sMailMessage + "<tr><td>Text:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingAction.ActionRequired) + "</td></tr>";
                // ExpectedDuration and DurationUnit are written through ToString with no format
                // string, so their layout follows the current culture.
                sMailMessage =    sMailMessage + "<tr><td>Decimal:</td><td>" + EmployeePromotionsProcessingAction.ExpectedDuration.ToString() + "</td></tr>";
                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingAction.DurationUnit.ToString() + "</td></tr>";
                if (EmployeePromotionsProcessingAction.SortOrder != null) sMailMessage = sMailMessage + "<tr><td>Text:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingAction.SortOrder) + "</td></tr>";
                sMailMessage =    sMailMessage + "<tr><td>Yes/No:</td><td>" + EmployeePromotionsProcessingAction.IsRequired.ToString() + "</td></tr>";

                // SysRef is the last row and is added only when not null, matching the appraisal
                // alert.
                if (EmployeePromotionsProcessingAction.SysRef != null) sMailMessage = sMailMessage + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingAction.SysRef) + "</td></tr>";

                // The mail is sent with the same subject and argument layout as the appraisal
                // alert, so a change to the SendMail call must be made in all four methods.
                string sCopyAlertToUserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(sAlertUserEmail, sCopyAlertToUserEmail, "", "", sMailMessage, " ALERT - " + clientName.ToUpper() + " ERP SYSTEM");
            }

            //send sms
            if (sAlertUserPhone != "")
            {
                // The SMS wording is fixed per method, and this one names the processing action
                // entity whatever CrudActionparam says.
                await MyCode.Utils.SendSMS(sAlertUserPhone, " Alert: " + clientName + " Erp System - New Employee Promotions Processing Added", "", "", "", "");
            }

        }      
        #endregion


        /*-----------------------------------------------------------*/
        #region  "--------- Employee Promotions Processing Exceptions ---------"
        /*-----------------------------------------------------------*/

        public async Task POST_EmployeePromotionsProcessingExceptionReviewAlerts(EmployeePromotionsProcessingException EmployeePromotionsProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction CrudActionparam)
        {
            //alert standard body content
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Same address lookup as above, using this exception record's _TableName and EntryID.
            string sAlertUserEmail = "";
            string sAlertUserPhone = "";

            //get alert users
            (sAlertUserEmail, sAlertUserPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(EmployeePromotionsProcessingException._TableName,
                                                                  EmployeePromotionsProcessingException.EntryID,
                                                                  sAlertUserEmail,
                                                                  sAlertUserPhone);

            //send email
            if (sAlertUserEmail != "")
            {
                string sMailMessage;

                sMailMessage  =  "<table style='width: 100%'>";

                sMailMessage   =  sMailMessage + "<tr><td>Table:</td><td>EmployeePromotionsProcessingException</td></tr>";
                sMailMessage   =  sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingException.EntryID.ToString() + "</td></tr>";

                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sMailMessage = sMailMessage + "<tr><td>Created By User:</td><td>" + EmployeePromotionsProcessingException.CreatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sMailMessage = sMailMessage + "<tr><td>Updated By User:</td><td>" + EmployeePromotionsProcessingException.UpdatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sMailMessage = sMailMessage + "<tr><td>Deleted By User:</td><td>" + EmployeePromotionsProcessingException.UpdatedBy.ToString() + "</td></tr>";

                // EmployeePromotionsFK and ExceptionTypeFK are written with plain ToString, so
                // neither gets the n0 grouping used for ParentFK in the previous method.
                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingException.EmployeePromotionsFK.ToString() + "</td></tr>";
                sMailMessage =    sMailMessage + "<tr><td>Record ID:</td><td>" + EmployeePromotionsProcessingException.ExceptionTypeFK.ToString() + "</td></tr>";
                // DateRaised is always present; DateResolved is nullable and adds its row only
                // when it has a value, and both use the dd MMM yyyy format.
                sMailMessage =    sMailMessage + "<tr><td>Data:</td><td>" + EmployeePromotionsProcessingException.DateRaised.ToString("dd MMM yyyy") + "</td></tr>";
                if (EmployeePromotionsProcessingException.DateResolved.HasValue) sMailMessage = sMailMessage + "<tr><td>Data:</td><td>" + EmployeePromotionsProcessingException.DateResolved.Value.ToString("dd MMM yyyy") + "</td></tr>";
                // ExceptionNotes is added every time, encoded; ResolutionNotes adds an encoded row
                // only when it is not null.
                sMailMessage =    sMailMessage + "<tr><td>Text:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingException.ExceptionNotes) + "</td></tr>";
                if (EmployeePromotionsProcessingException.ResolutionNotes != null) sMailMessage = sMailMessage + "<tr><td>Text:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingException.ResolutionNotes) + "</td></tr>";

                if (EmployeePromotionsProcessingException.SysRef != null) sMailMessage = sMailMessage + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(EmployeePromotionsProcessingException.SysRef) + "</td></tr>";

                string sCopyAlertToUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The email is sent before the SMS block, so when both addresses are set the email
                // goes out first.
                await MyCode.Utils.SendMail(sAlertUserEmail, sCopyAlertToUserEmail, "", "", sMailMessage, " ALERT - " + clientName.ToUpper() + " ERP SYSTEM");
            }

            //send sms
            if (sAlertUserPhone != "")
            {
                // The phone string is passed through exactly as GetEmailSmsAddress returned it,
                // and the four trailing arguments are empty strings.
                await MyCode.Utils.SendSMS(sAlertUserPhone, " Alert: " + clientName + " Erp System - New Employee Promotions Processing Exception Added", "", "", "", "");
            }

        }      
        #endregion


        /*-----------------------------------------------------------*/
        #region  "--------- Ownership Title Types ---------"
        /*-----------------------------------------------------------*/

        public async Task POST_OwnershipTitleTypesReviewAlerts(OwnershipTitleType OwnershipTitleType, ErpWeb.Services.MyCode.Utils.CrudAction CrudActionparam)
        {
            //alert standard body content
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // The lookup uses this title type's _TableName and EntryID, so recipients can differ
            // from those of the other three alerts.
            string sAlertUserEmail = "";
            string sAlertUserPhone = "";

            //get alert users
            (sAlertUserEmail, sAlertUserPhone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(OwnershipTitleType._TableName,
                                                                  OwnershipTitleType.EntryID,
                                                                  sAlertUserEmail,
                                                                  sAlertUserPhone);

            //send email
            if (sAlertUserEmail != "")
            {
                string sMailMessage;

                sMailMessage  =  "<table style='width: 100%'>";

                // This table carries the fewest rows of the four: table name, ID, the user row and
                // the name.
                sMailMessage   =  sMailMessage + "<tr><td>Table:</td><td>OwnershipTitleType</td></tr>";
                sMailMessage   =  sMailMessage + "<tr><td>Record ID:</td><td>" + OwnershipTitleType.EntryID.ToString() + "</td></tr>";

                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sMailMessage = sMailMessage + "<tr><td>Created By User:</td><td>" + OwnershipTitleType.CreatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sMailMessage = sMailMessage + "<tr><td>Updated By User:</td><td>" + OwnershipTitleType.UpdatedBy.ToString() + "</td></tr>";
                if (CrudActionparam == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sMailMessage = sMailMessage + "<tr><td>Deleted By User:</td><td>" + OwnershipTitleType.UpdatedBy.ToString() + "</td></tr>";

                // The name is the only field beyond the ID and user rows, and there is no SysRef
                // row here, unlike the other three alerts.
                sMailMessage =    sMailMessage + "<tr><td>Text:</td><td>" + HttpUtility.HtmlEncode(OwnershipTitleType.OwnershipTitleTypeName) + "</td></tr>";

                string sCopyAlertToUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The copy address is fetched after the body is built and only on this email path,
                // as in the other methods.
                await MyCode.Utils.SendMail(sAlertUserEmail, sCopyAlertToUserEmail, "", "", sMailMessage, " ALERT - " + clientName.ToUpper() + " ERP SYSTEM");
            }

            //send sms
            if (sAlertUserPhone != "")
            {
                // The SMS carries only the client name and a fixed phrase, so a recipient must
                // open the email to see which title type changed.
                await MyCode.Utils.SendSMS(sAlertUserPhone, " Alert: " + clientName + " Erp System - New Ownership Title Type Added", "", "", "", "");
            }

        }      
        #endregion
    }
}
