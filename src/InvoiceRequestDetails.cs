/*
 * Holds one row of dbo.tbInvoiceRequestDetails, which links an invoice request to an item and an
 * optional unit of measure, with a unit price and a quantity. Plain properties over private fields
 * hold the row values. Three read-only navigation properties fetch the linked parent rows on first
 * read, through DTO queries built from the foreign key values. ToStringUrlParameters builds
 * query-string style text, which ToString, ToStringJson and ToStringUrl each trim in a different
 * way. Static methods build SQL text that calls a routine named with the shared SysDataSP prefix,
 * for paging and for stepping between rows, taking the current user and session from
 * Utils.GetSessionValue.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Linq;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbInvoiceRequestDetails", Schema = "dbo")]
    public partial class InvoiceRequestDetails
    {
        /// <summary>
        /// These backing fields are hidden from the debugger's variable view, so inspect the public
        /// properties instead; the properties read and write them with no checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceRequestFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _InvoiceItemFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _UnitPrice;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _Quantity;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UnitsOfMeasureFK;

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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private static string _StaticModelName = "InvoiceRequestDetails";
        
        public string _ModelName => "InvoiceRequestDetails";
        public string _TableName => "tbInvoiceRequestDetails";
        public string _SelectSQL => "select * from dbo.tbInvoiceRequestDetails";


        /// <summary>
        /// Strips the type prefix from the unnested output; only "&amp;amp;" is removed, so single
        /// ampersands stay as separators, e.g.
        /// "&amp;EntryID=5&amp;InvoiceRequestFK=2&amp;UnitPrice=3.5&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("InvoiceRequestDetails?", "").Replace("line=new InvoiceRequestDetails", "").Replace("&amp;", "");
        }

        /// <summary>
        /// Unlike ToString, this defaults to nesting parents, which loads them from the database,
        /// and it lowercases True and False anywhere in the text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("InvoiceRequestDetails?", "").Replace("line=new InvoiceRequestDetails", "").Replace("''", "'").Replace("True", "true").Replace("False", "false");
        }

        /// <summary>
        /// Integer keys below 1 are left out, as are null or empty values and a Quantity of 0,
        /// while UnitPrice, IsDeleted and SysRowVersion are always written. With withParents, each
        /// set foreign key is replaced by the parent's own text, which triggers the lazy loads
        /// below. UnitPrice and dates use the current culture's formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "InvoiceRequestDetails?line=new InvoiceRequestDetails"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (InvoiceRequestFK < 1 ? "" : (withParents ? "&InvoiceRequestInvoiceRequestFK=new InvoiceRequest" + this.InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "" : "&InvoiceRequestFK=" + InvoiceRequestFK.ToString() + ""))
                + (InvoiceItemFK < 1 ? "" : (withParents ? "&InvoiceItemInvoiceItemFK=new InvoiceItem" + this.InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "" : "&InvoiceItemFK=" + InvoiceItemFK.ToString() + ""))
                + "&UnitPrice=" + UnitPrice.ToString()
                + (Quantity < 1 ? "" : "&Quantity=" + Quantity.ToString() + "")
                + (UnitsOfMeasureFK == null ? "" : (withParents ? "&UnitsOfMeasureUnitsOfMeasureFK=new UnitsOfMeasure" + this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "" : "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + ""))
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + ""
                ;
        }

        /// <summary>
        /// Removing every "&amp;" joins the pairs with no separator, giving
        /// "EntryID=5InvoiceRequestFK=2..." for the sample above.
        /// </summary>
        public string ToStringUrl() => this.ToStringUrlParameters().Replace("InvoiceRequestDetails?", "").Replace("line=new InvoiceRequestDetails", "").Replace("&", "");

        /// <summary>
        /// Many to one relationship with InvoiceRequest
        /// </summary>
		private InvoiceRequest _InvoiceRequestInvoiceRequestFK;
		/// <summary>
		/// Returns null without a query when the key is below 1. The first non-null result is kept
		/// and reused; a null result is not kept, so each read queries again. Changing
		/// InvoiceRequestFK later does not clear the kept row.
		/// </summary>
		[ForeignKey("InvoiceRequestFK")]
		[InverseProperty("InvoiceRequestDetailsInvoiceRequestFKs")]
		public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK => InvoiceRequestFK < 1 ? null : (_InvoiceRequestInvoiceRequestFK ?? (_InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID=" + InvoiceRequestFK).FirstOrDefault()));
		/// <summary>
        /// Many to one relationship with InvoiceItem
        /// </summary>
		private InvoiceItem _InvoiceItemInvoiceItemFK;
		/// <summary>
		/// Same loading rule as above, keyed on InvoiceItemFK.
		/// </summary>
		[ForeignKey("InvoiceItemFK")]
		[InverseProperty("InvoiceRequestDetailsInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK => InvoiceItemFK < 1 ? null : (_InvoiceItemInvoiceItemFK ?? (_InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + InvoiceItemFK).FirstOrDefault()));
		/// <summary>
        /// Many to one relationship with UnitsOfMeasure
        /// </summary>
		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
		/// <summary>
		/// Tests the nullable key for null rather than for a value below 1, so a key of 0 still
		/// runs a query.
		/// </summary>
		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("InvoiceRequestDetailsUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK => UnitsOfMeasureFK == null ? null : (_UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK).FirstOrDefault()));

        /// <summary>
        /// Arguments go in order: user, session, search through valNull, page number, page size,
        /// with numbers in invariant culture; for page 2 of 25 the text ends ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Reuses the same routine with a mode word in place of the page number and the anchor row
        /// id last, e.g. RowFirst(42) ends ", 'RowFirst', 42". The other three methods differ only
        /// in the mode word.
        /// </summary>
        public static string RowFirst(int id, string search = "") => @"select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'RowFirst', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => @"select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'RowLast', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => @"select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'RowPrevious', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => @"select * from " + SysDataSP + "InvoiceRequestDetails_ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'RowNext', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int InvoiceItemFK { get { return _InvoiceItemFK; } set { _InvoiceItemFK = value; } }
        public int InvoiceRequestFK { get { return _InvoiceRequestFK; } set { _InvoiceRequestFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int Quantity { get { return _Quantity; } set { _Quantity = value; } }
        /// <summary>
        /// Shared by every instance and by all the SQL builders here; if unset, null concatenates
        /// as empty, so the routine name has no prefix.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public decimal UnitPrice { get { return _UnitPrice; } set { _UnitPrice = value; } }
        /// <summary>
        /// Nullable unlike the other two keys, so null, not a value below 1, marks a line with no
        /// unit.
        /// </summary>
        public int? UnitsOfMeasureFK { get { return _UnitsOfMeasureFK; } set { _UnitsOfMeasureFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
