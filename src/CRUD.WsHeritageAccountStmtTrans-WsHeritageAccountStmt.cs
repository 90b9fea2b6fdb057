/*
 * Handles WsHeritageAccountStmt rows through a delete-style call, a concurrency and ownership
 * guard, and several query overloads whose readers are mapped by DTO.WsHeritageAccountStmt.
 * WsHeritageAccountStmtTrans validates with CrudAction.Delete, runs the guard and then passes text
 * built from the entry ID to Utils.ExecuteSQLAsync. The guard reloads the row through the
 * EnterpriseWsHeritageAccountStmt_SEL procedure and compares SysRowVersion. When the updater is
 * not the creator, it also checks config, user-role and enterprise data. The remaining overloads
 * either extend WsHeritageAccountStmt.ALL or call the same procedure with validated filter values.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        public static async Task<int> WsHeritageAccountStmtTrans(WsHeritageAccountStmt m)
        {
            try
            {
                // Delete validation runs first, then the guard, which throws on a missing, changed
                // or protected row before anything is executed.
                await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
                var PostingSQL = "";
                var EntryIDList = "";
                var ovMaster = await CRUD.WsHeritageAccountStmt(m);
                EntryIDList = m.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryIDList)) EntryIDList = "-1";
                PostingSQL += "" + "\r\n" + EntryIDList;
                int r = await ErpWeb.Services.MyCode.Utils.ExecuteSQLAsync((1).ToString(), PostingSQL.Substring(5).Replace("[^", "--[^"));
                return r;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Reloads by EntryID and requires exactly one row; a different SysRowVersion throws
        /// RecordAlreadyChanged.
        /// </summary>
        public static async Task<WsHeritageAccountStmt> WsHeritageAccountStmt(WsHeritageAccountStmt m)
        {
            try
            {
                List<WsHeritageAccountStmt> list = await CRUD.WsHeritageAccountStmt(m.EntryID);
                if (list == null || list.Count == 1 == false) throw new Exception(ErrorMessages.RecordNotPresent);
                WsHeritageAccountStmt ov = list[0];
                if (ov.SysRowVersion != m.SysRowVersion) throw new Exception(ErrorMessages.RecordAlreadyChanged);
                // When UpdatedBy and CreatedBy are both set and differ, an empty config result
                // leads on to the user-role lookup for the creator.
                if (m.UpdatedBy != null && ov.CreatedBy != null && ov.CreatedBy.Value != m.UpdatedBy.Value)
                {
                    List<Config> configs = await DTO.Config("tbWsHeritageAccountStmts" + " " + m.UpdatedBy.Value.ToString() + " enterprise");
                    if (configs == null || configs.Count == 0)
                    {
                        List<UserData> usrTmp = await DTO.UserData($"select ue.UsrCode,r.UsrRoleId from tbSysUserWiseEnterprises ue inner join tbSysUserWiseRoles r on ue.EntryID=r.UserEntryID and ue.EntCode='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")}' and r.LogSessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")} and ue.UsrCode={ov.CreatedBy.Value} and r.TranCode=1 and r.IsSelect=1");
                        // The enterprise check applies only to an active, non-deleted creator and
                        // needs a shared enterprise with RoleType 0. A null table, no rows or a
                        // first cell of "0" throw.
                        if (usrTmp != null && usrTmp.Count > 0 && usrTmp[0].IsActive && !usrTmp[0].IsDeleted)
                        {
                            DataTable dtAdmin = await ErpWeb.Services.MyCode.Utils.GetDTAsync($"select distinct 1 from tbSysUserWiseEnterprises with (nolock) where EntCode in (select EntCode from tbSysUserWiseEnterprises with (nolock) where UsrCode={m.UpdatedBy.Value} and UserEntryID={ov.CreatedBy.Value}) and RoleType=0");
                            if (!(dtAdmin != null && dtAdmin.Rows.Count != 0) || dtAdmin.Rows[0][0].ToString() == "0") throw new Exception("Your account is not same as that of the owner of the order");
                            dtAdmin = null;
                        }
                        configs = null;
                        usrTmp = null;
                    }
                }
                // The stored row, not the caller's copy, is returned.
                WsHeritageAccountStmt Result = ov;
                return Result;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt()
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsHeritageAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsHeritageAccountStmt(sdr);
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(int EntryID)
        {
            // The ID is appended after the procedure name, so ID 5 gives
            // "EnterpriseWsHeritageAccountStmt_SEL 5".
            string sql = "EnterpriseWsHeritageAccountStmt_SEL" + " " + EntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.WsHeritageAccountStmt(sdr);
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(string AccCode, string AccName, string ParticularName, string WEF, string FromDate, string ToDate)
        {
            try
            {
                // Each filter may be "null" in any casing to skip its check. Otherwise AccCode
                // must parse as an int, each name may hold at most 50 characters, and the three
                // dates must parse as DateTime.
                if (AccCode.ToLower() != "null" && !int.TryParse(AccCode, out int AccCode2)) throw new Exception("AccCode1 should be valid AccEntryID");
                if (AccName.ToLower() != "null" && AccName.Length > 50) throw new Exception("AccName should be less than 50 character long");
                if (ParticularName.ToLower() != "null" && ParticularName.Length > 50) throw new Exception("ParticularName should be less than 50 character long");
                if (WEF.ToLower() != "null" && !DateTime.TryParse(WEF, out DateTime WEF2)) throw new Exception("WEF should be valid Date");
                if (FromDate.ToLower() != "null" && !DateTime.TryParse(FromDate, out DateTime FromDate2)) throw new Exception("FromDate should be valid Date");
                if (ToDate.ToLower() != "null" && !DateTime.TryParse(ToDate, out DateTime ToDate2)) throw new Exception("ToDate should be valid Date");
                // AccCode goes in as given and the two names go through SingleQuotesExceptNull,
                // while the dates are inserted as typed once they have passed the checks.
                SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V("exec EnterpriseWsHeritageAccountStmt_SEL " + AccCode + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(AccName) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ParticularName) + ",'" + WEF + "','" + FromDate + "','" + ToDate);
                return DTO.WsHeritageAccountStmt(sdr);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(string Criteria, int StartIndex, int MaxRows)
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsHeritageAccountStmt.ALL(Criteria, StartIndex, MaxRows));
            return DTO.WsHeritageAccountStmt(sdr);
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(string Criteria, string Condition, int Option, int StartIndex, int MaxRows)
        {
            // Condition and Option follow the ALL text with nothing between them, so " AND
            // Status=" and 2 give " AND Status=2".
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsHeritageAccountStmt.ALL(Criteria, StartIndex, MaxRows) + "" + Condition + "" + Option.ToString(CultureInfo.InvariantCulture));
            return DTO.WsHeritageAccountStmt(sdr);
        }

        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(string Criteria, int StartIndex, int MaxRows, string WhereCondition)
        {
            // WhereCondition is appended verbatim, so IsFilterCondition must accept it or "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(WhereCondition)) throw new System.Exception("Invalid filter");
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsHeritageAccountStmt.ALL(Criteria, StartIndex, MaxRows) + WhereCondition);
            return DTO.WsHeritageAccountStmt(sdr);
        }
    }
}
