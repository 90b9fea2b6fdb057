/*
 * Reads, updates and deletes ProbateExpensesDistribution rows by handing query text to Utils.V,
 * Utils.K or Utils.M and mapping the results with DTO.ProbateExpensesDistribution. Updates and
 * deletes first run BusinessLogic.ValidateBeforePost and then
 * GetVerifiedProbateExpensesDistribution. That method reloads the row by EntryID, requires a
 * matching SysRowVersion, and checks the updater's rights when the updater is not the creator. The
 * update writes only when at least one compared field differs. The read overloads check their
 * numeric, filter and column-name inputs before building the query.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field is compared in formatted form, old against new, and every difference appends
        /// ", Name value" to ChangeSummary. For example, AmountDue changing from 10 to 12.5 yields
        /// ", AmountDue 12.5", which is sent as "AmountDue 12.5".
        /// </summary>
        public static async Task<List<ProbateExpensesDistribution>> UpdateProbateExpensesDistribution(ProbateExpensesDistribution NewRow)
        {
            await BusinessLogic.ValidateBeforePost(NewRow, Utils.CrudAction.Edit);
            string ChangeSummary = "";
            string ChangeDetails = "";
            string OldValue;
            string NewValue;
            OldValue = "";
            NewValue = "";

            ProbateExpensesDistribution oP = await CRUD.GetVerifiedProbateExpensesDistribution(NewRow);


            // EntryID always goes into ChangeDetails, never into the summary, so it identifies the
            // row without counting as a change.
            NewValue = Utils.valNull(NewRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ChangeDetails += ", ID " + NewValue;
            OldValue = Utils.valNull(oP.ProbateExpensesFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NewRow.ProbateExpensesFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) ChangeSummary += ", ProbateExpensesFK " + NewValue;
            OldValue = Utils.valNull(oP.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NewRow.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) ChangeSummary += ", ProbateRelativesFK " + NewValue;
            OldValue = Utils.valNull(oP.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NewRow.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) ChangeSummary += ", AmountDue " + NewValue;
            OldValue = Utils.valNull(oP.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(NewRow.UpdatedBy.ToString(), true);
            if (OldValue != NewValue) ChangeSummary += ", UpdatedBy " + NewValue;
            // Both dates pass through ToDateString, so the comparison is made on the same text
            // form.
            OldValue = Utils.valNull(Utils.ToDateString(oP.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(NewRow.UpdatedOn));
            if (OldValue != NewValue) ChangeSummary += ", UpdatedOn " + NewValue;
            OldValue = Utils.valNull(oP.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NewRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) ChangeSummary += ", IsDeleted " + NewValue;

            // When no field differs, null is returned and Utils.K is never called, so callers must
            // handle a null result.
            if (ChangeSummary == "") return null;
            // Substring(2) removes the leading ", " from both strings. ChangeDetails also has
            // "Package.'" rewritten to "Package.".
            return DTO.ProbateExpensesDistribution(await Utils.K("tbProbateExpensesDistribution", ChangeSummary.Substring(2), ChangeDetails.Substring(2).Replace("Package.'", "Package.")));
        }

        public static async Task<int> DeleteProbateExpensesDistribution(ProbateExpensesDistribution NewRow)
        {
            await BusinessLogic.ValidateBeforePost(NewRow, Utils.CrudAction.Delete);
            string ChangeSummary = "";
            string ChangeDetails = "";

            ProbateExpensesDistribution oP = await CRUD.GetVerifiedProbateExpensesDistribution(NewRow);


            // ChangeDetails holds only the id here, with "0" as the fallback for an empty string.
            ChangeDetails = NewRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ChangeDetails)) ChangeDetails = "0";
            ChangeSummary = ChangeSummary + ", ID " + ChangeDetails;

            // For EntryID 42 the argument becomes "ID 42" once Substring(2) has dropped the
            // leading ", ".
            return await Utils.M("tbProbateExpensesDistribution", ChangeSummary.Substring(2).Replace("Package.'", "Package."));
        }

        /// <summary>
        /// Returns the stored row when the edit may proceed and throws otherwise. The checks are
        /// exactly one row, an equal SysRowVersion, and the extra access checks when UpdatedBy and
        /// CreatedBy are both set and differ.
        /// </summary>
        private static async Task<ProbateExpensesDistribution> GetVerifiedProbateExpensesDistribution(ProbateExpensesDistribution NewRow)
        {
            List<ProbateExpensesDistribution> rows = await CRUD.ProbateExpensesDistribution(NewRow.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("");
            ProbateExpensesDistribution oP = rows[0];
            if (oP.SysRowVersion != NewRow.SysRowVersion) throw new Exception("");
            if (NewRow.UpdatedBy.HasValue && oP.CreatedBy.HasValue && oP.CreatedBy.Value != NewRow.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + NewRow.UpdatedBy.Value.ToString() + "");
                // Any Config row for the updater returns early and skips the user and permission
                // lookups.
                if (configs != null && configs.Count > 0) return oP;
                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" + oP.CreatedBy.Value.ToString() + "" + 1 + "" + 1);
                // The permission table is queried only when the first user row is active and not
                // deleted. An empty table, or an empty first cell, throws.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable access = await Utils.GetDTAsync("" + NewRow.UpdatedBy.Value.ToString() + "" + oP.CreatedBy.Value.ToString() + "", false, "", "");
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return oP;
        }

        public static async Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(int ID)
        {
            // nameof yields "ProbateExpensesDistribution", so ID 7 produces the text
            // "ProbateExpensesDistribution 7".
            return DTO.ProbateExpensesDistribution(await Utils.V(nameof(ProbateExpensesDistribution) + " " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ProbateExpensesDistribution>> GetProbateExpensesDistribution()
        {
            return DTO.ProbateExpensesDistribution(await Utils.V(ErpWeb.Services.Models.ProbateExpensesDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string skip, string take)
        {
            int number;
            // skip and take must be "0" or parse as int. "abc" throws, while "0" and "25" pass. A
            // null argument fails at ToLower. The parsed number itself is discarded.
            if (skip.ToLower() != "0" && !int.TryParse(skip, out number)) throw new Exception("");
            if (take.ToLower() != "0" && !int.TryParse(take, out number)) throw new Exception("");
            // The strings are concatenated with no separator. Skip "10" and take "20" give
            // "ProbateExpensesDistribution1020".
            return DTO.ProbateExpensesDistribution(await Utils.V(nameof(ProbateExpensesDistribution) + skip + "" + take));
        }

        public static async Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string search, int skip, int take)
        {
            return DTO.ProbateExpensesDistribution(await Utils.V(ErpWeb.Services.Models.ProbateExpensesDistribution.ALL(search, skip, take)));
        }

        public static async Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string search, int skip, int take,string extraWhere)
        {
            // An extraWhere that IsFilterCondition rejects throws before any query is sent.
            if (!IsFilterCondition(extraWhere)) throw new Exception("Invalid filter");
            return DTO.ProbateExpensesDistribution(await Utils.V(ErpWeb.Services.Models.ProbateExpensesDistribution.ALL(search, skip, take) + extraWhere));
        }

        public static async Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string search, string columnName, int columnValue, int skip, int take)
        {
            // A non-empty column name may contain only letters, digits, underscores and dots.
            // "ProbateExpensesFK" passes, while "a;b" throws ArgumentException. A null or empty
            // name is allowed through.
            if (!string.IsNullOrEmpty(columnName) && !columnName.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.')) throw new ArgumentException("Invalid column name.", nameof(columnName));
            return DTO.ProbateExpensesDistribution(await Utils.V(ErpWeb.Services.Models.ProbateExpensesDistribution.ALL(search, skip, take) + "" + columnName + "" + columnValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
