/*
 * Reads JobFuelSupply rows, checks an edit against the stored row, and inserts a JobGenFuel. Reads
 * go straight to dbo.tbJobFuelSupply by EntryID, use text from JobFuelSupply.ALL with optional
 * conditions, or run EXEC ssp_JobFuelSupply_R, and each result is mapped by DTO.JobFuelSupply. U
 * reuses the EntryID read before its version and permission checks. C builds four parallel lists
 * plus a condition string field by field and passes them, trimmed, to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.IO;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record rather than object_ once the checks pass, and writes nothing.
        /// A row count other than one, or a differing SysRowVersion, throws. The permission part
        /// runs only when both UpdatedBy and the stored CreatedBy are set and differ.
        /// </summary>
        public static async Task<JobFuelSupply> U(JobFuelSupply object_)
        {
            var currentRecord = await JobFuelSupply(object_.EntryID);
            if (currentRecord == null || currentRecord.Count != 1) throw new Exception("ERP : Record Count Not Equal to One");
            JobFuelSupply currentRecord0 = currentRecord[0];
            if (currentRecord0.SysRowVersion != object_.SysRowVersion) throw new Exception("ERP : Record Have Been Updated by another user Please Close and Refresh to see changes.");

            if ((object_.UpdatedBy.HasValue && currentRecord0.CreatedBy.HasValue && currentRecord0.CreatedBy.Value != object_.UpdatedBy.Value))
            {
                // Any row from ssp_Core_Config for code U0001 and the updater lets the edit
                // through and skips the remaining checks.
                List<Config> config = await DTO.Config("EXEC ssp_Core_Config 'U0001','" + object_.UpdatedBy.Value + "'");
                if (config == null || config.Count == 0)
                {
                    // Looks for a user row that matches the session's user id and session id, has
                    // DefID equal to the creator, and is active and not deleted. Without such a
                    // row the edit goes through.
                    List<UserData> user = await DTO.UserData("select US.* from Userdata US with (nolock) where US.EntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' and US.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "' and US.DefID = '" + currentRecord0.CreatedBy.Value.ToString() + "' and US.IsActive = " + 1.ToString() + " and US.IsDeleted = " + 0.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // This query returns rows only when the updater's UDF1 is among the UDF1
                        // values of the creator's DefFK 505 rows, so an updater outside that set
                        // gets no row and the edit throws. A first cell in the first row reading
                        // "True" also throws.
                        DataTable dtEB = await Utils.GetDTAsync("select UserData.* from Userdata with (nolock) where EntryID = '" + object_.UpdatedBy.Value.ToString() + "' and UDF1 in (select UDF1 from Userdata with (nolock) where EntryID = '" + currentRecord0.CreatedBy.Value.ToString() + "' and  DefFK = 505)");
                        if (dtEB == null || dtEB.Rows.Count == 0 || dtEB.Rows[0][0].ToString() == "True") throw new Exception("You are not authorize to update the record. Please contact system admin..");
                    }
                }
            }

            return currentRecord0;
        }
        #region api

        public static async Task<List<JobFuelSupply>> JobFuelSupply(int EntryID)
        {
            // Reads the table directly instead of using ALL's text, with the id in invariant
            // format.
            SqlDataReader sqlDataReader = await MyCode.Utils.V("SELECT * FROM dbo.tbJobFuelSupply WHERE 1=1 and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobFuelSupply(sqlDataReader);
        }
        public static async Task<List<JobFuelSupply>> JobFuelSupply()
        {

            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.JobFuelSupply.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobFuelSupply(sqlDataReader);
        }

        /// <summary>
        /// Each argument must be "null" in any case or must parse as an int; TransDate must parse
        /// as a date in the current culture instead. A null argument throws NullReferenceException
        /// at ToLower.
        /// </summary>
        public static async Task<List<JobFuelSupply>> JobFuelSupply(string SiteFK, string LocationFK, string JobFK, string TransDate, string PageIndex, string PageSize)
        {
            int intValue;
            DateTime dateValue;
            if (SiteFK.ToLower() != "null" && !int.TryParse(SiteFK, out intValue)) throw new Exception("ERP : Invalid SiteFK");
            if (LocationFK.ToLower() != "null" && !int.TryParse(LocationFK, out intValue)) throw new Exception("ERP : Invalid LocationFK");
            if (JobFK.ToLower() != "null" && !int.TryParse(JobFK, out intValue)) throw new Exception("ERP : Invalid JobFK");
            if (TransDate.ToLower() != "null" && !DateTime.TryParse(TransDate, out dateValue)) throw new Exception("ERP : Invalid TransDate");
            if (PageIndex.ToLower() != "null" && !int.TryParse(PageIndex, out intValue)) throw new Exception("ERP : Invalid PageIndex");
            if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out intValue)) throw new Exception("ERP : Invalid PageSize");

            // Values are placed unquoted, so "null" reaches the procedure as a SQL NULL and ints
            // arrive as numbers. For example, SiteFK "5", LocationFK "null", PageIndex "1" and
            // PageSize "20" give EXEC ssp_JobFuelSupply_R 5, null, followed by JobFK and
            // TransDate, then 1, 20. Only TransDate goes through SingleQuotesExceptNull.
            SqlDataReader sqlDataReader = await MyCode.Utils.V("EXEC ssp_JobFuelSupply_R " + SiteFK + ", " + LocationFK + ", " + JobFK + ", " + MyCode.Utils.SingleQuotesExceptNull(TransDate) + ", " + PageIndex + ", " + PageSize + "");
            return DTO.JobFuelSupply(sqlDataReader);
        }

        public static async Task<List<JobFuelSupply>> JobFuelSupply(string StrFC, int PageIndex, int PageSize)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.JobFuelSupply.ALL(StrFC, PageIndex, PageSize));
            return DTO.JobFuelSupply(sqlDataReader);
        }

        public static async Task<List<JobFuelSupply>> JobFuelSupply(string StrFC, string Condition, int EntryID, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // Condition is joined with ' and ' before it and the EntryID test after it, so it must
            // be a bare condition with no leading connector.
            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.JobFuelSupply.ALL(StrFC, PageIndex, PageSize) + " and " + Condition + " and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobFuelSupply(sqlDataReader);
        }

        public static async Task<List<JobFuelSupply>> JobFuelSupply(string StrFC, int PageIndex, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // Here Condition is appended with nothing between it and ALL's text, unlike the
            // overload above, so it must carry its own connector.
            SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.JobFuelSupply.ALL(StrFC, PageIndex, PageSize) + Condition);
            return DTO.JobFuelSupply(sqlDataReader);
        }

        /// <summary>
        /// ValidateBeforePost runs first. For each field, strValue holds the value; strFields gets
        /// ', Name', strValues gets ', value' and strSet gets ', Name = value'. strWhere gets ' and
        /// Name = value' only for JobFK, PowerGeneratorFK, CurrencyFK, TransDate, CostAllocation
        /// and ItemCount. Numeric and key fields call valNull with true; text and dates call it
        /// without that flag.
        /// </summary>
        public static async Task<List<JobGenFuel>> C(JobGenFuel object_)
        {
            await BusinessLogic.ValidateBeforePost(object_, MyCode.Utils.CrudAction.Create);

            string strFields = "";
            string strWhere = "";
            string strValue = "";
            string strValues = "";
            string strSet = "";

            strValue = MyCode.Utils.valNull(object_.JobFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " and JobFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", JobFK";
            strSet = strSet + ", JobFK = " + strValue;

            strValue = MyCode.Utils.valNull(object_.PowerGeneratorFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " and PowerGeneratorFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", PowerGeneratorFK";
            strSet = strSet + ", PowerGeneratorFK = " + strValue;

            strValue = MyCode.Utils.valNull(object_.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            strValues = strValues + ", " + strValue;
            strFields += ", AddressLocationFK";
            strSet = strSet + ", AddressLocationFK = " + strValue;

            // UsageReading is nullable, and a missing reading passes an empty string to valNull.
            strValue = MyCode.Utils.valNull(object_.UsageReading?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strValues = strValues + ", " + strValue;
            strFields += ", UsageReading";
            strSet = strSet + ", UsageReading = " + strValue;

            strValue = MyCode.Utils.valNull(object_.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            strValues = strValues + ", " + strValue;
            strFields += ", ServiceProviderFK";
            strSet = strSet + ", ServiceProviderFK = " + strValue;

            strValue = MyCode.Utils.valNull(object_.Amount.ToString(CultureInfo.InvariantCulture), true);
            strValues = strValues + ", " + strValue;
            strFields += ", Amount";
            strSet = strSet + ", Amount = " + strValue;

            strValue = MyCode.Utils.valNull(object_.CurrencyFK.ToString(), true);
            strWhere = strWhere + " and CurrencyFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", CurrencyFK";
            strSet = strSet + ", CurrencyFK = " + strValue;

            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(object_.TransDate));
            strWhere = strWhere + " and TransDate = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", TransDate";
            strSet = strSet + ", TransDate = " + strValue;

            strValue = MyCode.Utils.valNull(object_.Reference);
            strValues = strValues + ", " + strValue;
            strFields += ", Reference";
            strSet = strSet + ", Reference = " + strValue;

            strValue = MyCode.Utils.valNull(object_.Notes);
            strValues = strValues + ", " + strValue;
            strFields += ", Notes";
            strSet = strSet + ", Notes = " + strValue;

            strValue = MyCode.Utils.valNull(object_.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strFields += ", CreatedBy";
            strSet = strSet + ", CreatedBy = " + strValue;

            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(object_.CreatedOn));
            strValues = strValues + ", " + strValue;
            strFields += ", CreatedOn";
            strSet = strSet + ", CreatedOn = " + strValue;

            // UpdatedBy and UpdatedOn are always written as null and IsActive as 1, whatever
            // object_ holds.
            strValue = "null";
            strValues = strValues + ", " + strValue;
            strFields += ", UpdatedBy";
            strSet = strSet + ", UpdatedBy = " + strValue;

            strValue = "null";
            strValues = strValues + ", " + strValue;
            strFields += ", UpdatedOn";
            strSet = strSet + ", UpdatedOn = " + strValue;

            strValue = "1";
            strValues = strValues + ", " + strValue;
            strFields += ", IsActive";
            strSet = strSet + ", IsActive = " + strValue;

            strValue = MyCode.Utils.valNull(object_.CostAllocation.ToString(), true);
            strWhere = strWhere + " and CostAllocation = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", CostAllocation";
            strSet = strSet + ", CostAllocation = " + strValue;

            strValue = MyCode.Utils.valNull(object_.ItemCount.ToString(), true);
            strWhere = strWhere + " and ItemCount = " + strValue;
            strValues = strValues + ", " + strValue;
            strFields += ", ItemCount";
            strSet = strSet + ", ItemCount = " + strValue;

            // Substring(2) removes the leading ', ' and Substring(5) the leading ' and ', which
            // relies on every piece keeping these prefixes. Replace turns '= null' into 'is null'
            // because an equality test against NULL is never true under SQL null rules. For
            // example, a strWhere of ' and JobFK = 7 and CurrencyFK = null' is passed as 'JobFK =
            // 7 and CurrencyFK is null'.
            SqlDataReader sqlDataReader = await MyCode.Utils.I("JobGenFuel", strFields.Substring(2), strValues.Substring(2), strSet.Substring(2), strWhere.Substring(5).Replace("= null", "is null"));
            return DTO.JobGenFuel(sqlDataReader);
        }
        #endregion
    }
}
