/*
 * Reads, edits and deletes CustomsDutyRates rows by building SQL text for Utils.V, Utils.K and
 * Utils.M, with results mapped through DTO.CustomsDutyRate. Edit and Delete first call
 * CheckAccessAndGetOriginal. It reloads the non-deleted stored row, compares SysRowVersion and,
 * when another user created the record, runs config, user and account-hierarchy checks before
 * returning the stored copy. Edit then compares each column's formatted text with that stored copy
 * and sends only the columns that differ. Most methods are instance methods, while the access
 * check and the single-row lookup are static.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// First page with the default page number and size and no filter.
        /// </summary>
        public async Task<List<CustomsDutyRate>> CustomsDutyRate()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomsDutyRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CustomsDutyRate(dr);
        }

        public async Task<List<CustomsDutyRate>> ByKeyVals(string Key, string Val)
        {
            // Key must parse as an integer and Val as a DateTime (current culture), unless either
            // is "all" in any case. Each "all" drops its condition. "WHERE 1=1" lets each
            // remaining condition start with " AND ". For example, Key "12" and Val "all" give
            // "... WHERE 1=1 AND GoodsClassificationFK=12". Val is inserted in quotes exactly as
            // passed, not reformatted.
            if (Key.ToLower() != "all" && !int.TryParse(Key, out int keyint)) throw new Exception("Invalid parameter Key");
            if (Val.ToLower() != "all" && !DateTime.TryParse(Val, out DateTime valdt)) throw new Exception("Invalid parameter Val");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CustomsDutyRates WHERE 1=1" + (Key.ToLower() != "all" ? " AND GoodsClassificationFK=" + Key : "") + (Val.ToLower() != "all" ? " AND DutyRateStartDate='" + Val + "'" : ""));
            return DTO.CustomsDutyRate(dr);
        }

        public async Task<List<CustomsDutyRate>> ByWhereRecord(string WhereCondition, int PageNumber, int PageSize, string Suffix)
        {
            // Suffix is appended to the ALL query only after IsFilterCondition accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomsDutyRate.ALL(WhereCondition, PageNumber, PageSize) + Suffix);
            return DTO.CustomsDutyRate(dr);
        }

        public async Task<List<CustomsDutyRate>> ByWhere(string WhereCondition, int PageNumber = 1, int PageSize = 25)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomsDutyRate.ALL(WhereCondition, PageNumber, PageSize));
            return DTO.CustomsDutyRate(dr);
        }

        /// <summary>
        /// OrderBy must pass IsFilterCondition. OrderOption follows as invariant integer text, so
        /// "DutyRatePercent" with 1 gives " ORDER BY DutyRatePercent 1".
        /// </summary>
        public async Task<List<CustomsDutyRate>> ByWhere(string WhereCondition, string OrderBy, int OrderOption, int PageNumber = 1, int PageSize = 25)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomsDutyRate.ALL(WhereCondition, PageNumber, PageSize) + " ORDER BY " + OrderBy + " " + OrderOption.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CustomsDutyRate(dr);
        }

        /// <summary>
        /// The stored row is loaded through CustomsDutyRate(int), which filters IsDeleted=0, so a
        /// soft-deleted row counts as not found. A different SysRowVersion throws. The ownership
        /// checks run only when UpdatedBy and CreatedBy are both set and differ. Any Config row for
        /// the updater returns at once. If the UserData lookup finds no active, undeleted user, the
        /// row is returned without the hierarchy query.
        /// </summary>
        private static async Task<CustomsDutyRate> CheckAccessAndGetOriginal(Models.CustomsDutyRate p)
        {
            List<CustomsDutyRate> originals = await CustomsDutyRate(p.EntryID);
            if (originals == null || originals.Count != 1) throw new Exception("Record not found.");
            CustomsDutyRate original = originals[0];
            if (original.SysRowVersion != p.SysRowVersion) throw new Exception("Concurrency conflict: table already have changes. Try saving again.");
            if (p.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> cfgs = await DTO.Config("select Atribut,Valoare from config where param=" + p.UpdatedBy.Value.ToString());
                if (cfgs != null && cfgs.Count > 0) return original;
                var userData = await DTO.UserData("set transaction isolation level read uncommitted; select c.EntryID, c.IsActive, c.IsSuperUser, c.GroupID, cua.Access_To_My_Records, cua.Access_Level from [User] c   left outer join CodeUserAccessLevel cua on c.AccountType=cua.AccountType and cua.TableName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' and cua.SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " where  c.EntryID=" + original.CreatedBy.Value.ToString() + " set transaction isolation level read committed;");
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // Unions three branches: an updater ID of 0; an updater ID of 1 together with
                    // either the same user or a match in the creator's AccountHierarchy; a creator
                    // ID of 0. The outer query keeps rows whose EntryID is the updater. The
                    // hierarchy is padded with leading commas and a trailing comma, so "3,17"
                    // becomes ",,,,3,17," and '%,7,%' cannot match inside 17.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select 'ok' as Result from ( select c.EntryID from [User] c inner join [User] cr on cr.EntryID=" + original.CreatedBy.Value.ToString() + "   Where (CASE WHEN '" + p.UpdatedBy.Value.ToString() + "'='0' then 1 else 0 end) =1  UNION ALL  select c.EntryID from [User] c inner join [User] cr on cr.EntryID=" + original.CreatedBy.Value.ToString() + "  Where (CASE WHEN '" + p.UpdatedBy.Value.ToString() + "'='1' then 1 else 0 end) =1  and( CASE WHEN c.EntryID=cr.EntryID then '1' else (CASE WHEN ',,,,'+cr.AccountHierarchy+',' LIKE '%,'+isnull(convert(varchar(7), " + p.UpdatedBy.Value.ToString() + "), '')+',%' THEN '1' ELSE '0' END) END)=1    UNION ALL select cr.EntryID from [User] cr inner join [User] c on c.EntryID=" + p.UpdatedBy.Value.ToString() + "   where '" + original.CreatedBy.Value.ToString() + "'='0' )A Where EntryID=" + p.UpdatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the table is null or empty, or when its first cell is "ok".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "ok") throw new Exception("The operation would result in 'no access rights'.");
                    dt = null;
                }
                cfgs = null;
                userData = null;
            }
            return original;
        }

        /// <summary>
        /// Validates, runs the access check (which may throw), then deletes by "[EntryID] = n". The
        /// "#microsoftpreference#" marker in the condition becomes "@" before Utils.M, whose count
        /// is returned.
        /// </summary>
        public async Task<int> Delete(Models.CustomsDutyRate p, Models.CustomsDutyRate original_p = null)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sqpa = "", sqpa2 = "";
            CustomsDutyRate original = await CheckAccessAndGetOriginal(p);

            sqpa2 = p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqpa2)) sqpa2 = "0";
            sqpa = sqpa + ", [EntryID]" + " = " + sqpa2;

            int rows = await ErpWeb.Services.MyCode.Utils.M("CustomsDutyRates", sqpa.Substring(2).Replace("#microsoftpreference#", "@"));
            return rows;
        }

        /// <summary>
        /// sqwhere holds the key and sqpa holds one "[Column] = value" pair per column whose
        /// formatted text differs from the stored row. Both start with ", ", which is cut off
        /// before the call to Utils.K.
        /// </summary>
        public async Task<List<CustomsDutyRate>> Edit(Models.CustomsDutyRate p, Models.CustomsDutyRate original_p = null)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sqpa = "", sqwhere = "", q = "", q2 = "";
            CustomsDutyRate original = await CheckAccessAndGetOriginal(p);

            q = ErpWeb.Services.MyCode.Utils.valNull(p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqwhere = sqwhere + ", [EntryID]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(p.GoodsClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            q2 = ErpWeb.Services.MyCode.Utils.valNull(original.GoodsClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (q != q2) sqpa = sqpa + ", [GoodsClassificationFK]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(p.DutyRatePercent.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            q2 = ErpWeb.Services.MyCode.Utils.valNull(original.DutyRatePercent.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (q != q2) sqpa = sqpa + ", [DutyRatePercent]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.DutyRateStartDate));
            q2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.DutyRateStartDate));
            if (q != q2) sqpa = sqpa + ", [DutyRateStartDate]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.DutyRateEndDate));
            q2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.DutyRateEndDate));
            if (q != q2) sqpa = sqpa + ", [DutyRateEndDate]" + " = " + q;

            // UpdatedBy, UpdatedOn and IsDeleted follow the same rule, so each is written only
            // when its text differs from the stored value.
            q = ErpWeb.Services.MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);
            q2 = ErpWeb.Services.MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
            if (q != q2) sqpa = sqpa + ", [UpdatedBy]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.UpdatedOn));
            q2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.UpdatedOn));
            if (q != q2) sqpa = sqpa + ", [UpdatedOn]" + " = " + q;

            q = ErpWeb.Services.MyCode.Utils.valNull(p.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            q2 = ErpWeb.Services.MyCode.Utils.valNull(original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (q != q2) sqpa = sqpa + ", [IsDeleted]" + " = " + q;

            // When no column differs, nothing is sent and null is returned, so callers must handle
            // null as well as a list.
            if (sqpa == "") return null;

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("CustomsDutyRates", sqpa.Substring(2), sqwhere.Substring(2).Replace("#microsoftpreference#", "@"));
            return DTO.CustomsDutyRate(dr);
        }

        public static async Task<List<CustomsDutyRate>> CustomsDutyRate(int EntryID)
        {
            // Only rows with IsDeleted=0 are returned, which makes soft-deleted rows invisible to
            // both Edit and Delete.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM CustomsDutyRates WHERE IsDeleted=0 AND EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CustomsDutyRate(dr);
        }
    }
}
