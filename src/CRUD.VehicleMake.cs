/*
 * Edits, deletes and reads VehicleMake rows. Put edits and Post is validated as a delete, and both
 * call Get first. Get re-reads the row by EntryID and throws unless exactly one row comes back
 * with the posted SysRowVersion; when the editor differs from the creator, it also runs config and
 * user lookups that may refuse the change. Put sends only the columns whose text differs from the
 * stored row. The read overloads build queries from VehicleMake.ALL or from direct SELECTs on
 * dbo.VehicleMake and map the results with DTO.VehicleMake.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column changed; otherwise it returns the rows mapped from the
        /// Utils.K result.
        /// </summary>
        public async static Task<List<VehicleMake>> Put(VehicleMake obj)
        {

            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string altrc = "";  //sql for altr
            string altr = "";   //sql for altr
            string orgval = ""; //sql orgval before alt
            string newval = ""; //sql newval after alt
            // Get throws on a missing row or a version mismatch, so nothing below runs for stale
            // input.
            VehicleMake objOld = await Get(obj);
            string stFinalEntryID = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            altr = altr + Utils.valNull("pk") + stFinalEntryID;
            // orgval takes the posted value and newval the stored one. A column is added to altrc,
            // as its valNull-wrapped name followed by the posted value, only when the two texts
            // differ.
            orgval = Utils.valNull(obj.VehicleMakeName);
            newval = Utils.valNull(objOld.VehicleMakeName);
            if (orgval != newval) altrc = altrc + Utils.valNull("VehicleMakeName") + orgval;
            orgval = Utils.valNull(obj.UpdatedBy.ToString(), true);
            newval = Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (orgval != newval) altrc = altrc + Utils.valNull("UpdatedBy") + orgval;
            // UpdatedOn is compared after Utils.ToDateString, so times that format alike count as
            // unchanged.
            orgval = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            newval = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
            if (orgval != newval) altrc = altrc + Utils.valNull("UpdatedOn") + orgval;
            orgval = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (orgval != newval) altrc = altrc + Utils.valNull("IsDeleted") + orgval;
            // Returning here also keeps altrc.Substring(2) from running on an empty string.
            if (altrc == "") return null;
            SqlDataReader reader = await Utils.K("VehicleMake", altrc.Substring(2), altr.Substring(5).Replace("'", @""""));
            return DTO.VehicleMake(reader);
        }
        /// <summary>
        /// Validates with CrudAction.Delete, runs Get for its checks, then passes the key text to
        /// Utils.M and returns the integer it yields.
        /// </summary>
        public async static Task<int> Post(VehicleMake obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string altr = "";
            // objOld is not read afterwards. Get is called so that a missing or changed row throws
            // before the Utils.M call.
            VehicleMake objOld = await Get(obj);
            string stFinalEntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(stFinalEntryID)) stFinalEntryID = "NULL";
            altr = altr + Utils.valNull("pk") + stFinalEntryID;
            return await Utils.M("VehicleMake", altr.Substring(5).Replace("'", @""""));
        }
        /// <summary>
        /// Loads the stored row through VehicleMake(int) and returns it after the existence,
        /// version and ownership checks.
        /// </summary>
        private async static Task<VehicleMake> Get(VehicleMake obj)
        {
            List<VehicleMake> objNewData;
            VehicleMake objNew;
            objNewData = await CRUD.VehicleMake(obj.EntryID);

            if (objNewData == null || objNewData.Count != 1) throw new Exception("Unable to Get Current Data");
            objNew = objNewData[0];
            if (objNew.SysRowVersion != obj.SysRowVersion) throw new Exception("Current version of Data is greater than posted data");
            // The ownership branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (obj.UpdatedBy.HasValue && objNew.CreatedBy.HasValue && objNew.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> objConfig = await DTO.Config(" AND ConfigID = 5 AND ConfigValue12 = " + obj.UpdatedBy.Value.ToString() + " and IsDeleted <> 1 ");
                // Any Config row matching the filter for the editor skips the user lookup and lets
                // the row through.
                if (objConfig == null || objConfig.Count == 0)
                {
                    List<UserData> UserData = await DTO.UserData(" AND UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND BranchID = " + objNew.CreatedBy.Value.ToString() + " AND IsCompanyAllowed=" + 1.ToString() + " AND IsBranchAllowed=" + 1.ToString());
                    // Only an active, non-deleted matching user goes on to the final query;
                    // otherwise the row is returned.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync(" IF @Tbl1 = " + obj.UpdatedBy.Value.ToString() + " or @Tbl2 = " + objNew.CreatedBy.Value.ToString() + "select 'true' Else select 'false' End Else Begin Select 'false' End ", false, "", "");
                        // The edit is refused when that query yields no table, no rows, or a first
                        // cell reading "false".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("Unable to Get Current Data. It will be either deleted or updated by the another user. Please go back and Refresh the List ");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    objConfig = null;
                }
            }
            return objNew;

        }
        public async static Task<List<VehicleMake>> VehicleMake(int pk)
        {
            SqlDataReader reader = await Utils.V(Models.VehicleMake.ALL("", pk));
            return DTO.VehicleMake(reader);
        }
        public async static Task<List<VehicleMake>> VehicleMakeForCbo()
        {
            SqlDataReader reader = await Utils.V(Models.VehicleMake.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleMake(reader);
        }
        public async static Task<List<VehicleMake>> VehicleMakeForCbo(int iSearchValue)
        {
            // The int is formatted with the invariant culture before being joined into the WHERE
            // clause.
            SqlDataReader reader = await Utils.V("SELECT * FROM dbo.VehicleMake a WHERE 1=1 and a.EntryID = " + iSearchValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleMake(reader);
        }
        public async static Task<List<VehicleMake>> VehicleMakeForCombo(string iSearchValue)
        {
            // A null search value throws NullReferenceException at ToLower, and a value longer
            // than 250 characters is refused before any query runs.
            if (iSearchValue.ToLower() != "" && iSearchValue.Length > 250)
            {
                throw new Exception("Invalid data for Search value");
            }
            else
            {
                // The LIKE pattern is assembled inside SQL as '%' + the quoted value + '%', so the
                // text may match anywhere in VehicleMakeName.
                SqlDataReader reader = await Utils.V("SELECT * FROM dbo.VehicleMake a WHERE 1=1 and a.VehicleMakeName like '%' + " + Utils.SingleQuotesExceptNull(iSearchValue) + " + '%'");
                return DTO.VehicleMake(reader);
            }
        }
        public async static Task<List<VehicleMake>> VehicleMake(string sSearchCondition, int pgi, int pgs)
        {
            SqlDataReader reader = await Utils.V(Models.VehicleMake.ALL(sSearchCondition, pgi, pgs));
            return DTO.VehicleMake(reader);
        }

        public async static Task<List<VehicleMake>> VehicleMake(string sSearchCondition, string sFieldName, int iFieldValue, int pgi, int pgs)
        {
            if (!IsColumnName(sFieldName)) throw new ArgumentException("Invalid column name.", nameof(sFieldName));
            // The condition qualifies the column with alias a, so it works only where ALL's query
            // names the table a.
            SqlDataReader reader = await Utils.V(Models.VehicleMake.ALL(sSearchCondition, pgi, pgs) + " and a." + sFieldName + " = " + iFieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleMake(reader);
        }

        public async static Task<List<VehicleMake>> VehicleMake(string sSearchCondition, int pgi, int pgs, string iOrderBy)
        {
            // iOrderBy is appended with no separator, so it must bring its own leading space.
            if (!IsFilterCondition(iOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.VehicleMake.ALL(sSearchCondition, pgi, pgs) + iOrderBy);
            return DTO.VehicleMake(reader);
        }
	}
}
