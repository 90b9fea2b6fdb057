/*
 * Edits, deletes and reads rows of the dbo.WhtOnDividendBeneficiaries table, building SQL text and
 * mapping results to model lists through DTO. EDIT and DELETE first run
 * BusinessLogic.ValidateBeforePost, then GetByID, which reloads the stored row and throws on a
 * missing row, a changed SysRowVersion or a failed view-access check. Because of that order, no
 * SQL is built for a stale or forbidden row. EDIT compares each column with the stored copy and
 * sends only the changed ones, while the read methods wrap select statements, a stored procedure
 * call or the ALL query text with optional filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling the database when no compared column differs; otherwise
        /// returns the rows mapped from K's result. CreatedBy and SysRowVersion are not among the
        /// compared columns.
        /// </summary>
        public static async Task<List<WhtOnDividendBeneficiaries>> EDIT(WhtOnDividendBeneficiaries row)
        {
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Edit);

            string sql = "";
            string where = "";
            string v = "";
            string old = "";

            // get data as it was, before editting
            WhtOnDividendBeneficiaries check = await GetByID(row);

            // EntryID only forms the WHERE text, never the SET list, and each clause starts with '
            // AND ' so that a fixed-length prefix can be cut off later.
            v = MyCode.Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND [EntryID] = " + v;

            // New and stored values are rendered the same way and compared as strings, so a column
            // joins the SET list only when its text form changed; each piece starts with ', '.
            v = MyCode.Utils.valNull(row.WhtOnDividendFK.ToString(CultureInfo.InvariantCulture), true);
            old = MyCode.Utils.valNull(check.WhtOnDividendFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != old) sql = sql + ", [WhtOnDividendFK] = " + v;

            v = MyCode.Utils.valNull(row.Beneficiary.ToString(), true);
            old = MyCode.Utils.valNull(check.Beneficiary.ToString(), true);
            if (v != old) sql = sql + ", [Beneficiary] = " + v;

            v = MyCode.Utils.valNull(row.StateOfResidence.ToString(), true);
            old = MyCode.Utils.valNull(check.StateOfResidence.ToString(), true);
            if (v != old) sql = sql + ", [StateOfResidence] = " + v;

            // Nullable amounts fall back to an empty string before valNull, so a null on both
            // sides compares equal and adds nothing.
            v = MyCode.Utils.valNull(row.DividendAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            old = MyCode.Utils.valNull(check.DividendAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v != old) sql = sql + ", [DividendAmount] = " + v;

            v = MyCode.Utils.valNull(row.WhtDeducted?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            old = MyCode.Utils.valNull(check.WhtDeducted?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v != old) sql = sql + ", [WhtDeducted] = " + v;

            v = MyCode.Utils.valNull(row.BillDetailsFK.ToString(), true);
            old = MyCode.Utils.valNull(check.BillDetailsFK.ToString(), true);
            if (v != old) sql = sql + ", [BillDetailsFK] = " + v;

            v = MyCode.Utils.valNull(row.UpdatedBy.ToString(), true);
            old = MyCode.Utils.valNull(check.UpdatedBy.ToString(), true);
            if (v != old) sql = sql + ", [UpdatedBy] = " + v;

            // UpdatedOn goes through ToDateString and then valNull without the second argument
            // that the other columns pass.
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(row.UpdatedOn));
            old = MyCode.Utils.valNull(MyCode.Utils.ToDateString(check.UpdatedOn));
            if (v != old) sql = sql + ", [UpdatedOn] = " + v;

            v = MyCode.Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            old = MyCode.Utils.valNull(check.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != old) sql = sql + ", [IsDeleted] = " + v;

            if (sql == "")
                return null;

            // Substring(2) drops the leading ', ', so ', [Beneficiary] = x, [IsDeleted] = y'
            // becomes '[Beneficiary] = x, [IsDeleted] = y'. Substring(5) turns ' AND [EntryID] =
            // 7' into '[EntryID] = 7', and any '= null' in it becomes 'is null'.
            var R = await MyCode.Utils.K("[dbo].[WhtOnDividendBeneficiaries]", sql.Substring(2), where.Substring(5).Replace("= null", "is null"));
            return DTO.WhtOnDividendBeneficiaries(R);
        }


        /// <summary>
        /// Returns the integer from M, and only after GetByID has passed, so a missing, changed or
        /// forbidden row throws before the delete text is built.
        /// </summary>
        public static async Task<int> DELETE(WhtOnDividendBeneficiaries row)
        {
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Delete);

            string sql = "";
            string v = "";

            WhtOnDividendBeneficiaries check = null;


            // get data as it was, before editting
            check = await GetByID(row);

            v = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v))
                v = "null";
            sql = sql + " AND [EntryID] = " + v;

            // Substring(5) removes the leading ' AND ', leaving '[EntryID] = 7' for an EntryID of
            // 7.
            return await MyCode.Utils.M("[dbo].[WhtOnDividendBeneficiaries]", sql.Substring(5).Replace("= null", "is null"));
        }

        /// <summary>
        /// Returns the stored row only when exactly one row exists for the EntryID and its
        /// SysRowVersion matches the caller's; zero or several rows throw 'Record not found'.
        /// </summary>
        public static async Task<WhtOnDividendBeneficiaries> GetByID(WhtOnDividendBeneficiaries row)
        {
            var rows = await CRUD.WhtOnDividendBeneficiaries(row.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception("Record not found");

            var rowCheck = rows[0];

            if (rowCheck.SysRowVersion != row.SysRowVersion)
                throw new Exception("This record has been modified by another user");

            // The access checks run only when the row has an UpdatedBy and the stored row has a
            // CreatedBy that differs from it; otherwise the stored row is returned at once.
            if (row.UpdatedBy.HasValue && rowCheck.CreatedBy.HasValue && rowCheck.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // If this setting query yields any row for the updating user, the stored row is
                // returned and the view-access check below is skipped.
                List<Config> setting = await DTO.Config("select txtvalue from usetting where name = 'write_individual_record_secure' and entryid not in (select entryid from dbo.fDownlineUserEntryByEntryID(" + row.UpdatedBy.Value.ToString() + "))");
                if (setting != null && setting.Count > 0)
                    return rowCheck;

                List<UserData> users = await DTO.UserData("sp_UserData 'ONE', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + rowCheck.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // The view check runs only when the creator is found, active and not deleted;
                // otherwise the stored row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // check view access
                    string sql = "select dbo.fUserCanViewTableRow(";
                    sql += row.UpdatedBy.Value.ToString() + ", ";
                    sql += rowCheck.CreatedBy.Value.ToString() + ", ";
                    sql += "1046, ";
                    sql += "1";
                    sql += ")";

                    DataTable DT = await MyCode.Utils.GetDTAsync(sql, false, "", "");
                    // Anything other than a first cell of '1', including an empty result, throws.
                    if (DT ==null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("User's ID mismatch.");
                    }
                }
            }

            return rowCheck;
        }


        public static async Task<List<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiaries(int EntryID)
        {
            // EntryID is passed as a SQL parameter. GetByID treats any result count other than one
            // as not found.
            var R = await MyCode.Utils.V("SELECT * FROM [dbo].[WhtOnDividendBeneficiaries] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
            return DTO.WhtOnDividendBeneficiaries(R);
        }

        public static async Task<List<WhtOnDividendBeneficiaries>> Test001()
        {
            // Reads page 1 at 25 rows per page with an empty UserGuid.
            var R = await MyCode.Utils.V(Models.WhtOnDividendBeneficiaries.ALL("",1,25));
            return DTO.WhtOnDividendBeneficiaries(R);
        }
        public static async Task<List<WhtOnDividendBeneficiaries>> zTestCRUD1(int FK)
        {
            var R = await MyCode.Utils.V("SELECT * FROM [dbo].[WhtOnDividendBeneficiaries] Where EntryID=" + FK.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnDividendBeneficiaries(R);
        }


        public static async Task<List<WhtOnDividendBeneficiaries>> GetAll(string UserGuid, string SID)
        {
            // Each argument must be 'null' in any letter case or parse as an int, or the method
            // throws; a null argument fails at ToLower. The checked text is then placed unchanged
            // into the procedure call.
            if (UserGuid.ToLower() != "null" && !int.TryParse(UserGuid, out int n))
                throw new Exception("Invalid UserGuid");

            if (SID.ToLower() != "null" && !int.TryParse(SID, out n))
                throw new Exception("Invalid SID");

            var R = await MyCode.Utils.V("sp_WhtOnDividendBeneficiaries 'ALL', " + UserGuid + ", " + SID + ", null");
            return DTO.WhtOnDividendBeneficiaries(R);
        }

        public static async Task<List<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiaries(string UserGuid, int Page, int RecordsPerPage)
        {
            var R = await MyCode.Utils.V(Models.WhtOnDividendBeneficiaries.ALL(UserGuid, Page, RecordsPerPage));
            return DTO.WhtOnDividendBeneficiaries(R);
        }


        public static async Task<List<WhtOnDividendBeneficiaries>> Many(string UserGuid, string FieldName, int Value, int Page, int RecordsPerPage)
        {
            // The column name is bracketed with any ']' doubled, so 'a]b' becomes '[a]]b]', and a
            // null name yields '[]'. The condition is appended right after the ALL query text.
            var R = await MyCode.Utils.V(Models.WhtOnDividendBeneficiaries.ALL(UserGuid, Page, RecordsPerPage) + " AND [" + (FieldName ?? "").Replace("]", "]]") + "] = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnDividendBeneficiaries(R);
        }


        public static async Task<List<WhtOnDividendBeneficiaries>> Many(string UserGuid, int Page, int RecordsPerPage, string WhereClause)
        {
            // The clause is appended verbatim, but only after IsFilterCondition accepts it;
            // otherwise 'Invalid filter' is thrown.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var R = await MyCode.Utils.V(Models.WhtOnDividendBeneficiaries.ALL(UserGuid, Page, RecordsPerPage) + WhereClause);
            return DTO.WhtOnDividendBeneficiaries(R);
        }

    }
}
