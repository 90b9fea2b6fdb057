/*
 * Reads, creates, updates and deletes MdaOfficers rows. Each method assembles SQL text, hands it
 * to a Utils helper and passes the returned reader to DTO.MdaOfficer, whose list is returned.
 * Create, update and delete first run BusinessLogic.ValidateBeforePost. Update and delete then
 * call MdaOfficerForEdit, which reloads the row by EntryID, requires a matching SysRowVersion and,
 * when the editor is not the creator, applies an admin-or-superior check. Any exception in that
 * chain stops the write before the table call.
 */
using System.Globalization;
using System;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD
        #region Read

        /// <summary>
        /// The id is formatted with the invariant culture, so the number text does not depend on
        /// the server culture.
        /// </summary>
        public static async Task<List<MdaOfficer>> MdaOfficer(int EntryID) { List<MdaOfficer> FMdaOfficerList; SqlDataReader FSqlDataReader = await Utils.V("SELECT * FROM MdaOfficers WHERE EntryID=" + EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList; }
        /// <summary>
        /// Returns at most 20 rows. Text over 250 characters throws before any query, and a null q
        /// throws on ToLower. q is quoted by Utils.SingleQuotesExceptNull and used as the LIKE
        /// pattern as given; no wildcard characters are added here.
        /// </summary>
        public static async Task<List<MdaOfficer>> MdaOfficer(string q) { List<MdaOfficer> FMdaOfficerList; if (q.ToLower() != "" && q.Length > 250) throw new Exception("Search text is too long."); SqlDataReader FSqlDataReader = await Utils.V("SELECT top 20 * FROM MdaOfficers where OfficerName like " + Utils.SingleQuotesExceptNull(q)); FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList; }
        public static async Task<List<MdaOfficer>> MdaOfficer() { List<MdaOfficer> FMdaOfficerList; SqlDataReader FSqlDataReader = await Utils.V(ErpWeb.Services.Models.MdaOfficer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList; }
        /// <summary>
        /// WhereClause goes into MdaOfficer.ALL as text, so it must already be valid SQL for that
        /// builder.
        /// </summary>
        public static async Task<List<MdaOfficer>> MdaOfficer(string WhereClause, int Page, int PageSize) { List<MdaOfficer> FMdaOfficerList; SqlDataReader FSqlDataReader = await Utils.V(ErpWeb.Services.Models.MdaOfficer.ALL(WhereClause, Page, PageSize)); FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList; }

        #endregion Read

        #region Create

        /// <summary>
        /// Builds four parallel lists, each entry led by ", ". n holds column=value pairs, vd the
        /// column names, qi the insert values, and v only the OfficerName value. Substring(2) later
        /// drops the leading separator, e.g. ", OfficerName, Phone" becomes "OfficerName, Phone".
        /// </summary>
        public static async Task<List<MdaOfficer>> MdaOfficer(MdaOfficer _MdaOfficer)
        {
            await BusinessLogic.ValidateBeforePost(_MdaOfficer, Utils.CrudAction.Create);

            List<MdaOfficer> FMdaOfficerList; string n = "", v = "", c = "", vd = "", qi = "";
            c = Utils.valNull(_MdaOfficer.OfficerName); n += ", OfficerName=" + c; v += ", " + c; vd += ", OfficerName"; qi += ", " + c;
            c = Utils.valNull(_MdaOfficer.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true); n += ", Phone=" + c; vd += ", Phone"; qi += ", " + c;
            c = Utils.valNull(_MdaOfficer.CreatedBy.ToString(), true); n += ", CreatedBy=" + c; vd += ", CreatedBy"; qi += ", " + c;
            c = Utils.valNull(Utils.ToDateString(_MdaOfficer.CreatedOn)); n += ", CreatedOn=" + c; vd += ", CreatedOn"; qi += ", " + c;
            // New rows always start with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the incoming object holds.
            c = "NULL"; n += ", UpdatedBy=" + c; vd += ", UpdatedBy"; qi += ", " + c;
            c = "NULL"; n += ", UpdatedOn=" + c; vd += ", UpdatedOn"; qi += ", " + c;
            c = "0"; n += ", IsDeleted=" + c; vd += ", IsDeleted"; qi += ", " + c;

            // Only v has its NULL text rewritten to lowercase before the call.
            SqlDataReader FSqlDataReader = await Utils.I("MdaOfficers", vd.Substring(2), qi.Substring(2), n.Substring(2), v.Substring(2).Replace("NULL", "null"));
            FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList;
        }

        #endregion Create

        #region Update

        /// <summary>
        /// Sends only changed columns. The new value and the stored value from MdaOfficerForEdit go
        /// through the same valNull call and are compared as strings, so a field counts as
        /// unchanged when both render identically. CreatedBy and CreatedOn are never part of an
        /// update.
        /// </summary>
        public static async Task<List<MdaOfficer>> UpdateMdaOfficer(MdaOfficer _MdaOfficer)
        {
            await BusinessLogic.ValidateBeforePost(_MdaOfficer, Utils.CrudAction.Edit);

            List<MdaOfficer> FMdaOfficerList; string u = "", w = "", c = "", d = "";
            MdaOfficer m = await MdaOfficerForEdit(_MdaOfficer);

            c = Utils.valNull(_MdaOfficer.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true); w += ", EntryID=" + c;
            c = Utils.valNull(_MdaOfficer.OfficerName); d = Utils.valNull(m.OfficerName); if (c != d) u += ", OfficerName=" + c;
            c = Utils.valNull(_MdaOfficer.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true); d = Utils.valNull(m.Phone?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (c != d) u += ", Phone=" + c;
            c = Utils.valNull(_MdaOfficer.UpdatedBy.ToString(), true); d = Utils.valNull(m.UpdatedBy.ToString(), true); if (c != d) u += ", UpdatedBy=" + c;
            c = Utils.valNull(Utils.ToDateString(_MdaOfficer.UpdatedOn)); d = Utils.valNull(Utils.ToDateString(m.UpdatedOn)); if (c != d) u += ", UpdatedOn=" + c;
            var FCompVar0 = _MdaOfficer.IsDeleted; c = Utils.valNull(FCompVar0.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            FCompVar0 = m.IsDeleted; d = Utils.valNull(FCompVar0.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true); if (c != d) u += ", IsDeleted=" + c;
            // Returns null, not an empty list, when nothing differs, and no table call is made, so
            // callers must handle null.
            if (u == "") return null;

            SqlDataReader FSqlDataReader = await Utils.K("MdaOfficers", u.Substring(2), w.Substring(2).Replace("NULL", "null"));
            FMdaOfficerList = DTO.MdaOfficer(FSqlDataReader); return FMdaOfficerList;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Deletes by EntryID and returns the int from Utils.M. The fetched copy m is not read
        /// again; the MdaOfficerForEdit call matters because it throws on a missing row, a stale
        /// SysRowVersion or a denied permission, which blocks the delete.
        /// </summary>
        public static async Task<int> DeleteMdaOfficer(MdaOfficer _MdaOfficer)
        {
            await BusinessLogic.ValidateBeforePost(_MdaOfficer, Utils.CrudAction.Delete);

            string w = "", c = ""; MdaOfficer m = await MdaOfficerForEdit(_MdaOfficer);
            c = _MdaOfficer.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(c)) c = "NULL";
            w += ", EntryID=" + c;

            return await Utils.M("MdaOfficers", w.Substring(2).Replace("NULL", "null"));
        }

        #endregion Delete
        #endregion CRUD

        #region Business Logic
        /// <summary>
        /// Returns the stored row for an edit or delete, or throws. It requires exactly one row for
        /// the EntryID and an equal SysRowVersion. When UpdatedBy and the stored CreatedBy both
        /// exist and differ, an IsAdmin Config row for the editor allows the edit. Otherwise, an
        /// active, undeleted UserData row for the creator under the current session leads to the
        /// superior check. If that lookup finds nothing, the row is returned unchecked.
        /// </summary>
        static async Task<MdaOfficer> MdaOfficerForEdit(MdaOfficer _MdaOfficer)
        {
            List<MdaOfficer> FMdaOfficerList;
            FMdaOfficerList = await MdaOfficer(_MdaOfficer.EntryID);
            if (FMdaOfficerList == null || FMdaOfficerList.Count != 1) throw new Exception("Failed to fetch record being edited");
            MdaOfficer m = FMdaOfficerList[0];
            if (!(m.SysRowVersion == _MdaOfficer.SysRowVersion)) throw new Exception("Failed to edit. Record has been edited by someone else.");

            if (_MdaOfficer.UpdatedBy.HasValue && m.CreatedBy.HasValue && m.CreatedBy.Value != _MdaOfficer.UpdatedBy.Value)
            {
                List<Config> uList = await DTO.Config("WHERE UserID=" + _MdaOfficer.UpdatedBy.Value.ToString() + " AND ConfigName='IsAdmin'");
                if (uList == null || uList.Count == 0)
                {
                    List<UserData> uDataList = await DTO.UserData("SELECT top 1 * FROM UserData WHERE UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " AND EntryID=" + m.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    if (uDataList != null && uDataList.Count > 0 && uDataList[0].IsActive && !uDataList[0].IsDeleted)
                    {
                        // Example: editor 7 on a record created by 3 queries SuperiorEntryID=7 AND
                        // StaffEntryID=3. No row, or a first column of 0, raises the permission
                        // error.
                        DataTable FDataTable = await Utils.GetDTAsync("SELECT * FROM VwSUPERIORSTAFF WHERE SuperiorEntryID=" + _MdaOfficer.UpdatedBy.Value.ToString() + " AND StaffEntryID =" + m.CreatedBy.Value.ToString() + "");
                        if (FDataTable == null || FDataTable.Rows.Count == 0 || FDataTable.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Failed to edit. You do not have permission to edit this record.");
                        }
                    }
                }
            }
            return m;
        }
        #endregion Business Logic
    }
}
