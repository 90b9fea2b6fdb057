/*
 * Builds and sends HTML email and SMS notices after a create, edit or delete of title document
 * validation application processing records, processing actions and processing exceptions. Each
 * log method passes the record's table name and EntryID to GetEmailSmsAddress, which returns an
 * email address and a mobile number. If there is an email address, the method builds an HTML body
 * from the record's fields and mails it, with the current user's email as copy. If there is a
 * mobile number, it sends one fixed SMS. The processing log also looks up the parent application
 * and, when it finds one, mails a second message to the application's own address. The auto-sweep
 * log only validates the setup's customer.
 */
using ErpWeb.Services.MyCode;
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Email and SMS are independent of each other: a record with only a mobile number gets
        /// just the SMS, and a record with neither address sends nothing. Action only picks whether
        /// CreatedBy or UpdatedBy is printed; any other CrudAction value prints neither.
        /// </summary>
        public async Task GetTitleDocValidationAppnProcessingLog(TitleDocValidationAppnProcessing _TitleDocValidationAppnProcessing, CrudAction Action)
        {
            // The client name goes into both email subjects (in upper case) and into the SMS text.
            string _Message = GetClientName();
            // Both start empty, so an empty result from the address lookup leaves that delivery
            // branch skipped.
            string Mobile = "";
            string Email = "";

            (Email, Mobile) = await GetEmailSmsAddress(_TitleDocValidationAppnProcessing._TableName, _TitleDocValidationAppnProcessing.EntryID, Email, Mobile);
            if (Email != "")
            {
                // This opening sentence is fixed and does not change with Action, so edit and
                // delete notices begin with the same wording.
                string _MessageBody = "A new record has been created. The record is described below" + "<br/>";

                _MessageBody += "EntryID  : " + _TitleDocValidationAppnProcessing.EntryID + "<br/>";

                if (Action == CrudAction.Create) _MessageBody += "CreatedBy  : " + _TitleDocValidationAppnProcessing.CreatedBy + "<br/>";
                if (Action == CrudAction.Edit) _MessageBody += "UpdatedBy  : " + _TitleDocValidationAppnProcessing.UpdatedBy + "<br/>";
                if (Action == CrudAction.Delete) _MessageBody += "UpdatedBy  : " + _TitleDocValidationAppnProcessing.UpdatedBy + "<br/>";

                _MessageBody += "TitleDocValidationAppnFK : " + _TitleDocValidationAppnProcessing.TitleDocValidationAppnFK + "<br/>";
                _MessageBody += "TitleDocValidationAppnProcessingActionFK : " + _TitleDocValidationAppnProcessing.TitleDocValidationAppnProcessingActionFK + "<br/>";
                _MessageBody += "ActionBy : " + _TitleDocValidationAppnProcessing.ActionBy + "<br/>";
                // DateStarted is always printed; DateCompleted is printed only when it has a
                // value. Both use the shared CmnDateFormatMMM_dd_yyyy format.
                _MessageBody += "DateStarted : " + _TitleDocValidationAppnProcessing.DateStarted.ToString(CmnDateFormatMMM_dd_yyyy) + "<br/>";
                if (_TitleDocValidationAppnProcessing.DateCompleted != null) _MessageBody += "DateCompleted : " + _TitleDocValidationAppnProcessing.DateCompleted.Value.ToString(CmnDateFormatMMM_dd_yyyy) + "<br/>";

                // Free-text fields are HTML-encoded because the body is sent as HTML. Key and date
                // fields are appended as they are.
                if (_TitleDocValidationAppnProcessing.Notes != null) _MessageBody += "Notes : " + HttpUtility.HtmlEncode(_TitleDocValidationAppnProcessing.Notes) + "<br/>";

                if (_TitleDocValidationAppnProcessing.SysRef != null) _MessageBody += "SysRef  : " + HttpUtility.HtmlEncode(_TitleDocValidationAppnProcessing.SysRef) + "<br/>";

                string x_Sql = "";
                x_Sql += "SELECT    TitleDocValidationAppns.*, Customers.EntryID AS CustomerFK,Customers.CustomerName ";
                x_Sql += "FROM     TitleDocValidationAppns ";
                x_Sql += "LEFT JOIN Customers ON TitleDocValidationAppns.CustomerFK = Customers.EntryID ";

                // Limits the rows to the application whose EntryID equals this record's
                // TitleDocValidationAppnFK, so only that application's data is joined with its
                // customer.
                x_Sql += "WHERE    (TitleDocValidationAppns.EntryID = " + _TitleDocValidationAppnProcessing.TitleDocValidationAppnFK + ")";

                x_Sql += "GROUP BY TitleDocValidationAppns.EntryID,TitleDocValidationAppns.AppnCode ";

                x_Sql += "ORDER BY TitleDocValidationAppns.EntryID ";

                DataTable x_Dt = await GetDTAsync(x_Sql, false);

                // A null or empty result adds a short note in place of the table, and the main
                // email is still sent below.
                if ((x_Dt == null) || (x_Dt.Rows.Count == 0))
                {
                    _MessageBody += "<br/>The Appn details not available";
                }
                else
                {
                    _MessageBody += "<br/><table itemprop='potentialAction' itemscope itemtype='http://schema.org/ViewAction'><tr><td style = 'color: #E68E27; font-weight:bold;' > View the details of the Appn below</td></tr></table>";
                    // HtmlTableFromDataTable gets an edit URL prefix built from
                    // MyOrganizationPlaceID and an icon class, so this copy of the table carries
                    // links back to the application pages.
                    _MessageBody += HtmlTableFromDataTable(x_Dt, "http://" + MyOrganizationPlaceID + "/TitleDocValidationAppns/Edit/", "glyphicon glyphicon-certificate");
                }


                // This query differs from the first only in whitespace after SELECT, so it reads
                // the same application rows. This copy is rendered without links and also feeds
                // the separate application email.
                DataTable y_Dt = await GetDTAsync(x_Sql.Replace("  TitleDocValidationAppns.*", "   TitleDocValidationAppns.*"), false);

                // With no application row, only a line break is added and no application email is
                // sent.
                if ((y_Dt == null) || (y_Dt.Rows.Count == 0))
                {
                    _MessageBody += "<br/>";
                }
                else
                {
                    _MessageBody += "<br/>";
                    _MessageBody += HtmlTableFromDataTable(y_Dt, "", "");

                    string _AppnMessageBody = "";
                    _AppnMessageBody += "The application below has been updated.<br/>";
                    _AppnMessageBody += "TitleDocValidationAppnFK : " + _TitleDocValidationAppnProcessing.TitleDocValidationAppnFK + "<br/>";
                    // Only the first row is read. The label ActionRequired is filled from the
                    // LandParcelFK column. A database null in a column gives an empty string
                    // through DBNull.ToString.
                    _AppnMessageBody += "ActionRequired : " + HttpUtility.HtmlEncode(y_Dt.Rows[0]["LandParcelFK"]?.ToString()) + "<br/>";
                    _AppnMessageBody += "AppnCode : " + HttpUtility.HtmlEncode(y_Dt.Rows[0]["AppnCode"]?.ToString()) + "<br/>";
                    _AppnMessageBody += "<br/>";

                    // An empty Email column, including a database null, falls back to
                    // MyOrganizationAddress_Email. For example, a row whose Email is DBNull sends
                    // to the organization address.
                    string _AppnRecipient = y_Dt.Rows[0]["Email"].ToString() == "" ? MyOrganizationAddress_Email : y_Dt.Rows[0]["Email"].ToString();
                    // The current user's email is the copy address on both messages; it is fetched
                    // again for the main email below.
                    string _AppnCCRecipient = await CommonBusinessLogic.GetUserEmail();

                    // The row's LoginName is passed as the third argument, and the subject ends
                    // with the application's AppnCode. This email is sent before the main one.
                    await SendMail(_AppnRecipient, _AppnCCRecipient, y_Dt.Rows[0]["LoginName"].ToString(), "", _AppnMessageBody, "ERP NOTIFICATION - " + _Message.ToUpper() + " - " + y_Dt.Rows[0]["AppnCode"]?.ToString(), true, null, null);
                    _AppnRecipient = null;
                    _AppnCCRecipient = null;
                    _AppnMessageBody = null;
                }

                // The main email goes to the address from GetEmailSmsAddress, not to the
                // application's address used above.
                string _Recipient = Email;
                string _CCRecipient = await CommonBusinessLogic.GetUserEmail();

                // The body includes the application tables when they were found. The subject names
                // the processing table, whatever Action was.
                await SendMail(_Recipient, _CCRecipient, "", "", _MessageBody, "ERP NOTIFICATION - " + _Message.ToUpper() + " - TitleDocValidationAppnProcessings", true, "");
                _Recipient = null;
                _CCRecipient = null;
                _MessageBody = null;
                x_Sql = null; x_Dt = null; y_Dt = null;
            }


            // The SMS runs even when no email was sent, and its text is the same for every Action.
            // The fourth argument is a fixed numeric string passed as it is.
            if (Mobile != "")
            {
                await SendSMS(Mobile, "Your " + _Message + " Action  The system has been updated on the application status.", "", "2340000000000", "", "");
            }
        }

        public async Task ValidateTitleDocValidationAppnProcessingAction(TitleDocValidationAppnProcessingAction TitleDocValidationAppnProcessingAction, CrudAction Action)
        {
        }

        /// <summary>
        /// Follows the processing log's pattern for a processing action record, with no database
        /// lookup. The body lists only the action's own fields, and the email and SMS branches run
        /// independently.
        /// </summary>
        public async Task GetTitleDocValidationAppnProcessingActionLog(TitleDocValidationAppnProcessingAction TitleDocValidationAppnProcessingAction, CrudAction Action, string _Recipient = "", Boolean _IsHeldDispatcher = false)
        {
            string _Message = GetClientName();
            string Mobile = "";
            string Email = "";

            (Email, Mobile) = await GetEmailSmsAddress(TitleDocValidationAppnProcessingAction._TableName, TitleDocValidationAppnProcessingAction.EntryID, Email, Mobile);
            if (Email != "")
            {
                string _MessageBody = "A new record has been created. The record is described below" + "<br/>";

                _MessageBody += "EntryID  : " + TitleDocValidationAppnProcessingAction.EntryID + "<br/>";

                if (Action == CrudAction.Create) _MessageBody += "CreatedBy  : " + TitleDocValidationAppnProcessingAction.CreatedBy + "<br/>";
                if (Action == CrudAction.Edit) _MessageBody += "UpdatedBy  : " + TitleDocValidationAppnProcessingAction.UpdatedBy + "<br/>";
                if (Action == CrudAction.Delete) _MessageBody += "UpdatedBy  : " + TitleDocValidationAppnProcessingAction.UpdatedBy + "<br/>";

                _MessageBody += "ProcessingActionFK : " + TitleDocValidationAppnProcessingAction.ProcessingActionFK + "<br/>";
                // ParentFK is printed with the ###,##0 pattern; for example, 1234567 becomes
                // 1,234,567 with a comma group separator, and 0 still prints as 0.
                if (TitleDocValidationAppnProcessingAction.ParentFK != null) _MessageBody += "ParentFK : " + TitleDocValidationAppnProcessingAction.ParentFK.Value.ToString("###,##0") + "<br/>";
                _MessageBody += "ActionBy : " + TitleDocValidationAppnProcessingAction.ActionBy + "<br/>";
                if (TitleDocValidationAppnProcessingAction.ActionRequired != null) _MessageBody += "ActionRequired : " + HttpUtility.HtmlEncode(TitleDocValidationAppnProcessingAction.ActionRequired) + "<br/>";
                // ExpectedDuration and DurationUnit are appended as they are, with no null check,
                // unlike ParentFK, ActionRequired and SortOrder.
                _MessageBody += "ExpectedDuration : " + TitleDocValidationAppnProcessingAction.ExpectedDuration + "<br/>";
                _MessageBody += "DurationUnit : " + TitleDocValidationAppnProcessingAction.DurationUnit + "<br/>";
                // SortOrder is printed only when not null, while IsRequired is always printed.
                if (TitleDocValidationAppnProcessingAction.SortOrder != null) _MessageBody += "SortOrder  : " + TitleDocValidationAppnProcessingAction.SortOrder + "<br/>";
                _MessageBody += "IsRequired  : " + TitleDocValidationAppnProcessingAction.IsRequired + "<br/>";
                if (TitleDocValidationAppnProcessingAction.SysRef != null) _MessageBody += "SysRef  : " + HttpUtility.HtmlEncode(TitleDocValidationAppnProcessingAction.SysRef) + "<br/>";

                string _ToRecipient = Email;
                string _CCRecipient = await CommonBusinessLogic.GetUserEmail();

                // The subject names the action table. The SMS below does not depend on whether
                // this email was sent.
                await SendMail(_ToRecipient, _CCRecipient, "", "", _MessageBody, "ERP NOTIFICATION - " + _Message.ToUpper() + " - TitleDocValidationAppnProcessingActions", true, "");
                _ToRecipient = null;
                _CCRecipient = null;
                _MessageBody = null;
            }


            if (Mobile != "")
            {
                await SendSMS(Mobile, "Your " + _Message + " Action  The system has been updated on the application status.", "", "2340000000000", "", "");
            }
        }

        // ==============================================

        public async Task ValidateTitleDocValidationAppnProcessingException(TitleDocValidationAppnProcessingException TitleDocValidationAppnProcessingException, CrudAction Action)
        {
        }

        /// <summary>
        /// Notifies about a change to a processing exception, using the same address lookup, email
        /// body and SMS steps as the other log methods, with no database lookup.
        /// </summary>
        public async Task GetTitleDocValidationAppnExceptionLog(TitleDocValidationAppnProcessingException TitleDocValidationAppnProcessingException, CrudAction Action, string _Recipient = "", Boolean _IsHeldDispatcher = false)
        {
            string _Message = GetClientName();
            string Mobile = "";
            string Email = "";

            (Email, Mobile) = await GetEmailSmsAddress(TitleDocValidationAppnProcessingException._TableName, TitleDocValidationAppnProcessingException.EntryID, Email, Mobile);
            if (Email != "")
            {
                string _MessageBody = "A new record has been created. The record is described below" + "<br/>";

                _MessageBody += "EntryID  : " + TitleDocValidationAppnProcessingException.EntryID + "<br/>";

                if (Action == CrudAction.Create) _MessageBody += "CreatedBy  : " + TitleDocValidationAppnProcessingException.CreatedBy + "<br/>";
                if (Action == CrudAction.Edit) _MessageBody += "UpdatedBy  : " + TitleDocValidationAppnProcessingException.UpdatedBy + "<br/>";
                if (Action == CrudAction.Delete) _MessageBody += "UpdatedBy  : " + TitleDocValidationAppnProcessingException.UpdatedBy + "<br/>";

                _MessageBody += "TitleDocValidationAppnFK : " + TitleDocValidationAppnProcessingException.TitleDocValidationAppnFK + "<br/>";
                _MessageBody += "ExceptionTypeFK : " + TitleDocValidationAppnProcessingException.ExceptionTypeFK + "<br/>";
                // DateRaised is always printed; DateResolved is printed only when set, both in the
                // shared date format.
                _MessageBody += "DateRaised : " + TitleDocValidationAppnProcessingException.DateRaised.ToString(CmnDateFormatMMM_dd_yyyy) + "<br/>";
                if (TitleDocValidationAppnProcessingException.DateResolved != null) _MessageBody += "DateResolved : " + TitleDocValidationAppnProcessingException.DateResolved.Value.ToString(CmnDateFormatMMM_dd_yyyy) + "<br/>";
                // ExceptionNotes is encoded without a null check. If it is null, HtmlEncode
                // returns null and the label appears with no value.
                _MessageBody += "ExceptionNotes : " + HttpUtility.HtmlEncode(TitleDocValidationAppnProcessingException.ExceptionNotes) + "<br/>";
                if (TitleDocValidationAppnProcessingException.ResolutionNotes != null) _MessageBody += "ResolutionNotes : " + HttpUtility.HtmlEncode(TitleDocValidationAppnProcessingException.ResolutionNotes) + "<br/>";
                if (TitleDocValidationAppnProcessingException.SysRef != null) _MessageBody += "SysRef  : " + HttpUtility.HtmlEncode(TitleDocValidationAppnProcessingException.SysRef) + "<br/>";

                string _ToRecipient = Email;
                string _CCRecipient = await CommonBusinessLogic.GetUserEmail();

                // The subject ends with TitleDocValidationAppns rather than the exception table's
                // name.
                await SendMail(_ToRecipient, _CCRecipient, "", "", _MessageBody, "ERP NOTIFICATION - " + _Message.ToUpper() + " - TitleDocValidationAppns", true, "");
                _ToRecipient = null;
                _CCRecipient = null;
                _MessageBody = null;
            }


            if (Mobile != "")
            {
                // The same SMS text as the other log methods is sent whenever a mobile number was
                // found.
                await SendSMS(Mobile, "Your " + _Message + " Action  The system has been updated on the application status.", "", "2340000000000", "", "");
            }
        }


        // ==============================================

        public async Task GetAutoSweepSetupLog(AutoSweepSetup _AutoSweepSetup, CrudAction Action)
        {
            // Only the customer referenced by CustomerCustomerFK is validated here; this method
            // sends no email or SMS.
            await CommonBusinessLogic.ValidateCustomer(_AutoSweepSetup.CustomerCustomerFK);
        }

        // ==============================================
    }
}
