/*
 * Searches ReminderPhone records and creates, edits, deletes and reads SchoolManager records, with
 * every piece of SQL text taken from OTWB.B lookups. Create builds four texts in step, field by
 * field: a column list, a value list, an assignment list and a key condition from SchoolFK and
 * NoncorporateFK, then passes them to I. Edit and Delete validate and then call
 * SchoolManagerUpdate, which reloads the stored row, checks SysRowVersion and, when the updater is
 * not the creator, runs a permission chain. After that, Edit sends only changed assignments to K
 * and Delete sends the EntryID condition to M.
 */
using A;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ReminderPhone>> SearchStudentPhone(string filter, string fiscalYearRange, int userEntryID, int page, int pageSize)
        {
            // Only fiscalYearRange is checked with IsFilterCondition; it and the invariant-culture
            // userEntryID are appended to the paged query between fixed text pieces.
            if (!IsFilterCondition(fiscalYearRange)) throw new Exception("Invalid filter");
            string _where = ErpWeb.Services.Models.ReminderPhone.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + fiscalYearRange + global::A.OTWB.B(1493675) + userEntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await V(_where);
            return DTO.ReminderPhone(dr);
        }
        public static async Task<List<ReminderPhone>> SearchTeacherPhone(string filter, int page, int pageSize, string condition)
        {
            // The condition is appended to the paged query as given.
            string _where = ErpWeb.Services.Models.ReminderPhone.ALL(filter, page, pageSize) + condition;
            SqlDataReader dr = await V(_where);
            return DTO.ReminderPhone(dr);
        }

        public static async Task<List<SchoolManager>> Create(SchoolManager v)
        {
            // Validation runs before any text is built, so an invalid manager reaches no database
            // call.
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Create);

            string rv = "";
            string cf = "";
            string fv = "";
            string nn = "";
            string qm = "";

            // Each field adds to all four texts in the same order, so columns, values and
            // assignments stay aligned; only SchoolFK and NoncorporateFK also go into cf.
            fv = v.SchoolFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cf += global::A.OTWB.B(1721031) + fv; nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1721064); qm += global::A.OTWB.B(1721085) + fv;
            fv = v.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cf += global::A.OTWB.B(1538540) + fv; nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1538585); qm += global::A.OTWB.B(1538618) + fv;
            fv = v.CreatedBy.ToString().valNull(true);
            nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1492285); qm += global::A.OTWB.B(1492308) + fv;
            fv = v.CreatedOn.ToDateString().valNull();
            nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1492337); qm += global::A.OTWB.B(1492360) + fv;
            // These last three fields take fixed values from OTWB.B instead of model properties.
            fv = global::A.OTWB.B(1525);
            nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1492389); qm += global::A.OTWB.B(1492412) + fv;
            fv = global::A.OTWB.B(1525);
            nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1492441); qm += global::A.OTWB.B(1492464) + fv;
            fv = global::A.OTWB.B(1534);
            nn += global::A.OTWB.B(2226) + fv; rv += global::A.OTWB.B(1492493); qm += global::A.OTWB.B(1492516) + fv;
            // Each Substring strips the separator in front of its text's first entry, and the
            // final Replace rewrites separators inside the key condition.
            SqlDataReader dr = await I(global::A.OTWB.B(2306437), rv.Substring(2), nn.Substring(2), qm.Substring(2), cf.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SchoolManager(dr);
        }
        public static async Task<List<SchoolManager>> Edit(SchoolManager v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Edit);

            string rv = "";
            string cf = "";
            string fv = "";
            string cv = "";
            // SchoolManagerUpdate throws on a missing row, a SysRowVersion mismatch or a denied
            // edit, and its result vv is the baseline each field is compared against.
            SchoolManager bv = await SchoolManagerUpdate(v);
            var vv = bv;
            bv = null;
            fv = v.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            cf += global::A.OTWB.B(1492638) + fv;
            fv = v.SchoolFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cv = vv.SchoolFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // An assignment is added only when the incoming text differs from the stored text.
            if (fv != cv) rv += global::A.OTWB.B(1721085) + fv;
            fv = v.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cv = vv.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (fv != cv) rv += global::A.OTWB.B(1538618) + fv;
            fv = v.UpdatedBy.ToString().valNull(true);
            cv = vv.UpdatedBy.ToString().valNull(true);
            if (fv != cv) rv += global::A.OTWB.B(1492412) + fv;
            fv = v.UpdatedOn.ToDateString().valNull();
            cv = vv.UpdatedOn.ToDateString().valNull();
            if (fv != cv) rv += global::A.OTWB.B(1492464) + fv;
            fv = v.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            cv = vv.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (fv != cv) rv += global::A.OTWB.B(1492516) + fv;
            // When nothing changed, no write happens and null is returned.
            if (rv == "") return null;
            // K receives the trimmed assignment list and the key condition.
            SqlDataReader dr = await K(global::A.OTWB.B(2306437), rv.Substring(2), cf.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SchoolManager(dr);
        }
        public static async Task<int> Delete(SchoolManager v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Delete);

            string rv = "";
            string fv = "";
            // The stored row is loaded only for its checks; the value itself is not used.
            SchoolManager bv = await SchoolManagerUpdate(v);
            var vv = bv;
            bv = null;
            fv = v.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty key text falls back to a fixed OTWB.B value.
            if (string.IsNullOrEmpty(fv)) fv = global::A.OTWB.B(1525);
            rv += global::A.OTWB.B(1492638) + fv;
            // Returns the integer result of M unchanged.
            return await M(global::A.OTWB.B(2306437), rv.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async Task<List<SchoolManager>> SchoolManager()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.SchoolManager.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolManager(dr);
        }
        public static async Task<List<SchoolManager>> SchoolManager(int EntryID)
        {
            SqlDataReader dr = await V(global::A.OTWB.B(2306476) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolManager(dr);
        }
        /// <summary>
        /// Only reads and checks, then returns the stored SchoolManager: it requires exactly one
        /// row for EntryID and an equal SysRowVersion before the permission chain.
        /// </summary>
        public static async Task<SchoolManager> SchoolManagerUpdate(SchoolManager v)
        {
            List<SchoolManager> bv = await SchoolManager(v.EntryID);
            if (bv == null || bv.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            SchoolManager vv = bv[0];
            if (vv.SysRowVersion != v.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // When UpdatedBy or CreatedBy is missing, or the two are equal, the stored row is
            // returned without any permission check.
            if (!(v.UpdatedBy.HasValue && vv.CreatedBy.HasValue && vv.CreatedBy.Value != v.UpdatedBy.Value)) return vv;
            List<Config> cs = await ErpWeb.Services.Models.DTO.Config(global::A.OTWB.B(14533) + v.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
            // Any config row for the updater permits the edit.
            if (cs != null && cs.Count > 0) return vv;
            List<UserData> cv = await ErpWeb.Services.Models.DTO.UserData(global::A.OTWB.B(393123) + Sessions.UserEntryID.GetSessionValue(global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Sessions.SessionID.GetSessionValue(global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + vv.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
            // Only an active, not deleted creator leads to the final query; otherwise the stored
            // row is returned.
            if (cv != null && cv.Count > 0 && cv[0].IsActive && !cv[0].IsDeleted)
            {
                DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + v.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + vv.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                // Throws when the query returns no rows or when its first cell equals a fixed
                // OTWB.B value.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                dt = null;
            }
            return vv;
        }
    }
}
