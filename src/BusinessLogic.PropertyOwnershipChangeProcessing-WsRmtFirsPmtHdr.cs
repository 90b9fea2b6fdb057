/*
 * Builds and sends HTML notification emails, plus optional SMS notices, for property ownership
 * change processing records, their processing actions and their exceptions. Each Email method
 * first asks Utils.GetEmailSmsAddress for the email and SMS targets set up for the record's table
 * and entry. It then writes a field summary and mails it when an email target exists, and texts a
 * short notice when an SMS target exists. The processing email also runs a SQL lookup on the
 * ownership change, adds the result as an HTML table, and sends a second email built from the
 * query's first row. The Process methods and EmailWsRmtFirsPmtHdr finish at once without doing
 * anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PropertyOwnershipChangeProcessing
        /// <summary>
        /// Builds a summary of one processing step. It holds the entry id, the user column that
        /// matches the CRUD action, both foreign keys, the acting user, the start time, the
        /// optional completion time and encoded notes. It then adds ownership change details read
        /// from the database and sends up to two emails and one SMS.
        /// </summary>
        public async static Task EmailPropertyOwnershipChangeProcessing(PropertyOwnershipChangeProcessing _PropertyOwnershipChangeProcessing, Utils.CrudAction _CrudAction, string _Extra = "", bool _Option = false)
        {
            // The client name is used in every subject line and in the SMS text.
            string _ClientName = Utils.GetClientName();
            string _To = "";
            string _CCTo = "";
            // Notification email
            (_To, _CCTo) = await Utils.GetEmailSmsAddress(_PropertyOwnershipChangeProcessing._TableName, _PropertyOwnershipChangeProcessing.EntryID, _To, _CCTo);
            // The email and SMS targets are handled independently, so a record with only an SMS
            // target skips this whole block but still gets its text message below.
            if (_To != "")
            {
                // Information summary
                string _Body = "<h3>PROPERTY OWNERSHIP CHANGE PROCESSING INFO</h3>";
                _Body += "<br>Entry ID: " + _PropertyOwnershipChangeProcessing.EntryID + "<br>";
                // At most one of these three lines fires for a given action, and any other
                // CrudAction value writes no user line. Delete reports UpdatedBy, the same field
                // as Edit.
                if (_CrudAction == Utils.CrudAction.Create) _Body += "Created By: " + _PropertyOwnershipChangeProcessing.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By: " + _PropertyOwnershipChangeProcessing.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Deleted By: " + _PropertyOwnershipChangeProcessing.UpdatedBy + "<br>";
                _Body += "PropertyOwnershipChange FK: " + _PropertyOwnershipChangeProcessing.PropertyOwnershipChangeFK + "<br>";
                _Body += "Processing Action FK: " + _PropertyOwnershipChangeProcessing.PropertyOwnershipChangeProcessingActionFK + "<br>";
                _Body += "Action By: " + _PropertyOwnershipChangeProcessing.ActionBy + "<br>";
                // The format prints a two-digit day and month, a four-digit year and a 24-hour
                // clock, separated by dots and a space.
                _Body += "Date Started: " + _PropertyOwnershipChangeProcessing.DateStarted.ToString("dd.MM.yyyy HH:mm") + "<br>";
                // DateCompleted is nullable, so a step that is not finished leaves this line out.
                if (_PropertyOwnershipChangeProcessing.DateCompleted.HasValue)
                    _Body += "Date Completed: " + _PropertyOwnershipChangeProcessing.DateCompleted.Value.ToString("dd.MM.yyyy HH:mm") + "<br>";
                // Notes is free text and is HTML-encoded so that characters such as < or & display
                // literally instead of being read as markup in the HTML body.
                if (_PropertyOwnershipChangeProcessing.Notes != null) _Body += "Notes: <br>" + WebUtility.HtmlEncode(_PropertyOwnershipChangeProcessing.Notes) + "<br>";
                if (_PropertyOwnershipChangeProcessing.SysRef != null) _Body += "SysRef: " + _PropertyOwnershipChangeProcessing.SysRef + "<br>";

                // Add information for the OwnershipChange
                string _SQL = "";
                _SQL += "SELECT ";
                _SQL += "pm.strPropertyID as PropertyID";
                // fGetNameDef turns each intermediary definition id into a display name, using the
                // language number taken from the tblPropertyTran join. The '' is passed as its
                // last argument.
                _SQL += ",dbo.fGetNameDef(di.intDefIDFrom, pt.intLanguageNum, '') AS IntermediaryFrom";
                _SQL += ",dbo.fGetNameDef(di.intDefIDTo, pt.intLanguageNum, '') AS IntermediaryTo";
                _SQL += " FROM dbo.vwPropertyOwnershipChangeFull AS poc";
                _SQL += " INNER JOIN tblProperty AS pr ON poc.intPropertyID = pr.intPropertyID";
                _SQL += " INNER JOIN tblPropertyMaster AS pm ON pr.intPropertyID = pm.intPropertyID";
                _SQL += " INNER JOIN tblPropertyTran AS pt ON pm.intPropertyID = pt.intPropertyID AND pt.intMasterTranNum = 1"; // Default property language to start with;
                // Because this is an inner join, a change with no intermediary record returns no
                // rows and leads to the 'could not be retrieved' text below. A change with several
                // intermediary rows returns several rows.
                _SQL += " INNER JOIN tblDefIntermediary AS di ON poc.intPropertyOwnershipChangeID = di.intPropertyOwnershipChangeID";
                _SQL += " WHERE poc.intPropertyOwnershipChangeID=" + _PropertyOwnershipChangeProcessing.PropertyOwnershipChangeFK;
                DataTable dt = await Utils.GetDTAsync(_SQL);
                // A null table and an empty table are treated alike, so the email still goes out,
                // with a notice in place of the table.
                if (dt == null || dt.Rows.Count == 0)
                {
                    _Body += "<br><b>Property Ownership Change details could not be retrieved</b>";
                }
                else
                {
                    _Body += "<br><h4>PROPERTY OWNERSHIP CHANGE</h4>";
                    // Every column of dt is rendered. The two string arguments are passed through
                    // as a width style and a translate attribute.
                    _Body += Utils.HtmlTableFromDataTable(dt, @"width:80%", @"translate=""yes""");
                }

                // Add information for the PropertyOwnershipChangeProcessingActionFK
                dt = await Utils.GetDTAsync(_SQL);
                // The same query is run a second time. When it returns rows, its table is appended
                // to _Body again and its first row drives a separate intermediary notice.
                if (dt == null || dt.Rows.Count == 0)
                {
                    _Body += "<br><b>Property Ownership Change details could not be retrieved</b>";
                }
                else
                {
                    _Body += "<br><h4>PROPERTY OWNERSHIP CHANGE</h4>";
                    _Body += Utils.HtmlTableFromDataTable(dt, @"width:80%", @"translate=""yes""");

                    // _ActionBody is the body of the intermediary email only. It is kept apart
                    // from _Body, which goes to the configured target at the end.
                    string _ActionBody = "";
                    _ActionBody += "<p>Processing information for the property ownership change.";
                    _ActionBody += "<br>Property Ownership Change: " + _PropertyOwnershipChangeProcessing.PropertyOwnershipChangeFK + "<br>";
                    // The null-conditional operator leaves the value empty when the related action
                    // object is null, instead of throwing.
                    _ActionBody += "Action Required: " + _PropertyOwnershipChangeProcessing.PropertyOwnershipChangeProcessingActionPropertyOwnershipChangeProcessingActionFK?.ActionRequired + "<br>";
                    // Only the first row is read. If the intermediary join returned several rows,
                    // the others are ignored for this notice.
                    _ActionBody += "Property: " + dt.Rows[0]["PropertyID"]?.ToString() + "<br>";
                    _ActionBody += "</p><br>";

                    // Both branches of the conditional return the same column text, so _To2 always
                    // equals the IntermediaryTo text. It is then passed as SendMail's first
                    // argument, with IntermediaryFrom in the third slot.
                    string _To2 = dt.Rows[0]["IntermediaryTo"].ToString() == "" ? "" : dt.Rows[0]["IntermediaryTo"].ToString();

                    // Get Email address
                    var _UserIntermediaryEmailT2 = await CommonBusinessLogic.GetUserEmail();

                    // Send notification email
                    await Utils.SendMail(_To2, _UserIntermediaryEmailT2, dt.Rows[0]["IntermediaryFrom"].ToString(), "", _ActionBody, "NOTIFICATION Property Ownership Change Proccessing - " + _ClientName.ToUpper() + "_" + dt.Rows[0]["PropertyID"]?.ToString(), true, null, null);
                }

                // Get Email address
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // Send notification email
                await Utils.SendMail(_To, _UserEmail, "", "", _Body, "NOTIFICATION Property Ownership Change Proccessing - " + _ClientName.ToUpper(), true, "", Array.Empty<string>());
            }

            // SMS Notification
            if (_CCTo != "")
            {
                // The SMS carries only the subject-style text. Here the client name keeps its
                // original case, while the email subjects upper-case it.
                await Utils.SendSMS(_CCTo, "NOTIFICATION Property Ownership Change Proccessing - " + _ClientName, "", "9421", "", "");
            }

        }
        #endregion

        #region PropertyOwnershipChangeProcessingAction
        /// <summary>
        /// Returns an already completed task and changes nothing.
        /// </summary>
        public async static Task ProcessPropertyOwnershipChangeProcessingAction(PropertyOwnershipChangeProcessingAction _PropertyOwnershipChangeProcessingAction, Utils.CrudAction _CrudAction)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Follows the same flow as the processing email but without any database lookup:
        /// recipients, a field summary, one email to the email target and an SMS to the SMS target.
        /// </summary>
        public async static Task EmailPropertyOwnershipChangeProcessingAction(PropertyOwnershipChangeProcessingAction _PropertyOwnershipChangeProcessingAction, Utils.CrudAction _CrudAction, string _Extra = "", bool _Option = false)
        {
            string _ClientName = Utils.GetClientName();
            string _To = "";
            string _CCTo = "";
            // Notification email
            (_To, _CCTo) = await Utils.GetEmailSmsAddress(_PropertyOwnershipChangeProcessingAction._TableName, _PropertyOwnershipChangeProcessingAction.EntryID, _To, _CCTo);
            // Nothing is built when no email address is configured. The SMS check after this block
            // still runs.
            if (_To != "")
            {
                // Information summary
                string _Body = "<h3>PROPERTY OWNERSHIP CHANGE PROCESSING ACTION INFO</h3>";
                _Body += "<br>Entry ID: " + _PropertyOwnershipChangeProcessingAction.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) _Body += "Created By: " + _PropertyOwnershipChangeProcessingAction.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By: " + _PropertyOwnershipChangeProcessingAction.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Deleted By: " + _PropertyOwnershipChangeProcessingAction.UpdatedBy + "<br>";
                _Body += "Processing Action FK: " + _PropertyOwnershipChangeProcessingAction.ProcessingActionFK + "<br>";
                // ParentFK is nullable and printed with N0, which groups digits and drops
                // decimals, so 12345 prints as 12,345 under an English culture.
                if (_PropertyOwnershipChangeProcessingAction.ParentFK.HasValue)
                    _Body += "Parent FK: " + _PropertyOwnershipChangeProcessingAction.ParentFK.Value.ToString("N0") + "<br>";
                _Body += "Action By: " + _PropertyOwnershipChangeProcessingAction.ActionBy + "<br>";
                if (_PropertyOwnershipChangeProcessingAction.ActionRequired != null) _Body += "Action Required: " + _PropertyOwnershipChangeProcessingAction.ActionRequired + "<br>";
                // ExpectedDuration and DurationUnit are printed on separate lines, and are always
                // present even when ActionRequired and SortOrder are left out.
                _Body += "Expected Duration: " + _PropertyOwnershipChangeProcessingAction.ExpectedDuration + "<br>";
                _Body += "Duration Unit: " + _PropertyOwnershipChangeProcessingAction.DurationUnit + "<br>";
                if (_PropertyOwnershipChangeProcessingAction.SortOrder != null) _Body += "Sort Order: " + _PropertyOwnershipChangeProcessingAction.SortOrder + "<br>";
                _Body += "Required: " + _PropertyOwnershipChangeProcessingAction.IsRequired + "<br>";
                if (_PropertyOwnershipChangeProcessingAction.SysRef != null) _Body += "SysRef: " + _PropertyOwnershipChangeProcessingAction.SysRef + "<br>";

                // Get Email address
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // Send notification email
                await Utils.SendMail(_To, _UserEmail, "", "", _Body, "NOTIFICATION Property Ownership Change Processing Action - " + _ClientName.ToUpper(), true, "", Array.Empty<string>());
            }

            // SMS Notification
            if (_CCTo != "")
            {
                await Utils.SendSMS(_CCTo, "NOTIFICATION Property Ownership Change Processing Action - " + _ClientName, "", "9421", "", "");
            }

        }
        #endregion

        #region PropertyOwnershipChangeProcessingException
        /// <summary>
        /// Returns an already completed task without acting on the exception record.
        /// </summary>
        public async static Task ProcessPropertyOwnershipChangeProcessingException(PropertyOwnershipChangeProcessingException _PropertyOwnershipChangeProcessingException, Utils.CrudAction _CrudAction)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Mirrors the action email for exception records. The summary carries the raised time, the
        /// optional resolved time and both note fields, each note HTML-encoded.
        /// </summary>
        public async static Task EmailPropertyOwnershipChangeProcessingException(PropertyOwnershipChangeProcessingException _PropertyOwnershipChangeProcessingException, Utils.CrudAction _CrudAction, string _Extra = "", bool _Option = false)
        {
            string _ClientName = Utils.GetClientName();
            string _To = "";
            string _CCTo = "";
            // Notification email
            (_To, _CCTo) = await Utils.GetEmailSmsAddress(_PropertyOwnershipChangeProcessingException._TableName, _PropertyOwnershipChangeProcessingException.EntryID, _To, _CCTo);
            if (_To != "")
            {
                // Information summary
                string _Body = "<h3>PROPERTY OWNERSHIP CHANGE PROCESSING EXCEPTION INFO</h3>";
                _Body += "<br>Entry ID: " + _PropertyOwnershipChangeProcessingException.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) _Body += "Created By: " + _PropertyOwnershipChangeProcessingException.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By: " + _PropertyOwnershipChangeProcessingException.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Deleted By: " + _PropertyOwnershipChangeProcessingException.UpdatedBy + "<br>";
                _Body += "PropertyOwnershipChange FK: " + _PropertyOwnershipChangeProcessingException.PropertyOwnershipChangeFK + "<br>";
                _Body += "Exception Type FK: " + _PropertyOwnershipChangeProcessingException.ExceptionTypeFK + "<br>";
                _Body += "Date Raised: " + _PropertyOwnershipChangeProcessingException.DateRaised.ToString("dd.MM.yyyy HH:mm") + "<br>";
                if (_PropertyOwnershipChangeProcessingException.DateResolved.HasValue)
                    _Body += "Date Resolved: " + _PropertyOwnershipChangeProcessingException.DateResolved.Value.ToString("dd.MM.yyyy HH:mm") + "<br>";
                // Unlike ResolutionNotes below, ExceptionNotes has no null check, so its label
                // appears in every exception email.
                _Body += "Exception Notes: <br>" + WebUtility.HtmlEncode(_PropertyOwnershipChangeProcessingException.ExceptionNotes) + "<br>";
                if (_PropertyOwnershipChangeProcessingException.ResolutionNotes != null) _Body += "Resolution Notes: <br>" + WebUtility.HtmlEncode(_PropertyOwnershipChangeProcessingException.ResolutionNotes) + "<br>";
                if (_PropertyOwnershipChangeProcessingException.SysRef != null) _Body += "SysRef: " + _PropertyOwnershipChangeProcessingException.SysRef + "<br>";

                // Get Email address
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // Send notification email
                await Utils.SendMail(_To, _UserEmail, "", "", _Body, "NOTIFICATION Property Ownership Change Processing Exception - " + _ClientName.ToUpper(), true, "", Array.Empty<string>());
            }

            // SMS Notification
            if (_CCTo != "")
            {
                await Utils.SendSMS(_CCTo, "NOTIFICATION Property Ownership Change Processing Exception - " + _ClientName, "", "9421", "", "");
            }

        }
        #endregion

        #region RMTernantBondOverdraft
        /// <summary>
        /// Returns a completed task, so no email is built or sent for this record type.
        /// </summary>
        public async static Task EmailWsRmtFirsPmtHdr(WsRmtFirsPmtHdr _WsRmtFirsPmtHdr, Utils.CrudAction _CrudAction)
        {
            await Task.CompletedTask;
        }
        #endregion
    }
}
