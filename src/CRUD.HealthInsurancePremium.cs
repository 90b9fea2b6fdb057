/*
 * Updates, deletes and reads health insurance premium records. Update and Delete first call
 * ValidateBeforePost, then CheckConcurrency, which re-reads the record by EntryID, compares row
 * versions and runs cross-user permission checks, throwing before any write on failure. Update
 * compares each field's rendered value with the stored copy and sends only the changed columns to
 * Utils.K; Delete builds an EntryID condition for Utils.M. The read overloads build query text,
 * some after checking their parameters, await Utils.V and map the reader through
 * DTO.HealthInsurancePremium.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Nullable Update
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> Update(HealthInsurancePremium p)
        {

            // Validation is awaited before the concurrency read, so if it throws, the stored row
            // is never read.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);
            string setValues = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";

            //< Perform Optimistic Concurrency Update >
            HealthInsurancePremium hipAfterRead = await CheckConcurrency(p);

            // The WHERE condition is built from EntryID only.
            newValue = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + valN + "'" + newValue;

            // From here each column is compared as rendered text, new against stored, and added to
            // the SET list only when the two strings differ, so unchanged columns are not
            // rewritten.
            newValue = Utils.valNull(p.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(hipAfterRead.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setValues = setValues + ", HealthInsurancePlanFK = " + newValue;

            newValue = Utils.valNull(p.PremiumAmount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(hipAfterRead.PremiumAmount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setValues = setValues + ", PremiumAmount = " + newValue;

            newValue = Utils.valNull(p.PremiumAnnualFrequencyFK.ToString(), true);
            oldValue = Utils.valNull(hipAfterRead.PremiumAnnualFrequencyFK.ToString(), true);
            if (newValue != oldValue) setValues = setValues + ", PremiumAnnualFrequencyFK = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(p.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(hipAfterRead.DateStarted));
            if (newValue != oldValue) setValues = setValues + ", DateStarted = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(p.DateStopped));
            oldValue = Utils.valNull(Utils.ToDateString(hipAfterRead.DateStopped));
            if (newValue != oldValue) setValues = setValues + ", DateStopped = " + newValue;

            // UpdatedBy and UpdatedOn follow the same rule, so they are written only when the
            // caller's values differ from the stored ones.
            newValue = Utils.valNull(p.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(hipAfterRead.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setValues = setValues + ", UpdatedBy = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(hipAfterRead.UpdatedOn));
            if (newValue != oldValue) setValues = setValues + ", UpdatedOn = " + newValue;

            newValue = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(hipAfterRead.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setValues = setValues + ", IsDeleted = " + newValue;

            // When nothing changed, null is returned and no statement is sent.
            if (setValues == "")
            {
                return null;
            }

            // Substring(2) removes the leading ", " from the SET list; for example, ",
            // PremiumAmount = 10" becomes "PremiumAmount = 10".
            var reader = await Utils.K(ErpWeb.Services.Models.HealthInsurancePremium.TableName, setValues.Substring(2), whereClause.Substring(5).Replace(valN, valX));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Optimistic concurrency and user permission check before a change
        /// </summary>
        public static async Task<HealthInsurancePremium> CheckConcurrency(HealthInsurancePremium p)
        {
            //1. call Read again
            var hip = await CRUD.HealthInsurancePremium(p.EntryID);
            // Zero rows and several rows both count as missing, and so does a null list.
            if (hip == null || !(hip.Count == 1))
            {
                throw new Exception("This data does not exist anymore.");
            }
            HealthInsurancePremium hipAfterRead = hip[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the change is refused.
            if (!(hipAfterRead.SysRowVersion == p.SysRowVersion))
            {
                throw new Exception("This data has some changes done by other user after you have retrieved it");
            }

            // The permission checks apply only when the updater and the stored creator both have
            // values and differ.
            if (p.UpdatedBy.HasValue
                    && hipAfterRead.CreatedBy.HasValue
                    && (hipAfterRead.CreatedBy.Value != p.UpdatedBy.Value))
            {
                // Any config entry found for the updater skips the remaining checks.
                List<Config> ListConfig = await DTO.Config(" where a.EntryID = " + p.UpdatedBy.Value.ToString());
                if (ListConfig == null || ListConfig.Count == 0)
                {
                    string condition = " WHERE Active = 1 AND SessionID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND UserName = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND IsAmanGroup = 1 AND WEntryID = " +
                                   hipAfterRead.CreatedBy.Value.ToString() + " AND UEntryID = " + 1.ToString() +
                                   " AND Function_Code = " + 1.ToString();
                    // The group-setting query below runs only when the first returned user is
                    // active and not deleted.
                    List<UserData> listU = await DTO.UserData(condition);

                    if (listU != null
                            && listU.Count > 0
                            && listU[0].IsActive
                            && !listU[0].IsDeleted)
                    {
                        string sql = @"Select Top 1 EmailUserGroup from tblUserGroupSetting 
				WHERE WEntryID = " + p.UpdatedBy.Value.ToString() +
                                        @" AND pEntryID = " + hipAfterRead.CreatedBy.Value.ToString() +
                                        @") AND IsAmanGroup = 0 AND SensitifTransaksi = 1 AND EmailUserGroup = 1";
                        DataTable dt = null;
                        dt = await Utils.GetDTAsync(sql, false, "", "");

                        // Here the change is refused when the query gives no table, no rows, or a
                        // first cell that renders as "1".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1"
                            )
                        {
                            throw new Exception("User not valid to Edit record with this Company");
                        }

                    }
                }
            }

            // Returns the stored copy, which Update uses as the baseline for its comparisons.
            return hipAfterRead;
        }

        /// <summary>
        /// Nullable Delete
        /// </summary>

        public static async Task<int> Delete(HealthInsurancePremium p)
        {
            // Calls ValidateBeforePost with CrudAction.Delete; CheckConcurrency runs next, and an
            // exception from either stops the method before the delete call.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);
            string rb = "";
            string U = "";

            //< Perform Optimistic Concurrency Update >
            var p1 = await CheckConcurrency(p);

            //3. // do manual update & insert stmt
            U = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(U))
            {
                U = "null";
            }
            // Only EntryID goes into the condition; Substring(5) removes the first five characters
            // of the built text before it is passed to Utils.M.
            rb = rb + valN + "'" + U;

            var intReturn = await Utils.M(ErpWeb.Services.Models.HealthInsurancePremium.TableName, rb.Substring(5).Replace(valN, valX));

            return intReturn;
        }

        /// <summary>
        /// First page of all records
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium()
        {
            // Uses an empty filter with the default page number and size.
            var reader = await Utils.V(ErpWeb.Services.Models.HealthInsurancePremium.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Records by EntryID
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(int id)
        {
            // CheckConcurrency relies on this returning exactly one row for an existing EntryID.
            var reader = await Utils.V("SELECT * FROM HealthInsurancePremium WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Records by plan and date
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(string planID, string date)
        {
            int planValue;
            DateTime dateValue;
            // Both arguments accept the word null in any letter case; otherwise the plan must
            // parse as an int and the date as a DateTime, both using the current culture.
            if (planID.ToLower() != "null" && !int.TryParse(planID, out planValue))
            {
                throw new Exception("Invalid HealthInsurancePlanFK");
            }
            if (date.ToLower() != "null" && !DateTime.TryParse(date, out dateValue))
            {
                throw new Exception("Invalid Date");
            }
            // The plan text is inserted as given, so "null" reaches the procedure as an unquoted
            // SQL NULL; the date text goes through SingleQuotesExceptNull.
            var reader = await Utils.V("EXEC sp_HealthInsurancePremium_Select " + planID + ", " + Utils.SingleQuotesExceptNull(date));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Filtered page of records
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(string filter, int page, int pageSize)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.HealthInsurancePremium.ALL(filter, page, pageSize));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Filtered page of records with one field value
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(string filter, string fieldName, int fieldValue, int page, int pageSize)
        {
            // The field name must pass IsColumnName; otherwise an ArgumentException naming
            // fieldName is thrown before any query text is built.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(ErpWeb.Services.Models.HealthInsurancePremium.ALL(filter, page, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsurancePremium(reader);
        }

        /// <summary>
        /// Filtered page of records with an extra clause
        /// </summary>
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(string filter, int page, int pageSize, string extraClause)
        {
            // The clause must pass IsFilterCondition and is appended directly after the ALL query
            // text.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.HealthInsurancePremium.ALL(filter, page, pageSize) + extraClause);
            return DTO.HealthInsurancePremium(reader);
        }
    }
}
