/*
 * Edits, deletes and reads InvoiceItem rows, with Approve as the gate that every write passes
 * first. Approve reloads the stored row by EntryID and rejects the write when that row is missing
 * or its SysRowVersion differs from the incoming one; it adds creator and level checks when the
 * editor is not the creator. Edit then sends Utils.K only the fields whose SQL text differs from
 * the stored row, and Delete passes an EntryID condition to Utils.M. The read overloads build
 * query text from InvoiceItem.ALL or the spInvoiceItem procedures and map the reader with
 * DTO.InvoiceItem.
 */
using System;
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
        /// <summary>
        /// Returns null without touching the database when no compared field differs. CreatedBy and
        /// CreatedOn are not compared, so Edit never changes them.
        /// </summary>
        public static async Task<List<InvoiceItem>> Edit(InvoiceItem row)
        {
            await BusinessLogic.ValidateBeforePost(row, CrudAction.Edit);
            string sqlSet = "", sqlWhere = "", sqlNew = "", sqlOriginal = "", sqlUpdatedID = "";
            // Approve is awaited before any comparison, so a stale or missing row throws before a
            // SET list is built. The stored row it returns is the baseline for every comparison.
            InvoiceItem rowOriginal = await Approve(row);
            sqlUpdatedID = valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " AND EntryID = " + sqlUpdatedID;
            // Here sqlOriginal holds the incoming row's value and sqlNew holds the stored one; a
            // difference writes the incoming value. Example: stored DueDays 30 and incoming 45 add
            // ", DueDays = " followed by valNull's text for 45.
            sqlOriginal = valNull(row.InvoiceItemName);
            sqlNew = valNull(rowOriginal.InvoiceItemName);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "InvoiceItemName" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.DetailSpecification);
            sqlNew = valNull(rowOriginal.DetailSpecification);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "DetailSpecification" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.RevenueFK.ToString(), true);
            sqlNew = valNull(rowOriginal.RevenueFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "RevenueFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.ReOrderQuantity.ToString(), true);
            sqlNew = valNull(rowOriginal.ReOrderQuantity.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "ReOrderQuantity" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.UnitsOfMeasureFK.ToString(), true);
            sqlNew = valNull(rowOriginal.UnitsOfMeasureFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "UnitsOfMeasureFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.InvoiceItemCategoryFK.ToString(), true);
            sqlNew = valNull(rowOriginal.InvoiceItemCategoryFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "InvoiceItemCategoryFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.UpdatedBy.ToString(), true);
            sqlNew = valNull(rowOriginal.UpdatedBy.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "UpdatedBy" + " = " + sqlOriginal;
            sqlOriginal = valNull(ToDateString(row.UpdatedOn));
            sqlNew = valNull(ToDateString(rowOriginal.UpdatedOn));
            if (sqlOriginal != sqlNew) sqlSet += ", " + "UpdatedOn" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sqlNew = valNull(rowOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "IsDeleted" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            sqlNew = valNull(rowOriginal.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "IsDeduction" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.PostingChartFK.ToString(), true);
            sqlNew = valNull(rowOriginal.PostingChartFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "PostingChartFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.ParentFK.ToString(), true);
            sqlNew = valNull(rowOriginal.ParentFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "ParentFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.DueDays.ToString(), true);
            sqlNew = valNull(rowOriginal.DueDays.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "DueDays" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.DepartmentFK.ToString(), true);
            sqlNew = valNull(rowOriginal.DepartmentFK.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "DepartmentFK" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.BelongsTo.ToString(), true);
            sqlNew = valNull(rowOriginal.BelongsTo.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "BelongsTo" + " = " + sqlOriginal;
            // When the nullable rate has no value on either side, both become valNull of an empty
            // string, so they compare equal and add nothing to the SET list.
            sqlOriginal = valNull(row.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sqlNew = valNull(rowOriginal.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "ParentDiscountRate" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sqlNew = valNull(rowOriginal.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "MinDiscountAmount" + " = " + sqlOriginal;
            sqlOriginal = valNull(row.MinDiscountQuantity.ToString(), true);
            sqlNew = valNull(rowOriginal.MinDiscountQuantity.ToString(), true);
            if (sqlOriginal != sqlNew) sqlSet += ", " + "MinDiscountQuantity" + " = " + sqlOriginal;
            if (sqlSet == "")
            {
                return null;
            }
            // sqlSet loses its leading ", " and sqlWhere its leading " AND ", giving a where
            // clause such as "EntryID = 12".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("InvoiceItem", sqlSet.Substring(2), sqlWhere.Substring(5).Replace(", UpdatedOn = NULL", ", UpdatedOn = getutcdate()"));
            return DTO.InvoiceItem(dr);
        }

        /// <summary>
        /// Approve runs first, so a delete is refused with the same missing-row and version
        /// exceptions that an edit gets.
        /// </summary>
        public static async Task<int> Delete(InvoiceItem row)
        {
            await BusinessLogic.ValidateBeforePost(row, CrudAction.Delete);
            string sql = "", sqlID = "";
            InvoiceItem rowOriginal = await Approve(row);
            sqlID = row.EntryID.ToString(CultureInfo.InvariantCulture);
            // The "null" fallback keeps the condition well formed if the id text is empty.
            if (string.IsNullOrEmpty(sqlID)) sqlID = "null";
            sql += " AND EntryID = " + sqlID;
            return await ErpWeb.Services.MyCode.Utils.M("InvoiceItem", sql.Substring(5).Replace(", UpdatedOn = NULL", ", UpdatedOn = getutcdate()"));
        }

        /// <summary>
        /// Returns the stored row as the baseline for Edit and Delete. It throws Warn_SaveNoOld
        /// unless the id lookup yields exactly one row, and Warn_OldChangedPlsRefresh when the
        /// SysRowVersion values differ, so a row changed since it was read cannot be overwritten.
        /// </summary>
        public static async Task<InvoiceItem> Approve(InvoiceItem row)
        {
            List<InvoiceItem> list = await CRUD.InvoiceItem(row.EntryID);
            if (list == null || list.Count != 1) throw new Exception(ResCRUD.Warn_SaveNoOld);
            InvoiceItem rowOld = list[0];
            if (rowOld.SysRowVersion != row.SysRowVersion) throw new Exception(ResCRUD.Warn_OldChangedPlsRefresh);
            // The creator checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A creator editing their own item, or a row missing either id, returns
            // the stored row directly.
            if (row.UpdatedBy.HasValue && rowOld.CreatedBy.HasValue && rowOld.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // Any Config row whose ConfigPostApprovedByCreatorLevel equals the editor's id
                // ends the checks early and returns the stored row.
                List<Config> ConfigPostApprovedByCreatorLevel = await DTO.Config("ConfigPostApprovedByCreatorLevel='" + row.UpdatedBy.Value + "'");
                if (ConfigPostApprovedByCreatorLevel != null && ConfigPostApprovedByCreatorLevel.Count > 0) return rowOld;
                // Matches only a user row whose UserName equals the session's UserEntryID value,
                // whose SessionID equals the session's SessionID, whose EntryID is the creator,
                // and which is active, approved and not deleted. When nothing matches, the level
                // check is skipped and the stored row is returned.
                List<UserData> creator = await DTO.UserData("IsActive=1 AND UserName!=''" + " AND UserName=" + SingleQuotesExceptNull(GetSessionValue(Sessions.UserEntryID, "null")) + " AND SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + " AND EntryID=" + rowOld.CreatedBy.Value + " AND IsDeleted=" + 0 + " AND IsApproved=" + 1);
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // UNION ALL keeps the editor's level first and the creator's second. If the
                    // editor has no active row, the creator's level becomes the first row, and
                    // only that first row is tested.
                    DataTable dt = await GetDTAsync("SELECT Level FROM vUserData WHERE IsActive=1 AND EntryID=" + row.UpdatedBy.Value + " UNION ALL SELECT Level FROM vUserData WHERE IsActive=1 AND EntryID=" + rowOld.CreatedBy.Value);
                    // An empty result, or a first level whose text is "0", throws and blocks the
                    // write.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Not inform to your Group Mangager,Because CheckerLevel or PostLevel can not be 0");
                    }
                    else
                    {
                        dt = null;
                    }
                }
                ConfigPostApprovedByCreatorLevel = null;
                creator = null;
            }
            return rowOld;
        }

        public static async Task<List<InvoiceItem>> InvoiceItem()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItem.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.InvoiceItem(dr);
        }

        public static async Task<List<InvoiceItem>> InvoiceItem(int id)
        {
            // Calls the spInvoiceItem_ID procedure with the id as @NumberID. Approve requires this
            // call to return exactly one row for the item being written.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("spInvoiceItem_ID @NumberID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceItem(dr);
        }

        public static async Task<List<InvoiceItem>> InvoiceItem(string filterWhere, int top, int skip)
        {
            // filterWhere, top and skip are passed unchanged to InvoiceItem.ALL.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceItem.ALL(filterWhere, top, skip));
            return DTO.InvoiceItem(dr);
        }

        public static async Task<List<InvoiceItem>> InvoiceItem(string GlobalFilter, string UserFilter, string ColumnFilter)
        {
            // Each filter may be the text "null" in any casing; otherwise GlobalFilter is limited
            // to 250 characters, and UserFilter and ColumnFilter must parse as integers. The
            // latter two are inserted as given, so the text null becomes a SQL NULL argument.
            if (GlobalFilter.ToLower() != "null" && GlobalFilter.Length > 250) throw new Exception("GlobalFilter too long!");
            if (UserFilter.ToLower() != "null" && !int.TryParse(UserFilter, out _)) throw new Exception("UserFilter can't be parsed");
            if (ColumnFilter.ToLower() != "null" && !int.TryParse(ColumnFilter, out _)) throw new Exception("ColumnFilter can't be parsed");
            // The call is built as one string with @TopCount fixed at 500, e.g. "spInvoiceItem
            // @GlobalFilter=…,@UserFilter=3,@ColumnFilter=null,@TopCount=500".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                    "spInvoiceItem"
                    + " @GlobalFilter=" + SingleQuotesExceptNull(GlobalFilter)
                    + ",@UserFilter=" + UserFilter
                    + ",@ColumnFilter=" + ColumnFilter
                    + ",@TopCount=500");
            return DTO.InvoiceItem(dr);
        }
    }
}
