/*
 * Checks whether a PickupRequestSchedule may be edited, inserts PickupSchedule rows, and reads
 * PickupRequestSchedule rows through several overloads. UPDATETask loads the stored row by EntryID
 * and requires exactly one match with an equal SysRowVersion. When the editor is not the creator,
 * it runs a chain of group, user and role queries that can throw to refuse the edit; otherwise it
 * returns the stored row. InsertSP validates the new schedule, then builds a column list, a value
 * list, an assignment list and an isnull-based match condition side by side for Utils.I. The read
 * overloads build SQL for Utils.V and map the result with DTO.PickupRequestSchedule.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row E rather than C, so callers get the database copy once every
        /// check passes; any failed check ends in an exception.
        /// </summary>
        public async static Task<PickupRequestSchedule> UPDATETask(PickupRequestSchedule C)
        {
            List<PickupRequestSchedule> D = null;
            PickupRequestSchedule E = null;

            D = await PickupRequestSchedule(C.EntryID);
            // A null list, or anything other than exactly one row, aborts the edit, so a missing
            // or duplicated EntryID cannot pass.
            if (D == null || D.Count != 1)
                throw new Exception("Could not find item..");

            E = D[0];

            //check for SysRowVersion
            if (E.SysRowVersion != C.SysRowVersion)
                throw new Exception("The record is changed after you retrieve the data. Select Refresh to get the new data");

            //check for owner-edit
            if (C.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> Con = null;
                // Any Config row whose Groups text contains g, the editor's id and g lets the edit
                // through and skips every later check; for user 15 the pattern is %g15g%.
                Con = await DTO.Config($@"Groups like '%g{C.UpdatedBy.Value}g%'");
                if (Con == null || Con.Count == 0)
                {
                    List<UserData> U = null;
                    // Otherwise, it looks for active, non-deleted users who currently share a
                    // valid group with the creator. The groups are limited to those GetUsersGroups
                    // returns for the session's user and session ids, with "0" used when a session
                    // value is absent; {1} and {0} interpolate the literal numbers 1 and 0.
                    U = await DTO.UserData($@"Select * from UserData where (EntryID  in (
Select Distinct UserID from UserIsInGroup where getdate() between ValidFrom and ValidTo  and GroupsID in
(Select Groups From [dbo].[GetUsersGroups]('{Utils.GetSessionValue(Sessions.UserEntryID, "0")}','{Utils.GetSessionValue(Sessions.SessionID, "0")}')
 where EntryID in (select GroupsID from UserIsInGroup where UserID= {E.CreatedBy.Value} and getdate() between ValidFrom and ValidTo))))
and IsActive = {1}
and IsDeleted = {0}");

                    // The role lookup runs only when the first such user is active and not
                    // deleted; when no user matches, nothing here throws and the method goes on to
                    // return E.
                    if (U != null && U.Count > 0 && U[0].IsActive == true && U[0].IsDeleted == false)
                    {
                        // GetRoles receives the editor's id first and the creator's second; a null
                        // table or an empty result refuses the edit.
                        DataTable dt = await Utils.GetDTAsync($"select 'found' from dbo.GetRoles({C.UpdatedBy.Value}, {E.CreatedBy.Value})");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                            throw new Exception("You cannot edit this. This is not yours..");
                    }

                }
            }

            return E;
        }

/// <summary>
/// Inserts one PickupSchedule built from C and returns what DTO.PickupSchedule maps from the result
/// of Utils.I.
/// </summary>
public async static Task<List<PickupSchedule>> InsertSP(PickupSchedule C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string SP_F = "", SP_D = "", SP_STR_D = "", SP_STR_PARAMS = "", SP_STR_VALUES = "";


            // Four strings grow in step. SP_F names the columns and SP_D holds the values in the
            // same order. SP_STR_PARAMS holds assignments for StartTime, EndTime and StartMinute
            // only, and SP_STR_D matches on every column.
            SP_STR_VALUES = Utils.valNull(C.ScheduleName);
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", ScheduleName";
            // isnull replaces a stored NULL with a sentinel so the equality can still be
            // evaluated: the fixed string for text, -1 for numbers, and a date one year ahead of
            // now for CreatedOn.
            SP_STR_D += $@" and (isnull(ScheduleName,'!@#$%^&*')={SP_STR_VALUES})";

            SP_STR_VALUES = Utils.valNull(C.StartTime.ToString(CultureInfo.InvariantCulture), true);
            SP_STR_PARAMS += $@", StartTime={SP_STR_VALUES}";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", StartTime";
            SP_STR_D += $@" and (isnull(StartTime,-1)={SP_STR_VALUES})";

            SP_STR_VALUES = Utils.valNull(C.EndTime.ToString(CultureInfo.InvariantCulture), true);
            SP_STR_PARAMS += $@", EndTime={SP_STR_VALUES}";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", EndTime";
            SP_STR_D += $@" and (isnull(EndTime,-1)={SP_STR_VALUES})";

            SP_STR_VALUES = Utils.valNull(C.CreatedBy.ToString(), true);
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", CreatedBy";
            SP_STR_D += $@" and (isnull(CreatedBy,-1)={SP_STR_VALUES})";

            SP_STR_VALUES = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", CreatedOn";
            SP_STR_D += $@" and (isnull(CreatedOn,dateadd(year,1,getdate()))={SP_STR_VALUES})";

            // UpdatedBy, IsDeleted and IsActive are fixed on insert to 0, 0 and 1 rather than read
            // from C.
            SP_STR_VALUES = $@"0";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", UpdatedBy";
            SP_STR_D += $@" and (isnull(UpdatedBy,-1)={SP_STR_VALUES})";

            SP_STR_VALUES = $@"0";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", IsDeleted";
            SP_STR_D += $@" and IsDeleted={SP_STR_VALUES}";

            SP_STR_VALUES = $@"1";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", IsActive";
            SP_STR_D += $@" and IsActive={SP_STR_VALUES}";

            SP_STR_VALUES = Utils.valNull(C.StartMinute.ToString(), true);
            SP_STR_PARAMS += $@", StartMinute={SP_STR_VALUES}";
            SP_D += $@", {SP_STR_VALUES}";
            SP_F += $@", StartMinute";
            SP_STR_D += $@" and (isnull(StartMinute,-1)={SP_STR_VALUES})";

            // Substring(2) strips the leading ", " from the three lists, and Substring(5) strips
            // the leading " and " from SP_STR_D, so the match condition starts at its first
            // parenthesis.
            return DTO.PickupSchedule(await Utils.I("tbPickupSchedule", SP_F.Substring(2), SP_D.Substring(2), SP_STR_PARAMS.Substring(2), SP_STR_D.Substring(5)));
        }

/// <summary>
/// Reads the default page, using an empty filter and the default page number and page size from
/// Utils.
/// </summary>
public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule()
        {
            var data = await Utils.V(ErpWeb.Services.Models.PickupRequestSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PickupRequestSchedule(data);
        }

/// <summary>
/// EntryID is formatted with the invariant culture, so the query text does not depend on the
/// current culture.
/// </summary>
public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(int EntryID)
        {
            var data = await Utils.V($"Select * from PickupRequestSchedule where EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.PickupRequestSchedule(data);
        }

public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(string EntryID)
        {
            // The text must parse as an int, or the method throws before querying; a null string
            // throws at ToLower. The checked text itself is spliced into the WHERE clause.
            if (EntryID.ToLower() != "0" && !int.TryParse(EntryID, out int ID))
            {
                throw new Exception("No such order..");
            }
            var data = await Utils.V($"Select * from PickupRequestSchedule where EntryID = {EntryID}");
            return DTO.PickupRequestSchedule(data);
        }

public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(string filter, int from, int to)
        {
            var data = await Utils.V(Models.PickupRequestSchedule.ALL(filter, from, to));
            return DTO.PickupRequestSchedule(data);
        }

public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(string filter, string sortColumn, int sortDirection, int from, int to)
        {
            // The sort column must pass IsFilterCondition before use; sortDirection is appended
            // after it as invariant-culture digits.
            if (!IsFilterCondition(sortColumn)) throw new Exception("Invalid filter");
            string filterExpression = Models.PickupRequestSchedule.ALL(filter, from, to) + " ORDER BY " + sortColumn + " " + sortDirection.ToString(CultureInfo.InvariantCulture);
            var data = await Utils.V(filterExpression);
            return DTO.PickupRequestSchedule(data);
        }

public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(string filter, int from, int to, string sortExpression)
        {
            // sortExpression is concatenated directly after the ALL text, so it must bring its own
            // leading space and keyword.
            string filterExpression = Models.PickupRequestSchedule.ALL(filter, from, to) + sortExpression;
            var data = await Utils.V(filterExpression);
            return DTO.PickupRequestSchedule(data);
        }

}
}
