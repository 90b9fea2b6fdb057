/*
 * Reads, updates and deletes BilledStockItem rows for the partial CRUD class. Every read builds
 * query text, runs it through MyCode.Utils.V and maps the reader with DTO.BilledStockItem.
 * UpdateBilledStockItem and DeleteBilledStockItem both call BusinessLogic.ValidateBeforePost first
 * and then GetBilledStockItemForEdit. That method reloads the stored row, requires a matching
 * SysRowVersion and applies the creator/updater check. Only after that does the update build a
 * list of changed columns for MyCode.Utils.K, or the delete send a key filter to MyCode.Utils.M.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Reads one page using the default page number and page size from MyCode.Utils.
		/// </summary>
		public static async Task<List<BilledStockItem>> BilledStockItem()
		{
			SqlDataReader dr = await MyCode.Utils.V((ErpWeb.Services.Models.BilledStockItem.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
			return DTO.BilledStockItem(dr);
		}
		/// <summary>
		/// Returns a list even for a single EntryID. Callers such as GetBilledStockItemForEdit
		/// check that it holds exactly one row.
		/// </summary>
		public static async Task<List<BilledStockItem>> BilledStockItem(int EntryID)
		{
			SqlDataReader dr = await MyCode.Utils.V((OTWB.B(1592209) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			return DTO.BilledStockItem(dr);
		}
		/// <summary>
		/// Passes the caller's ordering and paging values straight to BilledStockItem.ALL.
		/// </summary>
		public static async Task<List<BilledStockItem>> BilledStockItem(string OrderBy, int PageNo, int PageSize)
		{
			SqlDataReader dr = await MyCode.Utils.V((ErpWeb.Services.Models.BilledStockItem.ALL(OrderBy, PageNo, PageSize)));
			return DTO.BilledStockItem(dr);
		}
		/// <summary>
		/// Each argument must equal the text from OTWB.B(1525), compared in lower case, or parse as
		/// an int; DateStarted must parse as a DateTime. Otherwise the method throws before
		/// querying. The parsed values are not used. The original strings are what go into the
		/// query.
		/// </summary>
		public static async Task<List<BilledStockItem>> BilledStockItem(string EntryID, string ItemFK, string TemplateFK, string RegionFK, string DateStarted)
		{
			if (EntryID.ToLower() != OTWB.B(1525) && !int.TryParse(EntryID, out int nEntryID)) { throw(new Exception(OTWB.B(1516294))); }
			if (ItemFK.ToLower() != OTWB.B(1525) && !int.TryParse(ItemFK, out int nItemFK)) { throw(new Exception(OTWB.B(1592326))); }
			if (TemplateFK.ToLower() != OTWB.B(1525) && !int.TryParse(TemplateFK, out int nTemplateFK)) { throw(new Exception(OTWB.B(1592429))); }
			if (RegionFK.ToLower() != OTWB.B(1525) && !int.TryParse(RegionFK, out int nRegionFK)) { throw(new Exception(OTWB.B(1592512))); }
			// DateTime.TryParse uses the current culture, so which date strings pass depends on
			// the culture the server runs under.
			if (DateStarted.ToLower() != OTWB.B(1525) && !DateTime.TryParse(DateStarted, out DateTime dtDateStarted)) { throw(new Exception(OTWB.B(1495405))); }

			// The five strings are placed between fixed OTWB.B fragments exactly as the caller
			// passed them.
			SqlDataReader dr = await MyCode.Utils.V(OTWB.B(1592599) + EntryID + OTWB.B(1592755) + ItemFK + OTWB.B(1591648) + TemplateFK + OTWB.B(1591747) + RegionFK + OTWB.B(1494544) + DateStarted);
			return DTO.BilledStockItem(dr);
		}

        /// <summary>
        /// Returns the rows mapped from MyCode.Utils.K, or null when no compared column has
        /// changed.
        /// </summary>
        public static async Task<List<BilledStockItem>> UpdateBilledStockItem(BilledStockItem TBD)
        {
			BilledStockItem beforePost = null;
			await BusinessLogic.ValidateBeforePost(TBD, MyCode.Utils.CrudAction.Edit);
			
			string str = "";
			string cond = "";
			string value1 = "";
			string value2 = "";
			
			// Must run before the comparisons. It throws when the row is missing, duplicated or
			// has a different SysRowVersion, and returns the stored copy that each field is
			// compared against.
			beforePost = await CRUD.GetBilledStockItemForEdit(TBD);
			
			// The key goes only into cond, which is cut with Substring(5) before use, so EntryID
			// is never part of the changed-column list.
			value1 = MyCode.Utils.valNull(TBD.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cond = cond + OTWB.B(1492638) + value1;
			
			// Each block formats the incoming and stored values alike through valNull and appends
			// a fixed column fragment plus the new value only when the two strings differ. For
			// example, an unchanged ItemName adds nothing to str.
			value1 = MyCode.Utils.valNull(TBD.ItemName);
			value2 = MyCode.Utils.valNull(beforePost.ItemName);
			if (value1 != value2) { str = str + OTWB.B(1591462) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.ParentFK.ToString(), true);
			value2 = MyCode.Utils.valNull(beforePost.ParentFK.ToString(), true);
			if (value1 != value2) { str = str + OTWB.B(1515456) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.BilledCustomerClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value2 = MyCode.Utils.valNull(beforePost.BilledCustomerClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (value1 != value2) { str = str + OTWB.B(1591595) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.BillGroupFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value2 = MyCode.Utils.valNull(beforePost.BillGroupFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (value1 != value2) { str = str + OTWB.B(1591714) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.InvoiceItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value2 = MyCode.Utils.valNull(beforePost.InvoiceItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (value1 != value2) { str = str + OTWB.B(1547088) + value1; }
			
			value1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TBD.DateStarted));
			value2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(beforePost.DateStarted));
			if (value1 != value2) { str = str + OTWB.B(1494610) + value1; }
			
			value1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TBD.DateStopped));
			value2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(beforePost.DateStopped));
			if (value1 != value2) { str = str + OTWB.B(1494709) + value1; }
			
			// Nullable amounts become an empty string when null, so null on both sides compares
			// equal and is skipped.
			value1 = MyCode.Utils.valNull(TBD.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			value2 = MyCode.Utils.valNull(beforePost.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (value1 != value2) { str = str + OTWB.B(1515369) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.MinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			value2 = MyCode.Utils.valNull(beforePost.MinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (value1 != value2) { str = str + OTWB.B(1591813) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			value2 = MyCode.Utils.valNull(beforePost.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (value1 != value2) { str = str + OTWB.B(1591865) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.CurrencyFK.ToString(), true);
			value2 = MyCode.Utils.valNull(beforePost.CurrencyFK.ToString(), true);
			if (value1 != value2) { str = str + OTWB.B(1506558) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.ParentPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			value2 = MyCode.Utils.valNull(beforePost.ParentPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (value1 != value2) { str = str + OTWB.B(1591925) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.PricePerUnit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			value2 = MyCode.Utils.valNull(beforePost.PricePerUnit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (value1 != value2) { str = str + OTWB.B(1591991) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.UnitsOfMeasureFK.ToString(), true);
			value2 = MyCode.Utils.valNull(beforePost.UnitsOfMeasureFK.ToString(), true);
			if (value1 != value2) { str = str + OTWB.B(1592063) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.IsDeduction.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value2 = MyCode.Utils.valNull(beforePost.IsDeduction.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (value1 != value2) { str = str + OTWB.B(1592133) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.PostingChartFK.ToString(), true);
			value2 = MyCode.Utils.valNull(beforePost.PostingChartFK.ToString(), true);
			if (value1 != value2) { str = str + OTWB.B(1547666) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.Notes);
			value2 = MyCode.Utils.valNull(beforePost.Notes);
			if (value1 != value2) { str = str + OTWB.B(1493964) + value1; }
			
			// UpdatedBy, UpdatedOn and IsDeleted are compared like the other fields. CreatedBy and
			// CreatedOn are never written by an update.
			value1 = MyCode.Utils.valNull(TBD.UpdatedBy.ToString(), true);
			value2 = MyCode.Utils.valNull(beforePost.UpdatedBy.ToString(), true);
			if (value1 != value2) { str = str + OTWB.B(1492412) + value1; }
			
			value1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(TBD.UpdatedOn));
			value2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(beforePost.UpdatedOn));
			if (value1 != value2) { str = str + OTWB.B(1492464) + value1; }
			
			value1 = MyCode.Utils.valNull(TBD.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value2 = MyCode.Utils.valNull(beforePost.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (value1 != value2) { str = str + OTWB.B(1492516) + value1; }
			// With no changed column the method returns null without touching the database.
			if (str == "") { return null; }
			
			// Substring(2) drops the separator in front of the first changed column and
			// Substring(5) drops the prefix of the key filter before both go to MyCode.Utils.K.
			SqlDataReader dr = await MyCode.Utils.K(OTWB.B(1592166), str.Substring(2), cond.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.BilledStockItem(dr);
        }
		
        /// <summary>
        /// Returns the count from MyCode.Utils.M. The stored row is loaded first so that a stale
        /// version, or an owner-check failure, throws before the delete.
        /// </summary>
        public static async Task<int> DeleteBilledStockItem(BilledStockItem TBD)
        {
			BilledStockItem beforePost = null;
			await BusinessLogic.ValidateBeforePost(TBD, MyCode.Utils.CrudAction.Delete);
			
			string cond = "";
			string value1 = "";
			BilledStockItem row = await CRUD.GetBilledStockItemForEdit(TBD);
			beforePost = row;

			
			// The key is formatted with the invariant culture and becomes the only condition of
			// the delete.
			value1 = TBD.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(value1)) { value1 = OTWB.B(1525); }
            cond = OTWB.B(1492638) + value1;
			
            // Uses the same table text and the same cut-and-replace of the filter as the update.
            return await MyCode.Utils.M(OTWB.B(1592166), cond.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Shared guard for update and delete. It loads the row by EntryID, requires exactly one
        /// match and the same SysRowVersion, and returns that stored row.
        /// </summary>
        public static async Task<BilledStockItem> GetBilledStockItemForEdit(BilledStockItem item)
        {
            List<BilledStockItem> list = await CRUD.BilledStockItem(item.EntryID);
            if (list == null || list.Count != 1) { throw (new Exception(OTWB.B(1492669))); }

            BilledStockItem existing = list[0];

            // A different SysRowVersion means the row changed after the caller read it, so the
            // stale edit is rejected.
            if (existing.SysRowVersion != item.SysRowVersion) { throw(new Exception(OTWB.B(1492740))); }
            // The ownership branch runs only when both user ids are present and differ. Anyone
            // updating their own record skips it.
            if((item.UpdatedBy != null) && (existing.CreatedBy != null) && (existing.CreatedBy.Value != item.UpdatedBy.Value))
            {
                // A non-empty Config result skips the remaining checks. Only an empty or null
                // result goes on to the user lookup.
                List<Config> configList = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (configList == null || configList.Count == 0)
                {
                    List<UserData> userList = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The hierarchy query runs only when the first user returned is active and not
                    // deleted. With no such user the stored row is returned.
                    if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // Throws when the query returns no table or no rows, or when the first
                        // cell equals the text from OTWB.B(1534).
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
							throw(new Exception(OTWB.B(1492988) ));
                        }
                    }
                }
            }
            return existing;
        }
    }
}
