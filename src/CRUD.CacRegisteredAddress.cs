/*
 * Creates, edits, deletes and reads registered-address records tied to a company. It builds SQL
 * fragments as plain strings for the Utils helpers and maps their readers with
 * DTO.CacRegisteredAddress. All three writes run BusinessLogic.ValidateBeforePost first. Edit and
 * Delete then call GetForUpdate, which reloads the row by EntryID, rejects a stale SysRowVersion
 * and applies the cross-user ownership check. Edit writes only the columns whose formatted value
 * differs from the stored row, while Create writes every column and passes a condition on
 * CacCompanyFK alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.IO;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Five builders grow together: cols holds column names, vals their values in the same
        /// order, sets column = value pairs, and toinsert a condition that only CacCompanyFK
        /// enters. UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, ignoring
        /// what e holds.
        /// </summary>
        public static async Task<List<CacRegisteredAddress>> Create(CacRegisteredAddress e)
        {
            await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Create);
            string cols = "";
            string toinsert = "";
            string o = "";
            string vals = "";
            string sets = "";

            o = Utils.valNull(e.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            toinsert += " and CacCompanyFK = " + o;
            vals += ", " + o; cols += ", CacCompanyFK"; sets += ", CacCompanyFK = " + o;

            o = Utils.valNull(e.RegisteredAddressFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vals += ", " + o; cols += ", RegisteredAddressFK"; sets += ", RegisteredAddressFK = " + o;

            o = Utils.valNull(e.DirectorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vals += ", " + o; cols += ", DirectorFK"; sets += ", DirectorFK = " + o;

            o = Utils.valNull(e.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vals += ", " + o; cols += ", FiledBy"; sets += ", FiledBy = " + o;

            o = Utils.valNull(e.BillDetailsFK.ToString(), true);
            vals += ", " + o; cols += ", BillDetailsFK"; sets += ", BillDetailsFK = " + o;

            o = Utils.valNull(e.Notes);
            vals += ", " + o; cols += ", Notes"; sets += ", Notes = " + o;

            o = Utils.valNull(e.CreatedBy.ToString(), true);
            vals += ", " + o; cols += ", CreatedBy"; sets += ", CreatedBy = " + o;

            o = Utils.valNull(Utils.ToDateString(e.CreatedOn));
            vals += ", " + o; cols += ", CreatedOn"; sets += ", CreatedOn = " + o;

            o = "NULL";
            vals += ", " + o; cols += ", UpdatedBy"; sets += ", UpdatedBy = " + o;

            o = "NULL";
            vals += ", " + o; cols += ", UpdatedOn"; sets += ", UpdatedOn = " + o;

            o = "0";
            vals += ", " + o; cols += ", IsDeleted"; sets += ", IsDeleted = " + o;

            // Substring(2) removes the leading ", " of each list and Substring(5) the leading "
            // and " of the condition. So " and CacCompanyFK = 9" becomes "CacCompanyFK = 9" when
            // valNull leaves 9 as is.
            SqlDataReader dr = await Utils.I(BLL.CacRegisteredAddress, cols.Substring(2), vals.Substring(2), sets.Substring(2), toinsert.Substring(5).Replace(">", "="));
            return (DTO.CacRegisteredAddress(dr));
        }

        /// <summary>
        /// Returns null when no column differs, so callers must read null as nothing written.
        /// GetForUpdate runs after validation and before the diff, and its checks can throw.
        /// </summary>
        public static async Task<List<CacRegisteredAddress>> Edit(CacRegisteredAddress e)
        {
            await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Edit);
            string toinsert = "";
            string where = "";
            string oldvalue = "";
            string newvalue = "";

            CacRegisteredAddress l = await GetForUpdate(e);
            var ccl = l;
            l = null;

            // In this method oldvalue carries the value from e, the caller's copy, and newvalue
            // the stored row's value, so a differing column is written with e's value. EntryID
            // only feeds the where clause, so the key cannot be changed here.
            oldvalue = Utils.valNull(e.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += " and EntryID = " + oldvalue;

            oldvalue = Utils.valNull(e.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(ccl.CacCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) toinsert += ", CacCompanyFK = " + oldvalue;

            oldvalue = Utils.valNull(e.RegisteredAddressFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(ccl.RegisteredAddressFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) toinsert += ", RegisteredAddressFK = " + oldvalue;

            oldvalue = Utils.valNull(e.DirectorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(ccl.DirectorFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) toinsert += ", DirectorFK = " + oldvalue;

            oldvalue = Utils.valNull(e.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(ccl.FiledBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) toinsert += ", FiledBy = " + oldvalue;

            oldvalue = Utils.valNull(e.BillDetailsFK.ToString(), true);
            newvalue = Utils.valNull(ccl.BillDetailsFK.ToString(), true);
            if (oldvalue != newvalue) toinsert += ", BillDetailsFK = " + oldvalue;

            oldvalue = Utils.valNull(e.Notes);
            newvalue = Utils.valNull(ccl.Notes);
            if (oldvalue != newvalue) toinsert += ", Notes = " + oldvalue;

            oldvalue = Utils.valNull(e.UpdatedBy.ToString(), true);
            newvalue = Utils.valNull(ccl.UpdatedBy.ToString(), true);
            if (oldvalue != newvalue) toinsert += ", UpdatedBy = " + oldvalue;

            // UpdatedOn is compared as the text from Utils.ToDateString. CreatedBy and CreatedOn
            // are never compared, so Edit always leaves them unchanged.
            oldvalue = Utils.valNull(Utils.ToDateString(e.UpdatedOn));
            newvalue = Utils.valNull(Utils.ToDateString(ccl.UpdatedOn));
            if (oldvalue != newvalue) toinsert += ", UpdatedOn = " + oldvalue;

            oldvalue = Utils.valNull(e.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(ccl.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) toinsert += ", IsDeleted = " + oldvalue;

            // The empty check must come first, since Substring(2) on an empty string would throw.
            if (toinsert == "") return null;
            SqlDataReader dr = await Utils.K(BLL.CacRegisteredAddress, toinsert.Substring(2), where.Substring(5).Replace(">", "="));
            return (DTO.CacRegisteredAddress(dr));
        }

        /// <summary>
        /// Returns the integer from Utils.M. GetForUpdate is called only for its checks: a missing
        /// row, a changed SysRowVersion or a failed ownership test throws before the delete is
        /// sent.
        /// </summary>
        public async static Task<int> Delete(CacRegisteredAddress e)
        {
            await BusinessLogic.ValidateBeforePost(e, Utils.CrudAction.Delete);
            string toinsert = "";
            string oldvalue = "";
            CacRegisteredAddress l = await GetForUpdate(e);
            var ccl = l;
            l = null;

            oldvalue = e.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldvalue))
                oldvalue = "NULL";

            toinsert += " and EntryID = " + oldvalue;

            int dr = await Utils.M(BLL.CacRegisteredAddress, (toinsert.Substring(5)).Replace(">", "="));
            return dr;
        }

        /// <summary>
        /// Throws unless the EntryID lookup returns exactly one row. It throws again when
        /// SysRowVersion differs from the caller's copy, meaning the row changed since it was
        /// loaded. The ownership check runs only when UpdatedBy and the stored CreatedBy are both
        /// set and differ.
        /// </summary>
        private static async Task<CacRegisteredAddress> GetForUpdate(CacRegisteredAddress entity)
        {
            List<CacRegisteredAddress> l = await CacRegisteredAddress(entity.EntryID);
            if (l == null || l.Count != 1) throw new System.Exception("System.Data.DataRow");
            var e = l[0];

            if (e.SysRowVersion != entity.SysRowVersion)
                throw new System.Exception("A user has modified the data since you last Loaded it. Close the screen and try again. WANT TO OVER WRITE?");

            if (entity.UpdatedBy.HasValue && e.CreatedBy.HasValue && e.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Any CFGScreen row whose CODE equals the editor's id returns the stored row at
                // once, skipping the hierarchy checks.
                var l1 = await DTO.Config("select * from CFGScreen where CODE = '" + entity.UpdatedBy.Value.ToString() + "'");
                if (l1 != null && l1.Count > 0)
                    return e;

                // The procedure receives the session user and session id, each falling back to
                // NULL, plus the record's creator, with both include flags set to 1. If it returns
                // nothing, or the first user is inactive or deleted, no further check runs and the
                // stored row is returned.
                var l2 = await DTO.UserData("spCFGUserUnderIDNewAndChild @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @UnderUserEntryID = " + e.CreatedBy.Value.ToString() + ", @IncludeChild = " + 1.ToString() + ", @IncludeInActive = " + 1.ToString());
                if (l2 != null && l2.Count > 0 && l2[0].IsActive && !l2[0].IsDeleted)
                {
                    // For an active creator, the editor needs a CRUCreatedOU link to that creator
                    // that is not marked deleted. No table, no row, or a first cell of "0" throws
                    // the organisation error.
                    DataTable dt1 = await Utils.GetDTAsync("select 1 from CRUCreatedOU where UserFK = " + entity.UpdatedBy.Value.ToString() + " and UnderUserFK = " + e.CreatedBy.Value.ToString() + " and IsDeleted <> 1", false, "", "");

                    if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("You are not allowed to edit this record as it is created by user outside of your organisation");
                    }
                    dt1 = null;
                }
                l1 = null;
                l2 = null;
            }
            return e;
        }

        public static async Task<List<CacRegisteredAddress>> CacRegisteredAddress()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacRegisteredAddress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.CacRegisteredAddress(dr));
        }

        /// <summary>
        /// GetForUpdate relies on this overload and requires exactly one row per EntryID.
        /// </summary>
        public static async Task<List<CacRegisteredAddress>> CacRegisteredAddress(int ID)
        {
            SqlDataReader dr = await Utils.V(BLL.CacRegisteredAddress + " and CacRegisteredAddress.EntryID = " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return (DTO.CacRegisteredAddress(dr));
        }

        /// <summary>
        /// WHERE is appended directly to the BLL.CacRegisteredAddress text with no separator. It
        /// must therefore bring its own leading space and connector, as the ID overload does with "
        /// and ".
        /// </summary>
        public static async Task<List<CacRegisteredAddress>> CacRegisteredAddress(string WHERE)
        {
            SqlDataReader dr = await Utils.V(BLL.CacRegisteredAddress + WHERE);
            return (DTO.CacRegisteredAddress(dr));
        }
    }
}
