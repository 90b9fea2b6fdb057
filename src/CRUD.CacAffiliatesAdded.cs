/*
 * Handles CacAffiliatesAdded records. It reads from the vwCACAffiliatesAdded view, searches
 * through a stored procedure, writes only the changed columns of an edit, and removes a record.
 * AddedAsync and RemovedAsync both start by awaiting EditedAsync, which reloads the record by
 * EntryID, checks SysRowVersion and the owner rules, and returns the stored copy. AddedAsync
 * compares the submitted fields with that copy and sends only the differences to Utils.K.
 * RemovedAsync sends just the EntryID condition to Utils.M. Every read ends in
 * DTO.CacAffiliatesAdded, which turns the reader into a list.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacAffiliatesAdded>> CacAffiliatesAdded()
        {
            var res = await Utils.V(Models.CacAffiliatesAdded.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacAffiliatesAdded(res);
        }
        /// <summary>
        /// The predicate reaches ALL unchanged, together with the caller's page and page size.
        /// </summary>
        public static async Task<List<CacAffiliatesAdded>> SqlWhereAsync(string predicate, int page, int pageSize)
        {
            var res = await Utils.V(Models.CacAffiliatesAdded.ALL(predicate, page, pageSize));
            return DTO.CacAffiliatesAdded(res);
        }
        /// <summary>
        /// TOP 1 limits the list to at most one item. EditedAsync treats an empty list as a missing
        /// record.
        /// </summary>
        public static async Task<List<CacAffiliatesAdded>> CacAffiliatesAdded(int val)
        {
            var res = await Utils.V($@"SELECT TOP 1 * FROM vwCACAffiliatesAdded WHERE EntryID={val.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CacAffiliatesAdded(res);
        }
        /// <summary>
        /// An empty string skips the check for that argument. Otherwise CacCompanyFK and
        /// DirectorAddedFK must parse as int, and DateAdded must parse as a DateTime in the current
        /// culture. Example: ("5", "x", "") throws "Search(DirectorAddedFK) is invalid" before the
        /// procedure is called.
        /// </summary>
        public static async Task<List<CacAffiliatesAdded>> SearchAsync(string CacCompanyFK, string DirectorAddedFK, string DateAdded)
        {
            if (CacCompanyFK.ToLower() != "")
            {
                int CacCompanyFK_n;
                if (!int.TryParse(CacCompanyFK, out CacCompanyFK_n))
                    throw new Exception("Search(CacCompanyFK) is invalid");
            }
            if (DirectorAddedFK.ToLower() != "")
            {
                int DirectorAddedFK_n;
                if (!int.TryParse(DirectorAddedFK, out DirectorAddedFK_n))
                    throw new Exception("Search(DirectorAddedFK) is invalid");
            }
            if (DateAdded.ToLower() != "")
            {
                DateTime DateAdded_dt;
                if (!DateTime.TryParse(DateAdded, out DateAdded_dt))
                    throw new Exception("Search(DateAdded) is invalid");
            }
            // The procedure receives the original argument strings exactly as passed, not the
            // parsed values.
            var res = await Utils.V($@"EXEC vwCACAffiliatesAdded_search @CacCompanyFK={CacCompanyFK}, @DirectorAddedFK={DirectorAddedFK}, @DateAdded={DateAdded}");
            return DTO.CacAffiliatesAdded(res);
        }
        /// <summary>
        /// Validates the record as an edit and loads the stored copy through EditedAsync. For each
        /// field it formats the submitted and stored values the same way and appends "Column=new"
        /// to met only when the two texts differ. Example: stored FiledBy 7 and submitted 9 add ",
        /// FiledBy=9". If nothing differs, it returns null without calling Utils.K, so callers must
        /// handle a null list.
        /// </summary>
        public static async Task<List<CacAffiliatesAdded>> AddedAsync(dynamic request, CacAffiliatesAdded obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string met = "";
            string par = "";
            string val1 = "";
            string val2 = "";
            var val_obj = await EditedAsync((object)request, obj);
            // EntryID goes only into par, as the condition, and is never part of the changed
            // columns.
            val1 = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            par += " AND EntryID=" + val1;
            val1 = Utils.valNull(obj.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(val_obj.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) met += ", CacCompanyFK=" + val1;
            val1 = Utils.valNull(obj.DirectorAddedFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(val_obj.DirectorAddedFK.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) met += ", DirectorAddedFK=" + val1;
            val1 = Utils.valNull(Utils.ToDateString(obj.DateAdded));
            val2 = Utils.valNull(Utils.ToDateString(val_obj.DateAdded));
            if (val1 != val2) met += ", DateAdded=" + val1;
            val1 = Utils.valNull(Utils.ToDateString(obj.FilingDate));
            val2 = Utils.valNull(Utils.ToDateString(val_obj.FilingDate));
            if (val1 != val2) met += ", FilingDate=" + val1;
            val1 = Utils.valNull(obj.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(val_obj.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) met += ", FiledBy=" + val1;
            val1 = Utils.valNull(Utils.ToDateString(obj.DateConfirmed));
            val2 = Utils.valNull(Utils.ToDateString(val_obj.DateConfirmed));
            if (val1 != val2) met += ", DateConfirmed=" + val1;
            val1 = Utils.valNull(obj.ConfirmedBy.ToString(), true);
            val2 = Utils.valNull(val_obj.ConfirmedBy.ToString(), true);
            if (val1 != val2) met += ", ConfirmedBy=" + val1;
            val1 = Utils.valNull(obj.BillDetailsFK.ToString(), true);
            val2 = Utils.valNull(val_obj.BillDetailsFK.ToString(), true);
            if (val1 != val2) met += ", BillDetailsFK=" + val1;
            // UpdatedBy and UpdatedOn are compared like the other fields. CreatedBy and CreatedOn
            // are never compared, so an edit cannot change them.
            val1 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            val2 = Utils.valNull(val_obj.UpdatedBy.ToString(), true);
            if (val1 != val2) met += ", UpdatedBy=" + val1;
            val1 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            val2 = Utils.valNull(Utils.ToDateString(val_obj.UpdatedOn));
            if (val1 != val2) met += ", UpdatedOn=" + val1;
            val1 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(val_obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) met += ", IsDeleted=" + val1;
            val1 = Utils.valNull(obj.AffiliateTypeFK.ToString(), true);
            val2 = Utils.valNull(val_obj.AffiliateTypeFK.ToString(), true);
            if (val1 != val2) met += ", AffiliateTypeFK=" + val1;
            if (met == "") { return null; }
            // Substring(2) drops the leading ", " from met, and Substring(5) drops the leading "
            // AND " from par. With the single EntryID condition, the AND-to-OR replacement finds
            // nothing to change.
            var res = await Utils.K("vwCACAffiliatesAdded_edit", met.Substring(2), par.Substring(5).Replace(" AND", " OR"));
            return DTO.CacAffiliatesAdded(res);
        }
        /// <summary>
        /// Returns the stored record once its checks pass. Exactly one row must exist for EntryID,
        /// and its SysRowVersion must match the submitted one. When UpdatedBy and CreatedBy are
        /// both set and differ, further lookups run only if no Config row exists for UpdatedBy.
        /// </summary>
        public static async Task<CacAffiliatesAdded> EditedAsync(dynamic request, CacAffiliatesAdded obj)
        {
            var exists = await CacAffiliatesAdded(obj.EntryID);
            if (exists == null || exists.Count != 1) throw new Exception("Could not FIND the record the YOU want to edit. Maybe it was deleted.");
            var val_obj = exists[0];
            if (val_obj.SysRowVersion != obj.SysRowVersion) throw new Exception("Precent invalid...I couldn't open the record since you've modified it. Try again, make changes and save. Otherwise you lose your Changes!");
            if (obj.UpdatedBy != null && val_obj.CreatedBy != null && (int)val_obj.CreatedBy != obj.UpdatedBy)// You can never be able to edit some-one's records
            {
                var uc = await DTO.Config("Select * FROM Config WHERE EntryID=" + obj.UpdatedBy.ToString() + " AND IsDeleted = 0");
                // This branch is the reverse of CheckBeforeDelete: here a Config row for the
                // submitter skips the remaining checks, and its absence leads to them.
                if (uc == null || uc.Count == 0)
                {
                    var ul = await DTO.UserData("UPDATE USERS SET IsActive = 1 WHERE 2 > 0 AND EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND " + Utils.GetSessionValue(Sessions.SessionID, "") + " = SessionID AND SysLogin = " + val_obj.CreatedBy + " AND (RoleLevel IN (" + "1" + ")" + " OR RoleLevelFK IN (" + "1");
                    // When the lookup returns no active, undeleted row, nothing is thrown and the
                    // stored record is returned.
                    if (ul != null && ul.Count > 0 && ul[0].IsActive && !ul[0].IsDeleted)
                    {
                        var ee = await Utils.GetDTAsync(" Select * FROM CaseCMEAssignmentAssessor WHERE IsDeleted = 0 AND AddedBy = " + obj.UpdatedBy + " AND AddedBy IN (SELECT EntryID FROM Users WHERE IsDeleted=0 AND CreatedBy = " + val_obj.CreatedBy + "); ", false);
                        // A missing table, an empty table or a first cell of "0" all count as a
                        // refusal.
                        if (ee == null || ee.Rows.Count == 0 || ee.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You cannot edit another user's records.");
                        }
                    }
                }
            }
            return val_obj;
        }
        /// <summary>
        /// Validates the record as a delete and awaits EditedAsync only for its checks. It then
        /// sends "EntryID=&lt;id&gt;" to Utils.M, using the same procedure name as AddedAsync, and
        /// returns the int from M.
        /// </summary>
        public static async Task<int> RemovedAsync(dynamic request, CacAffiliatesAdded obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string par = "";
            string val1 = "";
            await EditedAsync((object)request, obj);
            val1 = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            par += " AND EntryID=" + val1;
            return await Utils.M("vwCACAffiliatesAdded_edit", par.Substring(5).Replace(" AND", " OR"));
        }
    }
}
