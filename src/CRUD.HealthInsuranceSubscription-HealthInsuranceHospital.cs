/*
 * Reads health insurance subscriptions after checking their arguments, and inserts, updates and
 * deletes hospital links for a plan. The subscription methods take ids as text that is either an
 * integer or the word null, checked inline or through CheckIntOrNull, then query through Utils.V
 * and map with DTO.HealthInsuranceSubscription. The hospital methods call ValidateBeforePost first
 * and then build column, value, SET and condition strings; update and delete also load the stored
 * row through VerifyHealthInsuranceHospital before building anything. Each condition is built with
 * a leading " And " that is cut off, and the rest is changed to uppercase AND before the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Each of the three arguments must be the word null in any letter case or text that
        /// int.TryParse accepts; the first one that fails throws with its own name. A null argument
        /// fails at ToLower with a NullReferenceException instead.
        /// </summary>
        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscriptionGet(string EntryID, string HealthInsurancePlanFK, string PersonInNeedOfCareFK)
        {
            int i;

            if (EntryID.ToLower() != "null")
            {
                if (!int.TryParse(EntryID, out i))
                    throw new Exception("Invalid argument or value for EntryID");
            }

            if (HealthInsurancePlanFK.ToLower() != "null")
            {
                if (!int.TryParse(HealthInsurancePlanFK, out i))
                    throw new Exception("Invalid argument or value for HealthInsurancePlanFK");
            }

            if (PersonInNeedOfCareFK.ToLower() != "null")
            {
                if (!int.TryParse(PersonInNeedOfCareFK, out i))
                    throw new Exception("Invalid argument or value for PersonInNeedOfCareFK");
            }

            // The checked values are spliced in as given, so "null" stays unquoted in the text.
            var r = await Utils.V("WHERE EntryID = " + EntryID + " AND HealthInsurancePlanFK = " + HealthInsurancePlanFK + " AND PersonInNeedOfCareFK = " + PersonInNeedOfCareFK);
            return DTO.HealthInsuranceSubscription(r);
        }

        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscriptionByPlanAndCareAndYear(string HealthInsurancePlanFK, int PersonInNeedOfCareFK, int StartYear)
        {
            // Only the text plan id needs checking; the other two arguments are ints.
            CheckIntOrNull(HealthInsurancePlanFK, "HealthInsurancePlanFK");
            var r = await Utils.V(HealthInsuranceSubscription.ALL(HealthInsurancePlanFK, PersonInNeedOfCareFK, StartYear));
            return DTO.HealthInsuranceSubscription(r);
        }

        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscriptionByPlanAndCareAndYear(string HealthInsurancePlanFK, string ExpiringInThisManyDays, int DaysAhead, int PersonInNeedOfCareFK, int StartYear)
        {
            CheckIntOrNull(HealthInsurancePlanFK, "HealthInsurancePlanFK");
            CheckIntOrNull(ExpiringInThisManyDays, "ExpiringInThisManyDays");
            // The extra condition takes StopDate, else EndDate, else today plus
            // ExpiringInThisManyDays days, and compares it with text that starts a DATEADD using
            // DaysAhead; ExpiringInThisManyDays is checked above.
            var r = await Utils.V(HealthInsuranceSubscription.ALL(HealthInsurancePlanFK, PersonInNeedOfCareFK, StartYear) + " AND isnull(StopDate,isnull(EndDate,DATEADD(DAY," + ExpiringInThisManyDays + ",getdate()))) <= DATEADD(DAY," + DaysAhead.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsuranceSubscription(r);
        }

        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscriptionByPlanAndCareAndYear(string HealthInsurancePlanFK, int PersonInNeedOfCareFK, int StartYear, string Filter)
        {
            // The filter is checked before the plan id, so an invalid filter is reported first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            CheckIntOrNull(HealthInsurancePlanFK, "HealthInsurancePlanFK");
            var r = await Utils.V(HealthInsuranceSubscription.ALL(HealthInsurancePlanFK, PersonInNeedOfCareFK, StartYear) + Filter);
            return DTO.HealthInsuranceSubscription(r);
        }

        /// <summary>
        /// Unlike the inline checks, a null string gets this message instead of a
        /// NullReferenceException. Parsing uses the invariant culture with NumberStyles.Integer,
        /// which allows surrounding whitespace and a leading sign, so "NULL" and "-4" pass while
        /// "4.0" and "" throw.
        /// </summary>
        private static void CheckIntOrNull(string value, string name)
        {
            int i;
            if (value == null || (value.ToLower() != "null" && !int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)))
                throw new Exception("Invalid argument or value for " + name);
        }

        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Create. The match condition holds
        /// HealthInsurancePlanFK, ParticipatingHospitalFK and StartDate, while StopDate and the
        /// audit columns appear only in the column, value and SET lists; UpdatedBy and UpdatedOn
        /// are fixed at null.
        /// </summary>
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospitalCRUD(string CrudAction, HealthInsuranceHospital plan)
        {
            await BusinessLogic.ValidateBeforePost(plan, Utils.CrudAction.Create);

            string strWhere = "";
            string strFieldNValue = "";
            string strCols = "";
            string strVals = "";
            string strTemp = "";
            strTemp = Utils.valNull(plan.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " And HealthInsurancePlanFK = " + strTemp;
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", HealthInsurancePlanFK";
            strFieldNValue = strFieldNValue + ", HealthInsurancePlanFK = " + strTemp;

            strTemp = Utils.valNull(plan.ParticipatingHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " And ParticipatingHospitalFK = " + strTemp;
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", ParticipatingHospitalFK";
            strFieldNValue = strFieldNValue + ", ParticipatingHospitalFK = " + strTemp;
            strTemp = Utils.valNull(Utils.ToDateString(plan.StartDate));
            strWhere = strWhere + " And StartDate = " + strTemp;
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", StartDate";
            strFieldNValue = strFieldNValue + ", StartDate = " + strTemp;
            strTemp = Utils.valNull(Utils.ToDateString(plan.StopDate));
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", StopDate";
            strFieldNValue = strFieldNValue + ", StopDate = " + strTemp;
            strTemp = Utils.valNull(plan.CreatedBy.ToString(), true);
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", CreatedBy";
            strFieldNValue = strFieldNValue + ", CreatedBy = " + strTemp;
            strTemp = Utils.valNull(Utils.ToDateString(plan.CreatedOn));
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", CreatedOn";
            strFieldNValue = strFieldNValue + ", CreatedOn = " + strTemp;
            strTemp = "null";
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", UpdatedBy";
            strFieldNValue = strFieldNValue + ", UpdatedBy = " + strTemp;
            strTemp = "null";
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", UpdatedOn";
            strFieldNValue = strFieldNValue + ", UpdatedOn = " + strTemp;
            // Boolean.FalseString converts to false, which renders as "False", so IsDeleted is
            // always built from that text.
            strTemp = Utils.valNull(Convert.ToBoolean(Boolean.FalseString).ToString(CultureInfo.InvariantCulture), true);
            strVals = strVals + ", " + strTemp;
            strCols = strCols + ", IsDeleted";
            strFieldNValue = strFieldNValue + ", IsDeleted = " + strTemp;
            // Substring(2) removes the leading ", " from the lists and Substring(5) removes the
            // first " And "; the Replace makes the rest uppercase. For example, " And
            // HealthInsurancePlanFK = a And StartDate = b" becomes "HealthInsurancePlanFK = a AND
            // StartDate = b".
            System.Data.SqlClient.SqlDataReader reader = await Utils.I("HealthInsuranceHospital", strCols.Substring(2), strVals.Substring(2), strFieldNValue.Substring(2), strWhere.Substring(5).Replace(" And ", " AND "));
            return DTO.HealthInsuranceHospital(reader);
        }
        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Edit, loads the stored row, and adds to the SET
        /// list only the columns whose incoming value differs from the stored one; the WHERE holds
        /// only EntryID. In each comparison strOldVal holds the value from plan and strNewVal the
        /// value from orig, and strOldVal is the one written.
        /// </summary>
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospitalCRUDUpdate(string CrudAction, HealthInsuranceHospital plan)
        {
            await BusinessLogic.ValidateBeforePost(plan, Utils.CrudAction.Edit);

            string strWhere = "";
            string strFieldNValue = "";
            // The stored row must be loaded here, before the comparisons, because every baseline
            // value comes from orig.
            HealthInsuranceHospital orig = await VerifyHealthInsuranceHospital(plan);
            string strOldVal;
            string strNewVal;

            strOldVal = Utils.valNull(plan.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " And EntryID = " + strOldVal;


            strOldVal = Utils.valNull(plan.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            strNewVal = Utils.valNull(orig.HealthInsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
            if (strOldVal != strNewVal)
            {
                strFieldNValue = strFieldNValue + ", HealthInsurancePlanFK = " + strOldVal;
            }
            {
                strOldVal = Utils.valNull(plan.ParticipatingHospitalFK.ToString(CultureInfo.InvariantCulture), true);
                strNewVal = Utils.valNull(orig.ParticipatingHospitalFK.ToString(CultureInfo.InvariantCulture), true);
                if (strOldVal != strNewVal) 
                    strFieldNValue = strFieldNValue + ", ParticipatingHospitalFK = " + strOldVal;

            }
            {
                strOldVal = Utils.valNull(Utils.ToDateString(plan.StartDate));
                strNewVal = Utils.valNull(Utils.ToDateString(orig.StartDate));
                if (strOldVal != strNewVal)
                    strFieldNValue = strFieldNValue + ", StartDate = " + strOldVal;

            }
            {
                strOldVal = Utils.valNull(Utils.ToDateString(plan.StopDate));
                strNewVal = Utils.valNull(Utils.ToDateString(orig.StopDate));
                if (strOldVal != strNewVal)
                    strFieldNValue = strFieldNValue + ", StopDate = " + strOldVal;

            }
            {
                strOldVal = Utils.valNull(plan.UpdatedBy.ToString(), true);
                strNewVal = Utils.valNull(orig.UpdatedBy.ToString(), true);
                if (strOldVal != strNewVal)
                    strFieldNValue = strFieldNValue + ", UpdatedBy = " + strOldVal;

            }
            {
                strOldVal = Utils.valNull(Utils.ToDateString(plan.UpdatedOn));
                strNewVal = Utils.valNull(Utils.ToDateString(orig.UpdatedOn));
                if (strOldVal != strNewVal)
                    strFieldNValue = strFieldNValue + ", UpdatedOn = " + strOldVal;

            }
            {
                strOldVal = Utils.valNull(plan.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                strNewVal = Utils.valNull(orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (strOldVal != strNewVal)
                    strFieldNValue = strFieldNValue + ", IsDeleted = " + strOldVal;

            }
            // When nothing differs, null is returned and no statement is sent.
            if (strFieldNValue == "")
            {
                return null;
            }
            // The condition is trimmed the same way as in the insert and ends up as "EntryID =
            // id".
            System.Data.SqlClient.SqlDataReader reader = await Utils.K("HealthInsuranceHospital", strFieldNValue.Substring(2), strWhere.Substring(5).Replace(" And ", " AND "));
            return DTO.HealthInsuranceHospital(reader);
        }
        /// <summary>
        /// Calls ValidateBeforePost with CrudAction.Delete and loads the stored row first; an
        /// exception from either stops the method before Utils.M is called.
        /// </summary>
        public static async Task<int> HealthInsuranceHospitalCRUDDelete(string CrudAction, HealthInsuranceHospital plan)
        {
            await BusinessLogic.ValidateBeforePost(plan, Utils.CrudAction.Delete);

            string strWhere = "";
            HealthInsuranceHospital orig = await VerifyHealthInsuranceHospital(plan);
            string strOldVal;

            // EntryID is an int rendered with the invariant culture, and it is the only column in
            // the delete condition.
            strOldVal = plan.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strOldVal)) strOldVal = "null";
            strWhere = strWhere + " And EntryID = " + strOldVal;


            // Substring(5) removes the leading " And ", leaving text such as "EntryID = 42".
            var retval = await Utils.M("HealthInsuranceHospital", strWhere.Substring(5).Replace(" And ", " AND "));
            return retval;
        }
    }
}
