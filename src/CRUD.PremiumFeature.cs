/*
 * Edits, deletes and reads PremiumFeature records by building text fragments, passing them to the
 * Utils helpers K, M and V, and mapping the results through DTO.PremiumFeature. UpdateAsync and
 * DeleteAsync first run BusinessLogic.ValidateBeforePost and then LoadForChangeAsync.
 * LoadForChangeAsync stops the change unless exactly one stored row matches the EntryID, its
 * SysRowVersion equals the caller's, and a cross-user check passes. The read methods differ only
 * in the query text they pass to V. The sort and filter variants check the caller's text before
 * appending it.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using static System.Net.Mime.MediaTypeNames;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PremiumFeature>> UpdateAsync(PremiumFeature rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);

            string Vals = "";
            string CommVals = "";
            string s = "";
            string DBVal = "";

            // The stored copy is the baseline for the comparison below, and loading it also
            // applies the row-count, version and cross-user checks.
            var DB = await LoadForChangeAsync(rec);

            // The key goes into CommVals rather than Vals, so it is sent to K in every call.
            s = valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CommVals += global::A.OTWB.B(1492638) + s;

            // Each field is passed through valNull on both sides and appended only when the texts
            // differ, so Vals holds just the changed columns. CreatedBy and CreatedOn are never
            // compared, so this method cannot change them.
            s = valNull(rec.PremiumFeatureName);
            DBVal = valNull(DB.PremiumFeatureName);
            if (s != DBVal) Vals = Vals + global::A.OTWB.B(1543406) + s;
            s = valNull(rec.ExcessOver.ToString(), true);
            DBVal = valNull(DB.ExcessOver.ToString(), true);
            if (s != DBVal) Vals = Vals + global::A.OTWB.B(1543478) + s;
            s = valNull(rec.UpdatedBy.ToString(), true);
            DBVal = valNull(DB.UpdatedBy.ToString(), true);
            if (s != DBVal) Vals = Vals + global::A.OTWB.B(1492412) + s;
            s = valNull(ToDateString(rec.UpdatedOn));
            DBVal = valNull(ToDateString(DB.UpdatedOn));
            if (s != DBVal) Vals = Vals + global::A.OTWB.B(1492464) + s;
            s = valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DBVal = valNull(DB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s != DBVal) Vals = Vals + global::A.OTWB.B(1492516) + s;

            // When nothing changed, the method returns null rather than an empty list, so callers
            // must test for null.
            if (Vals == "") return null;

            // Substring(2) and Substring(5) trim the lead-in that the first appended piece gives
            // Vals and CommVals. Both strings are non-empty here: Vals was checked above, and
            // CommVals always holds the key.
            var rd = await Utils.K(global::A.OTWB.B(1543509), Vals.Substring(2), CommVals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var main = DTO.PremiumFeature(rd);
            return main;
        }
        public static async Task<int> DeleteAsync(PremiumFeature rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Delete);

            string Vals = "";
            string s = "";

            // DB is not read afterward. The call is made for its checks, which throw before M runs
            // when the row is missing, stale or not permitted.
            PremiumFeature DB = await LoadForChangeAsync(rec);

            s = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = global::A.OTWB.B(1525);
            Vals += global::A.OTWB.B(1492638) + s;
            return await Utils.M(global::A.OTWB.B(1543509), Vals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async Task<PremiumFeature> LoadForChangeAsync(PremiumFeature rec)
        {
            var db = await PremiumFeature(rec.EntryID);
            // Zero rows and more than one row both throw, so a duplicated EntryID is treated like
            // a missing one.
            if (db == null || db.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            var DB = db[0];

            // A caller whose SysRowVersion differs from the stored one read the row before it last
            // changed, so the change is refused before any write.
            if (DB.SysRowVersion != rec.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra check applies only when the editor and the creator are both known and they
            // differ. Editing one's own record skips straight to the return.
            if (rec.UpdatedBy.HasValue && DB.CreatedBy.HasValue && DB.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                var record = await DTO.Config(global::A.OTWB.B(14533) + rec.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the editor returns at once and skips the lookups below.
                if (record != null && record.Count > 0) return DB;

                var UserDataBLL = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + DB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the creator is found, active and not
                // deleted. An unknown, inactive or deleted creator lets the change through.
                if (UserDataBLL != null && UserDataBLL.Count > 0 && UserDataBLL[0].IsActive && !UserDataBLL[0].IsDeleted)
                {
                    var SP_W_CAP_Comp_DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + rec.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + DB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A missing table, no rows, or a first cell equal to the B(1534) value all
                    // count as refusal.
                    if (SP_W_CAP_Comp_DT == null || SP_W_CAP_Comp_DT.Rows.Count == 0 || SP_W_CAP_Comp_DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    SP_W_CAP_Comp_DT = null;
                }
                record = null;
                UserDataBLL = null;
            }

            return DB;
        }
        public static async Task<List<PremiumFeature>> PremiumFeatureList()
        {
            var rd = await V(ErpWeb.Services.Models.PremiumFeature.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var main = DTO.PremiumFeature(rd);
            return main;
        }
        public static async Task<List<PremiumFeature>> PremiumFeature(int PassedValue)
        {
            var rd = await V(global::A.OTWB.B(1543550) + PassedValue.ToString(CultureInfo.InvariantCulture));
            var main = DTO.PremiumFeature(rd);
            return main;
        }
        public static async Task<List<PremiumFeature>> PremiumFeatureSearch(string SearchText)
        {
            // A null SearchText throws at ToLower. Text longer than 150 characters throws unless
            // it equals the B(1525) value, ignoring case.
            if (SearchText.ToLower() != global::A.OTWB.B(1525))
            {
                if (SearchText.Length > 150) throw new Exception(global::A.OTWB.B(1543665));
            }
            var rd = await V(global::A.OTWB.B(1543797) + Utils.SingleQuotesExceptNull(SearchText));
            var main = DTO.PremiumFeature(rd);
            return main;

        }
        public static async Task<List<PremiumFeature>> PremiumFeaturePage(string SearchText, int Offset, int Limit)
        {
            var rd = await V(ErpWeb.Services.Models.PremiumFeature.ALL(SearchText, Offset, Limit));
            var main = DTO.PremiumFeature(rd);
            return main;
        }

        public static async Task<List<PremiumFeature>> PremiumFeaturePageSorted(string SearchText, string SortExpr, int SortDir, int Offset, int Limit)
        {
            // A null or empty SortExpr skips this test. Otherwise the text must be an optional
            // "order by" followed by comma-separated names made of word characters, dots or
            // brackets, each optionally followed by asc or desc. For example, "Name desc,
            // [EntryID]" passes, and "Name + 1" fails because '+' is not allowed.
            if (!string.IsNullOrEmpty(SortExpr) && !System.Text.RegularExpressions.Regex.IsMatch(SortExpr, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new Exception("Invalid sort expression");
            var rd = await V(ErpWeb.Services.Models.PremiumFeature.ALL(SearchText, Offset, Limit) + global::A.OTWB.B(1493668) + SortExpr + global::A.OTWB.B(1493675) + SortDir.ToString(CultureInfo.InvariantCulture));
            var main = DTO.PremiumFeature(rd);
            return main;
        }
        public static async Task<List<PremiumFeature>> PremiumFeaturePageWhere(string SearchText, int Offset, int Limit, string WhereClause = "")
        {
            // WhereClause is appended verbatim, so IsFilterCondition is the only check on it,
            // including on the default empty string.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var rd = await V(ErpWeb.Services.Models.PremiumFeature.ALL(SearchText, Offset, Limit) + WhereClause);
            var main = DTO.PremiumFeature(rd);
            return main;
        }
    }
}
