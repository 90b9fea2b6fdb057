/*
 * Edits, deletes and queries AgentBankingTransactions rows. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost, then GetOldRow reloads the row by EntryID, checks
 * SysRowVersion and applies a cross-user rule, throwing if anything fails. Edit then sends only
 * the changed columns, with an EntryID condition, to Utils.K, and Delete sends the EntryID
 * condition to Utils.M. The query overloads build SQL text for Utils.V and map the result with
 * DTO.AgentBankingTransactions.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;
using System.Drawing.Imaging;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column differs from the stored row, so callers must handle a null
        /// list.
        /// </summary>
        public static async Task<List<AgentBankingTransactions>> Edit(AgentBankingTransactions Row)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(Row, MyCode.Utils.CrudAction.Edit);

            string CompareSQL = "";
            string UpdateSQL = "";
            string item = "";
            string old_item = "";

            // Throws when the row is missing or stale, so Edit never builds an update from an
            // outdated copy.
            AgentBankingTransactions old = await CRUD.GetOldRow(Row);

            // UpdateSQL holds only the key condition, e.g. "EntryID=42"; it is never part of the
            // SET list.
            item = MyCode.Utils.valNull(Row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            UpdateSQL += "EntryID=" + item;

            item = MyCode.Utils.valNull(Row.AgentBankingFK.ToString(CultureInfo.InvariantCulture), true);
            old_item = MyCode.Utils.valNull(old.AgentBankingFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as rendered text on both sides, and only differences are
            // appended as bracketed assignments; e.g. stored IceCheckFK null and new 12 adds
            // ",[IceCheckFK]=12".
            if (item != old_item) CompareSQL += ",[AgentBankingFK]=" + item;


            item = MyCode.Utils.valNull(Row.IceCheckFK?.ToString(CultureInfo.InvariantCulture), true);
            old_item = MyCode.Utils.valNull(old.IceCheckFK?.ToString(CultureInfo.InvariantCulture), true);
            if (item != old_item) CompareSQL += ",[IceCheckFK]=" + item;


            item = MyCode.Utils.valNull(Row.IcePaymentFK?.ToString(CultureInfo.InvariantCulture), true);
            old_item = MyCode.Utils.valNull(old.IcePaymentFK?.ToString(CultureInfo.InvariantCulture), true);
            if (item != old_item) CompareSQL += ",[IcePaymentFK]=" + item;


            // Invariant culture is used on both sides, so 12.5 renders the same regardless of
            // server culture and does not show up as a false change.
            item = MyCode.Utils.valNull(Row.CommissionDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            old_item = MyCode.Utils.valNull(old.CommissionDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (item != old_item) CompareSQL += ",[CommissionDue]=" + item;


            // These use plain ToString on both sides; because the rendering matches, the
            // comparison stays consistent.
            item = MyCode.Utils.valNull(Row.CommissionPaymentFK.ToString(), true);
            old_item = MyCode.Utils.valNull(old.CommissionPaymentFK.ToString(), true);
            if (item != old_item) CompareSQL += ",[CommissionPaymentFK]=" + item;


            item = MyCode.Utils.valNull(Row.UpdatedBy.ToString(), true);
            old_item = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (item != old_item) CompareSQL += ",[UpdatedBy]=" + item;


            // Dates are compared after ToDateString, so any difference finer than that format is
            // not detected.
            item = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Row.UpdatedOn));
            old_item = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (item != old_item) CompareSQL += ",[UpdatedOn]=" + item;


            item = MyCode.Utils.valNull(Row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            old_item = MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (item != old_item) CompareSQL += ",[IsDeleted]=" + item;


            if (CompareSQL == "") return null;

            // Substring(1) strips the leading comma from the SET list.
            SqlDataReader dr = await MyCode.Utils.K("[AgentBankingTransactions]", CompareSQL.Substring(1), UpdateSQL.Substring(0).Replace(" AND [SysRowVersion]=", " AND [SysRowVersion]>="));
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<int> Delete(AgentBankingTransactions Row)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(Row, MyCode.Utils.CrudAction.Delete);

            string UpdateSQL = "";

            AgentBankingTransactions Old = await CRUD.GetOldRow(Row);

            string value = Row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "NULL";
            UpdateSQL += ",EntryID=" + value;


            // Substring(1) strips the leading comma, leaving "EntryID=n" as the condition; the
            // returned int comes from Utils.M.
            return await MyCode.Utils.M("AgentBankingTransactions", UpdateSQL.Substring(1).Replace(" AND [SysRowVersion]=", " AND [SysRowVersion]>="));
        }

        public static async Task<AgentBankingTransactions> GetOldRow(AgentBankingTransactions Row)
        {
            // Requires exactly one row; zero or duplicates throw.
            List<AgentBankingTransactions> l = await CRUD.AgentBankingTransactions(Row.EntryID);
            if (l == null || l.Count != 1) throw new Exception("Could not select the AgentBankingTransactions for EntryID :");

            AgentBankingTransactions old = l[0];
            // This optimistic-concurrency check means callers must send back the SysRowVersion
            // they read.
            if (old.SysRowVersion != Row.SysRowVersion) throw new Exception("Sys rows version are different");
            // The check runs only when both user ids exist and differ.
            if (Row.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != Row.UpdatedBy.Value)
            {
                // Any matching Config row for the updater skips the remaining checks.
                List<Config> config = await DTO.Config("WHERE ConfigKey='Language' AND UserFK=" + Row.UpdatedBy.Value.ToString() + " AND ConfigValue='en'");
                if (config == null || config.Count == 0)
                {
                    // Requires the creator to match the session user id and SessionID, and to have
                    // IsActive 1 and IsSystemAdministrator 1.
                    List<UserData> user = await DTO.UserData("WHERE EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " AND  EntryID= " + old.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsSystemAdministrator=" + 1.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && user[0].IsDeleted == false)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT dbo.fnGetUserDataFK(" + Row.UpdatedBy.Value.ToString() + ") CreateIsParentUser,dbo.fnGetUserDataFK(" + old.CreatedBy.Value.ToString() + ") UpdateIsParentUser", false, "", "");
                        // Only the first column, the function value for the updater, is tested; no
                        // row or "0" throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Could not save this AgentBankingTransactions row. this user can not update this AgentBankingTransactions");

                        dt = null;
                    }
                    user = null;
                }
                config = null;
            }

            return old;
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.AgentBankingTransactions.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(int CreatedBy)
        {
            // Despite the parameter name, the value filters EntryID; GetOldRow passes Row.EntryID
            // here.
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.AgentBankingTransactions WHERE EntryID = " + CreatedBy.ToString(CultureInfo.InvariantCulture));
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string SortExpression, string StartRowIndex, string MaximumRows)
        {
            // Each argument must be empty or parse as an int.
            if (SortExpression.ToLower() != "" && !int.TryParse(SortExpression, out _)) throw new Exception("The SortExpression must be empty or a number");
            if (StartRowIndex.ToLower() != "" && !int.TryParse(StartRowIndex, out _)) throw new Exception("The StartRowIndex must be empty or a number");
            if (MaximumRows.ToLower() != "" && !int.TryParse(MaximumRows, out _)) throw new Exception("The MaximumRows must be empty or a number");

            // The three strings are joined without separators, and that text is the whole command.
            SqlDataReader dr = await MyCode.Utils.V("" + SortExpression + "" + StartRowIndex + "" + MaximumRows);
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string Criteria, int Startindex, int Maxrecords)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.AgentBankingTransactions.ALL(Criteria, Startindex, Maxrecords));
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string Criteria, string Suffix, int SuffixValue, int Startindex, int Maxrecords)
        {
            // Suffix and its value are joined with no spaces, so Suffix must carry its own
            // separator and operator; e.g. " and AgentBankingFK=" with 7 gives "... and
            // AgentBankingFK=7".
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.AgentBankingTransactions.ALL(Criteria, Startindex, Maxrecords) + "" + Suffix + "" + SuffixValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AgentBankingTransactions(dr);
        }

        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string Criteria, int Startindex, int Maxrecords, string OrderBy)
        {
            // OrderBy is appended after a single space and must supply its own ORDER BY keyword.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.AgentBankingTransactions.ALL(Criteria, Startindex, Maxrecords) + " " + OrderBy);
            return DTO.AgentBankingTransactions(dr);
        }
    }
}
