/*
 * Sends HTML email and SMS alerts after create, edit or delete actions on biometric finger
 * processing, processing action and processing exception records, and runs a customer check for
 * iris records. The three alert methods share one shape: they look up an email address and cell
 * number for the record's table and EntryID, build an HTML body only when an email address was
 * found, send it from the current user's email, and then send a short SMS if a cell number was
 * found. The processing alert also runs two queries for the same staff member's prints, one for
 * finger type 1 and one for every other type, and appends each result as a table. When the second
 * query returns rows, it sends a separate mail built from the first returned row before the main
 * alert goes out. The iris method sends no alert and only delegates to
 * CommonBusinessLogic.ValidateCustomer.
 */
#nullable disable
using System;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Email and SMS are handled independently, so an empty email address skips the body and
        /// both queries, yet an SMS still goes out when a cell number was found. Only the Create,
        /// Edit and Delete values of _Action add a CreatedBy or UpdatedBy line; any other value
        /// leaves both out.
        /// </summary>
        public async Task BiometricFingerProcessingLogic(BiometricFingerProcessing _BiometricFingerProcessing, Utils.CrudAction _Action)
        {
            string ClientName = Utils.GetClientName();
            string _Email = "";
            string _CellNr = "";

            (_Email, _CellNr) = await Utils.GetEmailSmsAddress(_BiometricFingerProcessing._TableName, _BiometricFingerProcessing.EntryID, _Email, _CellNr);

            // The locals start as "", and GetEmailSmsAddress replaces them with the tuple it
            // returns, so "" here means no address was found for this record.
            if (_Email != "")
            {
                string message;
                message = @"<h3>Please see below latest details regarding BiometricFingerProcessing.<br/>"
                    + @"Kindly take any appropriate actions if need be!<br/>";
                message += @"EntryID: " + _BiometricFingerProcessing.EntryID.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Create) message += @"CreatedBy: " + _BiometricFingerProcessing.CreatedBy.ToString() + @"<br/>";
                // Edit and Delete both report UpdatedBy; the three tests are separate ifs on one
                // enum value, so at most one of them adds a line.
                if (_Action == Utils.CrudAction.Edit) message += @"UpdatedBy: " + _BiometricFingerProcessing.UpdatedBy.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Delete) message += @"UpdatedBy: " + _BiometricFingerProcessing.UpdatedBy.ToString() + @"<br/>";
                message += @"BiometricFingerFK: " + _BiometricFingerProcessing.BiometricFingerFK.ToString() + @"<br/>";
                message += @"BiometricFingerProcessingActionFK: " + _BiometricFingerProcessing.BiometricFingerProcessingActionFK.ToString() + @"<br/>";
                message += @"ActionBy: " + _BiometricFingerProcessing.ActionBy.ToString() + @"<br/>";
                // The format gives a four-digit year and two-digit month and day, so dates sort
                // and read the same whatever the server culture.
                message += @"DateStarted: " + _BiometricFingerProcessing.DateStarted.ToString("yyyy-MM-dd") + @"<br/>";
                // DateCompleted is nullable, and its line is left out when it is not set rather
                // than printed empty.
                if (_BiometricFingerProcessing.DateCompleted != null) message += @"DateCompleted: " + _BiometricFingerProcessing.DateCompleted.Value.ToString("yyyy-MM-dd") + @"<br/>";
                // Free text is HTML-encoded because the message body is HTML. For example, "<"
                // becomes "&lt;", so notes cannot change the mail's markup.
                if (_BiometricFingerProcessing.Notes != null) message += @"Notes: " + HttpUtility.HtmlEncode(_BiometricFingerProcessing.Notes) + @"<br/>";
                // SysRef is encoded the same way as Notes because it is also free text going into
                // HTML.
                if (_BiometricFingerProcessing.SysRef != null) message += @"SysRef: " + HttpUtility.HtmlEncode(_BiometricFingerProcessing.SysRef) + @"<br/>";

                //----
                //Get the standard prints for the staff member
                //----
                string strSQL = "";
                // The query selects one constant text column for each matching row, so the table
                // appended below has one row per print found.
                strSQL += @" SELECT	 'Please find below details for the standard prints available for processing' as Details ";
                strSQL += @" FROM	BiometricFinger as a ";
                // BiometricFingerFK is put into the query text once, in the subquery that finds
                // the staff member.
                strSQL += @" WHERE	1 = 1 ";
                strSQL += @" AND	a.Archive = 0 ";
                // The subquery maps the given BiometricFinger entry to its staff member, and the
                // outer query then lists that member's non-archived prints, which can include the
                // given entry itself.
                strSQL += @" AND	a.StaffMemberStaffMemberFK in ";
                strSQL += @"			( ";
                strSQL += @"				SELECT	a.StaffMemberFK ";
                strSQL += @"				FROM	BiometricFinger as a ";
                strSQL += @"				WHERE	a.Archive = 0 ";
                strSQL += @"				AND		a.EntryID = " + _BiometricFingerProcessing.BiometricFingerFK.ToString() + @" ";
                strSQL += @"			) ";
                // This clause must stay character for character the same, including the tab,
                // because the second query is made by string replacement of it; if the text
                // differs, Replace finds nothing and the first query runs again.
                strSQL += @" and	a.FingerTypeFingerTypeFK = 1 ";
                // A null result is handled the same way as an empty table by the check below.
                DataTable _DataTable = await Utils.GetDTAsync(strSQL, false, "", "");
                if (_DataTable == null || _DataTable.Rows.Count == 0)
                {
                    // A heading is added in both branches, so the message always states whether
                    // standard prints exist.
                    message += @" <p><b>No standard prints available for the identified staff member!</b></p> ";
                }
                else
                {
                    message += @" <p><b>Standard prints available for the identified staff member</b><p>";
                    message += Utils.HtmlTableFromDataTable(_DataTable, null, null);
                }

                //----
                //Get the old prints available for the staff member
                //----
                strSQL = strSQL.Replace(" and	a.FingerTypeFingerTypeFK = 1 ", " and	a.FingerTypeFingerTypeFK <> 1 ");
                // This reruns the same query with finger type not equal to 1, which selects every
                // non-standard print of the same staff member.
                _DataTable = await Utils.GetDTAsync(strSQL, false, "", "");
                if (_DataTable == null || _DataTable.Rows.Count == 0)
                {
                    message += @" <p><b>No old prints available for the identified staff member!</b></p> ";
                }
                else
                {
                    message += @" <p><b>Old prints available for the identified staff member</b><p>";
                    message += Utils.HtmlTableFromDataTable(_DataTable, null, null);

                    // This second body is built only when old prints exist, and it takes its
                    // values from the first returned row only; any other rows appear only in the
                    // main message's table.
                    string _OldPrintMessage = "";
                    _OldPrintMessage += @"<div style='padding-top: 5px; padding-bottom: 5px; border-color: gray; color: gray;'><b>----Old Print Details----</b></div>"
                        + @"<table style='border: 1px solid;border-collapse: collapse; border-color: gray;'>"
                        + @"<tr style=''font-size: 14px;'>"
                        + @"<td style='border: 1px solid;border-collapse: collapse; border-color: gray;'>";
                    _OldPrintMessage += @"BiometricFingerFK: " + _BiometricFingerProcessing.BiometricFingerFK.ToString() + @"<br/>";
                    _OldPrintMessage += @"<b>Template: </b>" + _DataTable.Rows[0]["Template"]?.ToString() + @"<br/>";
                    _OldPrintMessage += @"<b>Image: </b>" + _DataTable.Rows[0]["Image"]?.ToString() + @"<br/>";
                    _OldPrintMessage += @"</td>" + @"</tr>" + @"</table>";
                    // The row indexer returns DBNull for a database null, and its ToString gives
                    // "", so the empty test covers that case. For example, a DBNull value makes
                    // the recipient argument the literal "66", while a value such as "12" is
                    // passed on unchanged.
                    string _ParticularStaffFKs = _DataTable.Rows[0]["StaffMemberNameStaffMemberFK"] == null || _DataTable.Rows[0]["StaffMemberNameStaffMemberFK"].ToString() == "" ? "66" : _DataTable.Rows[0]["StaffMemberNameStaffMemberFK"].ToString();

                    // The old-print mail uses the current user's email in the same argument
                    // position as the main alert does, and the subject ends with the row's Image
                    // value.
                    string _CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                    //email the recepients about the details pertaining to the processing log
                    await Utils.SendMail(_ParticularStaffFKs, _CurrentUserEmail, _DataTable.Rows[0]["Email"].ToString(), "", _OldPrintMessage, "BiometricFinger Processing Alert: " + ClientName.ToUpper() + " ERP" + _DataTable.Rows[0]["Image"]?.ToString(), true, null, null);
                    _ParticularStaffFKs = null;
                    _CurrentUserEmail = null;
                    _OldPrintMessage = null;
                }

                //Select the User Email Address
                string _UserEmail = _Email;
                // The value is the current user's email, whatever the variable name says, and it
                // fills the same SendMail argument as _CurrentUserEmail above.
                string _UserEmailPassword = await CommonBusinessLogic.GetUserEmail();

                // The main alert goes to the looked-up address and carries both print sections;
                // when old prints exist, it is sent after the old-print mail.
                await Utils.SendMail(_UserEmail, _UserEmailPassword, "", "", message, "erp.BiometricFingerProcessing Alert: " + ClientName.ToUpper() + " ERP", true, "");

                _UserEmail = null;
                _UserEmailPassword = null;
                message = null;
                strSQL = null;
                _DataTable = null;
            }

            // The SMS carries only a title and the client name, with no record details, and
            // ClientName is not uppercased here, unlike in the mail subjects.
            if (_CellNr != "")
            {
                //send the sms to the particular cellnr
                await Utils.SendSMS(_CellNr, @"erp.BiometricFingerProcessing Alert: " + ClientName + @" ERP ", "", "9421", "", "");
            }
        }

        /// <summary>
        /// This follows the same lookup, mail and SMS pattern as the processing alert, but runs no
        /// queries and sends no extra mail.
        /// </summary>
        public async Task BiometricFingerProcessingActionLogic(BiometricFingerProcessingAction _BiometricFingerProcessingAction, Utils.CrudAction _Action)
        {
            string ClientName = Utils.GetClientName();
            string _Email = "";
            string _CellNr = "";

            (_Email, _CellNr) = await Utils.GetEmailSmsAddress(_BiometricFingerProcessingAction._TableName, _BiometricFingerProcessingAction.EntryID, _Email, _CellNr);

            if (_Email != "")
            {
                string message;
                message = @"<h3>Please see below latest details regarding BiometricFingerProcessingAction.<br/>"
                    + @"Kindly take any appropriate actions if need be!<br/>";
                message += @"EntryID: " + _BiometricFingerProcessingAction.EntryID.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Create) message += @"CreatedBy: " + _BiometricFingerProcessingAction.CreatedBy.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Edit) message += @"UpdatedBy: " + _BiometricFingerProcessingAction.UpdatedBy.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Delete) message += @"UpdatedBy: " + _BiometricFingerProcessingAction.UpdatedBy.ToString() + @"<br/>";
                message += @"ProcessingActionFK: " + _BiometricFingerProcessingAction.ProcessingActionFK.ToString() + @"<br/>";
                // ParentFK is nullable and formatted with "0", so it shows with no decimal places
                // and no group separators.
                if (_BiometricFingerProcessingAction.ParentFK != null) message += @"ParentFK: " + _BiometricFingerProcessingAction.ParentFK.Value.ToString("0") + @"<br/>";
                message += @"ActionBy: " + _BiometricFingerProcessingAction.ActionBy.ToString() + @"<br/>";
                // ActionRequired is free text, so it is HTML-encoded, and its line is skipped when
                // it is null.
                if (_BiometricFingerProcessingAction.ActionRequired != null) message += @"ActionRequired: " + HttpUtility.HtmlEncode(_BiometricFingerProcessingAction.ActionRequired) + @"<br/>";
                message += @"ExpectedDuration: " + _BiometricFingerProcessingAction.ExpectedDuration.ToString() + @"<br/>";
                message += @"DurationUnit: " + _BiometricFingerProcessingAction.DurationUnit.ToString() + @"<br/>";
                // SortOrder is joined without ToString, since string concatenation converts it;
                // the null check keeps an empty line out.
                if (_BiometricFingerProcessingAction.SortOrder != null) message += @"SortOrder: " + _BiometricFingerProcessingAction.SortOrder + @"<br/>";
                message += @"IsRequired: " + _BiometricFingerProcessingAction.IsRequired.ToString() + @"<br/>";
                if (_BiometricFingerProcessingAction.SysRef != null) message += @"SysRef: " + HttpUtility.HtmlEncode(_BiometricFingerProcessingAction.SysRef) + @"<br/>";

                //Select the User Email Address
                string _UserEmail = _Email;
                string _UserEmailPassword = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_UserEmail, _UserEmailPassword, "", "", message, "erp.BiometricFingerProcessingAction Alert: " + ClientName.ToUpper() + " ERP", true, "");

                _UserEmail = null;
                _UserEmailPassword = null;
                message = null;
            }

            if (_CellNr != "")
            {
                //send the sms to the particular cellnr
                await Utils.SendSMS(_CellNr, @"erp.BiometricFingerProcessingAction Alert: " + ClientName + @" ERP ", "", "9421", "", "");

                _CellNr = null;
            }
        }
        /// <summary>
        /// The exception alert uses the same lookup, mail and SMS pattern, with the raised and
        /// resolved dates and both note fields in the body.
        /// </summary>
        public async Task BiometricFingerProcessingExceptionLogic(BiometricFingerProcessingException _BiometricFingerProcessingException, Utils.CrudAction _Action)
        {
            string ClientName = Utils.GetClientName();
            string _Email = "";
            string _CellNr = "";

            (_Email, _CellNr) = await Utils.GetEmailSmsAddress(_BiometricFingerProcessingException._TableName, _BiometricFingerProcessingException.EntryID, _Email, _CellNr);

            if (_Email != "")
            {
                string message;
                message = @"<h3>Please see below latest details regarding BiometricFingerProcessingException.<br/>"
                    + @"Kindly take any appropriate actions if need be!<br/>";
                message += @"EntryID: " + _BiometricFingerProcessingException.EntryID.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Create) message += @"CreatedBy: " + _BiometricFingerProcessingException.CreatedBy.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Edit) message += @"UpdatedBy: " + _BiometricFingerProcessingException.UpdatedBy.ToString() + @"<br/>";
                if (_Action == Utils.CrudAction.Delete) message += @"UpdatedBy: " + _BiometricFingerProcessingException.UpdatedBy.ToString() + @"<br/>";
                message += @"BiometricFingerFK: " + _BiometricFingerProcessingException.BiometricFingerFK.ToString() + @"<br/>";
                message += @"ExceptionTypeFK: " + _BiometricFingerProcessingException.ExceptionTypeFK.ToString() + @"<br/>";
                message += @"DateRaised: " + _BiometricFingerProcessingException.DateRaised.ToString("yyyy-MM-dd") + @"<br/>";
                if (_BiometricFingerProcessingException.DateResolved != null) message += @"DateResolved: " + _BiometricFingerProcessingException.DateResolved.Value.ToString("yyyy-MM-dd") + @"<br/>";
                // ExceptionNotes has no null check, so its label always appears, unlike
                // ResolutionNotes, which is skipped when null.
                message += @"ExceptionNotes: " + HttpUtility.HtmlEncode(_BiometricFingerProcessingException.ExceptionNotes) + @"<br/>";
                if (_BiometricFingerProcessingException.ResolutionNotes != null) message += @"ResolutionNotes: " + HttpUtility.HtmlEncode(_BiometricFingerProcessingException.ResolutionNotes) + @"<br/>";
                if (_BiometricFingerProcessingException.SysRef != null) message += @"SysRef: " + HttpUtility.HtmlEncode(_BiometricFingerProcessingException.SysRef) + @"<br/>";

                //Select the User Email Address
                string _UserEmail = _Email;
                string _UserEmailPassword = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_UserEmail, _UserEmailPassword, "", "", message, "erp.BiometricFingerProcessingException Alert: " + ClientName.ToUpper() + " ERP", true, "");

                _UserEmail = null;
                _UserEmailPassword = null;
                message = null;
            }

            if (_CellNr != "")
            {
                //send the sms to the particular cellnr
                await Utils.SendSMS(_CellNr, @"erp.BiometricFingerProcessingException Alert: " + ClientName + @" ERP ", "", "9421", "", "");

                _CellNr = null;
            }
        }
        /// <summary>
        /// Iris changes send no alert; the method only validates the customer linked through
        /// NoncorporateNoncorporateFK. _Action is not read, so every CRUD action gets the same
        /// check with both flags passed as false.
        /// </summary>
        public async Task BiometricIrisLogic(BiometricIris _BiometricIris, Utils.CrudAction _Action)
        {
            await CommonBusinessLogic.ValidateCustomer(_BiometricIris.NoncorporateNoncorporateFK, false, false);
        }
    }
}
