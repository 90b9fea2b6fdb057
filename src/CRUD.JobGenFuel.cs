/*
 * Updates, deletes and reads JobGenFuel rows. JobGenFuel_Update and JobGenFuel_Delete both
 * validate through BusinessLogic.ValidateBeforePost and then call JobGenFuel_Get. JobGenFuel_Get
 * reloads the row, checks its SysRowVersion and applies the cross-user access rule, and any
 * failure throws before Utils.K or Utils.M is called. The update sends only the columns that
 * changed, keyed by EntryID. The read overloads pass text to Utils.V and map the reader with
 * DTO.JobGenFuel.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Edit
        public static async Task<List<JobGenFuel>> JobGenFuel_Update(JobGenFuel JobGenFuel)
        {
            await BusinessLogic.ValidateBeforePost(JobGenFuel, MyCode.Utils.CrudAction.Edit);

            string Columns = "";
            string sWhere = "";

            // Throws on a missing row, a SysRowVersion mismatch or refused access, so nothing
            // below runs for a stale or refused edit.
            JobGenFuel oJobGenFuel = await CRUD.JobGenFuel_Get(JobGenFuel);

            string sVal1;
            string sVal2;

            // EntryID is only the key: it goes into the WHERE text and is never compared or set.
            sVal1 = Utils.valNull(JobGenFuel.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere = " AND EntryID = " + sVal1;

            // sVal1 is the incoming value and sVal2 the stored one, and a differing pair adds the
            // column with the incoming value to Columns. Both sides are formatted the same way,
            // with InvariantCulture for numbers, so equal values compare equal.
            sVal1 = Utils.valNull(JobGenFuel.JobFK.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.JobFK.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", JobFK = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.PowerGeneratorFK.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.PowerGeneratorFK.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", PowerGeneratorFK = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", AddressLocationFK = " + sVal1;

            // A null UsageReading on either side becomes an empty string before Utils.valNull, so
            // two missing readings compare equal.
            sVal1 = Utils.valNull(JobGenFuel.UsageReading?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sVal2 = Utils.valNull(oJobGenFuel.UsageReading?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sVal1 != sVal2) Columns += ", UsageReading = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", ServiceProviderFK = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.Amount.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", Amount = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.CurrencyFK.ToString(), true);
            sVal2 = Utils.valNull(oJobGenFuel.CurrencyFK.ToString(), true);
            if (sVal1 != sVal2) Columns += ", CurrencyFK = " + sVal1;

            // Dates are compared as the text Utils.ToDateString returns.
            sVal1 = Utils.valNull(Utils.ToDateString(JobGenFuel.TransDate));
            sVal2 = Utils.valNull(Utils.ToDateString(oJobGenFuel.TransDate));
            if (sVal1 != sVal2) Columns += ", TransDate = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.Reference);
            sVal2 = Utils.valNull(oJobGenFuel.Reference);
            if (sVal1 != sVal2) Columns += ", Reference = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.Notes);
            sVal2 = Utils.valNull(oJobGenFuel.Notes);
            if (sVal1 != sVal2) Columns += ", Notes = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.UpdatedBy.ToString(), true);
            sVal2 = Utils.valNull(oJobGenFuel.UpdatedBy.ToString(), true);
            if (sVal1 != sVal2) Columns += ", UpdatedBy = " + sVal1;

            sVal1 = Utils.valNull(Utils.ToDateString(JobGenFuel.UpdatedOn));
            sVal2 = Utils.valNull(Utils.ToDateString(oJobGenFuel.UpdatedOn));
            if (sVal1 != sVal2) Columns += ", UpdatedOn = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sVal2 = Utils.valNull(oJobGenFuel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sVal1 != sVal2) Columns += ", IsDeleted = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.CostAllocation.ToString(), true);
            sVal2 = Utils.valNull(oJobGenFuel.CostAllocation.ToString(), true);
            if (sVal1 != sVal2) Columns += ", CostAllocation = " + sVal1;

            sVal1 = Utils.valNull(JobGenFuel.ItemCount.ToString(), true);
            sVal2 = Utils.valNull(oJobGenFuel.ItemCount.ToString(), true);
            if (sVal1 != sVal2) Columns += ", ItemCount = " + sVal1;

            // Returns null without touching the database when no column changed. For example, with
            // only Amount changed from 10 to 12, Columns becomes Amount = 12 once its leading
            // comma and space are removed.
            if (Columns != "")
            {
                // Substring(5) removes the leading AND with its spaces, and every @ in the WHERE
                // text becomes § before it is sent.
                SqlDataReader sqlReader = await Utils.K("ERP.JobGenFuel", Columns.Substring(2), sWhere.Substring(5).Replace("@", "§"));

                return DTO.JobGenFuel(sqlReader);
            }
            else return null;
        }

        //Delete
        public static async Task<int> JobGenFuel_Delete(JobGenFuel JobGenFuel)
        {
            await BusinessLogic.ValidateBeforePost(JobGenFuel, MyCode.Utils.CrudAction.Delete);

            string sqlWhere = "";

            // Awaited for its checks: it throws on a missing row, a version mismatch or refused
            // access, which stops the delete.
            JobGenFuel oJobGenFuel = await CRUD.JobGenFuel_Get(JobGenFuel);

            string sVal;
            
            {
                sVal = JobGenFuel.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(sVal)) sVal = "NULL";
                sqlWhere += " AND EntryID = " + sVal;
            }

            // For EntryID 42 the text sent is EntryID = 42, and the count returned by Utils.M is
            // passed back.
            return await Utils.M("ERP.JobGenFuel", sqlWhere.Substring(5).Replace("@", "§"));
        }

        //Get1 (100%)
        internal static async Task<JobGenFuel> JobGenFuel_Get(JobGenFuel JobGenFuel)
        {
            // EntryID is passed to the int overload below, whose parameter is DataIncrement.
            // Exactly one row must come back, or this throws.
            List<JobGenFuel> JobGenFuels = await CRUD.JobGenFuel(JobGenFuel.EntryID);

            if (JobGenFuels == null) throw new Exception("Record Not Found");
            if (JobGenFuels.Count != 1) throw new Exception("Record Not Found");

            JobGenFuel oJobGenFuel = JobGenFuels[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the save is refused.
            if (oJobGenFuel.SysRowVersion != JobGenFuel.SysRowVersion) throw new Exception("Record Changed"); 

            // Runs the access check only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (JobGenFuel.UpdatedBy.HasValue && oJobGenFuel.CreatedBy.HasValue && oJobGenFuel.CreatedBy.Value != JobGenFuel.UpdatedBy.Value)
            {
                //modifying a record created by another user
                List<Config> Configs = await DTO.Config("" + JobGenFuel.UpdatedBy.Value.ToString() + "");
                // Any Config row for the updater allows the change with no further checks.
                if (Configs != null && Configs.Count > 0) return oJobGenFuel;

                List<UserData> Users = await DTO.UserData(
                    "" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "" + oJobGenFuel.CreatedBy.Value.ToString() +
                    "" + 1.ToString() +
                    "" + 1.ToString());

                // Without an active, undeleted user row, access is allowed. With one, the lookup
                // below must return a row whose first column is not empty text, or this throws.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(
                        "" + JobGenFuel.UpdatedBy.Value.ToString() + "" + oJobGenFuel.CreatedBy.Value.ToString() + "",
                        false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return oJobGenFuel;
        }

        //ALL(0 + parameter)
        public static async Task<List<JobGenFuel>> JobGenFuel()
        {
            // Returns the first page, using the default page number and size and an empty filter.
            SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.JobGenFuel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobGenFuel(sqlReader);
        }
        
        //ALL(Parameters)
        public static async Task<List<JobGenFuel>> JobGenFuel(int DataIncrement)
        {
            // The number follows the procedure name after §, formatted with InvariantCulture.
            SqlDataReader sqlReader = await Utils.V(
                "GetPageData_JobGenFuel_byIncrement §" + DataIncrement.ToString(CultureInfo.InvariantCulture));

            return DTO.JobGenFuel(sqlReader);
        }

        //ALL(Sql Parameters)
        public static async Task<List<JobGenFuel>> JobGenFuel(string searchEntryID, string searchJobFK, string searchPowerGeneratorFK, string searchTransDate, string searchCostAllocation, string searchItemCount)
        {
            // Here the skip marker is ! rather than null; any other value must parse as an int, or
            // as a DateTime for TransDate. For example, searchJobFK 12 with the rest ! gives
            // GetPageData_JobGenFuel_Search§[!] §[12] §[!] §'!' §[!] §[!].
            if (searchEntryID.ToLower() != "!" && !int.TryParse(searchEntryID, out int it)) throw new Exception("EntryID search must be a number!");
            if (searchJobFK.ToLower() != "!" && !int.TryParse(searchJobFK, out it)) throw new Exception("JobFK search must be a number!");
            if (searchPowerGeneratorFK.ToLower() != "!" && !int.TryParse(searchPowerGeneratorFK, out it)) throw new Exception("PowerGeneratorFK search must be a number!");
            if (searchTransDate.ToLower() != "!" && !DateTime.TryParse(searchTransDate, out DateTime dt)) throw new Exception("TransDate search must be a number!");
            if (searchCostAllocation.ToLower() != "!" && !int.TryParse(searchCostAllocation, out it)) throw new Exception("CostAllocation search must be a number!");
            if (searchItemCount.ToLower() != "!" && !int.TryParse(searchItemCount, out it)) throw new Exception("ItemCount search must be a number!");

            SqlDataReader sqlReader = await Utils.V(
                "GetPageData_JobGenFuel_Search" +
                "§[" + searchEntryID + "] §[" + searchJobFK + "] §[" + searchPowerGeneratorFK + "] " +
                "§'" + searchTransDate + "' §[" + searchCostAllocation + "] §[" + searchItemCount + "]");

            return DTO.JobGenFuel(sqlReader);
        }

        //ALL(SQL)
        internal static async Task<List<JobGenFuel>> JobGenFuel(string sql, int iPageSize, int iPage)
        {
            // Parameters arrive as page size then page, but ALL takes page then size, so callers
            // must pass iPageSize before iPage.
            SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.JobGenFuel.ALL(sql, iPage, iPageSize));
            return DTO.JobGenFuel(sqlReader);
        }
    }
}
