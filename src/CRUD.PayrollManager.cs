/*
 * Reads, edits and deletes PayrollManager rows through CRUD's static members. Each member builds
 * SQL text, hands it to MyCode.Utils helpers and turns the result into a list with
 * DTO.PayrollManager. The record overload PayrollManager(record) is the gatekeeper for both
 * PayrollManagerEdit and PayrollManagerDelete: it refetches the row by EntryID, rejects a stale
 * SysRowVersion and, when the editor is not the creator, consults config, user data and a database
 * approval function. Edits are compared column by column against that stored row, so only changed
 * columns are written. Each writer calls BusinessLogic.ValidateBeforePost first, then the
 * gatekeeper, and only then writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists one page: the text in by goes to PayrollManager.ALL together with the page number
        /// and size, and the resulting query goes to MyCode.Utils.V.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManager(string by, int pageNumber, int pageSize)
        {
            SqlDataReader _dr = await MyCode.Utils.V(Models.PayrollManager.ALL(by, pageNumber, pageSize));
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// Appends extra and the invariant-culture extraValue after the paged ALL query, each
        /// preceded by a space, so extra must read correctly when placed at the end of that query.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManager(string by, string extra, int extraValue, int pageNumber, int pageSize)
        {
            SqlDataReader _dr = await MyCode.Utils.V(Models.PayrollManager.ALL(by, pageNumber, pageSize) +
                " " + extra + " " + extraValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// Same as the first overload, with an empty by and the default page number and size from
        /// MyCode.Utils.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManagerAll()
        {
            SqlDataReader _dr = await MyCode.Utils.V(Models.PayrollManager.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// Returns the stored row that record refers to, or throws if the change may not go ahead:
        /// zero or several rows for the EntryID, or a SysRowVersion different from the one the
        /// caller loaded, which means the row changed after it was read.
        /// </summary>
        public static async Task<PayrollManager> PayrollManager(PayrollManager record)
        {
            List<PayrollManager> _list = null;
            _list = await PayrollManager(record.EntryID);
            if (_list == null || _list.Count != 1) throw new Exception("Internal error when gettin PayrollManager to Post!");
            PayrollManager _oldRecord = _list[0];
            if (_oldRecord.SysRowVersion != record.SysRowVersion) throw new Exception("Internal error bad SysRowVersion!");
            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; an editor who created the row, or a row with no creator, goes straight to
            // the return.
            if (record.UpdatedBy != null && _oldRecord.CreatedBy != null && _oldRecord.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // Any Config row whose ConfigID equals the editor's ID lets the change through
                // without the remaining checks.
                List<Config> aproveChanges = await DTO.Config(" WHERE ConfigID = " + record.UpdatedBy.Value.ToString());
                if (aproveChanges == null || aproveChanges.Count == 0)
                {
                    // Looks up the creator's user data, passing the session user ID and session ID
                    // (NULL when absent) and the creator's ID joined with pipe characters into the
                    // single string DTO.UserData receives.
                    List<UserData> users = await DTO.UserData("| 1 = 1 " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                        "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        "|2 AND UserDataID = " + _oldRecord.CreatedBy.Value.ToString() +
                        " AND UserTypeFK = " + 1.ToString() + " AND IsActive = " + 1.ToString());
                    // Only an active, not-deleted creator leads to the approval check; if the
                    // creator is not found or is inactive, the change is allowed.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT UsersApproves = dbo.UsersApproves(TblPayrollManager.EntryID, " + record.UpdatedBy.Value.ToString() + ") " +
                            "FROM TblPayrollManager WHERE IsDeleted = 0 AND EntryID = " + _oldRecord.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), false, "", "");
                        // dbo.UsersApproves must return exactly 1 for this row and editor; no row,
                        // or any other value, refuses the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("Permission refused to change this PayrollManager or add new ones!");
                        }
                        dt = null;
                    }
                    users = null;
                }
                aproveChanges = null;
            }
            return _oldRecord;
        }

        /// <summary>
        /// Both strings must be the word null in any letter case or must parse as Int32, otherwise
        /// an exception names the bad filter. For userEntryID "42" and endID_PageNumber "100", the
        /// condition becomes 'EntryID = 42 AND EntryID &lt; 100'; for userEntryID "NULL" it becomes
        /// 'EntryID IS NULL'.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManager(string userEntryID, string endID_PageNumber)
        {
            int _num;
            if (userEntryID.ToLower() != "null" && !Int32.TryParse(userEntryID, out _num))
                throw new Exception("Invalid filter: userEntryID");
            if (endID_PageNumber.ToLower() != "null" && !Int32.TryParse(endID_PageNumber, out _num))
                throw new Exception("Invalid filter: endID_PageNumber");
            SqlDataReader _dr = await MyCode.Utils.V(
                "SELECT TblPayrollManager.* FROM TblPayrollManager " +
                " WHERE TblPayrollManager.IsDeleted = 0 AND TblPayrollManager.EntryID" + (userEntryID.ToLower() == "null" ? " IS NULL" : " = " + userEntryID) +
                " AND TblPayrollManager.EntryID < " + endID_PageNumber);
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// A userEntryID of "all" in any case drops the EntryID condition, and any other value must
        /// parse as Int32. orderParam is placed after ORDER BY as given, and index and pageSize go
        /// to ALL as page number and page size.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManager(string userEntryID, int pageSize, int index, string orderParam)
        {
            int _num;
            if (userEntryID.ToLower() != "all" && !Int32.TryParse(userEntryID, out _num))
                throw new Exception("Invalid filter: userEntryID " + userEntryID);
            SqlDataReader _dr = await MyCode.Utils.V(
                Models.PayrollManager.ALL(" WHERE TblPayrollManager.IsDeleted = 0" +
                (userEntryID.ToLower() != "all" ? $" AND TblPayrollManager.EntryID = {userEntryID}" : "") +
                $" ORDER BY {orderParam}", index, pageSize));
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// Validates, then runs the gatekeeper, so a stale or refused delete throws before anything
        /// is removed.
        /// </summary>
        public static async Task<int> PayrollManagerDelete(PayrollManager record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);
            string where = "", orig = "";
            PayrollManager _oldRecord = await PayrollManager(record);
            orig = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(orig))
            {
                orig = "NULL";
            }
            where += " AND EntryID = " + orig;
            // Substring(5) drops the leading ' AND ', so for EntryID 7 the filter passed to
            // Utils.M is 'EntryID = 7'; the Replace touches only further ' AND ' pieces, and there
            // are none.
            return await MyCode.Utils.M("TblPayrollManager",
                where.Substring(5).Replace(" AND ", " WHERE "));
        }

        /// <summary>
        /// Returns null when no column differs, so callers must read null as nothing saved;
        /// otherwise only the changed columns go into the SET list.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManagerEdit(PayrollManager record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);
            string where = "", set = "";
            string orig;
            string nexto;
            PayrollManager _oldRecord = await PayrollManager(record);
            nexto = MyCode.Utils.valNull(record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += " AND EntryID = " + nexto;
            nexto = MyCode.Utils.valNull(record.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A UserDataFK of 1 or NULL is replaced by the session user's ID, on both the new and
            // the stored side. For example, a new value of 1 and a stored NULL both become the
            // session value and produce no update.
            if (nexto == "1" || nexto == "NULL") nexto = MyCode.Utils.valNull(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL"));
            orig = MyCode.Utils.valNull(_oldRecord.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (orig == "1" || orig == "NULL") orig = MyCode.Utils.valNull(MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL"));
            if (nexto != orig) set += ", UserDataFK = " + nexto;
            nexto = MyCode.Utils.valNull(record.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            orig = MyCode.Utils.valNull(_oldRecord.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (nexto != orig) set += ", DepartmentFK = " + nexto;
            nexto = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.StartDate));
            orig = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_oldRecord.StartDate));
            if (nexto != orig) set += ", StartDate = " + nexto;
            nexto = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.EndDate));
            orig = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_oldRecord.EndDate));
            if (nexto != orig) set += ", EndDate = " + nexto;
            // UpdatedBy, UpdatedOn and IsDeleted follow the same compare-and-add rule; their new
            // values come from record as sent.
            nexto = MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            orig = MyCode.Utils.valNull(_oldRecord.UpdatedBy.ToString(), true);
            if (nexto != orig) set += ", UpdatedBy = " + nexto;
            nexto = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.UpdatedOn));
            orig = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_oldRecord.UpdatedOn));
            if (nexto != orig) set += ", UpdatedOn = " + nexto;
            nexto = MyCode.Utils.valNull(record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            orig = MyCode.Utils.valNull(_oldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (nexto != orig) set += ", IsDeleted = " + nexto;
            if (set == "") return null;
            // set.Substring(2) drops the leading ', '; changed StartDate and EndDate, for example,
            // give 'StartDate = …, EndDate = …', with the EntryID filter built as in
            // PayrollManagerDelete.
            SqlDataReader _dr = await MyCode.Utils.K(
                "TblPayrollManager",
                set.Substring(2),
                where.Substring(5).Replace(" AND ", " WHERE "));
            return DTO.PayrollManager(_dr);
        }

        /// <summary>
        /// Lists every non-deleted row whose UserDataFK equals id, without paging.
        /// </summary>
        public static async Task<List<PayrollManager>> PayrollManagerUser(int id)
        {
            SqlDataReader _dr = await MyCode.Utils.V(
			    "SELECT TblPayrollManager.* FROM TblPayrollManager " +
                "WHERE TblPayrollManager.IsDeleted = 0 AND TblPayrollManager.UserDataFK = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PayrollManager(_dr);
        }


        public static async Task<List<PayrollManager>> PayrollManager(int EntryID)
        {
            // Passes EntryID as the SqlParameter @EntryID and adds no IsDeleted condition; the
            // gatekeeper depends on this lookup returning exactly one row.
            return DTO.PayrollManager(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayrollManager] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
