using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> Delete(LoanPurpose L)
        {
            // Validates as a delete and runs UpdateBeforeInit, so a stale or refused row throws
            // before MyCode.Utils.M receives the table text and EntryID condition.
            await BusinessLogic.ValidateBeforePost(L, MyCode.Utils.CrudAction.Delete);

            string c = "", param = "";
            LoanPurpose external = await CRUD.UpdateBeforeInit(L);
            param = L.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(param))
            {
                param = OTWB.B(1525);
            }
            // Substring(5) below cuts leading characters that this first piece brings.
            c += OTWB.B(1492638) + param;

            return await MyCode.Utils.M(OTWB.B(2739833), c.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
        public async static Task<LoanPurpose> UpdateBeforeInit(LoanPurpose L)
        {
            // Throws unless EntryID yields exactly one stored row whose SysRowVersion equals L's.
            // It then applies the creator checks and returns the stored row.
            List<LoanPurpose> purposes = await CRUD.LoanPurpose(L.EntryID);
            if (purposes == null || purposes.Count != 1)
                throw new Exception(OTWB.B(1492669));
            LoanPurpose ext = purposes[0];

            if (ext.SysRowVersion != L.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            

            // These checks apply only when both ids are set and differ. The early returns below
            // allow the edit when a Config row exists for the updater, or when the creator lookup
            // finds nothing, an inactive user or a deleted user.
            if (L.UpdatedBy.HasValue && ext.CreatedBy.HasValue && ext.CreatedBy.Value != L.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + L.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return ext;
                }
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + ext.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (users == null || users.Count <= 0 || users[0].IsActive != true || users[0].IsDeleted == true)
                {
                    return ext;
                }
                // Reached only for an active, non-deleted creator; throws when there is no table,
                // no row, or a first cell equal to the OTWB.B(1534) value.
                DataTable dt = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + L.UpdatedBy.Value.ToString() + OTWB.B(2226) + ext.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                {
                    throw new Exception(OTWB.B(1492988));
                }
            }
            return ext;
        }
        public async static Task<List<LoanPurpose>> LoanPurpose(string criteria)
        {
            // Criteria longer than 150 characters throw unless they equal the OTWB.B(1525) value
            // once lowercased. For example, 151 characters throws and 150 passes; a null criteria
            // throws at ToLower.
            if (criteria.ToLower() != OTWB.B(1525) && criteria.Length > 150)
            {
                throw new Exception(OTWB.B(2739931));
            }
            // The criteria text goes through SingleQuotesExceptNull before it is appended.
            SqlDataReader dr = await MyCode.Utils.V(OTWB.B(2740056) + MyCode.Utils.SingleQuotesExceptNull( criteria));
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanPurpose>> LoanPurpose()
        {
            // Page 1 and size 25 are written as literals here, where the other read-all methods
            // use Utils' defaults.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.LoanPurpose.ALL("",1,25));
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanPurpose>> LoanPurpose(int whereIn)
        {
            SqlDataReader dr = await MyCode.Utils.V(OTWB.B(2739868) + whereIn.ToString(CultureInfo.InvariantCulture));
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanPurpose>> LoanPurpose(string criteria, string sortColumn, int sortDirection, int pageNo, int pageSize)
        {
            // sortColumn must pass IsColumnName or an ArgumentException naming the parameter is
            // thrown. sortDirection is an int, so its text adds only digits and a possible minus
            // sign.
            if (!IsColumnName(sortColumn)) throw new ArgumentException("Invalid column name.", nameof(sortColumn));
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.LoanPurpose.ALL(criteria, pageNo, pageSize) + OTWB.B(1493668)+ sortColumn + OTWB.B(1493675) + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanPurpose>> LoanPurpose(string criteria, int pageNo, int pageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.LoanPurpose.ALL(criteria, pageNo, pageSize));
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanPurpose>> LoanPurpose(string criteria, int pageNo, int pageSize, string sortColumn)
        {
            // This overload checks its sort text with IsFilterCondition rather than IsColumnName
            // and appends it straight after the ALL text.
            if (!IsFilterCondition(sortColumn)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.LoanPurpose.ALL(criteria, pageNo, pageSize) + sortColumn);
            return DTO.LoanPurpose(dr);
        }
        public async static Task<List<LoanRepaymentSchedule>> Create(LoanRepaymentSchedule L)
        {
            // Builds cols, vals and sets from every field, and c, the condition, from LoanFK and
            // DateDue only. Nullable amounts become "" before valNull; text and date fields pass
            // through valNull without the flag.
            await BusinessLogic.ValidateBeforePost(L, MyCode.Utils.CrudAction.Create);

            string c = "", cols = "", vals ="", sets = "", param = "";
            param = MyCode.Utils.valNull(L.LoanFK.ToString(CultureInfo.InvariantCulture), true);
            c = c + OTWB.B(2740181) + param;
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2740210);
            sets = sets + OTWB.B(2740227) + param;
            param = MyCode.Utils.valNull(MyCode.Utils.ToDateString(L.DateDue));
            c = c + OTWB.B(2209966) + param;
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2209997);
            sets = sets + OTWB.B(2210016) + param;
            param = MyCode.Utils.valNull(L.PrincipalAmountDue.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2696321);
            sets = sets + OTWB.B(2696362) + param;
            param = MyCode.Utils.valNull(L.InterestAmountDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2696409);
            sets = sets + OTWB.B(2696448) + param;
            param = MyCode.Utils.valNull(L.PrincipalAmountRepaid.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2740250);
            sets = sets + OTWB.B(2740297) + param;
            param = MyCode.Utils.valNull(L.InterestAmountRepaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2740350);
            sets = sets + OTWB.B(2740395) + param;
            param = MyCode.Utils.valNull(L.RunningBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(2696705);
            sets = sets + OTWB.B(2696738) + param;
            param = MyCode.Utils.valNull(L.PostingChartFK.ToString(), true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1547633);
            sets = sets + OTWB.B(1547666) + param;
            param = MyCode.Utils.valNull(L.Notes);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1493949);
            sets = sets + OTWB.B(1493964) + param;
            param = MyCode.Utils.valNull(L.CreatedBy.ToString(), true);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1492285);
            sets = sets + OTWB.B(1492308) + param;
            param = MyCode.Utils.valNull(MyCode.Utils.ToDateString(L.CreatedOn));
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1492337);
            sets = sets + OTWB.B(1492360) + param;
            // The last three columns take fixed OTWB.B values instead of model fields. Their sets
            // keys are the ones the update code pairs with UpdatedBy, UpdatedOn and IsDeleted.
            param = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1492389);
            sets = sets + OTWB.B(1492412) + param;
            param = OTWB.B(1525);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1492441);
            sets = sets + OTWB.B(1492464) + param;
            param = OTWB.B(1534);
            vals = vals + OTWB.B(2226) + param;
            cols += OTWB.B(1492493);
            sets = sets + OTWB.B(1492516) + param;

            // Substring(2) trims the first two characters of each list and Substring(5) the first
            // five of c, all from the piece appended first. The reader from MyCode.Utils.I is
            // mapped to LoanRepaymentSchedule rows.
            SqlDataReader dr = await MyCode.Utils.I(OTWB.B(2740446), cols.Substring(2), vals.Substring(2), sets.Substring(2), c.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.LoanRepaymentSchedule(dr);
        }
    }
}
