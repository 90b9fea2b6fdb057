/*
 * Reads capital-change-discount records and checks a pending edit against the stored copy. The
 * pre-post check reloads the record through the single-string lookup and compares row versions.
 * When the editor is not the creator, it runs up to three more queries to decide whether the edit
 * may go ahead. Each list method builds a query string, runs it through Utils.V, and maps the
 * reader with DTO.CacCapitalChangeDiscount.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored record, not the incoming one, so callers get database values. Throws
        /// when the record is missing, stale or blocked by the approval lookup.
        /// </summary>
        public static async Task<CacCapitalChangeDiscount> OnValidateBeforePost_CacCapitalChangeDiscount(CacCapitalChangeDiscount o)
        {
            // With one argument this binds to the single-string overload, which accepts only an
            // integer text or the OTWB.B(1525) value.
            var Recs = await CacCapitalChangeDiscount(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Exactly one match is required; zero rows and several rows are refused alike.
            if (Recs == null || Recs.Count != 1)
                throw new Exception(A.OTWB.B(1492669));

            var o1 = Recs[0];

            // A differing row version means the record changed after o was read, so the post is
            // refused.
            if (o1.SysRowVersion != o.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));

            // The extra checks run only when both ids are present and the editor differs from the
            // creator; otherwise the stored record is returned directly.
            if (o.UpdatedBy.HasValue && o1.CreatedBy.HasValue && o1.CreatedBy.Value != o.UpdatedBy.Value)
            {
                var lst = await DTO.Config(A.OTWB.B(14533) + o.UpdatedBy.Value + A.OTWB.B(14705));
                if (lst != null && lst.Count > 0)
                    return o1; //admin user

                // Reached only when the config lookup returns nothing; it looks up the creator
                // using the session's user and session values.
                var lstu = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + o1.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
                // Only an active, undeleted first row leads to the approval query; an empty or
                // inactive result lets the edit through.
                if (lstu != null && lstu.Count > 0 && lstu[0].IsActive && !lstu[0].IsDeleted)
                {
                    //check entry approval condition
                    var dtgm = await Utils.GetDTAsync(A.OTWB.B(1492892) + o.UpdatedBy.Value + A.OTWB.B(2226) + o1.CreatedBy.Value + A.OTWB.B(1492969), false);
                    // Refused when the approval query returns no rows or its first cell equals the
                    // OTWB.B(1534) text.
                    if (dtgm == null || dtgm.Rows.Count == 0 || dtgm.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return o1;
        }
        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount_ByFk(String xWhere, string fkName, int fkValue, int start = 1, int pageSize = 25)
        {
            // fkName is spliced into the SQL text as a column name, so it must pass IsColumnName
            // first.
            if (!IsColumnName(fkName)) throw new ArgumentException("Invalid column name.", nameof(fkName));
            var dr = await Utils.V(ErpWeb.Services.Models.CacCapitalChangeDiscount.ALL(xWhere, start, pageSize) + A.OTWB.B(1493668) + fkName + A.OTWB.B(1493675) + fkValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacCapitalChangeDiscount(dr);
        }

        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount_ByPK(int pk)
        {
            var dr = await Utils.V(A.OTWB.B(2371628) + pk.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacCapitalChangeDiscount(dr);
        }

        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount(String xWhere)
        {
            // Anything other than an integer or the OTWB.B(1525) value is rejected; a null xWhere
            // fails at ToLower with NullReferenceException.
            if (xWhere.ToLower() != A.OTWB.B(1525) && !int.TryParse(xWhere, out _))
            {
                throw new Exception(A.OTWB.B(2081146));
            }
            var dr = await Utils.V(A.OTWB.B(2371717) + xWhere);
            return DTO.CacCapitalChangeDiscount(dr);
        }

        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount(String xWhere, int start = 1, int pageSize = 25)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.CacCapitalChangeDiscount.ALL(xWhere, start, pageSize));
            return DTO.CacCapitalChangeDiscount(dr);
        }

        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount(String xWhere, int start = 1, int pageSize = 25, string selectWhat = null)
        {
            // selectWhat is appended verbatim after the paged query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(selectWhat)) throw new System.Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.CacCapitalChangeDiscount.ALL(xWhere, start, pageSize) + selectWhat);
            return DTO.CacCapitalChangeDiscount(dr);
        }

        public static async Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount_ALL()
        {
            // Gives the unfiltered first page, using the application-wide page number and page
            // size defaults.
            var dr = await Utils.V(ErpWeb.Services.Models.CacCapitalChangeDiscount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacCapitalChangeDiscount(dr);
        }
    }

}
