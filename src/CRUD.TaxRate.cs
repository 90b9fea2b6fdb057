/*
 * Edits, deletes and reads TaxRate rows. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost, then GetTaxRate(TaxRate). GetTaxRate reloads the row by
 * EntryID and checks SysRowVersion. When a user other than the creator is updating, it also runs
 * config, session and approval-rule checks before the operation continues. Edit sends only the
 * changed columns, with EntryID as the key, to Utils.K. Delete sends only the EntryID key to
 * Utils.M. The read overloads query TR directly or through TaxRate.ALL and map the results with
 * DTO.TaxRate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD - Persistence (Database Domain)
    /// Create, Edit,Get Single row, Get All, Get By, Delete (Update Deleted Flag) - functions
    /// </summary>
    public partial class CRUD
    {
        #region Edit Methods

        /// <summary>
        /// Returns null when no compared field differs from the stored row. Callers must treat null
        /// as "nothing written", not as an error. Validation and the version check still run first
        /// and can throw.
        /// </summary>
        public async static Task<List<TaxRate>> Edit(TaxRate TaxRateObj)
        {
            // Validation - Can call throw exception.
            await BusinessLogic.ValidateBeforePost(TaxRateObj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            // Business Logic
            TaxRate existingRec = await GetTaxRate(TaxRateObj);
            // updateColumnList collects only the changed "column=value" pairs. updateColumnValues
            // holds the EntryID key that identifies the row.
            string updateColumnList = string.Empty;
            string updateColumnValues = string.Empty;
            string tempValue;
            string tempValue1;

            // EntryID goes only into the key text, never into the changed list, so Edit never
            // changes a row's EntryID.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            updateColumnValues = updateColumnValues + ",EntryID=" + tempValue;

            // The incoming and stored values are formatted the same way, and the resulting strings
            // are compared. For example, if the stored TaxTypeFK is 4 and the incoming value is 5,
            // the strings differ and ",TaxTypeFK=" plus the formatted 5 is appended.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.TaxTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.TaxTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",TaxTypeFK=" + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.TaxAuthorityFK.ToString(), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.TaxAuthorityFK.ToString(), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",TaxAuthorityFK=" + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.AppliedRate.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.AppliedRate.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",AppliedRate=" + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.StartYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.StartYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",StartYear=" + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.StartMonth.ToString(), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.StartMonth.ToString(), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",StartMonth=" + tempValue;

            // UpdatedBy and UpdatedOn are compared like the other fields. CreatedBy and CreatedOn
            // are not in the list, so Edit never changes them.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.UpdatedBy.ToString(), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.UpdatedBy.ToString(), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",UpdatedBy=" + tempValue;

            tempValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxRateObj.UpdatedOn));
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRec.UpdatedOn));
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",UpdatedOn=" + tempValue;

            // IsDeleted is part of the comparison, so Edit can also change this flag.
            tempValue = ErpWeb.Services.MyCode.Utils.valNull(TaxRateObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempValue1 = ErpWeb.Services.MyCode.Utils.valNull(existingRec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempValue != tempValue1)
                updateColumnList = updateColumnList + ",IsDeleted=" + tempValue;

            // Utils.K is called only when at least one column changed.
            if (updateColumnList != string.Empty)
            {
                // Substring(1) removes the leading comma from both lists. In the key text, every
                // pair of adjacent single quotes is replaced with NULL.
                SqlDataReader status = await ErpWeb.Services.MyCode.Utils.K("EACTaxRatesByID", updateColumnList.Substring(1), updateColumnValues.Substring(1).Replace("''", "NULL"));
                return DTO.TaxRate(status);
            };

            return null;
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Returns the int result of Utils.M. GetTaxRate runs for its version and ownership checks,
        /// so any failure throws before Utils.M is reached.
        /// </summary>
        public async static Task<int> Delete(TaxRate TaxRateObj)
        {

            // Validation - Can call throw exception.
            await BusinessLogic.ValidateBeforePost(TaxRateObj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string entryID = string.Empty;

            // Business logic
            TaxRate existingRec = await GetTaxRate(TaxRateObj);
            string updateColumnValues = string.Empty;
            // If the formatted EntryID were empty, the key would read "EntryID=NULL" instead of
            // having no value after the equals sign.
            entryID = TaxRateObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "NULL";
            }
            updateColumnValues = updateColumnValues + ",EntryID=" + entryID;
            // Substring(1) removes the leading comma before the key is sent.
            int status = await ErpWeb.Services.MyCode.Utils.M("EACTaxRatesByID", updateColumnValues.Substring(1).Replace("''", "NULL"));
            return status;

        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Returns the default page through ALL with an empty search string.
        /// </summary>
        public async static Task<List<TaxRate>> TaxRate()
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.TaxRate(DR);
        }

        public async static Task<List<TaxRate>> TaxRate(int EntryID)
        {
            // GetTaxRate(TaxRate) expects this lookup to return exactly one row.
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V("select * from TR where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxRate(DR);
        }
        public async static Task<List<TaxRate>> TaxRate(string searchString, int pageIndex, int pageSize)
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxRate.ALL(searchString, pageIndex, pageSize));
            return DTO.TaxRate(DR);
        }
        public async static Task<List<TaxRate>> TaxRate(string searchString, int pageIndex, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            // sqlSuffix is appended only after IsFilterCondition accepts it. Otherwise "Invalid
            // filter" is thrown.
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxRate.ALL(searchString, pageIndex, pageSize) + sqlSuffix);
            return DTO.TaxRate(DR);
        }
        public async static Task<List<TaxRate>> TaxRate(string gridFilterString, string orderBy, int sortOrder, int pageIndex, int pageSize)
        {
            // An empty orderBy passes. A non-empty one is accepted only if it has an optional
            // "order by", then comma-separated names built from word characters, dots and
            // brackets, each optionally followed by asc or desc. For example, "Name desc,
            // [dbo].EntryID" is accepted, while "Name()" is rejected because parentheses are not
            // allowed.
            if (!string.IsNullOrEmpty(orderBy) && !System.Text.RegularExpressions.Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new Exception("orderBy is not valid.");
            // sortOrder is appended as a number after orderBy.
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxRate.ALL(gridFilterString, pageIndex, pageSize) + " ORDER BY " + orderBy + " " + sortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TaxRate(DR);
        }
        /// <summary>
        /// Each argument must be an empty string or parse as an int; otherwise the exception names
        /// the field. No argument may be null, because ToLower is called on each one.
        /// </summary>
        public async static Task<List<TaxRate>> GetTaxRate(string TaxTypeFK, string TaxAuthorityFK, string StartYear, string StartMonth)
        {
            if (TaxTypeFK.ToLower() != "" && !int.TryParse(TaxTypeFK, out int intValue))
                throw new Exception("TaxTypeFK is not valid.");
            if (TaxAuthorityFK.ToLower() != "" && !int.TryParse(TaxAuthorityFK, out intValue))
                throw new Exception("TaxAuthorityFK is not valid.");
            if (StartYear.ToLower() != "" && !int.TryParse(StartYear, out intValue))
                throw new Exception("StartYear is not valid.");
            if (StartMonth.ToLower() != "" && !int.TryParse(StartMonth, out intValue))
                throw new Exception("StartMonth is not valid.");

            // All four conditions must hold, and each value is compared as quoted text. An empty
            // argument is compared against the ISNULL fallback, so it matches rows where that
            // column is null.
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V("select * from TR where " +
                                                 "ISNULL(TaxTypeFK,'')='" + TaxTypeFK + "' and " +
                                                 "ISNULL(TaxAuthorityFK,'')='" + TaxAuthorityFK + "' and " +
                                                 "ISNULL(StartYear,0) = '" + StartYear + "' and " +
                                                 "ISNULL(StartMonth,0)='" + StartMonth + "' ");
            return DTO.TaxRate(DR);
        }

        // Validation Functions
        public static async Task<TaxRate> GetTaxRate(TaxRate TaxRateObj)
        {
            // Reloads the row by EntryID. Zero rows or more than one row throws.
            List<TaxRate> recs = await TaxRate(TaxRateObj.EntryID);
            if (recs == null || recs.Count != 1)
                throw new Exception("Unable to get TaxRates by ID.");
            TaxRate rec = recs[0];
            // Validation - Throw error message if mismatch occurs.
            if (rec.SysRowVersion != TaxRateObj.SysRowVersion)
                throw new Exception("Version changed for this record (another user edit occured). Refresh and Edit again.");

            // The ownership checks run only when both UpdatedBy and CreatedBy have values and
            // differ.
            if (TaxRateObj.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != TaxRateObj.UpdatedBy.Value)
            {
                // If the config query returns any row for the updater, the stored record is
                // returned at once and the session and approval checks are skipped.
                List<Config> TaxRateBtnConfig = await DTO.Config("/*EQ*/SELECT * FROM WCULEAR where DocType LIKE 'TaxRate%'/*EQ*/" + TaxRateObj.UpdatedBy.Value.ToString() + "/*EQ*/");
                if (TaxRateBtnConfig != null && TaxRateBtnConfig.Count > 0) return rec;

                // The session lookup defaults the user id to "0" and the session id to an empty
                // string. It must return an active, non-deleted first row for the approval rule to
                // be run.
                List<UserData> UAES = await DTO.UserData("WHERE UserAccounts.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and Sessions.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " and Sessions.CreatedBy=" + rec.CreatedBy.Value.ToString() + " and UserAccounts.IsActive=" + 1.ToString() + " and Sessions.IsActive=" + 1.ToString());
                if (UAES != null && UAES.Count > 0 && UAES[0].IsActive && !UAES[0].IsDeleted)
                {
                    // Runs the approval-rule procedure with the updater, the creator and 'edit'.
                    // No result, or a first cell of "1", throws. The TaxPayerIdentification check,
                    // by contrast, rejects on "0".
                    DataTable configOverRidebtnResult = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EACApprovalRuleQueryExec " + TaxRateObj.UpdatedBy.Value.ToString() + "," + rec.CreatedBy.Value.ToString() + ",'edit'", false, "", "");
                    if (configOverRidebtnResult == null || configOverRidebtnResult.Rows.Count == 0 || configOverRidebtnResult.Rows[0][0].ToString() == "1") throw new Exception("Only record Owner or Admin can edit the record.");
                };
            };

            // Every path that does not throw returns the stored row, not the caller's object.
            return rec;
        }

        #endregion

    }
}
