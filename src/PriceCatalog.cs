/*
 * Models one row of tbPriceCatalog: a price per unit of measure keyed by customer, merchandise,
 * quantity range and optional validity dates, plus audit and row-version columns. Private fields
 * back the mapped columns, and three getters lazily load parent rows by passing SELECT text to DTO
 * and caching the first result. ToStringUrlParameters turns the non-default column values into an
 * ampersand-delimited string, which ToString, ToStringJson and ToStringUrl then reformat. The
 * static search methods never query anything themselves; they return EXEC spSearchAll command text
 * built from the shared SysDataSP name and session values.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class Generated From [tbPriceCatalog]
	/// </summary>
	[Table("tbPriceCatalog", Schema = "dbo")]
	public partial class PriceCatalog
	{

		#region private class variables 

		/// <summary>
		/// Primary key; ToStringUrlParameters treats any value below 1 as unset and omits it, so a
		/// new unsaved row (0) serializes without an EntryID.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MerchandiseFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _QuantityMin;

		/// <summary>
		/// Nullable, unlike _QuantityMin, so it is omitted from the parameter string only when
		/// null; a stored 0 is still written, whereas a QuantityMin of 0 is dropped.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _QuantityMax;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _UnitsOfMeasureFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _PricePerUnitOfMeasure;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidFrom;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidTo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		/// <summary>
		/// Always written by ToStringUrlParameters, even when 0, as is _IsDeleted.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		#endregion


		#region Parent

		/// <summary>
		/// Parent caches filled by the foreign-key getters; null means either not yet loaded or no
		/// matching row was found.
		/// </summary>
		private Customer _CustomerCustomerFK;

		private InvoiceItem _InvoiceItemMerchandiseFK;

		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;

		#endregion

		/// <summary>
		/// Static, so every PriceCatalog instance and every search string shares this one value;
		/// assigning SysDataSP changes the first argument of spSearchAll everywhere.
		/// </summary>
		private static string _SysDataSP = "tbPriceCatalog";


		#region Properties & Navigation

		public string _ModelName { get { return "PriceCatalog"; } }
		public string _TableName { get { return "tbPriceCatalog"; } }
		public string _SelectSQL { get { return "spPriceCatalog"; } }


		#region ToString
		/// <summary>
		/// Returns a [PriceCatalog] class, but as a Url Parameters, that can be pasted into a URL Link
		/// </summary>
		/// <returns>Returns a [PriceCatalog] class</returns>
		public override string ToString()
		{
			string val = ToStringUrlParameters();
			// Puts each parameter on its own line by adding a newline after every comma, ampersand
			// and slash; a slash inside a date or note value is split too.
			return val.Replace(",", ",\n").Replace("&", "&\n").Replace("/", "/\n");
		}
		/// <summary>
		/// Returns a [PriceCatalog] class, but as a Url Parameters, that can be pasted into a URL Link
		/// </summary>
		/// <returns>Returns a [PriceCatalog] class</returns>
		public string ToStringJson(bool withParents = true)
		{
			string val = ToStringUrlParameters(withParents);
			return val.Replace(",", ",\\n").Replace("&", "&\\n").Replace("/", "/\\n").Replace("'", "\\'").Replace("\"", "\\u0022");
		}
		/// <summary>
		/// Returns a [PriceCatalog] class, but as a Url Parameters, that can be pasted into a URL Link
		/// </summary>
		/// <returns>string</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Starts and (after the final step) ends with an extra ampersand. Example: EntryID 5
			// with every other column at its default gives
			// "&EntryID=5&IsDeleted=False&SysRowVersion=0&&".
			string res = "&";
			res += EntryID < 1 ? "" : "EntryID=" + EntryID + "&";
			// With withParents, the key's value is the parent's own parameter string nested
			// inline, which triggers the lazy database lookup for each parent not yet cached.
			res += CustomerFK < 1 ? "" : !withParents ? "CustomerFK=" + CustomerFK + "&" : "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&";
			res += MerchandiseFK < 1 ? "" : !withParents ? "MerchandiseFK=" + MerchandiseFK + "&" : "MerchandiseFK=" + InvoiceItemMerchandiseFK.ToStringUrlParameters(withParents) + "&";
			res += QuantityMin < 1 ? "" : "QuantityMin=" + QuantityMin + "&";
			res += QuantityMax == null ? "" : "QuantityMax=" + QuantityMax + "&";
			res += UnitsOfMeasureFK < 1 ? "" : !withParents ? "UnitsOfMeasureFK=" + UnitsOfMeasureFK + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&";
			// A price of exactly 0 is omitted, so it looks the same as an unset price; the decimal
			// and the dates below are concatenated with the current culture's formatting, which
			// can add commas that ToString then splits.
			res += PricePerUnitOfMeasure == 0 ? "" : "PricePerUnitOfMeasure=" + PricePerUnitOfMeasure + "&";
			res += PriceValidFrom == null ? "" : "PriceValidFrom=" + PriceValidFrom + "&";
			res += PriceValidTo == null ? "" : "PriceValidTo=" + PriceValidTo + "&";
			res += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
			res += CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&";
			res += CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&";
			res += UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&";
			res += UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&";
			res += "IsDeleted=" + IsDeleted + "&";
			res += "SysRowVersion=" + SysRowVersion + "&";
			res += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
			// This extra ampersand is why the string always ends with "&&".
			res += "&";
			return res;
		}
		public string ToStringUrl()
		{
			string val = ToStringUrlParameters();
			// The first Replace already removes every ampersand, so the values run together with
			// no separator, e.g. "EntryID=5IsDeleted=False".
			return val.Replace("&", "").Replace("&", "").Replace("&", "");
		}
		#endregion

		#region Foreign Keys

		[InverseProperty(@"PriceCatalogCustomerFKs"), ForeignKey(@"CustomerFK")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				// Returns null without querying when the key is below 1; otherwise the assignment
				// inside the expression caches the first matching row, so later reads reuse it. If
				// no row matches, the cache stays null and the next read queries again.
				return CustomerFK < 1 ? null : _CustomerCustomerFK = _CustomerCustomerFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault();
			}
		}

		[InverseProperty(@"PriceCatalogMerchandiseFKs"), ForeignKey(@"MerchandiseFK")]
		public virtual InvoiceItem InvoiceItemMerchandiseFK
		{
			get
			{
				// The merchandise key is looked up against tbInvoiceItem rows, using the same
				// lazy-cache pattern as the customer getter.
				return MerchandiseFK < 1 ? null : _InvoiceItemMerchandiseFK = _InvoiceItemMerchandiseFK ?? DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + MerchandiseFK.ToString()).FirstOrDefault();
			}
		}

		[InverseProperty(@"PriceCatalogUnitsOfMeasureFKs"), ForeignKey(@"UnitsOfMeasureFK")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
		{
			get
			{
				return UnitsOfMeasureFK < 1 ? null : _UnitsOfMeasureUnitsOfMeasureFK = _UnitsOfMeasureUnitsOfMeasureFK ?? DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault();
			}
		}

		#endregion

		#endregion


		#region public Methods

		#region Search & Paging

		/// <summary>
		/// Search By Name Returns JSon Containing [PriceCatalog]
		/// </summary>
		/// <param name="search">Containing: Description or A Part Of Description To Search For On and/or Click Refresh</param>
		/// <param name="pageNo">Page Numper 1 .. N</param>
		/// <param name="pageSize">Page Size 1 .. 100, default: 25</param>
		/// <returns>Returns -> string</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Only returns command text for the caller to run. User and session IDs come from
			// session state, falling back to "1" when absent, and the page numbers are formatted
			// with the invariant culture so no group separators appear.
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Select First Row, Containing With QueryString
		/// </summary>
		/// <param name="search">Containing: Description or A Part Of Description To Search For On and/or Click Refresh</param>
		/// <param name="id">Primary Key</param>
		/// <returns>Returns string</returns>
		public static string RowFirst(int id, string search = "")
		{
			// The id is sent with a leading minus sign, e.g. id 42 becomes "@CurrentEntryID=-42";
			// an id of 0 gives "-0", which is the same number RowLast sends.
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + MyCode.Utils.valNull(search) + ", @CurrentEntryID=-" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Select Last Row, Containing With QueryString
		/// </summary>
		/// <param name="search">Containing: Description or A Part Of Description To Search For On and/or Click Refresh</param>
		/// <param name="id">Primary Key</param>
		/// <returns>Returns string</returns>
		public static string RowLast(int id, string search = "")
		{
			// Same as RowFirst but with a plus sign, e.g. id 42 becomes "@CurrentEntryID=+42".
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + MyCode.Utils.valNull(search) + ", @CurrentEntryID=+" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Select Previous Row, Containing With QueryString
		/// </summary>
		/// <param name="search">Containing: Description or A Part Of Description To Search For On and/or Click Refresh</param>
		/// <param name="id">Primary Key</param>
		/// <returns>Returns string</returns>
		public static string RowPrevious(int id, string search = "")
		{
			// Unlike RowFirst, the id goes in @EntryID and @CurrentEntryID is fixed at -1; RowNext
			// differs only by sending +1.
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + MyCode.Utils.valNull(search) + ", @CurrentEntryID=-1, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Select Next Row, Containing With QueryString
		/// </summary>
		/// <param name="search">Containing: Description or A Part Of Description To Search For On and/or Click Refresh</param>
		/// <param name="id">Primary Key</param>
		/// <returns>Returns string</returns>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + MyCode.Utils.valNull(search) + ", @CurrentEntryID=+1, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		#endregion

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? Created { get; set; }
		public DateTime? Modified { get; set; }
		/// <summary>
		/// The auto-properties in this block have no backing field and are never included by
		/// ToStringUrlParameters; they are filled and read only by callers.
		/// </summary>
		public double SupplyCost { get; set; }
		public double ServicePrice { get; set; }
		public double ProductCost { get; set; }
		public string CatalogCategory { get; set; }
		public string CatalogCategoryName { get; set; }
		public string CatalogName { get; set; }
		public string CatalogSubCategory { get; set; }
		public string CatalogSubCategoryName { get; set; }
		public string CatalogType { get; set; }
		public string CatalogTypeName { get; set; }
		/// <summary>
		/// Properties backed by the private fields above are the ones ToStringUrlParameters
		/// serializes and the foreign-key getters read.
		/// </summary>
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public string Creator { get; set; }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public decimal UnitSellingPriceSqm { get; set; }
        public int TreesIncluded { get; set; }
        public decimal TreesPriceSqm { get; set; }
        public decimal RegistrationBeingPrice { get; set; }
        public decimal UnregistrationBeingPrice { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value stays DateTime.MinValue rather than null, unlike
        /// PriceValidFrom and PriceValidTo.
        /// </summary>
        public DateTime EffectiveFrom { get; set; }
        public decimal InvestorPrice { get; set; }
		public int Flag { get; set; }
		/// <summary>
		/// Separate from EntryID; the shown code serializes and looks up only EntryID.
		/// </summary>
		public int ID { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Modifier { get; set; }
		public string Note { get; set; }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string PriceUnit { get; set; }
		public string Remark { get; set; }
		public string ResourceCategory { get; set; }
		public string ResourceCategoryName { get; set; }
		public string ResourceType { get; set; }
		public string ResourceTypeName { get; set; }
		/// <summary>
		/// Public setter on a static value: a change made for one request affects every later
		/// search string in the process.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
		public int MerchandiseFK { get { return _MerchandiseFK; } set { _MerchandiseFK = value; } }
		public decimal PricePerUnitOfMeasure { get { return _PricePerUnitOfMeasure; } set { _PricePerUnitOfMeasure = value; } }
		public DateTime? PriceValidFrom { get { return _PriceValidFrom; } set { _PriceValidFrom = value; } }
		public DateTime? PriceValidTo { get { return _PriceValidTo; } set { _PriceValidTo = value; } }
		public int? QuantityMax { get { return _QuantityMax; } set { _QuantityMax = value; } }
		public int QuantityMin { get { return _QuantityMin; } set { _QuantityMin = value; } }
		public int UnitsOfMeasureFK { get { return _UnitsOfMeasureFK; } set { _UnitsOfMeasureFK = value; } }
		/// <summary>
		/// Nullable bool, so it carries three states: true, false and not set.
		/// </summary>
		public bool? IsThisCustomersProduct { get; set; }
		public DateTime? PriceCatalogEntryDate { get; set; }
	}
}
