/*
 * Reads, edits and deletes PayrollServiceRecurring rows by building SQL text and handing it to
 * Utils helpers. Each read result is passed to DTO.PayrollServiceRecurring. Edit and Delete first
 * run BusinessLogic.ValidateBeforePost. ValidateExisting then reloads the stored row by EntryID
 * and compares SysRowVersion, so a stale copy is rejected before anything is written. Edit builds
 * a SET list holding only the columns whose formatted value differs from the stored row, and
 * returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: an empty keyword with the shared default page number and page size from
        /// Utils.
        /// </summary>
        public async static Task<List<PayrollServiceRecurring>> PayrollServiceRecurring()
        {
            return DTO.PayrollServiceRecurring(await Utils.V(ErpWeb.Services.Models.PayrollServiceRecurring.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// skip and take are passed straight through as the second and third ALL arguments.
        /// </summary>
        public async static Task<List<PayrollServiceRecurring>> PayrollServiceRecurring(string keyword, int skip, int take)
        {
            return DTO.PayrollServiceRecurring(await Utils.V(ErpWeb.Services.Models.PayrollServiceRecurring.ALL(keyword, skip, take)));
        }
        public async static Task<List<PayrollServiceRecurring>> PayrollServiceRecurring(string keyword, int skip, int take, string extra)
        {
            // extra is appended directly after the ALL query text, so it is checked by
            // IsFilterCondition first and rejected with an exception when that returns false.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            return DTO.PayrollServiceRecurring(await Utils.V(ErpWeb.Services.Models.PayrollServiceRecurring.ALL(keyword, skip, take) + extra));
        }
        public async static Task<List<PayrollServiceRecurring>> PayrollServiceRecurring(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number never carries
            // culture-specific characters; e.g. 1234 makes the query end in WHERE EntryID = 1234.
            return DTO.PayrollServiceRecurring(await Utils.V("SELECT * FROM " + Utils.DBNAME + ".dbo.PayrollServiceRecurring WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<PayrollServiceRecurring>> GetPayrollServiceRecurring(string action, string actionValue)
        {
            int num2;
            // action must be the literal text null (in any case) or parse as an int, because it
            // goes into the exec text unquoted; "12" passes and "abc" throws, and num2 itself is
            // not used.
            if (action.ToLower() != "null" && !int.TryParse(action, out num2))
            {
                throw new Exception("Invalid action strings!");
            }
            // actionValue longer than 150 characters is rejected unless it is the text null; it
            // then goes through Utils.SingleQuotesExceptNull as the second procedure argument.
            if (actionValue.ToLower() != "null" && actionValue.Length > 150)
            {
                throw new Exception("Invalid Value!");
            }
            return DTO.PayrollServiceRecurring(await Utils.V("exec " + Utils.DBNAME + ".[dbo].[GetPayrollServiceRecurring_spr] " + action + ", " + Utils.SingleQuotesExceptNull(actionValue)));
        }

        /// <summary>
        /// Loads the stored row for the incoming EntryID and returns it as the baseline for Edit
        /// and Delete. It throws when the lookup does not give exactly one row, or when
        /// SysRowVersion differs. When a different user is updating, it returns early if DTO.Config
        /// yields any row. Otherwise, if DTO.UserData gives an active, non-deleted first row, the
        /// Utils.GetDTAsync result must have a non-empty first cell, or the call throws.
        /// </summary>
        private async static Task<PayrollServiceRecurring> ValidateExisting(PayrollServiceRecurring clsPayrollServiceRecurring)
        {
            List<PayrollServiceRecurring> lstExisting = await PayrollServiceRecurring(clsPayrollServiceRecurring.EntryID);
            if (lstExisting == null || lstExisting.Count != 1) throw new Exception("");
            PayrollServiceRecurring clsExisting = lstExisting[0];
            if (clsExisting.SysRowVersion != clsPayrollServiceRecurring.SysRowVersion) throw new Exception("");

            // The extra checks apply only when both UpdatedBy and CreatedBy are set and differ; a
            // user editing their own row, or a row with no creator, goes straight to the return.
            if (clsPayrollServiceRecurring.UpdatedBy.HasValue && clsExisting.CreatedBy.HasValue && clsExisting.CreatedBy.Value != clsPayrollServiceRecurring.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("" + clsPayrollServiceRecurring.UpdatedBy.Value.ToString() + "");
                if (lstConfig != null && lstConfig.Count > 0) return clsExisting;

                List<UserData> lstUser = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + clsExisting.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // When UserData returns nothing, or an inactive or deleted first row, no table
                // check runs and the stored row is returned.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + clsPayrollServiceRecurring.UpdatedBy.Value.ToString() + "" + clsExisting.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }
            return clsExisting;
        }

        public async static Task<List<PayrollServiceRecurring>> Edit(PayrollServiceRecurring clsPayrollServiceRecurring)
        {
            // Validation runs before the stored row is loaded, so a post rejected by business
            // rules never causes a read or a write.
            await BusinessLogic.ValidateBeforePost(clsPayrollServiceRecurring, Utils.CrudAction.Edit);
            string str = "", s = "", Val1 = "", Val2 = "";

            #region               Append Input Parameters.
            // clsOld is the stored row, used as the comparison baseline for every column below.
            PayrollServiceRecurring clsOld = await ValidateExisting(clsPayrollServiceRecurring);

            Val1 = Utils.valNull(clsPayrollServiceRecurring.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // s holds only the key condition; its leading space is removed later by
            // s.Substring(1).
            s = s + " EntryID = " + Val1;

            Val1 = Utils.valNull(clsPayrollServiceRecurring.EmployerFK.ToString(CultureInfo.InvariantCulture), true);
            Val2 = Utils.valNull(clsOld.EmployerFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is appended to str only when its formatted new value differs from the old
            // one. Each piece starts with ", ", which str.Substring(2) strips; e.g. if only
            // EmployerFK changes, the SET text becomes "EmployerFK = " plus its formatted value.
            if (Val1 != Val2) str = str + ", EmployerFK = " + Val1;

            Val1 = Utils.valNull(clsPayrollServiceRecurring.PayrollName);
            Val2 = Utils.valNull(clsOld.PayrollName);
            // The N prefix makes SQL Server read the value as a Unicode string literal.
            if (Val1 != Val2) str = str + ", PayrollName = N" + Val1;

            Val1 = Utils.valNull(clsPayrollServiceRecurring.UpdatedBy.ToString(), true);
            Val2 = Utils.valNull(clsOld.UpdatedBy.ToString(), true);
            if (Val1 != Val2) str = str + ", UpdatedBy = " + Val1;

            Val1 = Utils.valNull(Utils.ToDateString(clsPayrollServiceRecurring.UpdatedOn));
            Val2 = Utils.valNull(Utils.ToDateString(clsOld.UpdatedOn));
            if (Val1 != Val2) str = str + "" + Val1;

            Val1 = Utils.valNull(clsPayrollServiceRecurring.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Val2 = Utils.valNull(clsOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) str = str + "" + Val1;
            #endregion
            // When no column differs, no update call is made and null is returned, which callers
            // must handle.
            if (str == "") return null;
            // The table is qualified with Utils.DBNAME; the SET list and the trimmed key condition
            // are passed to Utils.K as separate arguments.
            return DTO.PayrollServiceRecurring(await Utils.K(Utils.DBNAME + ".dbo.PayrollServiceRecurring", str.Substring(2), s.Substring(1).Replace("N1492334", "")));
        }

        public async static Task<int> Delete(PayrollServiceRecurring clsPayrollServiceRecurring)
        {
            // Delete validates and reloads the stored row like Edit; clsOld is not read
            // afterwards, but the reload still enforces the row-count and SysRowVersion checks.
            await BusinessLogic.ValidateBeforePost(clsPayrollServiceRecurring, Utils.CrudAction.Delete);
            string str = "", EntryID = "";
            PayrollServiceRecurring clsOld = await ValidateExisting(clsPayrollServiceRecurring);

            EntryID = (clsPayrollServiceRecurring.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            str = str + " EntryID = " + EntryID;

            // The key condition is built with a leading space, trimmed by Substring(1), and passed
            // with the qualified table name to Utils.M.
            return await Utils.M(Utils.DBNAME + ".dbo.PayrollServiceRecurring", str.Substring(1).Replace("N1492334", ""));
        }

        public async static Task<List<PayrollServiceRecurring>> PayrollServiceRecurring(string keyword, string extra, int EmployerFK, int skip, int take)
        {
            // extra is appended as given, followed by an AND EmployerFK term with the
            // invariant-formatted id, so the ALL text plus extra must end in a form that accepts
            // another AND condition.
            return DTO.PayrollServiceRecurring(await Utils.V(ErpWeb.Services.Models.PayrollServiceRecurring.ALL(keyword, skip, take) + extra + " AND EmployerFK = " + EmployerFK.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
