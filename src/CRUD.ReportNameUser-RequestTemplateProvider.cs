/*
 * Reads ReportNameUser and RequestTemplateProvider rows and builds the create, edit and delete
 * texts for ReportNameUser, passing them to V, I, K or M and mapping readers through DTO. The SQL
 * fragments come from A.OTWB.B calls with numeric arguments, joined with entity values formatted
 * by valNull. VerifyCurrentAsync guards edits and deletes. It reloads the row by EntryID and
 * rejects a changed SysRowVersion. When the editor is not the creator, it runs further lookups
 * that may throw.
 */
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
        public static async Task<List<ReportNameUser>> ReportNameUser()
        {
            // Uses ALL with an empty filter and the default page number and size.
            SqlDataReader sdr = await V(global::ErpWeb.Services.Models.ReportNameUser.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var Table = DTO.ReportNameUser(sdr);
            return Table;
        }

        public static async Task<List<ReportNameUser>> ReportNameUser(int EntryID)
        {
            // The EntryID is formatted with the invariant culture and appended directly after the
            // fixed text.
            SqlDataReader sdr = await V(global::A.OTWB.B(2321026) + EntryID.ToString(CultureInfo.InvariantCulture));
            var Table = DTO.ReportNameUser(sdr);
            return Table;
        }

        public static async Task<List<RequestTemplateProvider>> RequestTemplateProviderAsync(string FindStr, int frto_rec_no_PageIndex, int frto_rec_no_PageSize, string aa)
        {
            // aa is appended unchanged after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(aa)) throw new System.Exception("Invalid filter");
            SqlDataReader sdr = await V(global::ErpWeb.Services.Models.RequestTemplateProvider.ALL(FindStr, frto_rec_no_PageIndex, frto_rec_no_PageSize) + aa);
            var Table = DTO.RequestTemplateProvider(sdr);
            return Table;
        }

        public static async Task<List<ReportNameUser>> GetCreateAsync(ReportNameUser r)
        {
            // Validation for Create runs before any text is built.
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Create);
            // For each column, S, aa and aaN each get a fragment in the same order, so they stay
            // aligned. c collects only ReportNameFK, Eid and DepartmentFK and becomes the fifth
            // argument to I.
            string S = "", c = "", a = "", aa = "", aaN = "";
            a = valNull(r.ReportNameFK.ToString(CultureInfo.InvariantCulture), true); /* MUST INT */ c = c + (global::A.OTWB.B(2320880) + a); /* Field: ReportNameFK */ aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(2320921)); aaN = aaN + (global::A.OTWB.B(2320950) + a); /* ReportNameFK: */
            a = valNull(r.Eid.ToString(), true);                 /* MUST INT */ c = c + (global::A.OTWB.B(1982371) + a); /* Field: Eid */ aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1612407)); aaN = aaN + (global::A.OTWB.B(1612418) + a); /* Eid: */
            // CreatedBy and CreatedOn come from the entity, but UpdatedBy, UpdatedOn and IsDeleted
            // below use fixed B texts instead of entity values.
            a = valNull(r.CreatedBy.ToString(), true);           /* MUST INT */                                                  aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1492285)); aaN = aaN + (global::A.OTWB.B(1492308) + a); /* CreatedBy: */
            a = valNull(r.CreatedOn.ToDateString());                 /* MUST DATETIME */                                              aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1492337)); aaN = aaN + (global::A.OTWB.B(1492360) + a); /* CreatedOn: */
            a = global::A.OTWB.B(1525);                                                                                                aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1492389)); aaN = aaN + (global::A.OTWB.B(1492412) + a); /* UpdatedBy: */
            a = global::A.OTWB.B(1525);                                                                                                aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1492441)); aaN = aaN + (global::A.OTWB.B(1492464) + a); /* UpdatedOn: */
            a = global::A.OTWB.B(1534);                                       /* MUST BIT */                                   aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1492493)); aaN = aaN + (global::A.OTWB.B(1492516) + a); /* IsDeleted: */
            a = valNull(r.DepartmentFK.ToString(), true);        /* MUST INT */ c = c + (global::A.OTWB.B(1596423) + a); /* Field: DepartmentFK */ aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(1596464)); aaN = aaN + (global::A.OTWB.B(1596493) + a); /* DepartmentFK: */
            a = valNull(r.ReportFullPath);                             /* MUST_NVARCHAR */                                              aa = aa + (global::A.OTWB.B(2226) + a); /* Value: a */ S = S + (global::A.OTWB.B(2314387)); aaN = aaN + (global::A.OTWB.B(2314420) + a); /* ReportFullPath:         */
            // Each string carries a leading separator that Substring removes: two characters from
            // S, aa and aaN, and five from c. The Replace also runs on c before it is passed.
            var sdr = await I(global::A.OTWB.B(2320985), S.Substring(2), aa.Substring(2), aaN.Substring(2), c.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var Table = DTO.ReportNameUser(sdr);
            return Table;
        }

        public static async Task<List<ReportNameUser>> GetUpdateAsync(ReportNameUser r)
        {
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Edit);
            string S = "";
            string F = "";
            string a = "", aa = "";
            // Reloads and checks the stored row first, so a missing row, a changed SysRowVersion
            // or a failed user check throws before any comparison.
            ReportNameUser x = await VerifyCurrentAsync(r);
            // a holds the key fragment with the EntryID, and only S collects the changed columns.
            F = valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true); a = a + global::A.OTWB.B(1492638) + F;
            // Each column's new formatted value is compared with the stored one and added to S
            // only when they differ. CreatedBy and CreatedOn are not compared, so they cannot
            // change here.
            F = valNull(r.ReportNameFK.ToString(CultureInfo.InvariantCulture), true); /* MUST INT */ aa = valNull(x.ReportNameFK.ToString(CultureInfo.InvariantCulture), true); /* MUST INT */ if (F != aa) S = S + (global::A.OTWB.B(2320950) + F); /* ReportNameFK */
            F = valNull(r.Eid.ToString(), true);                              /* MUST INT */ if (F != valNull(x.Eid.ToString(), true)) S = S + (global::A.OTWB.B(1612418) + F); /* Eid */
            F = valNull(r.UpdatedBy.ToString(), true);                        /* MUST INT */ if (F != valNull(x.UpdatedBy.ToString(), true)) S = S + (global::A.OTWB.B(1492412) + F); /* UpdatedBy */
            F = valNull(r.UpdatedOn.ToDateString());                              /* MUST DATETIME */ if (F != valNull(x.UpdatedOn.ToDateString())) S = S + (global::A.OTWB.B(1492464) + F); /* UpdatedOn */
            F = valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);                 /* MUST BIT */ if (F != valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) S = S + (global::A.OTWB.B(1492516) + F); /* IsDeleted */
            F = valNull(r.DepartmentFK.ToString(), true);                     /* MUST INT */ if (F != valNull(x.DepartmentFK.ToString(), true)) S = S + (global::A.OTWB.B(1596493) + F); /* DepartmentFK */
            F = valNull(r.ReportFullPath);                                          /* MUST_NVARCHAR */ if (F != valNull(x.ReportFullPath)) S = S + (global::A.OTWB.B(2314420) + F); /* ReportFullPath */
            // With no differences, null is returned and K is not called.
            if (S == "")
                return null;
            // Substring(2) removes the separator before the first changed column, and Substring(5)
            // removes the first five characters of the key text.
            SqlDataReader sdr = await K(global::A.OTWB.B(2320985), S.Substring(2), a.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var Table = DTO.ReportNameUser(sdr);
            return Table;
        }

        public static async Task<int> GetDeleteAsync(ReportNameUser r)
        {
            await BusinessLogic.ValidateBeforePost(r, CrudAction.Delete);
            string S = "";
            string a = "";
            // The call serves only as a guard: a changed or missing row throws before M is
            // reached.
            await VerifyCurrentAsync(r);
            a = r.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(a)) a = global::A.OTWB.B(1525);
            S = S + global::A.OTWB.B(1492638) + a;
            // Returns M's int result.
            return await M(global::A.OTWB.B(2320985), S.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored row for entity.EntryID. It throws when there is not exactly one row,
        /// when the SysRowVersion differs, or when the ownership check below fails.
        /// </summary>
        private static async Task<ReportNameUser> VerifyCurrentAsync(ReportNameUser entity)
        {
            List<ReportNameUser> Table = await ReportNameUser(entity.EntryID);
            if (Table == null || Table.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));

            // Strong identity. Verify by SysRowVersion.
            ReportNameUser currentEntityInDB = Table[0];
            if (currentEntityInDB.SysRowVersion != entity.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));

            // The further checks apply only when both IDs are set and the editor differs from the
            // creator; otherwise the stored row is returned at once.
            if (entity.UpdatedBy != null && currentEntityInDB.CreatedBy != null && currentEntityInDB.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Any row from this lookup returns the stored row immediately, skipping the user
                // and ownership checks.
                var _Config = await DTO.Config(global::A.OTWB.B(14533) + entity.UpdatedBy.Value + global::A.OTWB.B(14705));
                if (_Config != null && _Config.Count > 0)
                    return currentEntityInDB;

                // Missing session values fall back to the B(1525) text. The ownership query runs
                // only if the first user row is active and not deleted; otherwise the row is
                // returned without that query.
                var _Table = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + currentEntityInDB.CreatedBy.Value + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (_Table != null && _Table.Count > 0 && _Table[0].IsActive && !_Table[0].IsDeleted)
                {
                    // Record to be edited must belong to user.
                    DataTable DT = await GetDTAsync(global::A.OTWB.B(1492892) + entity.UpdatedBy.Value + global::A.OTWB.B(2226) + currentEntityInDB.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                    // The first cell of the result is compared as text with the B(1534) text. An
                    // empty result, or a match, throws.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                    DT = null;
                }
                _Config = null;
                _Table = null;
            }

            return currentEntityInDB;
        }
    }
}
