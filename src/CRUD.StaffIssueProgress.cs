/*
 * Updates, deletes and reads StaffIssueProgress rows for the shared CRUD partial class. Update and
 * Delete first run BusinessLogic.ValidateBeforePost and then GetStaffIssueProgressForPost. That
 * method reloads the stored row by EntryID and rejects a stale SysRowVersion. When the editor is
 * not the creator, it also runs a config lookup and a user-group lookup. Update compares each
 * editable field of the incoming object with the stored row and sends only the fields that differ,
 * keyed by EntryID, to the _Update2 procedure. The read overloads each build query text, pass it
 * to V and map the result through DTO.StaffIssueProgress.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //-----------------------
        public static async Task<List<StaffIssueProgress>> Update(StaffIssueProgress myObject)
        {
            // Validation runs before the stored row is fetched, so an object rejected by business
            // rules never reaches the row-version or security checks.
            await BusinessLogic.ValidateBeforePost(myObject, MyCode.Utils.CrudAction.Edit);
            var SPparameterSeperator = MyCode.Utils.SPseperator;
            var SPnamenewValue = "";
            var SPnameCondition = "";
            var olvalue = "";
            var newvalue = "";
            // Throws when EntryID matches no row or more than one, when SysRowVersion differs from
            // the stored value, or when the group check fails, so the diff below is always taken
            // against the current stored row.
            var dbItem = await GetStaffIssueProgressForPost(myObject);
            // The key goes into the condition string and not the changed-values string, so it is
            // present even when no other field changed.
            olvalue = MyCode.Utils.valNull(myObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SPnameCondition += SPparameterSeperator + "EntryID=" + olvalue;
            // From here on, olvalue holds the incoming value and newvalue holds the stored one.
            // When they differ, the incoming value is the one written out.
            olvalue = MyCode.Utils.valNull(myObject.StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture), true);
            newvalue = MyCode.Utils.valNull(dbItem.StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "StaffIssueAssignmentFK=" + olvalue;
            // Both sides pass through valNull with the same arguments, so the comparison is
            // between formatted strings, and values that format the same count as unchanged.
            olvalue = MyCode.Utils.valNull(myObject.ActionCount.ToString(), true);
            newvalue = MyCode.Utils.valNull(dbItem.ActionCount.ToString(), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "ActionCount=" + olvalue;
            olvalue = MyCode.Utils.valNull(myObject.ActionTaken);
            newvalue = MyCode.Utils.valNull(dbItem.ActionTaken);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "ActionTaken=" + olvalue;
            // Dates are compared as ToDateString output, so two timestamps that format to the same
            // string are treated as equal and are not sent.
            olvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(myObject.DateActionCompleted));
            newvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbItem.DateActionCompleted));
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "DateActionCompleted=" + olvalue;
            olvalue = MyCode.Utils.valNull(myObject.DaysUsed.ToString(), true);
            newvalue = MyCode.Utils.valNull(dbItem.DaysUsed.ToString(), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "DaysUsed=" + olvalue;
            olvalue = MyCode.Utils.valNull(myObject.HoursUsed.ToString(), true);
            newvalue = MyCode.Utils.valNull(dbItem.HoursUsed.ToString(), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "HoursUsed=" + olvalue;
            olvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(myObject.NextActionDate));
            newvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbItem.NextActionDate));
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "NextActionDate=" + olvalue;
            // UpdatedBy and UpdatedOn are diffed like any other field, so a caller that stamps
            // only these still produces a non-empty update.
            olvalue = MyCode.Utils.valNull(myObject.UpdatedBy.ToString(), true);
            newvalue = MyCode.Utils.valNull(dbItem.UpdatedBy.ToString(), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "UpdatedBy=" + olvalue;
            olvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(myObject.UpdatedOn));
            newvalue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbItem.UpdatedOn));
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "UpdatedOn=" + olvalue;
            olvalue = MyCode.Utils.valNull(myObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newvalue = MyCode.Utils.valNull(dbItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (olvalue != newvalue) SPnamenewValue += SPparameterSeperator + "IsDeleted=" + olvalue;
            // No field differs from the stored row, so nothing is sent and the caller receives
            // null rather than an empty list.
            if (SPnamenewValue == "")
            {
                return null;
            }
            var SPname = DatabaseItem.GetStaffIssueProgress_SPName + "_Update2";
            // Substring(2) drops the leading separator text before the first changed pair, and
            // Substring(5) drops a five-character prefix from the condition. Any '&' left in the
            // condition becomes SPseperator. With only ActionCount changed, the values string is
            // ActionCount= followed by its formatted value.
            var myth = await MyCode.Utils.K(SPname, SPnamenewValue.Substring(2), SPnameCondition.Substring(5).Replace("&", MyCode.Utils.SPseperator));
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
        public static async Task<int> Delete(StaffIssueProgress myObject)
        {
            // Delete validates with CrudAction.Delete, so BusinessLogic can apply rules that
            // differ from those used for edits.
            await BusinessLogic.ValidateBeforePost(myObject, MyCode.Utils.CrudAction.Delete);
            var SPparameterSeperator = MyCode.Utils.SPseperator;
            var SPnameCondition = "";
            // This call throws on a missing row, a stale SysRowVersion or a failed group check,
            // which stops the delete before anything is sent.
            var dbItem = await GetStaffIssueProgressForPost(myObject);
            var olvalue = myObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(olvalue)) olvalue = "NULL";
            SPnameCondition += SPparameterSeperator + "EntryID=" + olvalue;

            var SPname = DatabaseItem.GetStaffIssueProgress_SPName + "_Update2";
            // Only the key condition is passed, with the same five-character trim and '&'
            // replacement as in Update.
            var SP_parameters = SPnameCondition.Substring(5);
            SP_parameters = SP_parameters.Replace("&", MyCode.Utils.SPseperator);
            return await MyCode.Utils.M(SPname, SP_parameters);
        }
        //-----------------------
        private static async Task<StaffIssueProgress> GetStaffIssueProgressForPost(StaffIssueProgress myObject)
        {
            // Reloads through the by-id overload below, which selects from the
            // vgcStaffIssueProgress_Web view.
            var dbItem = await StaffIssueProgress(myObject.EntryID);
            if (dbItem == null || dbItem.Count != 1) throw new Exception("Invalid EntryID");
            var result = dbItem[0];
            //Check Row Version (Mutli-User Clashes)
            if (result.SysRowVersion != myObject.SysRowVersion) throw new Exception(GetResource.DatabaseItemModified);
            //change by same user (no need to check security, which take time)
            if (myObject.UpdatedBy != null && result.CreatedBy != null && result.CreatedBy.Value != myObject.UpdatedBy.Value)
            {
                //Security Check : get the DT of who created the item & check he belong to my GRID
                var myConfigs = await DTO.Config("EntryID=" + myObject.UpdatedBy.Value + "&name='GRID_StaffIssueProgress'");
                // When any config entry named GRID_StaffIssueProgress exists for the editor's id,
                // the stored row is returned at once and the user-group lookup is skipped.
                if (myConfigs != null && myConfigs.Count > 0) return result;
                // The filter asks for the creator as an active, non-deleted user tied to the
                // current session's user id and session id. The parts are joined with '&' into one
                // string for DTO.UserData.
                var myUserDatas = await DTO.UserData("WHERE TableName='User' and MainID=" + GetSessionValue(Sessions.UserEntryID, "") + "&SessionID=" + GetSessionValue(Sessions.SessionID, "") + "&EntryID=" + result.CreatedBy.Value + "&IsDeleted=" + 0 + "&IsActive=" + 1);
                // When the creator is not found, or is inactive or deleted, no group query runs
                // and execution falls through to return the stored row.
                if (myUserDatas != null && myUserDatas.Count > 0 && myUserDatas[0].IsActive && !myUserDatas[0].IsDeleted)
                {
                    // GetDT_UserRecords is asked for at most one record that links the editor to
                    // the creator through vGroups, matched on the CreatedBy field.
                    var dt = await MyCode.Utils.GetDTAsync("EXEC GetDT_UserRecords @EntryID = " + myObject.UpdatedBy.Value + ", @TableName = 'User', @FileteredUserDataTableName = 'vGroups', @FilterState = 'Filter', @FieldOfUserIDInRecord = 'CreatedBy', @RecordEntryID = " + result.CreatedBy.Value + ", @TopRecords = 1");
                    // No table, no rows or an empty first cell all mean the editor has no link to
                    // the creator, and the post is refused.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") { throw new Exception(GetResource.NotAuthorizedToDoAction); }
                    dt = null;
                }
                myConfigs = null;
                myUserDatas = null;
            }
            return result;
        }
        //-----------------------
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(){
            // Returns the first page, starting at row 1 with 25 rows, unfiltered, using the query
            // text from StaffIssueProgress.ALL.
            var myth = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueProgress.ALL("",1,25));
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(int EntryID){
            // GetStaffIssueProgressForPost expects this to yield exactly one row for an existing
            // EntryID.
            var myth = await MyCode.Utils.V("SELECT * FROM vgcStaffIssueProgress_Web WITH (NOLOCK) Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(string StartDate,string EndDate){
            // Each bound is checked only when it is non-empty, and must then parse as an Int32. An
            // empty string skips the check and goes into the query unchanged.
            if(StartDate.ToLower()!=""){
                if(!Int32.TryParse(StartDate, out int dummy)) {throw new Exception("Invalid StartDate");}
            }
            if(EndDate.ToLower()!=""){
                if(!Int32.TryParse(EndDate, out int dummy)) {throw new Exception("Invalid EndDate");}
            }
            // BETWEEN includes both bounds, and both values are converted with CONVERT style 113
            // before the comparison with SysCreatedDate.
            var myth = await MyCode.Utils.V(""
            +"SELECT * FROM vgcStaffIssueProgress_Web WITH (NOLOCK) Where  SysCreatedDate Between CONVERT(DATE,'"+StartDate+"',113) AND CONVERT(DATE,'"+EndDate
            +"',113)");
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(string SPParameters, int StartRowIndex, int MaximumRows){
            // Passes the filter and paging arguments straight to StaffIssueProgress.ALL, with no
            // checks of its own.
            var myth = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueProgress.ALL(SPParameters,StartRowIndex, MaximumRows));
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
        public static async Task<List<StaffIssueProgress>> StaffIssueProgress(string SPParameters, string SortColumn, int SortDirection, int StartRowIndex, int MaximumRows){
            // SortColumn is single-quoted with embedded quotes doubled, so O'Hara becomes
            // 'O''Hara', and a null SortColumn becomes ''. SortDirection is appended as its
            // invariant-culture number.
            var myth = await MyCode.Utils.V(ErpWeb.Services.Models.StaffIssueProgress.ALL(SPParameters,StartRowIndex, MaximumRows) + ", @SortColumn='" + (SortColumn ?? "").Replace("'", "''") + "', @SortDirection=" + SortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffIssueProgress(myth);
        }
        //-----------------------
    }
}
