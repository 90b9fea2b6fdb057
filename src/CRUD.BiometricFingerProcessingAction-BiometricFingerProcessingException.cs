/*
 * Holds update checks, an insert and an update for biometric finger processing exceptions, plus
 * read helpers for processing actions. Each builds SQL text, sends it through Utils helpers and
 * maps the result with DTO methods. BiometricFingerProcessingAction_UPDATE only verifies the
 * stored action and returns it without writing: it checks existence, row version and, when the
 * updater is not the creator, rights. BiometricFingerProcessingException_UPDATE runs similar
 * checks inline, then validates the input and builds a column assignment list for DTO.I. The
 * insert builds parallel column-name, value, assignment and filter strings, one segment per field,
 * and hands them together to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;

using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// No write happens here; once every check passes, the stored record is returned, not the
        /// input.
        /// </summary>
        public static async Task<BiometricFingerProcessingAction> BiometricFingerProcessingAction_UPDATE(BiometricFingerProcessingAction BiometricFingerProcessingActionToUpdate)
        {
            // Loads through BiometricFingerProcessingActions_GETO. A null list, zero rows or
            // several rows all count as not found.
            var matchingActions = await CRUD.BiometricFingerProcessingActions_GETO(BiometricFingerProcessingActionToUpdate.EntryID);
            if ((matchingActions == null) || !(matchingActions.Count == 1)) throw new Exception("No matching record found");


            var existingAction = matchingActions[0];
            // A SysRowVersion mismatch means the row changed after the caller read it.
            if (!(existingAction.SysRowVersion == BiometricFingerProcessingActionToUpdate.SysRowVersion)) throw new Exception("Row modified by another user");


            // The rights check runs only when UpdatedBy and CreatedBy are both set and differ, so
            // updating one's own record skips it.
            if ((BiometricFingerProcessingActionToUpdate.UpdatedBy != null) && (existingAction.CreatedBy != null) && (existingAction.CreatedBy.Value != BiometricFingerProcessingActionToUpdate.UpdatedBy.Value))
            {
                // Any Config row for this updater with that config type ends the checks and
                // returns the stored action.
                var config = await DTO.Config("EntryOID = " + BiometricFingerProcessingActionToUpdate.UpdatedBy.Value.ToString() + " AND ConfigType == \"DoesUpdateToOtherEmployeeRequireSepectialRights\" ");
                if (config != null && config.Count > 0) return existingAction;

                // The user filter combines the session user and session IDs with the creator's
                // employee ID and both update-right flags set to 1.
                var userData = await DTO.UserData("EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND Session.SesEntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + " AND Employee.EntryID = " + existingAction.CreatedBy.Value.ToString() + " AND  CanUpdateAnyEmployee = " + "1" + " AND  CanUpdateThoseDirectlyUnderMe=" + "1");
                // Only an active, non-deleted matching user leads to the direct-report test. With
                // no such user, the method falls through and returns the stored action.
                if ((userData != null) && (userData.Count > 0) && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var directReport = await MyCode.Utils.GetDTAsync("SELECT [dbo].[IsEmployeeADirectReportOfEmployeeB](" + BiometricFingerProcessingActionToUpdate.UpdatedBy.Value.ToString() + ", " + existingAction.CreatedBy.Value.ToString() + ") ");
                    // The database function returns one scalar. A null table, no rows or a first
                    // cell of "0" all count as not a direct report and throw.
                    if ((directReport == null) || (directReport.Rows.Count == 0) || (directReport.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("You are allowed to update only biometric finger processing actions belonging to employees that directly report to you!");
                    }
                }
            }

            return existingAction;
        }

        /// <summary>
        /// Validates for Create, then appends one ", value", ", [Column]" and ", [Column] = value"
        /// segment per field to the three lists. Only the two foreign keys and DateRaised also go
        /// into the AND filter passed to Utils.I.
        /// </summary>
        public static async Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException_INSERT(BiometricFingerProcessingException BiometricFingerProcessingExceptionToInsert)
        {
            await BusinessLogic.ValidateBeforePost(BiometricFingerProcessingExceptionToInsert, Utils.CrudAction.Create);

            string s_columns_names = "";
            string filter = "";
            string foreignKey = "";
            string s_columns_values = "";
            string columns = "";

            // foreignKey

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToInsert.BiometricFingerFK.ToString(CultureInfo.InvariantCulture), true);
            // Each filter segment starts with " AND ", which Substring(5) removes before the call.
            filter += " AND [BiometricFingerFK] = " + foreignKey;
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [BiometricFingerFK]";
            columns += ", [BiometricFingerFK] = " + foreignKey;

            // foreignKey

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToInsert.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            filter += " AND [ExceptionTypeFK] = " + foreignKey;
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [ExceptionTypeFK]";
            columns += ", [ExceptionTypeFK] = " + foreignKey;

            // Dates pass through Utils.ToDateString before Utils.valNull.
            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BiometricFingerProcessingExceptionToInsert.DateRaised));
            filter += " AND [DateRaised] = " + foreignKey;
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [DateRaised]";
            columns += ", [DateRaised] = " + foreignKey;

            // From here on, fields are not added to the filter, so DateResolved, the notes and the
            // audit columns take no part in it.
            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BiometricFingerProcessingExceptionToInsert.DateResolved));
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [DateResolved]";
            columns += ", [DateResolved] = " + foreignKey;

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToInsert.ExceptionNotes);
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [ExceptionNotes]";
            columns += ", [ExceptionNotes] = " + foreignKey;

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToInsert.ResolutionNotes);
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [ResolutionNotes]";
            columns += ", [ResolutionNotes] = " + foreignKey;

            // CreatedBy nullable

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToInsert.CreatedBy.ToString(), true);
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [CreatedBy]";
            columns += ", [CreatedBy] = " + foreignKey;

            // CreatedOn nullable
            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BiometricFingerProcessingExceptionToInsert.CreatedOn));
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [CreatedOn]";
            columns += ", [CreatedOn] = " + foreignKey;

            // UpdatedBy nullable
            foreignKey = "null";
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [UpdatedBy]";
            columns += ", [UpdatedBy] = " + foreignKey;

            // UpdatedOn nullable
            foreignKey = "null";
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [UpdatedOn]";
            columns += ", [UpdatedOn] = " + foreignKey;

            foreignKey = "0";
            s_columns_values += ", " + foreignKey;
            s_columns_names += ", [IsDeleted]";
            columns += ", [IsDeleted] = " + foreignKey;

            // generate sql statement to insert the record

            using (SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.I("BiometricFingerProcessingException", s_columns_names.Substring(2), s_columns_values.Substring(2), columns.Substring(2), filter.Substring(5).Replace("GETDATE()", "getdate()")))
                return DTO.BiometricFingerProcessingException(sdr);
        }

        /// <summary>
        /// Loads the stored row with BiometricFingerProcessingException.FETCH and requires exactly
        /// one row and an equal SysRowVersion before anything else runs.
        /// </summary>
        public static async Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException_UPDATE(BiometricFingerProcessingException BiometricFingerProcessingExceptionToUpdate)
        {
            string columns = "";


            var BiometricFingerProcessingExceptionToUpdate1 = await ErpWeb.Services.Models.BiometricFingerProcessingException.FETCH(BiometricFingerProcessingExceptionToUpdate.EntryID);
            if (!(BiometricFingerProcessingExceptionToUpdate1.Count == 1)) throw new Exception("No matching record found");


            var existingException = BiometricFingerProcessingExceptionToUpdate1[0];
            if (!(existingException.SysRowVersion == BiometricFingerProcessingExceptionToUpdate.SysRowVersion)) throw new Exception("Row modified by another user");


            // In this branch an empty Config result ends the checks and lets the update go ahead.
            // A found Config row leads on to the user lookup.
            if ((BiometricFingerProcessingExceptionToUpdate.UpdatedBy != null) && (existingException.CreatedBy != null) && (existingException.CreatedBy.Value != BiometricFingerProcessingExceptionToUpdate.UpdatedBy.Value))
            {
                var config = await DTO.Config("EntryOID = " + BiometricFingerProcessingExceptionToUpdate.UpdatedBy.Value.ToString() + " AND ConfigType == \"DoesUpdateToOtherEmployeeRequireSepectialRights\" ");
                if (config == null || config.Count == 0)
                {
                }
                else
                {
                    var userData = await DTO.UserData("EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND Session.SesEntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + " AND Employee.EntryID = " + existingException.CreatedBy.Value.ToString() + " AND  CanUpdateAnyEmployee = " + "1" + " AND  CanUpdateThoseDirectlyUnderMe=" + "1");
                    // The direct-report query runs only when the user lookup finds no active,
                    // non-deleted user; a found active user skips it.
                    if ((userData == null) || (userData.Count <= 0) || (!(userData[0].IsActive && !userData[0].IsDeleted)))
                    {
                        var directReport = await MyCode.Utils.GetDTAsync("SELECT [dbo].[IsEmployeeADirectReportOfEmployeeB](" + BiometricFingerProcessingExceptionToUpdate.UpdatedBy.Value.ToString() + ", " + existingException.CreatedBy.Value.ToString() + ") ");
                        if ((directReport == null) || (directReport.Rows.Count == 0) || (directReport.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("You are allowed to update only biometric finger processing exceptions belonging to employees that directly report to you!");
                        }
                    }
                }
            }


            // Business validation with CrudAction.Modify runs only after the row and rights checks
            // have passed.
            await BusinessLogic.ValidateBeforePost(BiometricFingerProcessingExceptionToUpdate, Utils.CrudAction.Modify);

            string s_columns_names = "";
            string s_columns_values = "";
            string foreignKey;
            char trimChar = ',';
            char[] charsToTrim = { trimChar };

            // foreignKey

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToUpdate.BiometricFingerFK.ToString(CultureInfo.InvariantCulture), true);
            s_columns_names += ", [BiometricFingerFK]";
            s_columns_values += ", " + foreignKey;
            columns += ", [BiometricFingerFK] = " + foreignKey;


            // foreignKey

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToUpdate.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            s_columns_names += ", [ExceptionTypeFK]";
            s_columns_values += ", " + foreignKey;
            columns += ", [ExceptionTypeFK] = " + foreignKey;


            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BiometricFingerProcessingExceptionToUpdate.DateRaised));
            s_columns_names += ", [DateRaised]";
            s_columns_values += ", " + foreignKey;
            columns += ", [DateRaised] = " + foreignKey;

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BiometricFingerProcessingExceptionToUpdate.DateResolved));
            columns += ", [DateResolved] = " + foreignKey; ;

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToUpdate.ExceptionNotes);
            columns += ", [ExceptionNotes] = " + foreignKey; ;

            foreignKey = ErpWeb.Services.MyCode.Utils.valNull(BiometricFingerProcessingExceptionToUpdate.ResolutionNotes);
            columns += ", [ResolutionNotes] = " + foreignKey; ;

            // UpdatedBy nullable

            foreignKey = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
            s_columns_names += ", [UpdatedBy]";
            s_columns_values += ", " + foreignKey;
            columns += ", [UpdatedBy] = " + foreignKey;

            // UpdatedOn nullable
            foreignKey = "GETDATE()";
            s_columns_names += ", [UpdatedOn]";
            s_columns_values += ", " + foreignKey;
            columns += ", [UpdatedOn] = " + foreignKey;

            // generate sql statement to update the record

            s_columns_names = s_columns_names.TrimStart(charsToTrim);
            columns = columns.TrimStart(charsToTrim);
            s_columns_values = s_columns_values.TrimStart(charsToTrim);


            // DTO.I receives the text "rowguid", the EntryID in invariant culture and the
            // assignment list with GETDATE() lowercased. Every listed column is set, even when its
            // value is unchanged.
            using (SqlDataReader sdr = await DTO.I("rowguid", BiometricFingerProcessingExceptionToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), columns.Replace("GETDATE()", "getdate()")))
                return DTO.BiometricFingerProcessingException(sdr);
        }

        /// <summary>
        /// Returns whatever BiometricFingerProcessingAction.ALL() with no arguments selects.
        /// </summary>
        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GET(string rowguid = null)
        {
            using (var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFingerProcessingAction.ALL()))
                return DTO.BiometricFingerProcessingAction(sdr);
        }


        /// <summary>
        /// Each ID must parse as an int or be the text "null" in any letter case. The raw strings
        /// then go as three positional procedure arguments, so "12", "null", "7" produces "exec ...
        /// 12, null, 7". A null argument fails at ToLower.
        /// </summary>
        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GET2(string AttLogEntryID, string CalendarDayEntryID, string EmployeeEntryID)
        {
            int parsedEntryID;
            // The parsed value is discarded; only whether parsing succeeds matters.
            if (AttLogEntryID.ToLower() != "null" && !int.TryParse(AttLogEntryID, out parsedEntryID)) throw new Exception("Invalid AttLogEntryID");
            if (CalendarDayEntryID.ToLower() != "null" && !int.TryParse(CalendarDayEntryID, out parsedEntryID)) throw new Exception("Invalid CalendarDayEntryID");
            if (EmployeeEntryID.ToLower() != "null" && !int.TryParse(EmployeeEntryID, out parsedEntryID)) throw new Exception("Invalid EmployeeEntryID");

            using (var sdr = await MyCode.Utils.V("exec [dbo].[BiometricFingerProcessingActions.GetCalendarDayBiometricFingerProcessingActions] " + AttLogEntryID + ", " + CalendarDayEntryID + ", " + EmployeeEntryID))
                return DTO.BiometricFingerProcessingAction(sdr);
        }

        /// <summary>
        /// BiometricFingerProcessingAction_UPDATE calls this to load one action by EntryID through
        /// the stored procedure.
        /// </summary>
        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GETO(int EntryID)
        {
            using (var sdr = await MyCode.Utils.V("exec [dbo].[BiometricFingerProcessingActions.Get] " + EntryID.ToString(CultureInfo.InvariantCulture) + ""))
                return DTO.BiometricFingerProcessingAction(sdr);
        }

        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GET(string SearchExpression, string ExtraSearchExpression, int sort, int StartRow, int PageSize)
        {
            // The numeric sort value after ORDER BY is read by SQL as a column position, so sort 2
            // orders by the second selected column.
            using (var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFingerProcessingAction.ALL(SearchExpression, StartRow, PageSize) + " " + ExtraSearchExpression + " ORDER BY " + sort.ToString(CultureInfo.InvariantCulture)))
                return DTO.BiometricFingerProcessingAction(sdr);
        }


        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GET(string SearchExpression, int StartRow, int PageSize)
        {
            using (var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFingerProcessingAction.ALL(SearchExpression, StartRow, PageSize)))
                return DTO.BiometricFingerProcessingAction(sdr);
        }


        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingActions_GET(string SearchExpression, int StartRow, int PageSize, string ExtraSearchExpression)
        {
            // ExtraSearchExpression must pass IsFilterCondition before it is appended to the
            // generated query.
            if (!IsFilterCondition(ExtraSearchExpression)) throw new Exception("Invalid filter");
            using (var sdr = await MyCode.Utils.V(ErpWeb.Services.Models.BiometricFingerProcessingAction.ALL(SearchExpression, StartRow, PageSize) + ExtraSearchExpression))
                return DTO.BiometricFingerProcessingAction(sdr);
        }


    }
}
