/*
 * Reads ReportName rows and builds the edit and delete texts for them, sending SQL to V, K or M
 * and mapping each reader through DTO. The read overloads differ in what they add to the base
 * query: nothing, an EntryID, a length-capped condition, or a sort clause. CheckReportName runs
 * before both writes. It reloads the row by EntryID and refuses it when the SysRowVersion differs.
 * When the editor is not the creator, it runs log, user and unit lookups that can throw.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ReportName

        public async static Task<List<ReportName>> ReportName()
        {
            SqlDataReader W = await Utils.V(ErpWeb.Services.Models.ReportName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ReportName(W);
        }
        public async static Task<List<ReportName>> ReportName(int zid) //單獨一筆
        {
            // The inner filter 0=0 is always true, so only the outer WHERE selects the row; zid 12
            // gives "...SELECT * FROM A WHERE EntryID=12".
            SqlDataReader W = await Utils.V(@"
WITH A AS
(
SELECT * FROM ReportName WHERE 0=0
)
SELECT * FROM A WHERE EntryID=" + zid.ToString(CultureInfo.InvariantCulture));
            return DTO.ReportName(W);
        }
        public async static Task<List<ReportName>> ReportName(string ZWhereX) //條件式查詢
        {
            // Conditions longer than 500 characters throw. An empty string passes, and a null one
            // throws from ToLower.
            if (ZWhereX.ToLower() != "" && ZWhereX.Length > 500) throw new Exception("查詢條件過長");
            // The condition passes through SingleQuotesExceptNull and is then appended after
            // "WHERE 0=0" with only a line break between them.
            SqlDataReader W = await Utils.V(@"
WITH A AS
(
SELECT * FROM ReportName WHERE 0=0
)
SELECT * FROM A WHERE 0=0
" + Utils.SingleQuotesExceptNull(ZWhereX));
            return DTO.ReportName(W);
        }
        public async static Task<List<ReportName>> ReportName(string ZWhereX, int ZRow, int ZCol) //條件式查詢，抓取第N到第Col筆
        {
            SqlDataReader W = await Utils.V(ErpWeb.Services.Models.ReportName.ALL(ZWhereX, ZRow, ZCol));
            return DTO.ReportName(W);
        }
        public async static Task<List<ReportName>> ReportName(string VX, string IX, int EX, int LimitRow, int LimitCol) //條件式查詢，抓取第N到第Col筆
        {
            // EX is an int, so the clause orders by column position: EX 2 produces "order by 2"
            // and sorts by the second selected column. IX is inserted unchanged between the base
            // query and the ORDER BY.
            SqlDataReader W = await Utils.V(ErpWeb.Services.Models.ReportName.ALL(VX, LimitRow, LimitCol) + " " + IX + " order by " + EX.ToString(CultureInfo.InvariantCulture));
            return DTO.ReportName(W);
        }
        public async static Task<List<ReportName>> ReportName(string VX, int LimitRow, int LimitCol, string SortBy) //條件式查詢，抓取第N到第Col筆
        {
            // SortBy goes straight after the ALL text, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(SortBy)) throw new Exception("Invalid filter");
            SqlDataReader W = await Utils.V(ErpWeb.Services.Models.ReportName.ALL(VX, LimitRow, LimitCol) + SortBy);
            return DTO.ReportName(W);
        }
        /// <summary>
        /// Returns the stored row for P.EntryID, or throws a resource message when that row is
        /// missing, has changed, or fails the user checks below.
        /// </summary>
        private async static Task<ReportName> CheckReportName(ReportName P)
        {
            var Ws = await ReportName(P.EntryID);  //再檢查SysRowVersion看看有無不合
            if (Ws == null || Ws.Count != 1) throw new Exception(Resources.PrideLix繳費系統.API_SearchDataFail);
            if (Ws[0].SysRowVersion != P.SysRowVersion) throw new Exception(Resources.PrideLix繳費系統.API_UpdatedAlreadyFail);

            // The further checks apply only when both IDs are set; otherwise the stored row is
            // returned directly.
            if (P.UpdatedBy.HasValue && Ws[0].CreatedBy.HasValue)
            {
                if (Ws[0].CreatedBy.Value != P.UpdatedBy.Value)
                {
                    //填表人與執行編輯者不同人，把填表人找出來確認他是否在職(也許已離開單位)
                    var Config = await DTO.Config(@"
WITH A AS
(
SELECT LogFields,LogType,TableName,TableEntryID,TableActionType,LogTime FROM TableLog
)
SELECT TOP 1 * FROM A WHERE LogFields LIKE '%[[]UpdatedBy=" + P.UpdatedBy.Value.ToString() +"]%'");
                    if (Config == null || Config.Count == 0)
                    {
                        // Session values have their single quotes doubled before being placed
                        // inside quotes, and the "" + prefix turns a null session value into an
                        // empty string.
                        var Data = await DTO.UserData(@"
WITH A AS
(
SELECT EntryID,HRID,CName,EMail,UnitID,TitleID,IsActive,IsDeleted FROM UserData
)
SELECT TOP 1 * FROM A WHERE HRID='" + ("" + Utils.GetSessionValue(Sessions.UserEntryID)).Replace("'", "''")
+ "' AND gUUID='" + ("" + Utils.GetSessionValue(Sessions.SessionID)).Replace("'", "''")
+ "' AND EntryID=" + Ws[0].CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                        if (Data != null && Data.Count > 0 && Data[0].IsActive && !Data[0].IsDeleted)
                        {
                            //找此使用者目前所屬單位
                            var Unit = await Utils.GetDTAsync(@"
WITH A AS
(
SELECT EntryID,CName,UnitID,UnitType,HigherUnitID,IsActive,IsDeleted FROM UnitInfo
)
SELECT TOP 1 CName FROM A WHERE EntryID=(SELECT TOP 1 UnitID FROM A WHERE EntryID=" + P.UpdatedBy.Value.ToString() + " OR EntryID=" + Ws[0].CreatedBy.Value.ToString() + ") AND IsActive=1 AND IsDeleted=0");
                            if (Unit == null || Unit.Rows.Count == 0 || Unit.Rows[0][0].ToString() == "") throw new Exception(Resources.PrideLix繳費系統.API_UpdatedAlreadyFail_SimulateSuccess);
                        }
                    }
                }
            }
            return Ws[0];
        }
        /// <summary>
        /// The edit flow validates, reloads through CheckReportName, then compares each column's
        /// formatted text with the stored row.
        /// </summary>
        public async Task<List<ReportName>> UReportName(ReportName P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Edit);

            string z = ""; string zw = ""; string zid = "";
            var W = await CheckReportName(P);
            zid = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // zw keeps the key condition and z the changed assignments, while zid is reused as
            // scratch space for each new value.
            zw = zw + " AND EntryID=" + zid;
            zid = ""; zid = Utils.valNull(P.ReportBaseName);
            // Only differing columns join z. CreatedBy and CreatedOn are not compared, so they
            // cannot change here.
            if (zid != Utils.valNull(W.ReportBaseName)) z = z + ", ReportBaseName=" + zid;
            zid = ""; zid = Utils.valNull(P.MainSourceTable.ToString(CultureInfo.InvariantCulture), true);
            if (zid != Utils.valNull(W.MainSourceTable.ToString(CultureInfo.InvariantCulture), true)) z = z + ", MainSourceTable=" + zid;
            zid = ""; zid = Utils.valNull(P.SourceSP.ToString(), true);
            if (zid != Utils.valNull(W.SourceSP.ToString(), true)) z = z + ", SourceSP=" + zid;
            zid = ""; zid = Utils.valNull(P.IsEidRequired.ToString(CultureInfo.InvariantCulture), true);
            if (zid != Utils.valNull(W.IsEidRequired.ToString(CultureInfo.InvariantCulture), true)) z = z + ", IsEidRequired=" + zid;
            zid = ""; zid = Utils.valNull(P.IsDuplicateAllowed.ToString(CultureInfo.InvariantCulture), true);
            if (zid != Utils.valNull(W.IsDuplicateAllowed.ToString(CultureInfo.InvariantCulture), true)) z = z + ", IsDuplicateAllowed=" + zid;
            zid = ""; zid = Utils.valNull(P.IsNotTracked.ToString(CultureInfo.InvariantCulture), true);
            if (zid != Utils.valNull(W.IsNotTracked.ToString(CultureInfo.InvariantCulture), true)) z = z + ", IsNotTracked=" + zid;
            zid = ""; zid = Utils.valNull(P.UpdatedBy.ToString(), true);
            if (zid != Utils.valNull(W.UpdatedBy.ToString(), true)) z = z + ", UpdatedBy=" + zid;
            zid = ""; zid = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            if (zid != Utils.valNull(Utils.ToDateString(W.UpdatedOn))) z = z + ", UpdatedOn=" + zid;
            zid = ""; zid = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (zid != Utils.valNull(W.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) z = z + ", IsDeleted=" + zid;
            
            // With no differences, the method returns null and K is not called.
            if (z != "")
            {
                // Substring(2) and Substring(5) remove the leading ", " and " AND ", and single
                // quotes in the key condition are doubled before it is passed.
                SqlDataReader Return = await Utils.K("ReportName", z.Substring(2), zw.Substring(5).Replace("'", "''"));
                return DTO.ReportName(Return);
            }
            return null;
        }
        public async Task<int> DReportName(ReportName P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Delete);
            // CheckReportName runs only as a guard here: a changed or missing row throws before M
            // is reached.
            await CheckReportName(P);

            string z = "";
            string zid = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(zid)) zid = Resources.PrideLix繳費系統.PARAM_ZEROSEG;
            z = z + " AND EntryID=" + zid;
            // Returns M's int result for the condition "EntryID=<id>".
            return await Utils.M("ReportName", z.Substring(5).Replace("'", "''"));
        }
        #endregion

    }
}
