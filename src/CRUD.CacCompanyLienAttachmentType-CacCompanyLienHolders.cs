/*
 * Checks pending edits to lien attachment types, reads and searches those types, and creates lien
 * holder rows. The check reloads a type by EntryID and requires a matching row version. When the
 * editor is not the creator, it also consults SecurityMap and the session user's roles before
 * allowing the edit. The read methods build paged or keyed queries, run them through Utils.V and
 * map the reader with DTO.CacCompanyLienAttachmentType. The create method awaits
 * BusinessLogic.ValidateBeforePost, then builds column, value, assignment and criteria lists in
 * step and passes them to Utils.I.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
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
        /// Returns the stored copy. Throws when the item is missing, was modified after it was
        /// read, or is blocked by the approval lookup.
        /// </summary>
        public async static Task<CacCompanyLienAttachmentType> CacCompanyLienAttachmentTypeCheck(CacCompanyLienAttachmentType dto)
        {
            List<CacCompanyLienAttachmentType> l = await CacCompanyLienAttachmentType(dto.EntryID);
            // Zero matches and several matches both count as not found.
            if (l == null || l.Count != 1) throw new Exception("Item not found!");
            CacCompanyLienAttachmentType o = l[0];
            // Row versions must match exactly, so a concurrent change makes this edit fail rather
            // than overwrite it.
            if (!(o.SysRowVersion == dto.SysRowVersion)) throw new Exception("This item has been modified by another user.");
            // The security lookups run only when both ids are present and the editor is not the
            // creator.
            if (dto.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                // A SecurityMap row for the editor's role under CustomerAction with item 1 returns
                // at once, skipping the remaining checks.
                List<Config> b = await DTO.Config("SELECT Security FROM SecurityMap WHERE SecurityFunction = 'CustomerAction' AND SecurityRole = " + dto.UpdatedBy.Value.ToString() + " AND SecurityItem = 1");
                if (b != null && b.Count > 0)
                {
                    return o;
                }

                // The role lookup is keyed on the session's user and session values and on the
                // creator's id. It is limited to active roles and undeleted users.
                List<UserData> list = await DTO.UserData("SELECT ur.RoleID, roles.RoleName FROM Users u LEFT JOIN userRoles ur ON u.EntryID = ur.UserFK LEFT JOIN Roles roles ON roles.EntryID = ur.RoleID WHERE u.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND ur.RoleID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + " AND ur.RoleID = " + o.CreatedBy.Value.ToString() + " AND ur.isActive = " + 1.ToString() + " AND u.isDeleted = " + 0.ToString());

                // Only an active, undeleted first row leads to the approval lookup; otherwise the
                // stored item is returned.
                if (list != null && list.Count > 0 && list[0].IsActive && !list[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT  CircularLetters FROM SecurityMap Where SecurityRole=" + dto.UpdatedBy.Value.ToString() + " AND SecurityItem=" + o.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));

                    // Rejected when CircularLetters yields no row or its first value is "no".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "no")
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return o;
        }
        /// <summary>
        /// Loads one type by EntryID; both the check above and CacCompanyLienAttachmentTypeGet use
        /// it.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentType(int entryID)
        {
            SqlDataReader re = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2084816) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienAttachmentType(re);
        }
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentType()
        {
            // Gives the first page of 25 with no filter.
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacCompanyLienAttachmentType.ALL(
                "",
                pageNo: 1,
                pageSize: 25
            ));
            return DTO.CacCompanyLienAttachmentType(sqlDataReader);
        }
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeByName(string search)
        {
            // Searches longer than 150 characters are rejected unless the text is "rblank" in any
            // letter case; a null search fails at ToLower.
            if (search.ToLower() != "rblank" && search.Length > 150) throw new Exception("Error, too many searchable characters.");
            // The search text is wrapped by SingleQuotesExceptNull before it joins the query.
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2085073) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(search));
            return DTO.CacCompanyLienAttachmentType(sqlDataReader);
        }

        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeAllWithContainsPagination(int pageNumber, int rowsPerPage, string containsTextSearchOR = "")
        {
            // containsTextSearchOR is the filter argument to ALL, so an empty string gives an
            // unfiltered page.
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacCompanyLienAttachmentType.ALL(containsTextSearchOR, pageNumber, rowsPerPage));
            return DTO.CacCompanyLienAttachmentType(sqlDataReader);
        }

        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeAllWithContainsPaginationSType(int pageNumber, int rowsPerPage, string conditions = "", string conditions2 = "", int containsSearchType = 0)
        {
            // conditions2 must pass IsFilterCondition. It then sits between the two fixed
            // fragments used by the foreign-key lookups, followed by containsSearchType in
            // invariant form.
            if (!IsFilterCondition(conditions2)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacCompanyLienAttachmentType.ALL(conditions, pageNumber, rowsPerPage) + global::A.OTWB.B(1493668) + conditions2 + global::A.OTWB.B(1493675) + containsSearchType.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienAttachmentType(sqlDataReader);
        }

        //Can be used to Create Other Methods using specific conditions(WHERE Filters)
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeAllWithContainsAndWhere(int pageNumber, int rowsPerPage, string whereParams = "", string containsSearchType = "")
        {
            if (!IsFilterCondition(whereParams)) throw new Exception("Invalid filter");
            // containsSearchType is passed to ALL as its filter, and whereParams is appended after
            // the paged query once it passes IsFilterCondition.
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacCompanyLienAttachmentType.ALL(containsSearchType, pageNumber, rowsPerPage) + whereParams);
            return DTO.CacCompanyLienAttachmentType(sqlDataReader);
        }


        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHoldersCreate(CacCompanyLienHolders dto)
        {
            ///additional logic could be performed here to restrict Create functionality in certain scenarios
            await BusinessLogic.ValidateBeforePost(dto, ErpWeb.Services.MyCode.Utils.CrudAction.Create);//Check db level
            // cols, vals, updt and cond grow by one fragment per column; only CacCompanyLienFK,
            // LienHolderFK and DateStarted join cond.
            string cols = "", cond = "", vals = "", updt = "";
            var cl = ErpWeb.Services.MyCode.Utils.valNull(dto.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            cond += global::A.OTWB.B(2083949) + cl;
            cols += $",CacCompanyLienFK";
            vals += $",{cl}";
            updt += global::A.OTWB.B(2084035) + cl;
            var lh = ErpWeb.Services.MyCode.Utils.valNull(dto.LienHolderFK.ToString(CultureInfo.InvariantCulture), true);
            cond += global::A.OTWB.B(2085267) + lh;
            cols += $", LienHolderFK";
            vals += $", {lh}";
            updt += global::A.OTWB.B(2085337) + lh;

            // Dates go through ToDateString before valNull, while numeric ids pass true as the
            // second valNull argument.
            var ds = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dto.DateStarted));
            cond += global::A.OTWB.B(1494544) + ds;
            cols += $",DateStarted";
            vals += $",{ds}";
            updt += global::A.OTWB.B(1494610) + ds;
            var de = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dto.DateStopped));
            cols += $",DateStopped";
            vals += $",{de}";
            updt += global::A.OTWB.B(1494709) + de;
            var fd = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dto.FilingDate));
            cols += $",FilingDate";
            vals += $",{fd}";
            updt += global::A.OTWB.B(2076127) + fd;
            var fb = ErpWeb.Services.MyCode.Utils.valNull(dto.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            cols += $",FiledBy";
            vals += $",{fb}";
            updt += global::A.OTWB.B(2076177) + fb;
            var dc = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dto.DateConfirmed));
            cols += $",DateConfirmed";
            vals += $",{dc}";
            updt += global::A.OTWB.B(1507316) + dc;
            var cb = ErpWeb.Services.MyCode.Utils.valNull(dto.ConfirmedBy.ToString(), true);
            cols += $",ConfirmedBy";
            vals += $",{cb}";
            updt += global::A.OTWB.B(1786137) + cb;
            var bt = ErpWeb.Services.MyCode.Utils.valNull(dto.BillDetailsFK.ToString(), true);
            cols += $",BillDetailsFK";
            vals += $",{bt}";
            updt += global::A.OTWB.B(1547192) + bt;
            var am = ErpWeb.Services.MyCode.Utils.valNull(dto.AmountSecured.ToString(CultureInfo.InvariantCulture), true);
            cols += $",AmountSecured";
            vals += $",{am}";
            updt += global::A.OTWB.B(2085403) + am;
            var n = ErpWeb.Services.MyCode.Utils.valNull(dto.Notes);
            cols += $",Notes";
            vals += $",{n}";
            updt += global::A.OTWB.B(1493964) + n;
            var cr = ErpWeb.Services.MyCode.Utils.valNull(dto.CreatedBy.ToString(), true);
            cols += $",CreatedBy";
            vals += $",{cr}";
            updt += global::A.OTWB.B(1492308) + cr;
            var co = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dto.CreatedOn));
            cols += $",CreatedOn";
            vals += $",{co}";
            updt += global::A.OTWB.B(1492360) + co;
            // UpdatedBy, UpdatedOn and SysRowVersion take fixed OTWB.B values regardless of what
            // the dto holds.
            var ur = global::A.OTWB.B(1525);
            cols += $",UpdatedBy";
            vals += $",{ur}";
            updt += global::A.OTWB.B(1492412) + ur;
            var uo = global::A.OTWB.B(1525);
            cols += $",UpdatedOn";
            vals += $",{uo}";
            updt += global::A.OTWB.B(1492464) + uo;
            var v = global::A.OTWB.B(1534);
            cols += $",SysRowVersion";
            vals += $",{v}";
            updt += global::A.OTWB.B(1492516) + v;
            // cols and vals lose their leading comma, updt loses its first two characters and cond
            // its first five. For example, cols ",CacCompanyLienFK, LienHolderFK,..." becomes
            // "CacCompanyLienFK, LienHolderFK,...".
            SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2085440), cols.Substring(1), vals.Substring(1), updt.Substring(2), cond.Substring(5).Replace("SysRowVersion=,", ""));
            return DTO.CacCompanyLienHolders(sqlDataReader);

        }
    }
}
