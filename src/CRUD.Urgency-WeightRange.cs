/*
 * Reads and writes weight-range rows, plus one Urgency lookup that appends a caller suffix to the
 * ALL query. Readers build query text, await V and map the SqlDataReader through DTO.WeightRange.
 * Post, Put and Delete first run BusinessLogic.ValidateBeforePost. Put and Delete then call
 * GetForChange, which reloads the stored row and throws on a missing row, a stale SysRowVersion or
 * a refused cross-user change before I, K or M is called. Most text fragments come from OTWB.B, so
 * column order and the separator lengths stripped by Substring must stay in step with those
 * fragments.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Urgency>> Urgency(string Search, int GroupID, int WarehouseID, string Suffix)
        {
            // Suffix is appended unchanged after the ALL text.
            string SQL = ErpWeb.Services.Models.Urgency.ALL(Search, GroupID, WarehouseID) + Suffix;
            SqlDataReader rS = await V(SQL);
            return DTO.Urgency(rS);
        }

        #region WeightRange

        public static async Task<List<WeightRange>> WeightRange()
        {
            // Empty filter with the default page number and size.
            string SQL = ErpWeb.Services.Models.WeightRange.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader rS = await V(SQL);
            return DTO.WeightRange(rS);
        }

        public static async Task<List<WeightRange>> WeightRange(int EntryID)
        {
            // The id is written with the invariant culture, so the number carries no group
            // separators.
            string SQL = OTWB.B(1538181) + EntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader rS = await V(SQL);
            return DTO.WeightRange(rS);
        }

        public static async Task<List<WeightRange>> WeightRange(string WeightRange)
        {
            // Input longer than 100 characters is refused unless, ignoring case, it equals
            // OTWB.B(1525); a null argument fails at ToLower.
            if (WeightRange.ToLower() != OTWB.B(1525) && WeightRange.Length > 100) throw new Exception(OTWB.B(1538290));
            string SQL = OTWB.B(1538415) + SingleQuotesExceptNull(WeightRange);
            SqlDataReader rS = await V(SQL);
            return DTO.WeightRange(rS);
        }

        public static async Task<List<WeightRange>> Post(WeightRange WR)
        {
            await BusinessLogic.ValidateBeforePost(WR, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // SQL holds only the name fragment, while FldStr, ValStr and set get one fragment per
            // column, set adding each value after OTWB.B(2226); every column is appended to all of
            // them at the same position, so adding or moving a column means touching each string.
            string FldStr = "", ValStr = "", v = "", set = "", SQL = "";
            v = valNull(WR.WeightRangeName);
            SQL = SQL + OTWB.B(1537895) + v;
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1537942);
            ValStr = ValStr + OTWB.B(1537977) + v;

            // Numeric values go through valNull with true, unlike the text name above.
            v = valNull(WR.StartWeightGm.ToString(), true);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1538018);
            ValStr = ValStr + OTWB.B(1538049) + v;

            v = valNull(WR.EndWeightGm.ToString(), true);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1538086);
            ValStr = ValStr + OTWB.B(1538113) + v;

            v = valNull(WR.CreatedBy.ToString(), true);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1492285);
            ValStr = ValStr + OTWB.B(1492308) + v;

            v = valNull(ToDateString(WR.CreatedOn));
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1492337);
            ValStr = ValStr + OTWB.B(1492360) + v;

            // The last three columns get fixed values; their ValStr fragments are the ones Put
            // uses for UpdatedBy, UpdatedOn and IsDeleted, so a new row starts with the first two
            // at OTWB.B(1525) and the third at OTWB.B(1534).
            v = OTWB.B(1525);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1492389);
            ValStr = ValStr + OTWB.B(1492412) + v;

            v = OTWB.B(1525);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1492441);
            ValStr = ValStr + OTWB.B(1492464) + v;

            v = OTWB.B(1534);
            set = set + OTWB.B(2226) + v;
            FldStr += OTWB.B(1492493);
            ValStr = ValStr + OTWB.B(1492516) + v;

            // Substring(2) drops the leading separator of the first fragment in FldStr, set and
            // ValStr, and Substring(5) does the same for SQL, so those first fragments must begin
            // with exactly that many characters; Replace then swaps every OTWB.B(1492606) in the
            // name clause for OTWB.B(1492621).
            SqlDataReader rS = await I
                        (
                            OTWB.B(1538146), 
                            FldStr.Substring(2), 
                            set.Substring(2),
                            ValStr.Substring(2),
                            SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))
                        );

            return DTO.WeightRange(rS);
        }

        public static async Task<List<WeightRange>> Put(WeightRange WR)
        {
            await BusinessLogic.ValidateBeforePost(WR, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string U = "", wv = "", v = "", db_v = "";
            // Throws before any text is built if the row is gone, stale or refused for this user;
            // the returned row is the baseline for change detection.
            WeightRange db_WR = await CRUD.GetForChange(WR);
            
            // wv carries only the EntryID clause, which names the row to update.
            v = valNull(WR.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wv = wv + OTWB.B(1492638) + v;

            // Each field is formatted the same way on both sides and added to U only when it
            // differs: if EndWeightGm alone moves from 500 to 750, U ends with a single fragment.
            v = valNull(WR.WeightRangeName);
            db_v = valNull(db_WR.WeightRangeName);
            if (v != db_v) U = U + OTWB.B(1537977) + v;

            v = valNull(WR.StartWeightGm.ToString(), true);
            db_v = valNull(db_WR.StartWeightGm.ToString(), true);
            if (v != db_v) U = U + OTWB.B(1538049) + v;

            v = valNull(WR.EndWeightGm.ToString(), true);
            db_v = valNull(db_WR.EndWeightGm.ToString(), true);
            if (v != db_v) U = U + OTWB.B(1538113) + v;

            // CreatedBy and CreatedOn are not compared, so Put never rewrites them.
            v = valNull(WR.UpdatedBy.ToString(), true);
            db_v = valNull(db_WR.UpdatedBy.ToString(), true);
            if (v != db_v) U = U + OTWB.B(1492412) + v;

            v = valNull(ToDateString(WR.UpdatedOn));
            db_v = valNull(ToDateString(db_WR.UpdatedOn));
            if (v != db_v) U = U + OTWB.B(1492464) + v;

            v = valNull(WR.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            db_v = valNull(db_WR.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (v != db_v) U = U + OTWB.B(1492516) + v;

            // When nothing changed, null is returned without calling K, so callers must handle a
            // null list.
            if (U == "") return null;

            SqlDataReader rS = await K
                (
                    OTWB.B(1538146),
                    U.Substring(2), /*(ex) is the Individual Field = Value */
                    wv.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)) /*(ex) is the Field=Val*/
                );

            return DTO.WeightRange(rS);
        }

        public static async Task<int> Delete(WeightRange E)
        {
            await BusinessLogic.ValidateBeforePost(E, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // Called for its checks only; W itself is not read.
            WeightRange W = await CRUD.GetForChange(E);
            string wv = "", v = "";
            v = E.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v)) v = OTWB.B(1525);
            wv = wv + OTWB.B(1492638) + v;

            int RowsAffected;
            // Returns the count that M reports.
            RowsAffected = await M
                (
                    OTWB.B(1538146),
                    wv.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)) /*(ex) is the Field=Val*/
                );

            return RowsAffected;
        }

        /// <summary>
        /// Shared guard for Put and Delete, with the same rules as the unit-of-measure Update:
        /// exactly one stored row, an equal SysRowVersion, and cross-user checks only when
        /// UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        private static async Task<WeightRange> GetForChange(WeightRange WR)
        {
            List<WeightRange> WRs = await CRUD.WeightRange(WR.EntryID);
            if (WRs == null || WRs.Count != 1) throw new Exception(OTWB.B(1492669));
            WeightRange db_WR = WRs[0];
            if (!(db_WR.SysRowVersion == WR.SysRowVersion)) throw new Exception(OTWB.B(1492740));

            if (WR.UpdatedBy.HasValue && db_WR.CreatedBy.HasValue && db_WR.CreatedBy.Value != WR.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(OTWB.B(14533) + WR.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any config row for the updater allows the change at once.
                if (Configs != null && Configs.Count > 0) return db_WR;

                List<UserData> Users = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                    + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                    + OTWB.B(393186) + db_WR.CreatedBy.Value.ToString()
                    + OTWB.B(16452) + "1" + OTWB.B(16477) + "1");

                // The final query runs only for an active, not deleted creator; otherwise the
                // stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await GetDTAsync(OTWB.B(1492892) + WR.UpdatedBy.Value.ToString() + OTWB.B(2226) + db_WR.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when that query yields no row or its first cell equals OTWB.B(1534).
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                }
            }

            return db_WR;
        }

        #endregion

    }
}
