/*
 * Represents one row of tbBilledStockItem. Its properties hold the column values, and its parent
 * navigation properties load the related record on first read through the DTO query helpers, then
 * keep it in a private cache field. The child methods return related rows by running queries that
 * filter on EntryID. ToStringUrlParameters builds a bracketed key_value text, and ToString,
 * ToStringJson and ToStringUrl only rewrite characters of that text. The static members build exec
 * strings for the stored procedure named by SysDataSP, taking the user and session ids from the
 * current session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
	[Table("tbBilledStockItem", Schema="dbo")]
    public partial class BilledStockItem
    {
        /// <summary>
        /// Caches for the parent navigation properties, filled on the first successful read.
        /// Nothing shown resets them, so if a foreign key changes after its parent was read, the
        /// getter keeps returning the parent already loaded.
        /// </summary>
        private BilledStockItem _billedStockItemParentFK;
        private BilledCustomerClass _billedCustomerClassFK;
        private BillGroup _billGroupFK;
        private InvoiceItem _invoiceItemFK;
        private Currency _currencyFK;
        private UnitsOfMeasure _unitsOfMeasureFK;
        private PostingChart _postingChartFK;
        
        public string _ModelName {
			get {
				return "BilledStockItem";
			}
		}
        
		public string _TableName {
			get {
				return "tbBilledStockItem";
			}
		}
        
		/// <summary>
		/// Reads from the view vtbBilledStockItem instead of the table. The trailing space lets a
		/// caller append a where or order clause directly.
		/// </summary>
		public string _SelectSQL {
			get {
				return @"select * from [dbo].[vtbBilledStockItem] ";
			}
		}

		/// <summary> override tostring </summary>
		public override string ToString() {
			// Uses the default withParents=false, and removes braces and ampersands so the
			// segments run together, for example "[EntryID_5][ItemName_Tea][BillGroupFK_2]...".
			return ToStringUrlParameters().Replace("{","").Replace("}", "").Replace("&", "");
		}
		/// <summary> tostring that uses json format </summary>
		public string ToStringJson(bool withParents = true)  {
			// Defaults to withParents=true. It removes braces, turns brackets into braces and
			// every underscore into a colon, including underscores inside values, so
			// "[EntryID_5]&" becomes "{EntryID:5}&" and the ampersands stay.
			return ToStringUrlParameters(withParents).Replace("{","").Replace("}", "")
			.Replace("[", "{").Replace("]", "}")
			.Replace("_",":");
		}

        /// <summary> returns url parameters of entity </summary>
		public string ToStringUrlParameters(bool withParents = false)    {
			// Writes one "[Name_value]&" segment per column. A segment is left out when a nullable
			// value has no value, when a string is null or empty, or when a non-nullable key is
			// below 1. DateStarted, IsDeduction, IsDeleted and SysRowVersion are always written,
			// so a null DateStarted gives "[DateStarted_]&". Values use current-culture
			// formatting. With withParents, a foreign key becomes a marker followed by the
			// parent's own output and "%26". Because the same flag is passed up, the ParentFK
			// chain recurses through every ancestor and loads each one. The parent row must exist,
			// since the getter's result is dereferenced without a check.
			return "{" 
				+ (EntryID < 1 ? "" : "[EntryID_" + EntryID.ToString() + "]&")
				+ (string.IsNullOrEmpty(ItemName) ? "" : "[ItemName_" + ItemName + "]&")
				+ (!ParentFK.HasValue ? "" :  withParents ?  "[ParentFKBilledStockItemParentFK]"+ BilledStockItemParentFK.ToStringUrlParameters(withParents)+ "%26"  :  "[ParentFK_" + ParentFK.ToString() + "]&")
				+ (BilledCustomerClassFK < 1 ? "" :  withParents ?  "[BilledCustomerClassFKBilledCustomerClassBilledCustomerClassFK]"+ BilledCustomerClassBilledCustomerClassFK.ToStringUrlParameters(withParents) + "%26" : "[BilledCustomerClassFK_" + BilledCustomerClassFK.ToString() + "]&")
				+ (BillGroupFK < 1 ? "" :  withParents ?  "[BillGroupFKBillGroupBillGroupFK]"+ BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "%26" : "[BillGroupFK_" + BillGroupFK.ToString() + "]&")
				+ (InvoiceItemFK < 1 ? "" :  withParents ?  "[InvoiceItemFKInvoiceItemInvoiceItemFK]"+ InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "%26" : "[InvoiceItemFK_" + InvoiceItemFK.ToString() + "]&")
 +"[DateStarted_" + DateStarted.ToString()+ "]&"
				+ (!DateStopped.HasValue ? "" : "[DateStopped_" + DateStopped.ToString() + "]&")
				+ (!FixedAmount.HasValue ? "" : "[FixedAmount_" + FixedAmount.ToString() + "]&")
				+ (!MinAmount.HasValue ? "" : "[MinAmount_" + MinAmount.ToString() + "]&")
				+ (!MaxAmount.HasValue ? "" : "[MaxAmount_" + MaxAmount.ToString() + "]&")
				+ (!CurrencyFK.HasValue ? "" :  withParents ?  "[CurrencyFKCurrencyCurrencyFK]"+ CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "%26" : "[CurrencyFK_" + CurrencyFK.ToString() + "]&")
				+ (!ParentPercent.HasValue ? "" : "[ParentPercent_" + ParentPercent.ToString() + "]&")
				+ (!PricePerUnit.HasValue ? "" : "[PricePerUnit_" + PricePerUnit.ToString() + "]&")
				+ (!UnitsOfMeasureFK.HasValue ? "" :  withParents ?  "[UnitsOfMeasureFKUnitsOfMeasureUnitsOfMeasureFK]"+ UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "%26" : "[UnitsOfMeasureFK_" + UnitsOfMeasureFK.ToString() + "]&")
 +"[IsDeduction_" + IsDeduction.ToString()+ "]&"
				+ (!PostingChartFK.HasValue ? "" :  withParents ?  "[PostingChartFKPostingChartPostingChartFK]"+ PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "%26" : "[PostingChartFK_" + PostingChartFK.ToString() + "]&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "[Notes_" + Notes + "]&")
				+ (!CreatedBy.HasValue ? "" : "[CreatedBy_" + CreatedBy.ToString() + "]&")
				+ (!CreatedOn.HasValue ? "" : "[CreatedOn_" + CreatedOn.ToString() + "]&")
				+ (!UpdatedBy.HasValue ? "" : "[UpdatedBy_" + UpdatedBy.ToString() + "]&")
				+ (!UpdatedOn.HasValue ? "" : "[UpdatedOn_" + UpdatedOn.ToString() + "]&")
 +"[IsDeleted_" + IsDeleted.ToString()+ "]&"
 +"[SysRowVersion_" + SysRowVersion.ToString()+ "]&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "[SysRef_" + SysRef + "]&")
 +"}";	
		}
        /// <summary>  for Url calls </summary>
        public string ToStringUrl() {
            // Gives the same result as ToString, because both use withParents=false and strip the
            // same characters.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }


		// ## childRelations ## //
		/// <summary>
		/// Childs [BillDetails] via: FK_BillDetails_BilledStockItem
		/// </summary>
		public virtual async Task<ICollection<BillDetails>> BillDetailsBilledStockItemFKs(string sqlFilter = "") {
			// Appends sqlFilter after a space without changing it, so the filter must continue the
			// WHERE clause, for example "AND IsDeleted=0". The method has no await, so it runs
			// synchronously and returns an already completed task.
			return DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE BilledStockItemFK=" + EntryID.ToString() + " " + sqlFilter);
		}
		/// <summary>
		/// Childs [BilledStockItem] via: FK_tbBilledStockItem_BilledStockItem
		/// </summary>
		public virtual async Task<ICollection<BilledStockItem>> BilledStockItemParentFKs(string sqlFilter = "") {
			// Returns the rows whose ParentFK points at this item. Task.FromResult wraps the
			// synchronous DTO result, and sqlFilter is appended the same way as for BillDetails.
			return await Task.FromResult<ICollection<BilledStockItem>>(DTO.BilledStockItem_X("SELECT * FROM tbBilledStockItem WHERE ParentFK=" + EntryID.ToString() + " " + sqlFilter));
		}
	
		// ## parentRelations ## //
		/// <summary>
		/// Parent [BilledStockItem] via: FK_tbBilledStockItem_BilledStockItem
		/// </summary>
		[InverseProperty("BilledStockItemParentFKs")]
		[ForeignKey("ParentFK")]
		public virtual BilledStockItem BilledStockItemParentFK {
			// A null ParentFK returns null without a query. If the query finds no row, the cache
			// stays null, so every later read queries the database again.
			get {
				return ParentFK  is null ? null:
                _billedStockItemParentFK ?? (_billedStockItemParentFK = DTO.BilledStockItem_X("SELECT * FROM tbBilledStockItem WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [BilledCustomerClass] via: FK_BilledStockItem_BilledCustomerClass
		/// </summary>
		[InverseProperty("BilledStockItemBilledCustomerClassFKs")]
		[ForeignKey("BilledCustomerClassFK")]
		public virtual BilledCustomerClass BilledCustomerClassBilledCustomerClassFK {
			// BilledCustomerClassFK is not nullable, so any value below 1 means no parent. The
			// same rule applies to BillGroupFK and InvoiceItemFK.
			get {
				return BilledCustomerClassFK  <1 ? null:
                _billedCustomerClassFK ?? (_billedCustomerClassFK = DTO.BilledCustomerClass_X("SELECT * FROM tbBilledCustomerClass WHERE EntryID=" + BilledCustomerClassFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [BillGroup] via: FK_BillStockItem_BillGroup
		/// </summary>
		[InverseProperty("BilledStockItemBillGroupFKs")]
		[ForeignKey("BillGroupFK")]
		public virtual BillGroup BillGroupBillGroupFK {
			get {
				return BillGroupFK  <1 ? null:
                _billGroupFK ?? (_billGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID=" + BillGroupFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [InvoiceItem] via: FK_BilledStockItem_InvoiceItem
		/// </summary>
		[InverseProperty("BilledStockItemInvoiceItemFKs")]
		[ForeignKey("InvoiceItemFK")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK {
			get {
				return InvoiceItemFK  <1 ? null:
                _invoiceItemFK ?? (_invoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + InvoiceItemFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [Currency] via: FK_tbStockItem_Currency
		/// </summary>
		[InverseProperty("BilledStockItemCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK {
			get {
				// Nullable key, so only null skips the lookup. A value of 0 still runs a query.
				return CurrencyFK  is null ? null:
                _currencyFK ?? (_currencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [UnitsOfMeasure] via: FK_BilledStockItem_UnitsOfMeasure
		/// </summary>
		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("BilledStockItemUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
			get {
				return UnitsOfMeasureFK  is null ? null:
                _unitsOfMeasureFK ?? (_unitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Parent [PostingChart] via: FK_BilledStockItem_PostingChart
		/// </summary>
		[InverseProperty("BilledStockItemPostingChartFKs")]
		[ForeignKey("PostingChartFK")]
		public virtual PostingChart PostingChartPostingChartFK {
			get {
				return PostingChartFK  is null ? null:
                _postingChartFK ?? (_postingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary> FULLSearch SP_Data records, will use parameters from users' session </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)  {
			// Builds the exec text without @TableName. The page number and page size are formatted
			// with the invariant culture. The session id goes through SingleQuotesExceptNull and
			// the search text through valNull. If SysDataSP is null it concatenates as an empty
			// string, so it must be set before any of these builders is used.
			return @"exec " + SysDataSP + @" @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ @",@Search=" + Utils.valNull(search) + @",@DefaultPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @",@DefaultPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary> FULLSearch SP_Data records, will use parameters from users' session </summary>
        public static string RowFirst(int id, string search = "")  {
			// Adds @TableName=dbo.BilledStockItem plus one anchor parameter. RowLast, RowPrevious
			// and RowNext differ only in that parameter's name, for example RowFirst(42) ends with
			// ",@RowFirstID=42".
			return @"exec " + SysDataSP + @" @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" +  Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ @",@Search=" + Utils.valNull(search) + @",@TableName=dbo.BilledStockItem,@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary> FULLSearch SP_Data records, will use parameters from users' session </summary>
        public static string RowLast(int id, string search = "")  {
			return @"exec " + SysDataSP + @" @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ @",@Search=" + Utils.valNull(search) + @",@TableName=dbo.BilledStockItem,@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary> FULLSearch SP_Data records, will use parameters from users' session </summary>
        public static string RowPrevious(int id, string search = "")  {
			return @"exec " + SysDataSP + @" @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ @",@Search=" + Utils.valNull(search) + @",@TableName=dbo.BilledStockItem,@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary> FULLSearch SP_Data records, will use parameters from users' session </summary>
        public static string RowNext(int id, string search = "")  {
			return @"exec " + SysDataSP + @" @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ @",@Search=" + Utils.valNull(search) + @",@TableName=dbo.BilledStockItem,@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);		
        }
        /// <summary>
        /// Required key. 0 means no bill group both in serialization and in the parent getter.
        /// </summary>
        public int BillGroupFK { get; set; }
        public int BilledCustomerClassFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// Nullable, but it is serialized even when it is null, unlike the other dates.
        /// </summary>
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        /// <summary>
        /// Values below 1 are left out of serialization. The child queries use the value as it is,
        /// so an unsaved item with EntryID 0 queries for children of key 0.
        /// </summary>
        public int EntryID { get; set; }
        public decimal? FixedAmount { get; set; }
        public int InvoiceItemFK { get; set; }
        public bool IsDeduction { get; set; }
        public bool IsDeleted { get; set; }
        public string ItemName { get; set; }
        public decimal? MaxAmount { get; set; }
        public decimal? MinAmount { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Self reference to another BilledStockItem. Its parent, and its parent's parents, are
        /// loaded recursively when serializing with withParents.
        /// </summary>
        public int? ParentFK { get; set; }
        public decimal? ParentPercent { get; set; }
        public int? PostingChartFK { get; set; }
        public decimal? PricePerUnit { get; set; }
        /// <summary>
        /// Static, so a single procedure name is shared by every instance and every caller of ALL
        /// and the Row methods.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
