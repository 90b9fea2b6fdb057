/*
 * Lists FrequencyPerHour rows through the LS overloads, updates them with FrequencyPerHourUpdate
 * and deletes them with D. It also reads one row by EntryID with a bound parameter. Update and D
 * both await BusinessLogic.ValidateBeforePost and then FrequencyPerHourPrev. That call loads the
 * stored row, requires exactly one match and an equal SysRowVersion, and may check access through
 * config, stored-procedure and security-matrix lookups. Update compares each field with the stored
 * row and sends only the changed assignments to Utils.K; D sends only the key to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* FrequencyPerHour START */
        public static async Task<List<FrequencyPerHour>> LS()
        {
            // Uses an empty condition with the Utils default page number and page size.
            return DTO.FrequencyPerHour(await Utils.V(ErpWeb.Services.Models.FrequencyPerHour.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }

        public static async Task<List<FrequencyPerHour>> LS(int OrgEntityID)
        {
            // Filters dbo.FrequencyPerHour on OrgEntityID, written with invariant formatting.
            return DTO.FrequencyPerHour(await Utils.V(@"SELECT * FROM dbo.FrequencyPerHour a WHERE 1=1 and a.OrgEntityID=" + OrgEntityID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FrequencyPerHour>> LS(string OrderBy, string Offset, string FetchNext)
        {
            // Each string must be empty or an integer. The else-if chain reports only the first
            // bad argument. Valid input such as "1", "0", "25" becomes "exec FrequencyPerHourR 1,
            // 0, 25".
            if (OrderBy.ToLower() != "" && !int.TryParse(OrderBy, out int i)) throw new Exception("Invalid input in Order By");
            else if (Offset.ToLower() != "" && !int.TryParse(Offset, out i)) throw new Exception("Invalid input in Offset");
            else if (FetchNext.ToLower() != "" && !int.TryParse(FetchNext, out i)) throw new Exception("Invalid input in FetchNext");

            return DTO.FrequencyPerHour(await Utils.V(@"exec FrequencyPerHourR " + OrderBy + @", " + Offset + @", " + FetchNext));
        }

        public static async Task<List<FrequencyPerHour>> LS(string OrderBy, int Offset, int FetchNext)
        {
            return DTO.FrequencyPerHour(await Utils.V(ErpWeb.Services.Models.FrequencyPerHour.ALL(OrderBy, Offset, FetchNext)));
        }

        public static async Task<List<FrequencyPerHour>> LS(string OrderBy, string ColumnName, int Value, int Offset, int FetchNext)
        {
            // ColumnName must be non-empty and contain only letters, digits and underscores.
            // "Hours_Interval" passes, while "a.b" or "x=1" is rejected before " and
            // a.<ColumnName>=<Value>" is appended.
            if (string.IsNullOrEmpty(ColumnName) || !ColumnName.All(c => char.IsLetterOrDigit(c) || c == '_')) throw new Exception("Invalid input in Column Name");

            return DTO.FrequencyPerHour(await Utils.V(ErpWeb.Services.Models.FrequencyPerHour.ALL(OrderBy, Offset, FetchNext) + @" and a." + ColumnName + @"=" + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FrequencyPerHour>> LS(string OrderBy, int Offset, int FetchNext, string Filter)
        {
            // Filter is appended directly, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.FrequencyPerHour(await Utils.V(ErpWeb.Services.Models.FrequencyPerHour.ALL(OrderBy, Offset, FetchNext) + Filter));
        }

        /// <summary>
        /// Returns the stored row for M.EntryID after checking that exactly one exists and that
        /// SysRowVersion matches. When the updater and creator are both set and differ, a Config
        /// row with Code equal to the updater id and the fixed Remarks text returns at once.
        /// Otherwise frmSecurityMatrix is run with the session user, session id and creator. Only
        /// an active, undeleted first result leads to the SecurityMatrixPerUser lookup, which must
        /// return a non-"0" value.
        /// </summary>
        private static async Task<FrequencyPerHour> FrequencyPerHourPrev(FrequencyPerHour M)
        {
            List<FrequencyPerHour> PrevList = await FrequencyPerHour(M.EntryID);
            if (PrevList == null || PrevList.Count != 1) throw new Exception("Data not found.");
            FrequencyPerHour Prev = PrevList[0];

            if (Prev.SysRowVersion != M.SysRowVersion) throw new Exception("Data changed by someone");
            if (M.UpdatedBy.HasValue && Prev.CreatedBy.HasValue && Prev.CreatedBy.Value != M.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(@" and a.Code = '" + M.UpdatedBy.Value.ToString() + @"' and a.Remarks='No. FrequencyPerHour UPDATE limit by per user'");
                if (config != null && config.Count > 0) return Prev;

                List<UserData> user = await DTO.UserData("exec frmSecurityMatrix '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @"','"
                    + Utils.GetSessionValue(Sessions.SessionID, "") + @"', " + Prev.CreatedBy.Value.ToString() + @",'" + 1.ToString() + @"', " + 1.ToString());
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // The module filter picks the entry marked 'FrequencyPerHour' and maps it to
                    // its parent, or to itself when ParentEntryID is null. Only grants for that
                    // top-level module count.
                    DataTable dtq = await Utils.GetDTAsync("select 1 from SecurityMatrixPerUser as a where a.Priv_EntryID=" + M.UpdatedBy.Value.ToString() + @" and a.CreatedBy=" + Prev.CreatedBy.Value.ToString() + @" and a.IsActive=1 and a.IsDeleted=0 and
                                    Modules_EntryID in (select case when a.ParentEntryID is Null THEN a.EntryID else a.ParentEntryID end as TopEntryID from tblModules as a where a.Remarks = 'FrequencyPerHour')", false, "", "");
                    // A missing table, no rows or a first value of "0" all refuse the update.
                    if (dtq == null || dtq.Rows.Count == 0 || dtq.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not Permitted to UPDATE this entry.");
                }
            }

            return Prev;
        }

        public static async Task<List<FrequencyPerHour>> FrequencyPerHourUpdate(FrequencyPerHour M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);

            string sResult = "";
            string sqlIns = "";
            string PrevVal = ""; string CurVal = "";

            // Throws before any comparison if the row is missing, stale or not permitted; Prev
            // holds the stored values.
            FrequencyPerHour fnPrev = await FrequencyPerHourPrev(M);
            FrequencyPerHour Prev = fnPrev;
            fnPrev = null;

            // sqlIns carries only the EntryID key. Here PrevVal holds values taken from M and
            // CurVal the stored ones.
            PrevVal = Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlIns += ", " + PrevVal;

            // A field is added only when its formatted text differs. For example, if only
            // MinuteOfHour changes from 15 to 30, sResult becomes ", MinuteOfHour=30".
            PrevVal = Utils.valNull(M.FrequencyName);
            CurVal = Utils.valNull(Prev.FrequencyName);
            if (PrevVal != CurVal) sResult += ", FrequencyName=" + PrevVal;

            PrevVal = Utils.valNull(M.HoursInterval.ToString(CultureInfo.InvariantCulture), true);
            CurVal = Utils.valNull(Prev.HoursInterval.ToString(CultureInfo.InvariantCulture), true);
            if (PrevVal != CurVal) sResult += ", HoursInterval=" + PrevVal;

            PrevVal = Utils.valNull(M.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            CurVal = Utils.valNull(Prev.MinuteOfHour.ToString(CultureInfo.InvariantCulture), true);
            if (PrevVal != CurVal) sResult += ", MinuteOfHour=" + PrevVal;

            PrevVal = Utils.valNull(M.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            CurVal = Utils.valNull(Prev.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            if (PrevVal != CurVal) sResult += ", SecondOfMinute=" + PrevVal;

            PrevVal = Utils.valNull(M.UpdatedBy.ToString(), true);
            CurVal = Utils.valNull(Prev.UpdatedBy.ToString(), true);
            if (PrevVal != CurVal) sResult += ", UpdatedBy=" + PrevVal;

            PrevVal = Utils.valNull(Utils.ToDateString(M.UpdatedOn));
            CurVal = Utils.valNull(Utils.ToDateString(Prev.UpdatedOn));
            if (PrevVal != CurVal) sResult += ", UpdatedOn=" + PrevVal;

            PrevVal = Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            CurVal = Utils.valNull(Prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (PrevVal != CurVal) sResult += ", IsDeleted=" + PrevVal;

            // Returns null when nothing changed, rather than an empty list.
            if (sResult == "") return null;

            // Substring(2) removes the leading ", ", and "''" in the key becomes "'".
            return DTO.FrequencyPerHour(await Utils.K(@"FrequencyPerHour", sResult.Substring(2), sqlIns.Substring(2).Replace("''", "'")));
        }

        /// <summary>
        /// Deletes a FrequencyPerHour after validation and the same stored-row check as the update.
        /// The key string is built from EntryID and passed with the table name to Utils.M, whose
        /// int result is returned.
        /// </summary>
        public static async Task<int> D(FrequencyPerHour D)
        {
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);

            string sqlIns = "";
            FrequencyPerHour fnPrev = await FrequencyPerHourPrev(D);
            FrequencyPerHour Prev = fnPrev;
            fnPrev = null;

            var tem = D.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tem))
                tem = "NULL";
            sqlIns += ", " + tem;

            // Only the key is sent, after removing the leading ", " and turning "''" into "'".
            return await Utils.M(@"FrequencyPerHour", sqlIns.Substring(2).Replace("''", "'"));
        }

        /* FrequencyPerHour END */


        public static async Task<List<FrequencyPerHour>> FrequencyPerHour(int EntryID)
        {
            // EntryID is bound as @EntryID against [dbo].[tbFrequencyPerHour], and the reader is
            // mapped by DTO.FrequencyPerHour.
            return DTO.FrequencyPerHour(await Utils.V("SELECT * FROM [dbo].[tbFrequencyPerHour] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
