/*
 * Lists billing service discounts and adds, edits and deletes billing service items by
 * concatenating SQL text and handing it to the Utils helpers, with DTO methods mapping each reader
 * to a list. Key arguments that arrive as strings must parse as an int or equal "null" in any case
 * before they are concatenated. Add fills column, value, assignment and uniqueness strings in
 * lockstep. Edit and Delete first call BillingServiceItemPut with the model. Edit compares each
 * column's formatted new value with the value held by that call's result and sends only the
 * columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LIST
        /// <summary>
        /// Both arguments must be non-null and be int text or "null". For example, ("5", "null")
        /// produces "exec ERP_BillingServiceDiscount_SP 0, 5, null".
        /// </summary>
        public async static Task<List<BillingServiceDiscount>> BillingServiceDiscount(string BillCategoryFK, string BillingServiceFK)
        {
            if (BillCategoryFK.ToLower() != "null") { if (!int.TryParse(BillCategoryFK, out _)) { throw new Exception("What Are You Looking For?");} }
            if (BillingServiceFK.ToLower() != "null") { if (!int.TryParse(BillingServiceFK, out _)) { throw new Exception("What Are You Looking For?");} }
            SqlDataReader reader = await Utils.V("exec ERP_BillingServiceDiscount_SP 0, " + BillCategoryFK + ", " + BillingServiceFK);
            return DTO.BillingServiceDiscount(reader);
        }
        public static async Task<List<BillingServiceDiscount>> BillingServiceDiscount(string BillCategoryFK, int status, int BSGroupFK)
        {
            // CheckCategoryKey also accepts a null reference, unlike the inline checks in the
            // two-string overload.
            CheckCategoryKey(BillCategoryFK);
            SqlDataReader reader = await Utils.V(Models.BillingServiceDiscount.ALL(BillCategoryFK, status, BSGroupFK));
            return DTO.BillingServiceDiscount(reader);
        }
        public static async Task<List<BillingServiceDiscount>> BillingServiceDiscount(string BillCategoryFK, string searchBar, int lastEntryID, int status, int BSGroupFK)
        {
            CheckCategoryKey(BillCategoryFK);
            // Single quotes in the search text are doubled so that it stays inside the LIKE
            // literal; O'Neil becomes '%O''Neil%'. The EntryID bound returns only services after
            // lastEntryID, which lets the caller page onward from the last row it saw.
            SqlDataReader reader = await Utils.V(Models.BillingServiceDiscount.ALL(BillCategoryFK, status, BSGroupFK) + " AND BS.[ServiceName] LIKE '%" + searchBar?.Replace("'", "''") + "%' AND BS.[EntryID] > " + lastEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillingServiceDiscount(reader);
        }
        public static async Task<List<BillingServiceDiscount>> BillingServiceDiscount(string BillCategoryFK, int status, int BSGroupFK, string whereClause)
        {
            // The filter is validated before the category key, and it is appended straight after
            // ALL's text with no separator.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            CheckCategoryKey(BillCategoryFK);
            SqlDataReader reader = await Utils.V(Models.BillingServiceDiscount.ALL(BillCategoryFK, status, BSGroupFK) + whereClause);
            return DTO.BillingServiceDiscount(reader);
        }
        /// <summary>
        /// Accepts null, "null" in any case, or text that int.TryParse reads. Anything else throws.
        /// </summary>
        private static void CheckCategoryKey(string BillCategoryFK)
        {
            if (BillCategoryFK != null && BillCategoryFK.ToLower() != "null" && !int.TryParse(BillCategoryFK, out _)) { throw new Exception("What Are You Looking For?"); }
        }
        #endregion

        #region ADD
        /// <summary>
        /// The variable named EntryID actually accumulates the uniqueness filter on
        /// BillingServiceFK and BillItemFK. Columns, Values and UpdateSQL grow one entry per column
        /// in the same order.
        /// </summary>
        public static async Task<List<BillingServiceItem>> Add(BillingServiceItem model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            string Columns = "", EntryID = "", BSDFK = "", Values = "", UpdateSQL = "";
            BSDFK = Utils.valNull(model.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EntryID = EntryID + " AND BillingServiceFK = " + BSDFK;
            Values = Values + ", " + BSDFK;
            Columns += ", [BillingServiceFK]";
            UpdateSQL = UpdateSQL + ", BillingServiceFK=" + BSDFK;
            BSDFK = Utils.valNull(model.BillItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EntryID = EntryID + " AND BillItemFK = " + BSDFK;
            Values = Values + ", " + BSDFK;
            Columns += ", [BillItemFK]";
            UpdateSQL = UpdateSQL + ", BillItemFK=" + BSDFK;
            // UnitPrice and Quantity are nullable; ?. passes null to valNull instead of throwing
            // when they are unset.
            BSDFK = Utils.valNull(model.UnitPrice?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values = Values + ", " + BSDFK;
            Columns += ", [UnitPrice]";
            UpdateSQL = UpdateSQL + ", UnitPrice=" + BSDFK;
            BSDFK = Utils.valNull(model.Quantity?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values = Values + ", " + BSDFK;
            Columns += ", [Quantity]";
            UpdateSQL = UpdateSQL + ", Quantity=" + BSDFK;
            BSDFK = Utils.valNull(model.CreatedBy.ToString(), true);
            Values = Values + ", " + BSDFK;
            Columns += ", [CreatedBy]";
            UpdateSQL = UpdateSQL + ", CreatedBy=" + BSDFK;
            BSDFK = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            Values = Values + ", " + BSDFK;
            Columns += ", [CreatedOn]";
            UpdateSQL = UpdateSQL + ", CreatedOn=" + BSDFK;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, regardless
            // of the model.
            BSDFK = "null";
            Values = Values + ", " + BSDFK;
            Columns += ", [UpdatedBy]";
            UpdateSQL = UpdateSQL + ", UpdatedBy=" + BSDFK;
            BSDFK = "null";
            Values = Values + ", " + BSDFK;
            Columns += ", [UpdatedOn]";
            UpdateSQL = UpdateSQL + ", UpdatedOn=" + BSDFK;
            BSDFK = "0";
            Values = Values + ", " + BSDFK;
            Columns += ", [IsDeleted]";
            UpdateSQL = UpdateSQL + ", IsDeleted=" + BSDFK;
            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " AND " from the key filter. Any doubled single quotes in that filter are
            // then collapsed to one.
            SqlDataReader reader = await Utils.I("ERP_BillingServiceItem", Columns.Substring(2), Values.Substring(2), UpdateSQL.Substring(2), EntryID.Substring(5).Replace("''", "'"));
            return DTO.BillingServiceItem(reader);
        }
        #endregion

        #region EDIT
        public static async Task<List<BillingServiceItem>> Edit(BillingServiceItem model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            string UpdateSQL = "", EntryID = "", BSDFK = "";
            // The returned oldModel supplies the stored values that every column below is compared
            // against.
            BillingServiceItem oldModel = await BillingServiceItemPut(model);

            BSDFK = Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The key string starts as ", EntryID = n", and Substring(2) trims it to "EntryID = n"
            // before the call.
            EntryID = EntryID + ", EntryID = " + BSDFK;

            // Each column is formatted the same way for the new and the old model, so equal values
            // yield equal strings. CreatedBy and CreatedOn are not compared, so Edit never changes
            // them.
            BSDFK = Utils.valNull(model.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string BillingServiceFK = Utils.valNull(oldModel.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (BSDFK != BillingServiceFK) UpdateSQL = UpdateSQL + ", BillingServiceFK=" + "=" + BSDFK;
            BSDFK = Utils.valNull(model.BillItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string BillItemFK = Utils.valNull(oldModel.BillItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (BSDFK != BillItemFK) UpdateSQL = UpdateSQL + ", BillItemFK=" + "=" + BSDFK;
            BSDFK = Utils.valNull(model.UnitPrice?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string UnitPrice = Utils.valNull(oldModel.UnitPrice?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (BSDFK != UnitPrice) UpdateSQL = UpdateSQL + ", UnitPrice=" + "=" + BSDFK;
            BSDFK = Utils.valNull(model.Quantity?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string Quantity = Utils.valNull(oldModel.Quantity?.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (BSDFK != Quantity) UpdateSQL = UpdateSQL + ", Quantity=" + "=" + BSDFK;
            BSDFK = Utils.valNull(model.UpdatedBy.ToString(), true);
            string UpdatedBy = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if (BSDFK != UpdatedBy) UpdateSQL = UpdateSQL + ", UpdatedBy=" + "=" + BSDFK;
            BSDFK = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            string UpdatedOn = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if (BSDFK != UpdatedOn) UpdateSQL = UpdateSQL + ", UpdatedOn=" + "=" + BSDFK;
            BSDFK = Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string IsDeleted = Utils.valNull(oldModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (BSDFK != IsDeleted) UpdateSQL = UpdateSQL + ", IsDeleted=" + "=" + BSDFK;
            // When no column differs, nothing is sent and callers receive null rather than an
            // empty list.
            if (UpdateSQL == "") return null;
            SqlDataReader reader = await Utils.K("ERP_BillingServiceItem", UpdateSQL.Substring(2), EntryID.Substring(2).Replace("''", "'"));
            return DTO.BillingServiceItem(reader);
        }
        #endregion

        #region DELETE
        public static async Task<int> Delete(BillingServiceItem model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string EntryID = "", BSDFK = "";
            BillingServiceItem oldModel = await BillingServiceItemPut(model);
            // An int always formats to a non-empty string, so for EntryID 9 the filter is ",
            // EntryID = 9", and Substring(2) gives "EntryID = 9".
            BSDFK = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(BSDFK)) BSDFK = "null";
            EntryID = EntryID + ", EntryID = " + BSDFK;
            int rowsAffected = await Utils.M("ERP_BillingServiceItem", EntryID.Substring(2).Replace("''", "'"));
            return rowsAffected;
        }
        #endregion
    }
}
