/*
 * Reads and writes EngineType records. Each query overload builds a command string, passes it to
 * Utils.V and maps the reader with DTO.EngineType. C, U and R first run
 * BusinessLogic.ValidateBeforePost for their action, then assemble fragments from OTWB.B pieces
 * and the record's fields and hand them to Utils.I, Utils.K or Utils.M. U and R both call SC
 * first. SC reloads the stored row by EntryID, rejects a stale SysRowVersion and, when the updater
 * differs from the creator, runs a permission check. U then compares each field with that stored
 * row, so only changed columns are sent.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
        {
        /// <summary>
        /// Passes the filter and paging values unchanged to EngineType.ALL and maps whatever rows
        /// come back.
        /// </summary>
        public static async Task<List<EngineType>> EngineType(string filter, int pageNumber, int rowsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EngineType.ALL(filter, pageNumber, rowsPerPage));
            return DTO.EngineType(dr);
        }
        public static async Task<List<EngineType>> EngineType()
        {
            // Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault, the
            // same defaults the other parameterless list methods use.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EngineType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EngineType(dr);
        }
        public static async Task<List<EngineType>> EngineType(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the appended text holds
            // only digits and an optional minus sign; for example, 42 becomes "42". SC relies on
            // this lookup returning exactly one row.
            SqlDataReader dr = await Utils.V(OTWB.B(1889519) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EngineType(dr);
        }

        public static async Task<List<EngineType>> EngineType(string EngineTypeName)
        {
            // The length check is skipped when the lower-cased name equals the OTWB.B(1525) value.
            // Otherwise a name over 250 characters throws before any query runs: 251 characters
            // fails, 250 passes. A null name fails at the ToLower call.
            if (EngineTypeName.ToLower() != OTWB.B(1525) && EngineTypeName.Length > 250)
            {
                throw new Exception(OTWB.B(1889626));
            }
            SqlDataReader dr = await Utils.V(OTWB.B(1889749) + Utils.SingleQuotesExceptNull(EngineTypeName));
            return DTO.EngineType(dr);

        }

        public static async Task<List<EngineType>> C(EngineType EngineType)
        {
            // Create validation runs before any string is built, so a validation exception stops
            // the insert with no database call.
            await BusinessLogic.ValidateBeforePost(EngineType, Utils.CrudAction.Create);

            // Body, val and headerV2 each receive one fragment per field, in the same field order.
            // cl receives only the EngineTypeName fragment.
            string Body = "";
            string cl = "";
            string val = "";
            string headerV2 = "";
            string v;
            // Text and date fields call valNull with one argument, while the nullable numeric
            // fields pass true as a second argument.
            v = Utils.valNull(EngineType.EngineTypeName);
            cl += OTWB.B(1889081) + v;
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889126);
            headerV2 += OTWB.B(1889159) + v;
            v = Utils.valNull(EngineType.BuiltBy.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889198);
            headerV2 += OTWB.B(1889217) + v;
            v = Utils.valNull(EngineType.YearBuilt.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889242);
            headerV2 += OTWB.B(1889265) + v;
            v = Utils.valNull(EngineType.CapacityKwh.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889294);
            headerV2 += OTWB.B(1889321) + v;
            v = Utils.valNull(EngineType.CylinderCount.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889354);
            headerV2 += OTWB.B(1889385) + v;
            v = Utils.valNull(EngineType.StrokeLength.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1889422);
            headerV2 += OTWB.B(1889451) + v;
            v = Utils.valNull(EngineType.CreatedBy.ToString(), true);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1492285);
            headerV2 += OTWB.B(1492308) + v;
            // CreatedOn goes through Utils.ToDateString before valNull, the same order U uses for
            // UpdatedOn, so both sides of a comparison are rendered alike.
            v = Utils.valNull(Utils.ToDateString(EngineType.CreatedOn));
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1492337);
            headerV2 += OTWB.B(1492360) + v;
            // These last three columns take fixed OTWB.B values (1525, 1525, 1534) rather than
            // record fields. Their header pieces are the ones U pairs with UpdatedBy, UpdatedOn
            // and IsDeleted.
            v = OTWB.B(1525);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1492389);
            headerV2 += OTWB.B(1492412) + v;
            v = OTWB.B(1525);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1492441);
            headerV2 += OTWB.B(1492464) + v;
            v = OTWB.B(1534);
            val += OTWB.B(2226) + v;
            Body += OTWB.B(1492493);
            headerV2 += OTWB.B(1492516) + v;

            // The Substring(2) calls drop the first two characters of Body, val and headerV2, and
            // Substring(5) drops the first five of cl. Each OTWB.B(1492606) in cl is then replaced
            // with OTWB.B(1492621). The table key OTWB.B(1889486) is shared with U and R.
            var trResult = await Utils.I(OTWB.B(1889486), Body.Substring(2), val.Substring(2), headerV2.Substring(2), cl.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<EngineType> lst = DTO.EngineType(trResult);

            return lst;
        }

        public static async Task<List<EngineType>> U(EngineType EngineType)
        {
            // Validation runs first, and SC runs before any comparison. So a missing row, a stale
            // SysRowVersion or a refused permission throws before anything is written.
            await BusinessLogic.ValidateBeforePost(EngineType, Utils.CrudAction.Edit);


            string cl = "";
            string Body = "";
            string v;
            string v1;

            EngineType O = await SC(EngineType);

        // cl holds only the EntryID match, which after trimming becomes the last argument to
        // Utils.K.
        v = Utils.valNull(EngineType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cl = cl + OTWB.B(1492638) + v;

            // Each field is rendered the same way for the incoming record and the stored row O.
            // Its fragment is appended only when the two strings differ. For example, if only
            // YearBuilt changed from 1998 to 2001, Body holds just the YearBuilt piece.
            v = Utils.valNull(EngineType.EngineTypeName);
            v1 = Utils.valNull(O.EngineTypeName);
            if (v != v1)
                Body = Body + OTWB.B(1889159) + v;
            v = Utils.valNull(EngineType.BuiltBy.ToString(), true);
            v1 = Utils.valNull(O.BuiltBy.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1889217) + v;
            v = Utils.valNull(EngineType.YearBuilt.ToString(), true);
            v1 = Utils.valNull(O.YearBuilt.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1889265) + v;
            v = Utils.valNull(EngineType.CapacityKwh.ToString(), true);
            v1 = Utils.valNull(O.CapacityKwh.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1889321) + v;
            v = Utils.valNull(EngineType.CylinderCount.ToString(), true);
            v1 = Utils.valNull(O.CylinderCount.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1889385) + v;
            v = Utils.valNull(EngineType.StrokeLength.ToString(), true);
            v1 = Utils.valNull(O.StrokeLength.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1889451) + v;
            // Only UpdatedBy and UpdatedOn are compared here, never CreatedBy or CreatedOn, so the
            // creation fields cannot be changed through U.
            v = Utils.valNull(EngineType.UpdatedBy.ToString(), true);
            v1 = Utils.valNull(O.UpdatedBy.ToString(), true);
            if (v != v1)
                Body = Body + OTWB.B(1492412) + v;
            v = Utils.valNull(Utils.ToDateString(EngineType.UpdatedOn));
            v1 = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            if (v != v1)
                Body = Body + OTWB.B(1492464) + v;
            v = Utils.valNull(EngineType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v1 = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v1)
                Body = Body + OTWB.B(1492516) + v;
            // Returns null without calling Utils.K when no field differs. Callers must read null
            // as "nothing changed", not as a failure.
            if (Body == "")
                return null;

            var trResult = await Utils.K(OTWB.B(1889486), Body.Substring(2), cl.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<EngineType> lst = DTO.EngineType(trResult);


            return lst;

        }

        public static async Task<int> R(EngineType EngineType)
        {
            // SC runs before the delete, so a missing row, a stale SysRowVersion or a failed
            // permission check throws before Utils.M is called.
            await BusinessLogic.ValidateBeforePost(EngineType, Utils.CrudAction.Delete);

            string cl = "";
            EngineType O = await SC(EngineType);
            string c1 = "";
            c1 = EngineType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(c1)) c1 = OTWB.B(1525);
            cl = cl + OTWB.B(1492638) + c1;
            int r = await Utils.M(OTWB.B(1889486), cl.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return r;

        }
        /// <summary>
        /// Throws unless exactly one stored row comes back. It also throws if that row's
        /// SysRowVersion differs from the caller's copy, which stops a change built on stale data.
        /// </summary>
        private static async Task<EngineType> SC(EngineType EngineType)
        {
            //concurrency check

            List<EngineType> lst = await CRUD.EngineType(EngineType.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception(OTWB.B(1492669));
            EngineType m = lst[0];

            if (m.SysRowVersion != EngineType.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The permission block runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. CreatedBy 7 with UpdatedBy 7 returns m at once, while 7 with 9 goes
            // through the checks.
            if (EngineType.UpdatedBy != null && m.CreatedBy != null && m.CreatedBy.Value != EngineType.UpdatedBy.Value)
            {//check Initiator vs Approver
                List<Config> lstC = await DTO.Config(OTWB.B(14533) + EngineType.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any matching DTO.Config row for the updater ends the check and allows the
                // change.
                if (lstC != null && lstC.Count > 0)
                {
                    return m;
                }
                // Session values fall back to OTWB.B(1525) when absent. The filter also carries
                // the creator's id and two literal 1s.
                List<UserData> lstUser = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + m.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                // If no active, not-deleted user matches, no further check runs and m is returned.
                if (lstUser != null && (lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted))
                {

                    // The updater's id comes first and the creator's second, joined by
                    // OTWB.B(2226).
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + EngineType.UpdatedBy.Value.ToString() + OTWB.B(2226) + m.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null or empty table counts as a refusal, the same as a first cell equal to
                    // the OTWB.B(1534) value.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                    {

                        throw new Exception(OTWB.B(1492988));
                    }

                }
            }
            return m;
        }

        }
}
