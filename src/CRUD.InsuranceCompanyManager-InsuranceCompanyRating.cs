/*
 * Reads InsuranceCompanyManager rows, checks and deletes them, and inserts InsuranceCompanyRating
 * rows as part of the CRUD partial class. Most SQL fragments, table names and exception messages
 * are OTWB.B results with numeric arguments, concatenated with formatted values.
 * InsuranceCompanyUpdate runs the concurrency and ownership check and returns the stored row
 * rather than a changed one. InsuranceCompanyManagerDelete awaits it before passing a key
 * condition to Utils.M. The rating insert follows the same parallel-string pattern as the other
 * create methods.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// This loads the stored row through the InsuranceCompanyManager(int) overload and requires
        /// exactly one match and an equal SysRowVersion. When both UpdatedBy and CreatedBy are set
        /// and differ, it applies three checks: a Config result for the updater returns at once; if
        /// an active, non-deleted UserData row for the creator is found, the GetDTAsync result
        /// decides. An empty result, or a first cell equal to OTWB.B(1534), throws. This method
        /// does not call ValidateBeforePost.
        /// </summary>
        public static async Task<InsuranceCompanyManager> InsuranceCompanyUpdate(InsuranceCompanyManager postedInsuranceCompanyManager)
        {
            var postedInsuranceCompanyList = await InsuranceCompanyManager(postedInsuranceCompanyManager.EntryID);
            // Both zero rows and more than one row fail here, before any version check.
            if (postedInsuranceCompanyList == null || postedInsuranceCompanyList.Count != 1) throw new Exception(OTWB.B(1492669));

            InsuranceCompanyManager oldInsuranceCompany = postedInsuranceCompanyList[0];
            // A differing SysRowVersion means the row was saved since the client read it, so the
            // posted data is rejected.
            if (!(oldInsuranceCompany.SysRowVersion == postedInsuranceCompanyManager.SysRowVersion)) throw new Exception(OTWB.B(1492740));
            if ((postedInsuranceCompanyManager.UpdatedBy != null) && (oldInsuranceCompany.CreatedBy != null))
            {
                if (oldInsuranceCompany.CreatedBy.Value != postedInsuranceCompanyManager.UpdatedBy.Value)
                {
                    List<Config> accessProfileConfigs = await DTO.Config(OTWB.B(14533) + postedInsuranceCompanyManager.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    // A non-empty Config result lets the call through without checking the
                    // creator.
                    if (accessProfileConfigs != null && accessProfileConfigs.Count > 0) return (oldInsuranceCompany);

                    List<UserData> updaterUser = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oldInsuranceCompany.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (updaterUser != null && updaterUser.Count > 0 && updaterUser[0].IsActive && !updaterUser[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + postedInsuranceCompanyManager.UpdatedBy.Value.ToString() + OTWB.B(2226) + oldInsuranceCompany.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // A missing result is refused the same way as a first cell equal to
                        // OTWB.B(1534).
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        else dt = null;
                    }
                    accessProfileConfigs = null;
                    updaterUser = null;
                }
            }
            return (oldInsuranceCompany);
        }

        /// <summary>
        /// Delete validates, then awaits InsuranceCompanyUpdate only for its checks. The returned
        /// row is discarded, and any exception from it stops the delete.
        /// </summary>
        public static async Task<int> InsuranceCompanyManagerDelete(InsuranceCompanyManager postedInsuranceCompanyManager)
        {
            await BusinessLogic.ValidateBeforePost(postedInsuranceCompanyManager, Utils.CrudAction.Delete);

            string whr = "";
            string fld = "";

            await InsuranceCompanyUpdate(postedInsuranceCompanyManager);

            fld = postedInsuranceCompanyManager.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fld)) fld = OTWB.B(1525);
            whr = whr + OTWB.B(1492638) + fld;

            // Substring(5) drops the first five characters of the built condition before the
            // Replace and the call to Utils.M. The integer from Utils.M is returned as is.
            int deletedRows = await Utils.M(OTWB.B(2462198), whr.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return deletedRows;
        }

        /// <summary>
        /// This reads the first page, using the default page number and size and an empty filter.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager()
        {
            var ds = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyManager.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InsuranceCompanyManager(ds);
        }

        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(string filter, int rowIndex, int pageSize)
        {
            var ds = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyManager.ALL(filter, rowIndex, pageSize));
            return DTO.InsuranceCompanyManager(ds);
        }

        /// <summary>
        /// fieldName must pass IsColumnName before it is placed in the query, otherwise an
        /// ArgumentException naming the parameter is thrown. fieldValue is formatted with the
        /// invariant culture.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(string filter, string fieldName, int fieldValue, int rowIndex, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var ds = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyManager.ALL(filter, rowIndex, pageSize) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceCompanyManager(ds);
        }

        /// <summary>
        /// The custom condition goes straight after the ALL text, once IsFilterCondition accepts
        /// it.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManagerPager(string filter, int rowIndex, int pageSize, string custom)
        {
            if (!IsFilterCondition(custom)) throw new Exception("Invalid filter");
            var ds = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyManager.ALL(filter, rowIndex, pageSize) + custom);
            return DTO.InsuranceCompanyManager(ds);
        }

        /// <summary>
        /// Each id must either equal OTWB.B(1525) after lowercasing or parse as an int. parsedId is
        /// used only for this test. Each id throws its own message, so a caller can tell which
        /// argument failed.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(string firstId, string secondId)
        {
            int parsedId;
            if (firstId.ToLower() != OTWB.B(1525) && !int.TryParse(firstId, out parsedId))
            {
                throw new Exception(OTWB.B(2461512));
            }
            if (secondId.ToLower() != OTWB.B(1525) && !int.TryParse(secondId, out parsedId))
            {
                throw new Exception(OTWB.B(1617408));
            }
            var ds = await Utils.V(OTWB.B(2462391) + firstId + OTWB.B(1538540) + secondId);
            return DTO.InsuranceCompanyManager(ds);
        }

        /// <summary>
        /// This is the single-row lookup that InsuranceCompanyUpdate relies on.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(int entryId)
        {
            var ds = await Utils.V(OTWB.B(2462257) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceCompanyManager(ds);
        }

        /// <summary>
        /// The company, plan, rating item and RatedBy values go into whr as well as vals and updts.
        /// Rating, CreatedBy and CreatedOn go only into vals and updts. The last three columns take
        /// fixed OTWB.B values instead of entity values. The lists lose their leading separator
        /// through Substring(2), and whr loses its first five characters through Substring(5),
        /// before they reach Utils.I.
        /// </summary>
        public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRatingInsert(InsuranceCompanyRating postedInsuranceCompanyRating)
        {

            await BusinessLogic.ValidateBeforePost(postedInsuranceCompanyRating, Utils.CrudAction.Create);

            string flds = "";
            string whr = "";
            string fld = "";
            string vals = "";
            string updts = "";

            // The first four values are formatted with the invariant culture and valNull(...,
            // true), so the same text goes into the condition, the values and the assignments.
            fld = Utils.valNull(postedInsuranceCompanyRating.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            whr = whr + OTWB.B(2461166) + fld;
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(2461219);
            updts = updts + OTWB.B(2461260) + fld;

            fld = Utils.valNull(postedInsuranceCompanyRating.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            whr = whr + OTWB.B(2462547) + fld;
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(2462594);
            updts = updts + OTWB.B(2462629) + fld;

            fld = Utils.valNull(postedInsuranceCompanyRating.InsuranceRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            whr = whr + OTWB.B(2462670) + fld;
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(2462729);
            updts = updts + OTWB.B(2462776) + fld;

            fld = Utils.valNull(postedInsuranceCompanyRating.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            whr = whr + OTWB.B(2249592) + fld;
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1714524);
            updts = updts + OTWB.B(1714543) + fld;

            // Rating is left out of whr, so only the four key values shape the final condition
            // argument.
            fld = Utils.valNull(postedInsuranceCompanyRating.Rating.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1525645);
            updts = updts + OTWB.B(1525662) + fld;

            fld = Utils.valNull(postedInsuranceCompanyRating.CreatedBy.ToString(), true);
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1492285);
            updts = updts + OTWB.B(1492308) + fld;

            fld = Utils.valNull(Utils.ToDateString(postedInsuranceCompanyRating.CreatedOn));
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1492337);
            updts = updts + OTWB.B(1492360) + fld;

            // These three values come from OTWB.B rather than the posted entity.
            fld = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1492389);
            updts = updts + OTWB.B(1492412) + fld;

            fld = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1492441);
            updts = updts + OTWB.B(1492464) + fld;

            fld = OTWB.B(1534);
            vals = vals + OTWB.B(2226) + fld;

            flds += OTWB.B(1492493);
            updts = updts + OTWB.B(1492516) + fld;

            // The reader returned by Utils.I is mapped by DTO.InsuranceCompanyRating, and that
            // list is returned to the caller.
            var ds = await Utils.I(OTWB.B(2462829), flds.Substring(2), vals.Substring(2), updts.Substring(2), (whr.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

            var postedInsuranceCompanyRating2 = DTO.InsuranceCompanyRating(ds);
            return (postedInsuranceCompanyRating2);
        }
    }
}
