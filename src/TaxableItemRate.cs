/*
 * Maps one taxable-item rate row for an income source to the dbo.tbTaxableItemRate table and turns
 * it into strings for web use. Plain properties wrap private backing fields. The two navigation
 * properties fetch their parent rows through DTO queries on first read and cache them in fields.
 * ToStringUrlParameters builds a brace-wrapped list of "Name|value&" pairs, which ToString,
 * ToStringJson and ToStringUrl each rewrite with character replacements. Static builders join the
 * shared SysDataSP procedure name, the session's user and session IDs, and request values into
 * "Usp=..." parameter strings.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Entity attributes tie the class to the table, and the validation and display attributes on
	/// its properties feed MVC forms. The Methods and Query regions only build strings and never
	/// write data.
	/// </summary>
	[Table("tbTaxableItemRate", Schema = "dbo")]
	public class TaxableItemRate
	{
		#region Members

		/// <summary>
		/// Each backing field is hidden from the debugger, so watch windows list only the public
		/// properties.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IncomeSourceFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _TaxableItemFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _DateStarted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _TaxableRatePercent;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _ApplyTaxTable;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeduction;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;

		
		/// <summary>
		/// Cached parent income source. It stays null until IncomeSourceIncomeSourceFK is read with
		/// a positive IncomeSourceFK and the lookup finds a row.
		/// </summary>
		private IncomeSource _IncomeSourceIncomeSourceFK;
        
		
		private TaxableItem _TaxableItemTaxableItemFK;


		public TaxableItemRate()
		{

		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Static, so one procedure name is shared by every instance and every query builder below.
		/// SysDataSP exposes it with a public setter and a private getter.
		/// </summary>
		private static string _SysDataSP = "usp_TaxableItemRate_Web";
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get {  return _EntryID; } set {  _EntryID = value; } }
        
		/// <summary>
		/// This ForeignKey attribute names the navigation property, pairing with the attribute on
		/// IncomeSourceIncomeSourceFK that names this key.
		/// </summary>
		[ForeignKey("IncomeSourceIncomeSourceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Income Source")]
		[Required]
		public int IncomeSourceFK { get {  return _IncomeSourceFK; } set {  _IncomeSourceFK = value; } }
        

        
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Taxable Item")]
		[Required]
		public int TaxableItemFK { get {  return _TaxableItemFK; } set {  _TaxableItemFK = value; } }
        
		/// <summary>
		/// Required and non-nullable, so every serialized form includes DateStarted, while
		/// DateStopped is dropped when it is null.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Started")]
		[Required]
		public DateTime DateStarted { get {  return _DateStarted; } set {  _DateStarted = value; } }
        
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Stopped")]
		public DateTime? DateStopped { get {  return _DateStopped; } set {  _DateStopped = value; } }
        
		/// <summary>
		/// Shown and edited with four decimal places. A null value leaves it out of
		/// ToStringUrlParameters output.
		/// </summary>
		[Display(Name = "Taxable Rate Percent")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? TaxableRatePercent { get {  return _TaxableRatePercent; } set {  _TaxableRatePercent = value; } }
        
		[Display(Name = "Apply Tax Table")]
		[Required]
		public bool ApplyTaxTable { get {  return _ApplyTaxTable; } set {  _ApplyTaxTable = value; } }
        
		[Display(Name = "Deduction?")]
		[Required]
		public bool IsDeduction { get {  return _IsDeduction; } set {  _IsDeduction = value; } }
        
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get {  return _CreatedBy; } set {  _CreatedBy = value; } }
        
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get {  return _CreatedOn; } set {  _CreatedOn = value; } }
        
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get {  return _UpdatedBy; } set {  _UpdatedBy = value; } }
        
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get {  return _UpdatedOn; } set {  _UpdatedOn = value; } }
        
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get {  return _IsDeleted; } set {  _IsDeleted = value; } }
        
		/// <summary>
		/// Rendered as a hidden form field so the row version travels back with edits.
		/// </summary>
		[System.Web.Mvc.HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get {  return _SysRowVersion; } set {  _SysRowVersion = value; } }
        
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get {  return _SysRef; } set {  _SysRef = value; } }
        

        
		/// <summary>
		/// These three names describe the model for other code: the model name, the view
		/// vTaxableItemRate (not the mapped tbTaxableItemRate table) and a select routine name.
		/// </summary>
		public string _ModelName { get { return "TaxableItemRate"; } }
		public string _TableName { get { return "vTaxableItemRate"; } }
		public string _SelectSQL { get { return "slTaxableItemRate_R"; } }
        
		#endregion

		#region Virtual Properties

		/// <summary>
		/// Returns null when IncomeSourceFK is below 1. Otherwise it returns the cached parent, or
		/// runs the DTO lookup and stores its first row. If no row matches, the field stays null
		/// and the lookup runs again on the next read.
		/// </summary>
		[ForeignKey("IncomeSourceFK")]
		[InverseProperty("TaxableItemRateIncomeSourceFKs")]
		public virtual IncomeSource IncomeSourceIncomeSourceFK { get { return _IncomeSourceFK < 1 ? null : _IncomeSourceIncomeSourceFK = _IncomeSourceIncomeSourceFK ?? DTO.IncomeSource_X("SELECT * FROM tbIncomeSource WHERE EntryID = " + IncomeSourceFK).FirstOrDefault(); } }

        

		/// <summary>
		/// Same lazy pattern as IncomeSourceIncomeSourceFK, keyed on TaxableItemFK and cached in
		/// _TaxableItemTaxableItemFK.
		/// </summary>
		[ForeignKey("TaxableItemFK")]
		[InverseProperty("TaxableItemRateTaxableItemFKs")]
		public virtual TaxableItem TaxableItemTaxableItemFK { get { return _TaxableItemFK < 1 ? null : _TaxableItemTaxableItemFK = _TaxableItemTaxableItemFK ?? DTO.TaxableItem_X("SELECT * FROM tbTaxableItem WHERE EntryID = " + TaxableItemFK).FirstOrDefault(); } }
        

        
		#endregion

		#region Methods

		public override string ToString()
		{
            // Encodes braces as %7B and %7D and deletes every '&', including any inside SysRef, so
            // fields run together. For example, the fragment EntryID|5&IsDeleted|False& becomes
            // EntryID|5IsDeleted|False.
            return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
		}

		/// <summary>
		/// Defaults to withParents true, so parent rows are loaded and nested. It then encodes
		/// braces, escapes double quotes with a backslash, turns line feeds into spaces, and turns
		/// carriage returns into the two characters \r.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "\\\"").Replace("\n", " ").Replace("\r", "\\r");
		}

        
		/// <summary>
		/// Each field is written as Name|value followed by '&amp;'. A field is left out when its
		/// key is below 1, its value is null, or it is an empty SysRef. With withParents false a
		/// key is written as IncomeSourceFK|3&amp;. With withParents true it becomes
		/// IncomeSourceIncomeSourceFK|{...}&amp; holding the parent's own list, which triggers the
		/// parent lookup. Dates and decimals call ToString without a culture, so their text follows
		/// the current thread culture; bools print as True or False.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            return "{"
            + (EntryID < 1 ? "" : "EntryID|" + EntryID.ToString() + "&")
            + (IncomeSourceFK < 1 ? "" : withParents ? "IncomeSourceIncomeSourceFK|{" + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + "}" + "&" : "IncomeSourceFK|" + IncomeSourceFK.ToString() + "&")
            + (TaxableItemFK < 1 ? "" : withParents ? "TaxableItemTaxableItemFK|{" + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + "}" + "&" : "TaxableItemFK|" + TaxableItemFK.ToString() + "&")
            + "DateStarted|" + DateStarted.ToString() + "&"
            + (!DateStopped.HasValue ? "" : "DateStopped|" + DateStopped.ToString() + "&")
            + (!TaxableRatePercent.HasValue ? "" : "TaxableRatePercent|" + TaxableRatePercent.ToString() + "&")
            + "ApplyTaxTable|" + ApplyTaxTable.ToString() + "&"
            + "IsDeduction|" + IsDeduction.ToString() + "&"
            + (!CreatedBy.HasValue ? "" : "CreatedBy|" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn|" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy|" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn|" + UpdatedOn.ToString() + "&")
            + "IsDeleted|" + IsDeleted.ToString() + "&"
            + "SysRowVersion|" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef|" + SysRef + "&")
            + "}";
		}

		/// <summary>
		/// Uses withParents false, then strips braces and every '&amp;', leaving fields joined with
		/// no separator, e.g. EntryID|5DateStarted|...
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}

        

        #endregion
        

        #region Query
        /// <summary>
        /// The field is static, so setting a new name changes every later ALL and Row* result in
        /// the application domain.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds a string such as
		/// Usp=usp_TaxableItemRate_Web&amp;UserID~7&amp;SessionID~...&amp;SysRef=abc&amp;PageNo=1&amp;PageSize=25.
		/// The session lookups are passed "0" as their second argument. The search text is
		/// URL-encoded and sent as SysRef. UserID and SessionID are followed by '~' rather than
		/// '='.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
            return "Usp=" + SysDataSP
                + "&UserID~" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID~" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
			    + "&SysRef=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search))
			    + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
			    + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same prefix as ALL, with EntryID in place of the paging values. The id is formatted with
		/// the invariant culture, so 1234 is sent as 1234 and -5 as -5, with no group separators.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
            return "Usp=" + SysDataSP
                + "&UserID~" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID~" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
			    + "&SysRef=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search))
			    + "&EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Produces the same string as RowFirst for the same id and search, so the method name
		/// alone does not change the output.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
            return "Usp=" + SysDataSP
                + "&UserID~" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID~" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
			    + "&SysRef=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search))
			    + "&EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same output as RowFirst for equal arguments. Any previous-row behaviour is left to
		/// whatever reads the string.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
            return "Usp=" + SysDataSP
                + "&UserID~" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID~" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
			    + "&SysRef=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search))
			    + "&EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same output as RowFirst for equal arguments. Any next-row behaviour is left to whatever
		/// reads the string.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
            return "Usp=" + SysDataSP
                + "&UserID~" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID~" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
			    + "&SysRef=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search))
			    + "&EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion
    }
}
