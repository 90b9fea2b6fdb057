/*
 * Maps one row of tbSparepartPrice: a price for a spare part from a seller, valid from a start
 * date to an optional stop date, with an optional discounted price and promo code. Its text forms
 * are all derived from one parameter string. Its two parents, the Sparepart and the ShopLocation
 * behind SellerFK, are loaded lazily and cached. Child SparepartTrans rows are queried afresh on
 * each call, with an optional checked filter. Static methods build EXEC commands for the stored
 * procedure in the shared SysDataSP, including an ALL overload that validates a condition and an
 * ordering before composing a first-page query.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table(name: "tbSparepartPrice", Schema = "dbo")]
	public partial class SparepartPrice {
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
		public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
		#region Declarations
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _SparepartFK;
		/// <summary>
		/// A non-nullable decimal, so an unset price reads as 0 and prints as Price=0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private decimal _Price;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime _DateStarted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime? _DateStopped;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private string _SysRef;
		/// <summary>
		/// Nullable, unlike _Price, so a missing discount prints as DiscountedPrice=null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private decimal? _DiscountedPrice;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private string _PromoCode;
		/// <summary>
		/// Key to tbShopLocation; values below 1 are treated as no seller.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _SellerFK;
		#endregion

		#region Foreign Keys
		private Sparepart _SparepartSparepartFK;
		/// <summary>
		/// Cache for the ShopLocation behind SellerFK. Only its getter assigns it.
		/// </summary>
		private ShopLocation _ShopLocationSellerFK;
		#endregion


		/// <summary>
		/// Static, so one assignment changes the procedure name for every ALL and Row command of
		/// this class.
		/// </summary>
		public static string SysDataSP { private get; set; } = "sps_Data";
		public string _ModelName { get=>"SparepartPrice"; }
		public string _TableName { get=>"tbSparepartPrice"; }
		/// <summary>The primary key column (CRUD.SparepartPrice.cs).</summary>
		public const string PrimaryKeyName = "EntryID";
		/// <summary>
		/// Selects all fifteen table columns explicitly, without a filter.
		/// </summary>
		public string _SelectSQL { get=>"SELECT tbSparepartPrice.EntryID,tbSparepartPrice.SparepartFK,tbSparepartPrice.Price,tbSparepartPrice.DateStarted,tbSparepartPrice.DateStopped,tbSparepartPrice.CreatedBy,tbSparepartPrice.CreatedOn,tbSparepartPrice.UpdatedBy,tbSparepartPrice.UpdatedOn,tbSparepartPrice.IsDeleted,tbSparepartPrice.SysRowVersion,tbSparepartPrice.SysRef,tbSparepartPrice.DiscountedPrice,tbSparepartPrice.PromoCode,tbSparepartPrice.SellerFK FROM dbo.tbSparepartPrice"; }

		public override string ToString() {
			// Same separator swap as SparepartModel: each & becomes | and ? becomes *.
			return ToStringUrlParameters().Replace("&","|").Replace("?","*").Replace("&","");
		}

		public string ToStringJson(bool withParents=true) {
			// Parents are embedded by default. Every comma becomes a colon, so a price printed in
			// a culture with a decimal comma, such as 12,5, comes out as 12:5.
			return ToStringUrlParameters(withParents).Replace("&","|").Replace("?","*").Replace("|","','").Replace(",",":").Replace(@"*",@"}");
		}
		public string ToStringUrlParameters(bool withParents=false) {
			// Unlike the key fields, Price and DateStarted always print, with Price=0 for zero.
			// SellerFK follows the SparepartFK rule: it is left out below 1 and replaced by the
			// ShopLocation's own string when withParents is set. Decimals and dates use the
			// current culture.
			string ss =
										$"?"+										(EntryID < 1 ? @"" : "EntryID=" + EntryID.ToString() + "&")+										(SparepartFK < 1 ? "" : withParents
					? nameof(SparepartSparepartFK) + "=" + SparepartSparepartFK.ToStringUrlParameters(withParents) + "&"
					: nameof(SparepartFK) + "=" + SparepartFK.ToString() + "&")+										(Price == 0m ? @"Price=0&" : @"Price=" + Price.ToString() + "&")+										"DateStarted="+DateStarted.ToString()+"&"+										(!DateStopped.HasValue ? @"DateStopped=null&" : @"DateStopped=" + DateStopped.ToString() + "&")+										(!CreatedBy.HasValue ? @"CreatedBy=null&" : @"CreatedBy=" + CreatedBy.ToString() + "&")+										(!CreatedOn.HasValue ? @"CreatedOn=null&" : @"CreatedOn=" + CreatedOn.ToString() + "&")+										(!UpdatedBy.HasValue ? @"UpdatedBy=null&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&")+										(!UpdatedOn.HasValue ? @"UpdatedOn=null&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&")+										nameof(IsDeleted)+"="+IsDeleted.ToString()+"&"+										nameof(SysRowVersion)+"="+SysRowVersion.ToString()+"&"+										(string.IsNullOrEmpty(SysRef) ? @"SysRef=null&" : @"SysRef=" + SysRef + "&")+										(!DiscountedPrice.HasValue ? @"DiscountedPrice=null&" : @"DiscountedPrice=" + DiscountedPrice.ToString() + "&")+										(string.IsNullOrEmpty(PromoCode) ? @"PromoCode=null&" : @"PromoCode=" + PromoCode + "&")+										(SellerFK < 1 ? "" : withParents
					? nameof(ShopLocationSellerFK) + "=" + ShopLocationSellerFK.ToStringUrlParameters(withParents) + "&"
					: nameof(SellerFK) + "=" + SellerFK.ToString() + "&")+										"";
			return ss;
		}
		public string ToStringUrl() {
			// Strips ? and every &, joining the fields with no separator.
			return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&","");
		}
		public virtual async Task<ICollection<SparepartTrans>> SparepartTransSparepartPriceFKs(string sqlFilter="") {
			// The filter is checked before any query is built. A rejected filter throws a plain
			// Exception with the message "Invalid filter".
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Runs synchronously inside the async method, and the result is not cached. With
			// EntryID 7 and filter IsDeleted=0, the query is "SELECT * FROM tbSparepartTrans WHERE
			// SparepartPriceFK=7 AND IsDeleted=0". A blank filter adds nothing.
			return DTO.SparepartTrans_X("SELECT * FROM tbSparepartTrans WHERE SparepartPriceFK="+this.EntryID.ToString()+(string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND "+sqlFilter));
		}
		#region Foreign_Keys
		[InverseProperty("SparepartPriceSparepartFKs")]
		[ForeignKey(nameof(SparepartPrice.SparepartFK))]
		public virtual Sparepart SparepartSparepartFK {
			get {
				// A key below 1 means no parent, and no query is run.
				if (SparepartFK<1) return null;
				// Queries once and caches the row. A missing row yields null, which is not cached,
				// so the next read queries again.
				return _SparepartSparepartFK??(_SparepartSparepartFK = DTO.Sparepart_X($"SELECT * FROM tbSparepart WHERE EntryID={SparepartFK.ToString()}").FirstOrDefault());
			}
		}
		[ForeignKey(nameof(SparepartPrice.SellerFK))]
		[InverseProperty("SparepartPriceSellerFKs")]
		public virtual ShopLocation ShopLocationSellerFK {
			get {
				// A SellerFK below 1 returns null without a query.
				if (SellerFK<1) return null;
				// Looks up tbShopLocation by SellerFK and caches the result the same way as the
				// Sparepart parent.
				return _ShopLocationSellerFK??(_ShopLocationSellerFK = DTO.ShopLocation_X($"SELECT * FROM tbShopLocation WHERE EntryID={SellerFK.ToString()}").FirstOrDefault());
			}
		}
		#endregion

		public static string ALL(string search="",int pageNo=1,int pageSize=25) {
			// The text is the procedure name, the quoted user id and session id, the quoted SELECT
			// over vSparepartPrice filtered by the search text, then page number and page size in
			// invariant culture.
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT * FROM [dbo].[vSparepartPrice] WHERE {Utils.valNull(search)}',{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		// The form CRUD.SparepartPrice.cs calls (search, a condition of its own, page size, order): the first page, in that order.
		public static string ALL(string search, string where, int pageSize, string orderBy) {
			// Both the condition and the ordering go through IsFilterCondition, and either failing
			// throws before any text is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			// With an empty search the condition stands alone; otherwise it is joined to the
			// search with AND. The page is fixed at 1, and ORDER BY is appended after the whole
			// EXEC text, following the page-size argument. With where "Price>0", page size 10 and
			// order "DateStarted", the text ends with ",1,10 ORDER BY DateStarted".
			return ALL(string.IsNullOrEmpty(search) ? where : search + " AND " + where, 1, pageSize) + " ORDER BY " + orderBy;
		}
		public static string RowFirst(int id,string search="") {
			// No paging arguments are passed. RowFirst takes a row with EntryID >= id; RowLast,
			// RowPrevious and RowNext use <=, < and >.
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartPrice] WHERE {Utils.valNull(search)} AND EntryID>={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartPrice] WHERE {Utils.valNull(search)} AND EntryID<={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartPrice] WHERE {Utils.valNull(search)} AND EntryID< {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartPrice] WHERE {Utils.valNull(search)} AND EntryID> {id.ToString(CultureInfo.InvariantCulture)}";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? DiscountedPrice { get { return _DiscountedPrice; } set { _DiscountedPrice = value; } }
		/// <summary>
		/// Price, SellerFK and SparepartFK are non-nullable, so a new instance reads 0 for each,
		/// and both keys then count as having no parent.
		/// </summary>
		public decimal Price { get { return _Price; } set { _Price = value; } }
		public string PromoCode { get { return _PromoCode; } set { _PromoCode = value; } }
		public int SellerFK { get { return _SellerFK; } set { _SellerFK = value; } }
		public int SparepartFK { get { return _SparepartFK; } set { _SparepartFK = value; } }
	}
}
