/*
 * Lists, looks up, edits and deletes Data Plan rows through ALL text, stored procedures and Utils
 * helper calls on tbDataPlan. The overloads taking searchFields start from DataPlan.ALL and differ
 * only in how ordering or filter text is appended. Edit and Delete first validate and then call
 * CheckBeforeUpdate. That method reloads the stored row by EntryID, enforces a row-version match
 * and a cross-user access rule, and returns the stored copy. Edit compares that copy field by
 * field so only changed columns are written.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Data Plan

        /// <summary>
        /// The sort column is reduced by SafeIdentifier, and the direction is an int rendered in
        /// the invariant culture. For example, ("Price", 1) appends "Price 1" after the padding
        /// spaces.
        /// </summary>
        public static async Task<List<DataPlan>> DataPlan(string searchFields, string orderByField, int orderByDirection
            , int SearchType, int fetchFirst)
        {

            SqlDataReader callsReader = await Utils.V(ErpWeb.Services.Models.DataPlan.ALL(searchFields, SearchType, fetchFirst) +
                "                                                            " + SafeIdentifier(orderByField) +
                " " + orderByDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.DataPlan(callsReader);

        }

        /// <summary>
        /// orderBy is appended verbatim with no separator once it passes IsFilterCondition, so it
        /// must carry its own leading space and keywords.
        /// </summary>
        public static async Task<List<DataPlan>> DataPlan(string searchFields, int SearchType, int fetchFirst, string orderBy)
        {

            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader callsReader = await Utils.V(ErpWeb.Services.Models.DataPlan.ALL(searchFields, SearchType, fetchFirst) + orderBy);
            return DTO.DataPlan(callsReader);

        }

        public static async Task<List<DataPlan>> DataPlan(string searchFields, int SearchType, int fetchFirst)
        {

            SqlDataReader callsReader = await Utils.V(ErpWeb.Services.Models.DataPlan.ALL(searchFields, SearchType, fetchFirst));
            return DTO.DataPlan(callsReader);

        }

        public static async Task<List<DataPlan>> DataPlanAll()
        {

            // The two paging defaults fill the SearchType and fetchFirst positions of ALL, with an
            // empty search string.
            SqlDataReader callsReader = await Utils.V(ErpWeb.Services.Models.DataPlan.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DataPlan(callsReader);

        }

        /// <summary>
        /// Single-row lookup used by CheckBeforeUpdate. The id is spliced into the Exec text as
        /// invariant digits.
        /// </summary>
        public static async Task<List<DataPlan>> DataPlan(int EntryID)
        {

            SqlDataReader callsReader = await Utils.V("Exec WebGetDataPlan @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.DataPlan(callsReader);

        }

        /// <summary>
        /// Keeps only letters, digits, underscore, dot and square brackets, and drops everything
        /// else, including spaces. A null value gives "". For example, "Price DESC" becomes
        /// "PriceDESC", while "dbo.[Name]" is unchanged.
        /// </summary>
        private static string SafeIdentifier(string value)
        {
            return new string((value ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']').ToArray());
        }


        #region Exists

        /// <summary>
        /// Each argument may be the literal text null, in any case, which is passed through as SQL
        /// null. Otherwise EntryID must parse as int and DataPlanName must be at most 150
        /// characters. EntryID is spliced in as given, and the name goes through
        /// SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<DataPlan>> DataPlan(string EntryID, string DataPlanName)
        {

            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int id))
            {
                throw new Exception("EntryID Must Be a Number.");
            }
            if (DataPlanName.ToLower() != "null" && DataPlanName.Length > 150)
            {
                throw new Exception("DataPlanName Must Be 150 Characters Max.");
            }
            SqlDataReader callsReader = await Utils.V("Exec WebGetDataPlanExists " +
                                                      "@EntryID = " + EntryID + ", @DataPlanName = " +
                                                      ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(DataPlanName));

            return DTO.DataPlan(callsReader);
        }
        #endregion

        private static async Task<DataPlan> CheckBeforeUpdate(DataPlan pm)
        {
            List<DataPlan> found = await DataPlan(pm.EntryID);

            // Exactly one stored row must come back; zero or several throws.
            if (found == null || found.Count != 1) throw new Exception("Data Plan Not Found.");

            DataPlan current = found[0];

            // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one,
            // otherwise someone saved in between and the change is refused.
            if (current.SysRowVersion != pm.SysRowVersion) throw new Exception("Data Plan Was Changed By Another User.");

            // The extra checks apply only when both UpdatedBy and the stored CreatedBy are set and
            // they differ. Any config row for the updater returns early with no further check.
            if (pm.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != pm.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("Exec WebGetConfig @UserEntryID = " + pm.UpdatedBy.Value.ToString() + "");

                if (config != null && config.Count > 0) return current;

                List<UserData> users = await DTO.UserData("Exec WebGetUserData @UserEntryID = "
                                                          + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                          + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                                                          + ", @EntryID = " + current.CreatedBy.Value.ToString()
                                                          + ", @SearchType = " + 1.ToString()
                                                          + ", @FetchFirst = " + 1.ToString());

                // If the creator's user record is missing, inactive or deleted, the access check
                // is skipped and the stored row is returned. Otherwise WebCheckUserAccess must
                // return a first cell other than "0".
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable access = await Utils.GetDTAsync("Exec WebCheckUserAccess " + pm.UpdatedBy.Value.ToString()
                                                              + ", " + current.CreatedBy.Value.ToString() + "", false, "", "");

                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You Are Not Allowed To Change This Data Plan.");
                    }
                }
            }

            return current;
        }

        public static async Task<List<DataPlan>> Edit(DataPlan pm)
        {
            await BusinessLogic.ValidateBeforePost(pm, Utils.CrudAction.Edit);

            #region Audit Trail
            string SQL = "", SQLKey = "", OldVal = "", NewVal = "";

            // Runs before any SQL is built, so a stale row version or refused access throws with
            // nothing written. pmb4 is the stored copy compared against below.
            DataPlan pmb4 = await CheckBeforeUpdate(pm);

            NewVal = Utils.valNull(pm.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLKey += " and EntryID = " + NewVal;

            #region Fields

            NewVal = Utils.valNull(pm.MobileNetworkFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(pmb4.MobileNetworkFK.ToString(CultureInfo.InvariantCulture), true);

            // Every field follows this pattern: both sides are rendered the same way, and only a
            // differing pair adds ", col = new" to SQL.
            if (OldVal != NewVal) SQL += ", " + "MobileNetworkFK = " + NewVal;


            NewVal = Utils.valNull(pm.DataPlanName);
            OldVal = Utils.valNull(pmb4.DataPlanName);

            if (OldVal != NewVal) SQL += ", " + "DataPlanName = " + NewVal;


            NewVal = Utils.valNull(pm.Price.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(pmb4.Price.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) SQL += ", " + "Price = " + NewVal;


            NewVal = Utils.valNull(pm.Notes);
            OldVal = Utils.valNull(pmb4.Notes);

            if (OldVal != NewVal) SQL += ", " + "Notes = " + NewVal;


            NewVal = Utils.valNull(pm.UpdatedBy.ToString(), true);
            OldVal = Utils.valNull(pmb4.UpdatedBy.ToString(), true);

            if (OldVal != NewVal) SQL += ", " + "UpdatedBy = " + NewVal;



            NewVal = Utils.valNull(Utils.ToDateString(pm.UpdatedOn));
            OldVal = Utils.valNull(Utils.ToDateString(pmb4.UpdatedOn));

            if (OldVal != NewVal) SQL += ", " + "UpdatedOn = " + NewVal;


            NewVal = Utils.valNull(pm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(pmb4.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) SQL += ", " + "IsDeleted = " + NewVal;


            #endregion


            // When nothing differs, the method returns null rather than an empty list, and no
            // statement is sent.
            if (SQL == "") return null;


            // SQL.Substring(2) drops the first ", " and SQLKey.Substring(5) drops " and ". For
            // example, a lone Price change from 10 to 12 gives "Price = 12" with key "EntryID =
            // 7". Any '' in the key becomes null.
            SqlDataReader _rd = await Utils.K("tbDataPlan", SQL.Substring(2), SQLKey.Substring(5).Replace("''", "null"));

            #endregion

            return DTO.DataPlan(_rd);

        }

        public static async Task<int> Delete(DataPlan pm)
        {
            await BusinessLogic.ValidateBeforePost(pm, Utils.CrudAction.Delete);

            #region Audit Trail
            string SQL = "", NewVal = "";

            // Called for its row-version and access checks, which throw before Utils.M is reached.
            DataPlan pmb4 = await CheckBeforeUpdate(pm);

            NewVal = pm.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(NewVal)) NewVal = "null";

            #endregion

            SQL += " and EntryID = " + NewVal;

            // The key starts as " and EntryID = n", and Substring(5) removes " and ". The int from
            // Utils.M is returned as is.
            return await Utils.M("tbDataPlan", SQL.Substring(5).Replace("''", "null"));

        }

        #endregion

    }
}
