/*
 * Maps one row of tbScheduledReportHistory, a record of one scheduled-report run with its date,
 * success flag, error text and audit fields; the attributes drive both Entity Framework mapping
 * and MVC validation and display. The instance methods turn the row into a brace-wrapped,
 * ampersand-separated key=value text, and the navigation property loads the parent ScheduledReport
 * on first read and keeps it. The static methods and ScheduledReportHistory_Search build request
 * strings that start with "{", the stored procedure name and the session's user and session ids.
 * Paging, row-navigation or filter parameters follow.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
	using static Common;
	using Services;
	using ErpWeb.Services.MyCode;

	[Table("tbScheduledReportHistory", Schema="dbo")]
	public partial class ScheduledReportHistory
	{    
		public ScheduledReportHistory() {									
																	}    
        /// <summary>
        /// Database-assigned identity; a value below 1 is treated as absent, so
        /// ToStringUrlParameters leaves the EntryID pair out.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        
        /// <summary>
        /// The attribute names the navigation property below rather than a column. A value below 1
        /// makes that property return null and drops the pair from the parameter text.
        /// </summary>
        [ForeignKey("ScheduledReportScheduledReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Scheduled Report")]
        [Required]
        public int ScheduledReportFK { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Execdate")]
        [Required]
        public DateTime Execdate { get; set; }
        
        [Display(Name = "Completed Ok?")]
        [Required]
        public bool IsCompletedOk { get; set; }
        
        /// <summary>
        /// Capped at 800 characters by validation; left out of the parameter text when null or
        /// empty.
        /// </summary>
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Error Message")]
        public string ErrorMessage { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered as a hidden field by MVC editor templates, so its value posts back with an edit
        /// form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
		 public string _ModelName { get { return "ScheduledReportHistory"; } }
        public string _TableName { get { return "tbScheduledReportHistory"; } }
        /// <summary>
        /// Ends in a space, so any text appended to it starts a new token.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID,ScheduledReportFK,Execdate,IsCompletedOk,ErrorMessage,COALESCE(CreatedBy, '') AS CreatedBy,COALESCE(CreatedOn, null)  AS CreatedOn,COALESCE(UpdatedBy, '') AS UpdatedBy,COALESCE(UpdatedOn, null)  AS UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM tbScheduledReportHistory "; } }
																 																															
		/// <summary>
		/// Same output as ToStringUrl: braces and ampersands are stripped, so pairs run together
		/// with no separator, e.g. "EntryID=7Execdate=...IsCompletedOk=True...".
		/// </summary>
		public override string ToString()
		{
		   return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
        /// <summary>
        /// Unlike the other formatters this defaults to including the parent, whose nested braces
        /// are also removed. The colon after the parent key becomes "=", commas become ";", quotes
        /// go, and the ampersands stay.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
           return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(",", ";").Replace(":", "=").Replace("\"", "");
        }

		/// <summary>
		/// Every pair ends with "&amp;", including the last one before the closing brace. Execdate,
		/// IsCompletedOk, IsDeleted and SysRowVersion are always written, while null, empty or
		/// below-1 values are skipped. For EntryID 7, FK 0 and null audit fields the result is
		/// "{EntryID=7&amp;Execdate=...&amp;IsCompletedOk=False&amp;IsDeleted=False&amp;SysRowVersion=0&amp;}".
		/// With withParents true, a positive FK is replaced by the parent's own braced text after
		/// "ScheduledReportScheduledReportFK:", which triggers the lazy load. Values are not
		/// escaped, and dates use the current culture's ToString format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
		   return "{" + 
(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + 
(ScheduledReportFK < 1 ? "" : withParents ? "ScheduledReportScheduledReportFK:" + ScheduledReportScheduledReportFK.ToStringUrlParameters(withParents) + "&" : "ScheduledReportFK=" + ScheduledReportFK.ToString() + "&") + 
"Execdate=" + Execdate.ToString() + "&" + 
"IsCompletedOk=" + IsCompletedOk.ToString() + "&" + 
(string.IsNullOrEmpty(ErrorMessage) ? "" : "ErrorMessage=" + ErrorMessage + "&") + 
(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
"IsDeleted=" + IsDeleted.ToString() + "&" + 
"SysRowVersion=" + SysRowVersion.ToString() + "&" + 
(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
"}";
		}

		/// <summary>
		/// Produces the same text as ToString.
		/// </summary>
		public string ToStringUrl()
		{
		   return ToStringUrlParameters().Replace("{", "").Replace("}","").Replace("&", "");
		}

		
		
		/// <summary>
		/// Read-only lazy navigation. The first read with a positive FK runs a query through
		/// DTO.ScheduledReport_X and stores the first row. Later reads return that stored row even
		/// if ScheduledReportFK has changed since. If the query finds no row, null is stored, so
		/// the next read queries again.
		/// </summary>
		[ForeignKey("ScheduledReportFK")]
		[InverseProperty("ScheduledReportHistoryScheduledReportFKs")]
		public virtual ScheduledReport ScheduledReportScheduledReportFK 
		{
			get
			{
				return ScheduledReportFK < 1 ? null : _ScheduledReportScheduledReportFK ?? (_ScheduledReportScheduledReportFK = DTO.ScheduledReport_X("SELECT * FROM tbScheduledReport WHERE EntryID = " + ScheduledReportFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Cache for the navigation property; it is only set by its getter.
		/// </summary>
		private ScheduledReport _ScheduledReportScheduledReportFK;

						
		
		/// <summary>
		/// Static, so a value set here changes the procedure name in the request strings built
		/// afterwards by every caller in the process; the getter is private to this class.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		private static string _SysDataSP = "spScheduledReportHistory_X"; //SQL server Procedure	
		/// <summary>
		/// The search text goes through Utils.valNull, then Uri.EscapeDataString, so "a b" is sent
		/// as "a%20b". Page numbers use the invariant culture, so they carry no group separators.
		/// Session values are inserted as returned, without escaping.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
						return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "&SearchString=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}			
	
		/// <summary>
		/// The four row-navigation builders share ALL's prefix and search handling and differ only
		/// in the final key: RowFirst, RowLast, RowPrevious or RowNext, each carrying the given id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
						return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "&SearchString=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same prefix as RowFirst; only the last key differs.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
						return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "&SearchString=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same prefix as RowFirst, ending in RowPrevious=id.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
						return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "&SearchString=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same prefix as RowFirst, ending in RowNext=id.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
						return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "&SearchString=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
    } 
		 	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ScheduledReportHistory_Search 
    {
        /// <summary>
        /// Search criteria come in pairs: a property ending in _1 is the start of a range and its
        /// _2 partner is the end.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ScheduledReportFK")]
        public int? ScheduledReportFK_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Execdate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Execdate_1 { get; set; }

        [Display(Name = "IsCompletedOk")]
        public bool? IsCompletedOk_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_1 { get; set; }

        /// <summary>
        /// GenericCompare fails validation when this end value is less than EntryID_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Same range rule as EntryID_2, checked against ScheduledReportFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ScheduledReportFK")]
        [GenericCompare(CompareToPropertyName = "ScheduledReportFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ScheduledReportFK_2 { get; set; }

        /// <summary>
        /// The end date must be on or after Execdate_1 to pass validation.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Execdate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Execdate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? Execdate_2 { get; set; }

        [Display(Name = "IsCompletedOk")]
        public bool? IsCompletedOk_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_2 { get; set; }


        /// <summary>
        /// A per-instance copy of the procedure name. The Bind attribute on the class excludes it
        /// from model binding, so posted form data cannot set it.
        /// </summary>
        private string _SysDataSP = "spScheduledReportHistory_X"; //SQL server Procedure	
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

	    /// <summary>
	    /// Key names shift by one: a _1 property is sent under the plain column name and a _2
	    /// property under the name with "_1". So EntryID_1 = 5 and EntryID_2 = 9 give
	    /// "&amp;EntryID=5&amp;EntryID_1=9". Null criteria are skipped, dates are formatted by
	    /// Utils.ToDateString, and ErrorMessage_1 is sent whenever it is not null, even when empty.
	    /// </summary>
	    public string Search()
		{
			return "{" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + 
			(!EntryID_1.HasValue ? "" : "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(!EntryID_2.HasValue ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(!ScheduledReportFK_1.HasValue ? "" : "&ScheduledReportFK=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduledReportFK_1.ToString(), true)) +
			(!ScheduledReportFK_2.HasValue ? "" : "&ScheduledReportFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduledReportFK_2.ToString(), true)) +
			(!Execdate_1.HasValue ? "" : "&Execdate=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Execdate_1))) +
			(!Execdate_2.HasValue ? "" : "&Execdate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Execdate_2))) +
			(!IsCompletedOk_1.HasValue ? "" : "&IsCompletedOk=" + ErpWeb.Services.MyCode.Utils.valNull(IsCompletedOk_1.ToString(), true)) +
			(ErrorMessage_1 == null ? "" : "&ErrorMessage=" + ErpWeb.Services.MyCode.Utils.valNull(ErrorMessage_1, false));
		}
    }
}
