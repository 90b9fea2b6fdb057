using System;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {      
        #if REPEAT // built in CRUD.Expertise-ExpertiseArea.cs
        public static async Task<List<ExpertiseArea>> ExpertiseArea(string id, int p, int q)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpertiseArea.ALL(id, p, q));
            List<ExpertiseArea> l = ErpWeb.Services.Models.DTO.ExpertiseArea(dr);
            return l;
        }
        #endif

        public static async Task<List<ExpertiseArea>> ExpertiseArea(string gf, string sField, int nUserEntryID, int p, int q)
        {
            if (!IsColumnName(sField)) throw new ArgumentException("Invalid column name.", nameof(sField));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpertiseArea.ALL(gf, p, q) + " INNER JOIN tblEmployee ON tblEmployee.ExpertiseAreaEntryID = tblExpertiseArea.ExpertiseAreaEntryID WHERE tblEmployee." + sField + " = " + nUserEntryID.ToString(CultureInfo.InvariantCulture));
            List<ExpertiseArea> l = ErpWeb.Services.Models.DTO.ExpertiseArea(dr);
            return l;
        }

        public static async Task<List<ExpertiseArea>> ExpertiseArea(string id, int p, int q, string gf)
        {
            if (!IsFilterCondition(gf)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpertiseArea.ALL(id, p, q) + gf);
            List<ExpertiseArea> l = ErpWeb.Services.Models.DTO.ExpertiseArea(dr);
            return l;
        }

        public static async Task<List<ExpertiseLevel>> PostExpertiseLevel(ExpertiseLevel e) 
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string dCol = "";
            string dVal = "";
            string gf = "";
            string wf = "";
            string df = "";

            gf = ErpWeb.Services.MyCode.Utils.valNull(e.ExpertiseLevelName); dVal = dVal + ",'" + gf; wf = wf + ",'" + gf; dCol += ", Double-click cell to edit and then delete contents completely to set NULL."; df = df + ",IFNULL(ExpertiseLevelName,'NULL')" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(e.CreatedBy.ToString(), true); wf = wf + ",'" + gf; dCol += ", Required!"; df = df + ",IFNULL(CreatedBy,'NULL')" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.CreatedOn)); wf = wf + ",'" + gf; dCol += ", Required!"; df = df + ",IFNULL(CreatedOn,'NULL')" + gf;
            gf = "False"; wf = wf + ",'" + gf; dCol += ", Required!"; df = df + ",IFNULL(UpdatedBy,'NULL')" + gf;
            gf = "False"; wf = wf + ",'" + gf; dCol += ", Required!"; df = df + ",IFNULL(UpdatedOn,'NULL')" + gf;
            gf = "False"; wf = wf + ",'" + gf; dCol += ", Required!"; df = df + ",IFNULL(IsDeleted,'NULL')" + gf;

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("tblExpertiseLevel", dCol.Substring(2), wf.Substring(2), df.Substring(1), dVal.Substring(2).Replace(",ExpertiseLevelID = '", "'"));
            List<ExpertiseLevel> l = ErpWeb.Services.Models.DTO.ExpertiseLevel(dr);
            return l;
        }

        public static async Task<List<ExpertiseLevel>> EditExpertiseLevel(ExpertiseLevel e)
        {
            await BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string dCol = "";
            string dVal = "";
            string gf = "";
            string wf = "";
            ExpertiseLevel m = await AuthCheck(e);
            gf = ErpWeb.Services.MyCode.Utils.valNull(e.EntryID.ToString(CultureInfo.InvariantCulture), true); dVal = dVal + ",ExpertiseLevelID = '" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(e.ExpertiseLevelName); wf = ErpWeb.Services.MyCode.Utils.valNull(m.ExpertiseLevelName); if (gf != wf) dCol = dCol + ",[ExpertiseLevelName] = '" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(e.UpdatedBy.ToString(), true); wf = ErpWeb.Services.MyCode.Utils.valNull(m.UpdatedBy.ToString(), true); if (gf != wf) dCol = dCol + ",[UpdatedBy] = '" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(e.UpdatedOn)); wf = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(m.UpdatedOn)); if (gf != wf) dCol = dCol + ",[UpdatedOn] = '" + gf;
            gf = ErpWeb.Services.MyCode.Utils.valNull(e.IsDeleted.ToString(CultureInfo.InvariantCulture), true); wf = ErpWeb.Services.MyCode.Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (gf != wf) dCol = dCol + ",[IsDeleted] = '" + gf;
            if (dCol == "") { return null; }

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("tblExpertiseLevel", dCol.Substring(1), dVal.Substring(1).Replace(",ExpertiseLevelID = '", "'"));
            List<ExpertiseLevel> y = ErpWeb.Services.Models.DTO.ExpertiseLevel(dr);
            return y;
        }

        public static async Task<int> DeleteExpertiseLevel(ExpertiseLevel e)
        {
            await BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string dCol = "";
            string dVal = "";
            ExpertiseLevel m = await AuthCheck(e);
            dVal = e.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(dVal)) { dVal = "''"; } dCol = dCol + ",[ExpertiseLevelID] = '" + dVal;

            int nRet = await ErpWeb.Services.MyCode.Utils.M("tblExpertiseLevel", dCol.Substring(1).Replace(",[ExpertiseLevelID] = '", "'"));
            return nRet;
        }               

        /* Expertise Level/CRUD Security */

        public static async Task<ExpertiseLevel> AuthCheck(ExpertiseLevel e)
        {            
            List<ExpertiseLevel> l = await ExpertiseLevel(e.EntryID);
            if ((l == null) || (l.Count != 1)) { throw new Exception("Invalid operation.");  }
            ExpertiseLevel u = l[0];
            if (u.SysRowVersion != e.SysRowVersion) { throw new Exception("The Entry has been edited by other user/s. Please refresh the page."); }

            if ((e.UpdatedBy.HasValue) && (u.CreatedBy.HasValue) && (u.CreatedBy.Value != e.UpdatedBy.Value))
            {
                List<Config> c = await DTO.Config("UserEntryID='" + e.UpdatedBy.Value.ToString() + "'");
                if (c != null && c.Count > 0) { return u; }

                List<UserData> ud = await DTO.UserData("StaffEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' and [AllowRoleEntryID]='" + u.CreatedBy.Value.ToString() + "' AND ReadA=1 AND UpdateA=" + 1.ToString() + " AND DetailA=1 AND CheckA<>" + 1.ToString());
                if ((ud != null) && (ud.Count > 0) && (ud[0].IsActive) && (!ud[0].IsDeleted))
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT RoleLevel FROM [dbo].[tblRole] WHERE RoleEntryID = '" + e.UpdatedBy.Value.ToString() + "' AND RoleLevel <= (SELECT ( CASE WHEN RoleLevel = null THEN 0 ELSE CAST(CEILING(RoleLevel) as int) END) as RoleLevel FROM [dbo].[tblRole] WHERE RoleEntryID = '" + u.CreatedBy.Value.ToString() + "')", false, "", "");
                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "0")) { throw new Exception("You may not have the permission to Modify/Delete the Entry. Please consult Admin."); }
                    dt = null;
                }
            }

            return u;
        }

        public static async Task<List<ExpertiseLevel>> ExpertiseLevel()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExpertiseLevel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<ExpertiseLevel> l = ErpWeb.Services.Models.DTO.ExpertiseLevel(dr);
            return l;
        }

        public static async Task<List<ExpertiseLevel>> ExpertiseLevel(int EntryID)
        {
            return DTO.ExpertiseLevel(await Utils.V("SELECT * FROM [dbo].[tbExpertiseLevel] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
