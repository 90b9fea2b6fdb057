/*
 * Checks concurrency and edit rights for maintenance schedules, reads schedules through several
 * query shapes, and creates or edits maintenance types. Reads build SQL text and map the returned
 * reader with DTO.MaintenanceSchedule; MaintenanceSchedule(int) is also the source
 * CheckConcurrency reloads from. Create and Edit both call BusinessLogic.ValidateBeforePost first.
 * Edit then gets the stored row from MaintenanceTypeForUpdate, which rejects a stale
 * SysRowVersion, and sends only changed columns. Edit returns null when nothing differs, so
 * callers must handle a null list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reloads by EntryID, requires exactly one row and a matching SysRowVersion, then applies
        /// user-based rights checks only when UpdatedBy differs from CreatedBy. It returns the
        /// stored record, not C.
        /// </summary>
        public static async System.Threading.Tasks.Task<MaintenanceSchedule> CheckConcurrency(MaintenanceSchedule C)
        {
            var DD = await CRUD.MaintenanceSchedule(C.EntryID);
            if ((DD == null) || (DD.Count != 1)) throw new Exception("Error");
            var ExRecord = DD[0];
            if (ExRecord.SysRowVersion != C.SysRowVersion) throw new Exception("Stop: Changed Dupplicated Data Row Version.");
            if (C.UpdatedBy.HasValue && ExRecord.CreatedBy.HasValue)
            {
                if (ExRecord.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    // A non-empty Config result returns the stored record and skips the remaining
                    // checks.
                    var U = await DTO.Config("SELECT * FROM Config WHERE EntryID=" + C.UpdatedBy.Value.ToString() + " AND 'NoData'='DataExists'");
                    if (U != null && U.Count > 0) return ExRecord;
                    var Users = await DTO.UserData("SELECT * FROM USERS AS U WHERE U.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "default") + " AND U.SessionID<>" + Utils.GetSessionValue(Sessions.SessionID, "default") + " AND U.ConfigID=" + ExRecord.CreatedBy.Value.ToString() + " AND U.IsActive=" + 1.ToString() + " AND U.ReadPermission=" + 1.ToString());
                    // The rights function is called only when the first user row is active and not
                    // deleted. Otherwise the stored record is returned without further checks.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecordOf(" + C.UpdatedBy.Value.ToString() + ", " + ExRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                        // An empty result, or a 0 returned by dbo.fn_CanEditRecordOf, blocks the
                        // change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return ExRecord;
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule_()
        {
            // Reads with the model's ALL text and Utils' default page number and page size.
            return DTO.MaintenanceSchedule(await Utils.V(Models.MaintenanceSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule(int ID)
        {
            // Returns a list. CheckConcurrency relies on it holding exactly one row for an
            // existing EntryID.
            return DTO.MaintenanceSchedule(await Utils.V("SELECT * FROM MaintenanceSchedule WHERE EntryID=" + ID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule_Completeness(string ID, string RunByUser)
        {
            int iValue;
            // Each argument must be the word default (in any case) or an integer, so the text
            // after the procedure name is either that word or a number. For example, ID "12" with
            // RunByUser "Default" passes, while ID "x" throws. iValue only receives the parse
            // results.
            if (ID.ToLower() != "default" && !int.TryParse(ID, out iValue)) throw new Exception("ID should be integer");
            if (RunByUser.ToLower() != "default" && !int.TryParse(RunByUser, out iValue)) throw new Exception("RunByUser should be integer");
            return DTO.MaintenanceSchedule(await Utils.V("SP_MaintenanceSchedule_Completeness_1 " + ID + "," + RunByUser));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule_Perpage(string SearchString, int page, int perpage)
        {
            return DTO.MaintenanceSchedule(await Utils.V(Models.MaintenanceSchedule.ALL(SearchString, page, perpage)));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule_Perpage(string SearchString, string FieldName, int FieldValue, int page, int perpage)
        {
            // FieldName goes into the query text as a column name, so IsColumnName must accept it.
            // FieldValue is an int formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.MaintenanceSchedule(await Utils.V(Models.MaintenanceSchedule.ALL(SearchString, page, perpage) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceSchedule>> MaintenanceSchedule_Perpage(string SearchString, int page, int perpage, string strFilter)
        {
            // strFilter is appended directly after the ALL text and must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(strFilter)) throw new Exception("Invalid filter");
            return DTO.MaintenanceSchedule(await Utils.V(Models.MaintenanceSchedule.ALL(SearchString, page, perpage) + strFilter));
        }

        /// <summary>
        /// Builds five strings in step. V holds the column names, strValues the values, C2 the
        /// name=value pairs, and strDocumentKeyCheck only the MaintenanceTypeName match.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<MaintenanceType>> Create(MaintenanceType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string V = "", strDocumentKeyCheck = "", F2Value = "", strValues = "", C2 = "";
            F2Value = Utils.valNull(C.MaintenanceTypeName);
            // MaintenanceTypeName is the only key field, so the match condition passed on is by
            // name alone.
            strDocumentKeyCheck = strDocumentKeyCheck + " AND [MaintenanceTypeName]=" + F2Value;
            strValues = strValues + ", " + F2Value;
            V += ", [MaintenanceTypeName]";
            C2 = C2 + ", [MaintenanceTypeName]=" + F2Value;
            F2Value = Utils.valNull(C.CreatedBy.ToString(), true);
            strValues = strValues + ", " + F2Value;
            V += ", [CreatedBy]";
            C2 = C2 + ", [CreatedBy]=" + F2Value;
            F2Value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            strValues = strValues + ", " + F2Value;
            V += ", [CreatedOn]";
            C2 = C2 + ", [CreatedOn]=" + F2Value;
            // UpdatedBy and UpdatedOn are given the keyword default, and IsDeleted is given 0,
            // whatever C holds.
            F2Value = "default";
            strValues = strValues + ", " + F2Value;
            V += ", [UpdatedBy]";
            C2 = C2 + ", [UpdatedBy]=" + F2Value;
            F2Value = "default";
            strValues = strValues + ", " + F2Value;
            V += ", [UpdatedOn]";
            C2 = C2 + ", [UpdatedOn]=" + F2Value;
            F2Value = "0";
            strValues = strValues + ", " + F2Value;
            V += ", [IsDeleted]";
            C2 = C2 + ", [IsDeleted]=" + F2Value;
            // Substring(5) strips the leading " AND " from the key check. Replace turns a quoted
            // 'null' into the bare word, so [MaintenanceTypeName]='null' becomes
            // [MaintenanceTypeName]=null.
            return DTO.MaintenanceType(await Utils.I("MaintenanceType", V.Substring(2), strValues.Substring(2), C2.Substring(2), strDocumentKeyCheck.Substring(5).Replace("'null'", "null")));
        }

        public static async System.Threading.Tasks.Task<List<MaintenanceType>> Edit(MaintenanceType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string R = "", strWhere = "", F2 = "", F2Value = "";
            // Throws if the row is missing, its SysRowVersion differs, or the rights checks fail.
            // ExRecord is the stored row used for comparison.
            MaintenanceType ExRecord = await CRUD.MaintenanceTypeForUpdate(C);
            F2 = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID goes only into the WHERE text, never into the change list.
            strWhere = strWhere + " AND [EntryID]=" + F2;
            F2 = Utils.valNull(C.MaintenanceTypeName);
            F2Value = Utils.valNull(ExRecord.MaintenanceTypeName);
            // Each column is added only when its formatted new value differs from the formatted
            // stored value, so untouched fields are not rewritten. For example, the same name with
            // a new UpdatedBy leaves only ", [UpdatedBy]=..." in R.
            if (F2 != F2Value) R = R + ", [MaintenanceTypeName]=" + F2;
            F2 = Utils.valNull(C.UpdatedBy.ToString(), true);
            F2Value = Utils.valNull(ExRecord.UpdatedBy.ToString(), true);
            if (F2 != F2Value) R = R + ", [UpdatedBy]=" + F2;
            F2 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            F2Value = Utils.valNull(Utils.ToDateString(ExRecord.UpdatedOn));
            if (F2 != F2Value) R = R + ", [UpdatedOn]=" + F2;
            F2 = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            F2Value = Utils.valNull(ExRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (F2 != F2Value) R = R + ", [IsDeleted]=" + F2;
            // With no differing column, no statement is sent and null is returned instead of a
            // list.
            if (R == "") return null;
            return DTO.MaintenanceType(await Utils.K("MaintenanceType", R.Substring(2), strWhere.Substring(5).Replace("'null'", "null")));
        }
    }
}
