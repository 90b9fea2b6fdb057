/*
 * Reads HealthInsuranceHospital rows in several ways, verifies one before a change, and creates
 * InsuranceBenefits rows. The read overloads pass either a direct SELECT or
 * Models.HealthInsuranceHospital.ALL text, sometimes extended, to Utils.V and map the result with
 * DTO.HealthInsuranceHospital. VerifyHealthInsuranceHospital reuses the read by EntryID and
 * requires exactly one match with the same SysRowVersion. When the updater is not the creator, it
 * also consults Config, UserData and the IsUserAuthorised function. Create validates the benefit,
 * builds four parallel strings field by field, passes them to Utils.I and maps the result with
 * DTO.InsuranceBenefits.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital()
        {
            // Lists with an empty extra filter and the default page number and size from Utils.
            return DTO.HealthInsuranceHospital(await Utils.V(Models.HealthInsuranceHospital.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<HealthInsuranceHospital> VerifyHealthInsuranceHospital(HealthInsuranceHospital HealthInsuranceHospital)
        {
            //assert existence and versioning
            List<HealthInsuranceHospital> entityInDB = await CRUD.HealthInsuranceHospital(HealthInsuranceHospital.EntryID);

            // No match and duplicate matches both raise Utils.Error.NoResult.
            if (entityInDB == null || entityInDB.Count != 1) throw new Exception(Utils.Error.NoResult);

            HealthInsuranceHospital existing = entityInDB[0];
            // A differing SysRowVersion means the row changed after the caller read it, so
            // Utils.Error.Concurrency is raised.
            if (existing.SysRowVersion != HealthInsuranceHospital.SysRowVersion) throw new Exception(Utils.Error.Concurrency);

            // Only an update by a user other than the recorded creator reaches the checks below;
            // if either id is missing, they are skipped.
            if (HealthInsuranceHospital.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != HealthInsuranceHospital.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config("UserEntryID = " + HealthInsuranceHospital.UpdatedBy.Value.ToString() + " AND IsActive AND NOT IsDeleted");
                // may UpdatedBy be the CreatedBy, if so, then no need for below check
                if (Config == null || Config.Count == 0)
                {
                    // Missing session values become the literal null in the query text. The
                    // subquery keeps only the user who last touched this row (UpdatedBy, falling
                    // back to CreatedBy), and LIMIT 1 OFFSET 0 returns at most one match.
                    List<UserData> UserData = await DTO.UserData("IsActive AND NOT IsDeleted AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserEntryID IN (ANY(SELECT COALESCE(UpdatedBy, CreatedBy) FROM HealthInsuranceHospital WHERE EntryID = " + existing.EntryID + ") LIMIT " + 1 + " OFFSET " + 0);
                    //check userAccount for chk.IsActive
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // if availabe, then we check if he is HR/IT
                        DataTable DTVerify = await Utils.GetDTAsync($"SELECT IsUserAuthorised({HealthInsuranceHospital.UpdatedBy.Value}, {existing.CreatedBy.Value}, '');");
                        // Passes only when the function returns a row whose first cell reads "1".
                        // A null table, no rows or any other value raises LinkingError. If the
                        // user lookup found no active user, this check is never reached.
                        if (!(DTVerify != null && DTVerify.Rows.Count != 0 && DTVerify.Rows[0][0].ToString() == "1"))
                        {
                            throw new Exception(Utils.Error.LinkingError);
                        }
                        DTVerify = null;
                    }
                }
                Config = null;
            }
            return existing;
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(int EntryID)
        {
            // EntryID is the only condition and is written in invariant-culture form.
            return DTO.HealthInsuranceHospital(await Utils.V("SELECT * FROM HealthInsuranceHospital WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(string WhereExtraConditions, int PageStart, int PageSize)
        {
            return DTO.HealthInsuranceHospital(await Utils.V(Models.HealthInsuranceHospital.ALL(WhereExtraConditions, PageStart, PageSize)));
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(string WhereExtraConditions, string OrderBy, int Limit, int PageStart, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy must pass IsFilterCondition. The paging arguments go into ALL, and ORDER BY
            // and LIMIT are appended after it. For example, "Name" and 10 add " ORDER BY Name
            // LIMIT 10".
            return DTO.HealthInsuranceHospital(await Utils.V(Models.HealthInsuranceHospital.ALL(WhereExtraConditions, PageStart, PageSize) + " ORDER BY " + OrderBy + " LIMIT " + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(string WhereExtraConditions, int PageStart, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy is appended with no keyword in front, so the caller supplies the whole
            // clause text.
            return DTO.HealthInsuranceHospital(await Utils.V(Models.HealthInsuranceHospital.ALL(WhereExtraConditions, PageStart, PageSize) + OrderBy));
        }
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(string InsuranceEntryID, string HospitalEntryID, string SnapshotDate)
        {
            // Each id must be the word null in any case or an int, and the date must be null or
            // parse with DateTime.TryParse. Otherwise the matching message is thrown, and the
            // unparsed originals are what go into the query.
            if (!(InsuranceEntryID.ToLower() == "null" || int.TryParse(InsuranceEntryID, out int i))) throw new Exception("The InsuranceEntryID must be interger or column name");
            if (!(HospitalEntryID.ToLower() == "null" || int.TryParse(HospitalEntryID, out i))) throw new Exception("The HospitalEntryID must be interger or column name");
            if (!(SnapshotDate.ToLower() == "null" || DateTime.TryParse(SnapshotDate, out DateTime date))) throw new Exception("The SnapshotDate must be datetime or column name");
            // The ids are spliced in raw, while the date goes through
            // Utils.SingleQuotesExceptNull.
            return DTO.HealthInsuranceHospital(await Utils.V("SELECT * FROM HealthInsuranceHospital WHERE InsuranceEntryID = " + InsuranceEntryID + " AND HospitalEntryID = " + HospitalEntryID + " AND SnapshotDate = " + Utils.SingleQuotesExceptNull(SnapshotDate)));
        }

        public static async Task<List<InsuranceBenefits>> Create(Models.InsuranceBenefits InsuranceBenefits)
        {
            //do validateing, such as (number or date) & (mandatory and length)
            //check validity en filters
            await BusinessLogic.ValidateBeforePost(InsuranceBenefits, Utils.CrudAction.Create);
            // fields and values are ", "-led lists. fieldsWithDataType pairs each column with a
            // type tag and Cnn.KeyDelimiter. parameters gets only BenefitName and
            // BenefitFrequencyFK.
            string fields = "", parameters = "", fieldsWithDataType = "", values = "";
            string comparisonValue = "";
            fields = fields + ", " + "BenefitName";
            comparisonValue = Utils.valNull(InsuranceBenefits.BenefitName);
            parameters = parameters + Cnn.KeyDelimiter + "BenefitName" + comparisonValue;
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_BenefitName_letters" + Cnn.KeyDelimiter + "BenefitName" + comparisonValue;

            fields = fields + ", " + "BenefitFrequencyFK";
            comparisonValue = Utils.valNull(InsuranceBenefits.BenefitFrequencyFK.ToString(), true);
            parameters = parameters + Cnn.KeyDelimiter + "BenefitFrequencyFK" + comparisonValue;
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_BenefitFrequencyFK_digits" + Cnn.KeyDelimiter + "BenefitFrequencyFK" + comparisonValue;

            fields = fields + ", " + "MaxAmount";
            // MaxAmount may be null; the ?? turns that into an empty string before valNull, so no
            // exception is thrown.
            comparisonValue = Utils.valNull(InsuranceBenefits.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_MaxAmount_money" + Cnn.KeyDelimiter + "MaxAmount" + comparisonValue;

            fields = fields + ", " + "IsCashable";
            comparisonValue = Utils.valNull(InsuranceBenefits.IsCashable.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_IsCashable_boolean" + Cnn.KeyDelimiter + "IsCashable" + comparisonValue;

            fields = fields + ", " + "CreatedBy";
            comparisonValue = Utils.valNull(InsuranceBenefits.CreatedBy.ToString(), true);
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_CreatedBy_digits" + Cnn.KeyDelimiter + "CreatedBy" + comparisonValue;

            fields = fields + ", " + "CreatedOn";
            comparisonValue = Utils.valNull(Utils.ToDateString(InsuranceBenefits.CreatedOn));
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_CreatedOn_date" + Cnn.KeyDelimiter + "CreatedOn" + comparisonValue;

            fields = fields + ", " + "IsActive";
            // IsActive and IsDeleted are fixed at 0 and SysRowVersion at 1 on create; the item's
            // own values for these are not read.
            comparisonValue = "0";
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_IsActive_boolean" + Cnn.KeyDelimiter + "IsActive" + comparisonValue;

            fields = fields + ", " + "IsDeleted";
            comparisonValue = "0";
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_IsDeleted_boolean" + Cnn.KeyDelimiter + "IsDeleted" + comparisonValue;

            fields = fields + ", " + "SysRowVersion";
            comparisonValue = "1";
            values = values + ", " + comparisonValue;
            fieldsWithDataType = fieldsWithDataType + "npgsql_SysRowVersion_digits" + Cnn.KeyDelimiter + "SysRowVersion" + comparisonValue;

            // fields and values drop their leading ", ". In parameters, every remaining "par8@"
            // becomes "par8 @" before the call.
            return DTO.InsuranceBenefits(await Utils.I("InsuranceBenefits",
                fields.Substring(2) /*remove the first ', '*/,
                values.Substring(2),
                fieldsWithDataType.Substring(2),
                parameters.Substring(5) /*remove the first 'par8@'*/.Replace("par8@", "par8 @")));
        }
    }
}
