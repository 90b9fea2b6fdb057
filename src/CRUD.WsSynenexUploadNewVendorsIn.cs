/*
 * Reads and deletes WsSynenexUploadNewVendorsIn rows for the partial CRUD class. Each read appends
 * conditions to the SQL text from WsSynenexUploadNewVendorsIn.ALL, runs it through Utils.V and
 * maps the reader with DTO.WsSynenexUploadNewVendorsIn. Delete validates with BusinessLogic, then
 * CheckBeforeDelete reloads the row by EntryID, compares SysRowVersion and, for a user deleting
 * another user's row, runs lookups that may throw; only after both pass is the command sent
 * through Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NUVi
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsIn()
        {
            // Runs the parameterless ALL text with nothing appended.
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL());
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsIn(int repNo)
        {
            // repNo is matched against EntryID and formatted with the invariant culture;
            // CheckBeforeDelete reloads rows through this overload.
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL() +
                " where ERP.WsSynenexUploadNewVendorsIn.EntryID = " + repNo.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsInSortBy(string sortBy, int curPage, int itemsPerPage)
        {
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL(sortBy,curPage,itemsPerPage));
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsInSortByWhere(string sortBy, int curPage, int itemsPerPage, string where)
        {
            // where is appended as is, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL(sortBy, curPage, itemsPerPage) + where);
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsInSortBySearch(string sortBy, string search1, string search2)
        {
            // The text "null", in any case, skips each check; otherwise sortBy must parse as int,
            // search1 may hold at most 10 characters and search2 at most 3.
            if (sortBy.ToLower() != "null" && !int.TryParse(sortBy, out int i))
                throw new Exception("Invalid WsSynenexUploadNewVendorsIn.SortBy");
            if (search1.ToLower() != "null" && search1.Length > 10)
                throw new Exception("Invalid WsSynenexUploadNewVendorsIn.Search1");
            if (search2.ToLower() != "null" && search2.Length > 3)
                throw new Exception("Invalid WsSynenexUploadNewVendorsIn.Search2");
            // sortBy is written raw into the Coy condition, while search1 and search2 are quoted
            // by SingleQuotesExceptNull for IsPosted and Branch.
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL("") + 
            $"where ERP.WsSynenexUploadNewVendorsIn.Coy = {sortBy} " +
            $" and ERP.WsSynenexUploadNewVendorsIn.IsPosted = {search1.SingleQuotesExceptNull()} " +
            $" and ERP.WsSynenexUploadNewVendorsIn.Branch = {search2.SingleQuotesExceptNull()} "
                );
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }

        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsSearch(string sortBy, string search1, int search2, int curPage, int itemsPerPage)
        {
            // search1 is quoted for Coy and search2 is formatted with the invariant culture for
            // CreatedBy.
            SqlDataReader sdr = await Utils.V(Models.WsSynenexUploadNewVendorsIn.ALL(sortBy, curPage, itemsPerPage) +
            $" where ERP.WsSynenexUploadNewVendorsIn.Coy = {search1.SingleQuotesExceptNull()} and ERP.WsSynenexUploadNewVendorsIn.CreatedBy = {search2.ToString(CultureInfo.InvariantCulture)}"
                );
            return DTO.WsSynenexUploadNewVendorsIn(sdr);
        }

        public static async Task<int> Delete(WsSynenexUploadNewVendorsIn WsSynenexUploadNewVendorsIn)
        {
            // Validation runs first, then CheckBeforeDelete; either can throw and stop the delete
            // before Utils.M is called.
            await BusinessLogic.ValidateBeforePost(WsSynenexUploadNewVendorsIn, Utils.CrudAction.Delete);
            var cmd = "";
            var toDel = await CheckBeforeDelete(WsSynenexUploadNewVendorsIn);
            var entryID = WsSynenexUploadNewVendorsIn.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "null";
            cmd += ";EXEC ErpSp_Delete " + entryID;
            // The label and command text go to Utils.M, whose int result is returned.
            var rst = await Utils.M("WsSynenexUploadNewVendorsIn:Delete", cmd.Substring(5).Replace("@p1", "null"));
            return rst;
        }

        /// <summary>
        /// Returns the stored row, or throws when it is missing, changed since it was loaded, or
        /// may not be deleted by a user other than its creator.
        /// </summary>
        private static async Task<WsSynenexUploadNewVendorsIn> CheckBeforeDelete(WsSynenexUploadNewVendorsIn wsSynenexUploadNewVendorsIn)
        {
            var tJournals = await WsSynenexUploadNewVendorsIn(wsSynenexUploadNewVendorsIn.EntryID);
            // Zero rows or more than one both count as missing.
            if (tJournals == null || tJournals.Count != 1) throw new Exception("This document does not exist in our records.");
            var tJournal = tJournals[0];
            if (tJournal.SysRowVersion != wsSynenexUploadNewVendorsIn.SysRowVersion) throw new Exception("Another user just updated this document, please refresh your page for recent changes");
            // Lookups run only when both ids exist and differ.
            if (wsSynenexUploadNewVendorsIn.UpdatedBy.HasValue && tJournal.CreatedBy.HasValue && tJournal.CreatedBy.Value != wsSynenexUploadNewVendorsIn.UpdatedBy.Value)
            {
                List<Config> thisUsersCoy = await DTO.Config(" where ErpMaster.dbo.Contacts.EntryID = " + wsSynenexUploadNewVendorsIn.UpdatedBy.Value.ToString() + " and ErpMaster.dbo.Contacts.CompanyEntryID = ErpMaster.dbo.Company.EntryID ");
                // Any Config row found for the updater's contact and its company ends the check
                // and allows the delete.
                if (thisUsersCoy != null && thisUsersCoy.Count > 0) return tJournal;
                // Looks for the session user in a role with CanEditOthers and DivisionEntryID both
                // 1, excluding the creator; both session values use "null" as the second argument.
                List<UserData> canEditOthers = await DTO.UserData(" where ERP.dbo.[User].[Value] = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and ErpCloud.dbo.Sessions.SessionGuid = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and ERP.dbo.[User].RoleEntryID = ErpCloud.dbo.Roles.EntryID and ERP.dbo.[User].[Value] <> " + tJournal.CreatedBy.Value.ToString() + " and [ErpCloud].[dbo].[Roles].[CanEditOthers] = " + 1.ToString() + " and [ErpCloud].[dbo].[Roles].[DivisionEntryID] = " + 1.ToString());
                // Only an active, non-deleted first row leads to the final lookup; otherwise the
                // delete is allowed.
                if (canEditOthers != null && canEditOthers.Count>0 && canEditOthers[0].IsActive && !canEditOthers[0].IsDeleted) 
                {
                    // Each contact yields one "company id|email" text with a missing email turned
                    // into an empty string, so a company 5 contact without Email1 gives "5|";
                    // UNION returns updater and creator rows together.
                    DataTable creator = await Utils.GetDTAsync("Select CONVERT(VARCHAR, Contacts.CompanyEntryID) + N'|' + ISNULL(Contacts.Email1, N'') as CompanyAndEmail from ErpMaster.dbo.Contacts where EntryID = " + wsSynenexUploadNewVendorsIn.UpdatedBy.Value.ToString() +" UNION Select CONVERT(VARCHAR, Contacts.CompanyEntryID) + N'|' + ISNULL(Contacts.Email1, N'') as CompanyAndEmail from ErpMaster.dbo.Contacts where EntryID = " + tJournal.CreatedBy.Value.ToString() + "");
                    // No table, no rows or an empty first cell refuses the delete.
                    if (creator == null || creator.Rows.Count == 0 || creator.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("You are not permitted to delete other users' documents");
                    }
                } 
            }
            return tJournal;
        }
        #endregion NUVi
    }
}
