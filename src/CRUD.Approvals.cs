/*
 * Edits, deletes and reads Approvals rows. UpdateAsync and DeleteAsync first run BusinessLogic
 * validation and then ValidateRecord, which reloads the row by EntryID and applies the row-version
 * and cross-user ownership rules. UpdateAsync writes only the columns whose rendered values differ
 * from the stored row, through Utils.K. DeleteAsync passes an EntryID condition to Utils.M. The
 * read methods wrap either the model's ALL query or direct SQL in Utils.V and map the results
 * through DTO.Approvals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Old1 is the caller's edited copy and p is the stored row. The method returns null when
        /// nothing differs, and otherwise the rows returned by Utils.K.
        /// </summary>
        public static async Task<List<Approvals>> UpdateAsync(Approvals Old1)
        {
            await BusinessLogic.ValidateBeforePost(Old1, Utils.CrudAction.Edit);
            List<Approvals> l;
            try
            {
                String set = "", cn = "", d ="", dd = "";
                Approvals p = await ValidateRecord(Old1);
                d = valNull(Old1.EntryID.ToString(CultureInfo.InvariantCulture), true);
                cn = cn + " AND EntryID=" + d;
                d = valNull(Old1.BaseTable);
                dd = valNull(p.BaseTable);
                // Each field is compared as its valNull-rendered SQL text, so a column joins the
                // SET list only if that text differs from the stored value.
                if (d != dd) set = set + ", BaseTable=" + d;
                d = valNull(Old1.RequestNotes);
                dd = valNull(p.RequestNotes);
                if (d != dd) set = set + ", RequestNotes=" + d;
                d = valNull(Old1.RequestSQL);
                dd = valNull(p.RequestSQL);
                if (d != dd) set = set + ", RequestSQL=" + d;
                d = valNull(Old1.RequestedBy.ToString(), true);
                dd = valNull(p.RequestedBy.ToString(), true);
                if (d != dd) set = set + ", RequestedBy=" + d;
                d = valNull(Old1.ApprovedBy.ToString(), true);
                dd = valNull(p.ApprovedBy.ToString(), true);
                if (d != dd) set = set + ", ApprovedBy=" + d;
                d = valNull(Old1.ApprovedOn.ToDateString());
                dd = valNull(p.ApprovedOn.ToDateString());
                if (d != dd) set = set + ", ApprovedOn=" + d;
                d = valNull(Old1.UpdatedBy.ToString(), true);
                dd = valNull(p.UpdatedBy.ToString(), true);
                if (d != dd) set = set + ", UpdatedBy=" + d;
                d = valNull(Old1.UpdatedOn.ToDateString());
                dd = valNull(p.UpdatedOn.ToDateString());
                // CreatedBy and CreatedOn are never compared, so this method leaves them
                // unchanged.
                if (d != dd) set = set + ", UpdatedOn=" + d;
                d = valNull(Old1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                dd = valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (d != dd) set = set + ", IsDeleted=" + d;
                if (set == "") return null;
                // set.Substring(2) drops the leading ", ". cn.Substring(5) drops " AND ", leaving
                // for example "EntryID=15".
                l = DTO.Approvals(await Utils.K("Approvals", set.Substring(2), cn.Substring(5).Replace("</ENTRYID>", "</INT>")));
            }
            catch (Exception ex)
            {
                throw;
            }
            return l;
        }
        public static async Task<int> DeleteAsync(Approvals Old)
        {
            await BusinessLogic.ValidateBeforePost(Old, Utils.CrudAction.Delete);
            String sp = "Approvals", d = "";
            // The stored row is not used afterwards. The call is there so that a stale version or
            // a denied cross-user delete throws before Utils.M runs.
            Approvals p = await ValidateRecord(Old);
            String cn = Old.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(cn)) cn = "";
            d = d + " AND EntryID=" + cn;
            return await Utils.M(sp,
                d.Substring(5).Replace("</ENTRYID>", "</INT>")
            );
        }
        internal static async Task<Approvals> ValidateRecord(Approvals Old)
        {
            // Approvals(int) skips rows with IsDeleted set, so a soft-deleted record fails this
            // check as if it were missing.
            List<Approvals> s = await Approvals(Old.EntryID);
            if (s == null || s.Count != 1) throw new Exception("Please select a record from the lookup or select all & then select a record");
            Approvals p = s[0];
            // A mismatch in the row version means another save happened after the caller loaded
            // the record.
            if (p.SysRowVersion != Old.SysRowVersion) throw new Exception("The record has been changed by an another user after you refreshed. Please refresh and rekey.");
            // The group checks below apply only when the updater differs from the creator and both
            // ids are known.
            if (Old.UpdatedBy.HasValue && p.CreatedBy.HasValue && p.CreatedBy.Value != Old.UpdatedBy.Value)
            {
                // If the updater's group has any AccessDeniedToModifyOthersData setting, the row
                // is returned immediately and the remaining checks are skipped.
                List<Config> cfg = await DTO.Config("SELECT Value FROM UDV WHERE Id='AccessDeniedToModifyOthersData' AND UserGroupCode IN (SELECT UserGroupCode FROM UDV WHERE UserEntryID=" + Old.UpdatedBy.Value.ToString() + " AND Id='UserGroups')");
                if (cfg != null && cfg.Count > 0) return p;
                // This fetches the newest matching session record for the creator. OFFSET (1-1)
                // with FETCH NEXT 1 selects the first row of the UpdatedOn, EntryID descending
                // order.
                List<UserData> udS = await DTO.UserData("SELECT A.EntryID, A.UserToken, A.DisplayName, A.HistUserEntryID AS UserEntryID, A.UserRef, A.UserGroupCode, A.SysSessionID, A.LastLogin, A.IsLoggedIn, A.IsActive, A.IsAdmin, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.HistSessionID FROM EntryUserConfig A WHERE A.IsActive=1 AND A.IsDeleted=0 AND A.SysSessionID=" + GetSessionValue(Models.Sessions.UserEntryID, "") + " AND A.SessionID=" + SingleQuotesExceptNull(GetSessionValue(Models.Sessions.SessionID, "")) + " AND A.HistUserEntryID=" + p.CreatedBy.Value.ToString() + " ORDER BY UpdatedOn DESC,EntryID DESC OFFSET (" + 1.ToString() + "-1) ROW FETCH NEXT " + 1.ToString() + " ROWS ONLY");
                if (udS != null && udS.Count > 0 && udS[0].IsActive && !udS[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT A.Hit FROM UDV A WHERE A.UserGroupCode='" + Old.UpdatedBy.Value.ToString() + "' AND A.QueryTable TBL(SELECT * FROM UDV B WHERE B.UserEntryID=" + p.CreatedBy.Value.ToString() + ") B ON B.UserGroupCode = A.QueryCriteria", false, "", "");
                    // A missing table, no rows, or a first cell of "0" all deny the change. Any
                    // other Hit value lets it continue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Access denied as your user group does not have access to modify other users data.");
                    dt = null;
                }
                cfg = null;
                udS = null;
            }
            return p;
        }

        public static async Task<List<Approvals>> ApprovalsAll()
        {
            return DTO.Approvals(await Utils.V(Models.Approvals.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<Approvals>> ApprovalsAll(string Filter, int PageSize, int PageIndex)
        {
            // The arguments are reordered here: PageIndex is passed before PageSize to ALL.
            return DTO.Approvals(await Utils.V(Models.Approvals.ALL(Filter, PageIndex, PageSize)));
        }
        public static async Task<List<Approvals>> ApprovalsAll(string Filter, int PageSize, int PageIndex, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.Approvals(await Utils.V(Models.Approvals.ALL(Filter, PageIndex, PageSize) + OrderBy));
        }
        public static async Task<List<Approvals>> ApprovalsPos(string Filter, string SortOrder, int EntryID, int PageSize, int PageIndex)
        {
            if (!IsFilterCondition(SortOrder)) throw new Exception("Invalid filter");
            // This pages from a given record. If EntryID 42 is the 10th row in SortOrder, rn is
            // 10, the offset is 9, and PageSize rows are fetched starting at that record.
            return DTO.Approvals(await Utils.V(Models.Approvals.ALL(Filter,PageIndex,PageSize)+" OFFSET (SELECT X.rn-1 FROM (SELECT EntryID,ROW_NUMBER() OVER (ORDER BY " + SortOrder + ") rn FROM Approvals WHERE IsDeleted=0) X WHERE X.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture) + ") ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }
        public static async Task<List<Approvals>> Approvals(int EntryID)
        {
            return DTO.Approvals(await Utils.V("SELECT * FROM dbo.Approvals A WHERE A.IsDeleted=0 AND A.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<Approvals>> ApprovalsItems(String filter, String vfilter)
        {
            // Filters longer than 50 characters and filter values longer than 100 are rejected
            // before the procedure is called.
            if (filter.ToLower() != "" && filter.Length > 50) throw new Exception("The filter is too long.");
            if (vfilter.ToLower() != "" && vfilter.Length > 100) throw new Exception("The filter value is too long.");
            return DTO.Approvals(await Utils.V("EXEC SpApprovalsItems @Filter=" + SingleQuotesExceptNull(filter) + ", @VFilter=" + SingleQuotesExceptNull(vfilter)));
        }
    }
}
