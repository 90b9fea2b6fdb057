/*
 * Serves the WsRmtBulkSendPaymentReqStatusOut records read from the view
 * dbo.vi_WsRmtBulkSendPaymentReqStatusOut: lists, a single record by EntryID, paged search and
 * sorted paging. Update and Delete both go through CheckBeforeEdit first. It reloads the record,
 * rejects a stale SysRowVersion and, when the editor is not the creator, decides through config,
 * session user data and dbo.fn_CanEditFor whether the change may go ahead. Only then is a stored
 * command name handed to Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsRmtBulkSendPaymentReqStatusOut
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut()
        {
            // The page number is 0 + 1, so this always reads page 1 with 25 rows and no search
            // text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqStatusOut.ALL(string.Empty, 0 + 1, 25));
            List<WsRmtBulkSendPaymentReqStatusOut> dto = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dto;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(int id)
        {
            // Reads the view directly, so the list holds one row for an existing EntryID and none
            // for an unknown one.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.vi_WsRmtBulkSendPaymentReqStatusOut WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            List<WsRmtBulkSendPaymentReqStatusOut> dto = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dto;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(string search)
        {
            // Search must be "all" in any letter case or an integer; anything else throws "Invalid
            // id" before the query runs.
            if (search.ToLower() != "all" && !int.TryParse(search, out int id)) throw new Exception("Invalid id");
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.vi_WsRmtBulkSendPaymentReqStatusOut WHERE vi_WsRmtBulkSendPaymentReqStatusOut CONTAINS'\"" + search);
            List<WsRmtBulkSendPaymentReqStatusOut> dto = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dto;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(string search, int iDisplayStart, int iDisplayLength)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqStatusOut.ALL(search, iDisplayStart, iDisplayLength));
            List<WsRmtBulkSendPaymentReqStatusOut> dto = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dto;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(string search, string sortColumn, int sortDirection, int iDisplayStart, int iDisplayLength)
        {
            // A sortColumn that is not a dotted identifier (a letter or underscore, then letters,
            // digits, underscores or dots) is replaced by EntryID. For example, "Name desc"
            // contains a space and becomes EntryID. A null sortColumn is left as it is.
            if (sortColumn != null && !Regex.IsMatch(sortColumn, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) sortColumn = "EntryID";
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqStatusOut.ALL(search, iDisplayStart, iDisplayLength) + " ORDER BY " + sortColumn + " " + sortDirection.ToString(CultureInfo.InvariantCulture));
            List<WsRmtBulkSendPaymentReqStatusOut> dto = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dto;
        }
        /// <summary>
        /// Returns the stored record that Update and Delete compare against, or throws when the
        /// edit is refused.
        /// </summary>
        private static async Task<WsRmtBulkSendPaymentReqStatusOut> CheckBeforeEdit(WsRmtBulkSendPaymentReqStatusOut m)
        {
            List<WsRmtBulkSendPaymentReqStatusOut> dtoBefore = await WsRmtBulkSendPaymentReqStatusOut(m.EntryID);
            // Anything other than exactly one row, including an empty or null result, throws
            // "Record not found."
            if (dtoBefore == null || dtoBefore.Count != 1) throw new Exception("Record not found.");
            WsRmtBulkSendPaymentReqStatusOut mBefore = dtoBefore[0];
            // Optimistic concurrency: the SysRowVersion sent by the caller must equal the stored
            // one, otherwise another save happened in between and this one is refused.
            if (mBefore.SysRowVersion != m.SysRowVersion) throw new Exception("The record was changed by another user.");

            // The permission checks run only when UpdatedBy and CreatedBy are both set and differ.
            // Editing your own record, or a record with either value missing, skips straight to
            // the return.
            if (m.UpdatedBy.HasValue && mBefore.CreatedBy.HasValue && mBefore.CreatedBy.Value != m.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE UserFK=" + m.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                // Any undeleted Config row for the editor lets the edit through without the
                // further checks.
                if (config != null && config.Count > 0) return mBefore;

                // Looks up the creator's user data with the current session's user and session id;
                // a missing session value is passed as NULL.
                List<UserData> users = await DTO.UserData(" WHERE SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + " AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + " AND EntryID=" + mBefore.CreatedBy.Value.ToString()
                    + " AND IsActive=" + 1.ToString()
                    + " AND PageSize=" + 1.ToString());
                // When no active, undeleted user row comes back, the function check is skipped and
                // the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.fn_CanEditFor receives the editor first and the creator second. No row,
                    // or a first column of "0", refuses the edit.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditFor(" + m.UpdatedBy.Value.ToString() + ", " + mBefore.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return mBefore;
        }
        /// <summary>
        /// Sends only the changed columns to the EditWsRmtBulkSendPaymentReqStatusOut command and
        /// returns the rows that Utils.K gives back.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> Update(WsRmtBulkSendPaymentReqStatusOut m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            /* UPDATE */
            string sqlBefore = "", sql = "", s1 = "", s2 = "";

            WsRmtBulkSendPaymentReqStatusOut mBefore = await CheckBeforeEdit(m);

            // sql collects the key values and sqlBefore collects the changed name=value pairs.
            // Each entry starts with a comma, which Substring(1) strips later.
            s1 = Utils.valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql += "," + s1;

            s1 = Utils.valNull(m.WsRmtBulkSendPaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mBefore.WsRmtBulkSendPaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            // Every field is compared as a formatted string. For example, if totalAmount was 10
            // and is still 10, nothing is added; if it changes to 12.5, ",totalAmount=12.5" is
            // appended.
            if (s1 != s2) sqlBefore += ",WsRmtBulkSendPaymentReqStatusHdrFK=" + s1;
            s1 = Utils.valNull(m.bulkRef);
            s2 = Utils.valNull(mBefore.bulkRef);
            if (s1 != s2) sqlBefore += ",bulkRef=" + s1;
            s1 = Utils.valNull(m.debitAccountToken);
            s2 = Utils.valNull(mBefore.debitAccountToken);
            if (s1 != s2) sqlBefore += ",debitAccountToken=" + s1;
            s1 = Utils.valNull(m.totalAmount.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mBefore.totalAmount.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) sqlBefore += ",totalAmount=" + s1;
            s1 = Utils.valNull(m.statusCode);
            s2 = Utils.valNull(mBefore.statusCode);
            if (s1 != s2) sqlBefore += ",statusCode=" + s1;
            s1 = Utils.valNull(m.statusMessage);
            s2 = Utils.valNull(mBefore.statusMessage);
            if (s1 != s2) sqlBefore += ",statusMessage=" + s1;
            s1 = Utils.valNull(m.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(mBefore.UpdatedBy.ToString(), true);
            if (s1 != s2) sqlBefore += ",UpdatedBy=" + s1;
            s1 = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(mBefore.UpdatedOn));
            if (s1 != s2) sqlBefore += ",UpdatedOn=" + s1;
            s1 = Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) sqlBefore += ",IsDeleted=" + s1;

            // if nothing has changed just return
            if (sqlBefore == "") return null;

            // Every '' in the key list becomes NULL before it is passed to Utils.K.
            SqlDataReader dr = await Utils.K("EditWsRmtBulkSendPaymentReqStatusOut", sqlBefore.Substring(1), sql.Substring(1).Replace("''", "NULL"));
            List<WsRmtBulkSendPaymentReqStatusOut> dtoAfter = DTO.WsRmtBulkSendPaymentReqStatusOut(dr);
            return dtoAfter;
        }
        /// <summary>
        /// Returns the integer result of Utils.M for the DeleteWsRmtBulkSendPaymentReqStatusOut
        /// command.
        /// </summary>
        public static async Task<int> Delete(WsRmtBulkSendPaymentReqStatusOut m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string sql = "", id = "";
            // Runs the same existence, row-version and permission checks as Update, so a stale or
            // refused record throws before anything is deleted.
            WsRmtBulkSendPaymentReqStatusOut mBefore = await CheckBeforeEdit(m);

            id = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "NULL"; // only for simple primary keys
            sql += "," + id;

            // The key list is passed with its leading comma removed and every '' turned into NULL.
            return await Utils.M("DeleteWsRmtBulkSendPaymentReqStatusOut", sql.Substring(1).Replace("''", "NULL"));
        }
        #endregion
    }
}
