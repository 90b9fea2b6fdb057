using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps one customer's turnover for a year. Besides the annotations, it builds text forms of
	/// itself and query strings for the data procedure.
	/// </summary>
	[Table("tbCustomerTurnover", Schema = "dbo")]
	public partial class CustomerTurnover
	{
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Customer")]
		[ForeignKey("CustomerCustomerFK")]
		public int CustomerFK { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "p Year")]
		public short? pYear { get; set; }

		[Required]
		[Display(Name = "Annual Turn Over")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public decimal AnnualTurnOver { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Activity")]
		public int? ActivityFK { get; set; }

		[MaxLength(500)]
		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		public string Notes { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		#if REPEAT // built in CustomerTurnover.cs
		public string _ModelName { get { return this.GetType().Name; } }
		#endif

		#if REPEAT // built in CustomerTurnover.cs
		public string _TableName { get { return "tbCustomerTurnover"; } }
		#endif

		#if REPEAT // built in CustomerTurnover.cs
		public string _SelectSQL { get { return "select * from tbCustomerTurnover where EntryID=..."; } }
		#endif

		/// <summary>
		/// Drops "?" and every "/" and turns each "&amp;" into a line break, so each "Name=value"
		/// shows on its own line. Slashes inside Notes or dates are removed too. Parents are not
		/// loaded, because withParents defaults to false.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&","<br />").Replace("/", ""); }
		#endif
		/// <summary>
		/// Backslashes must be doubled before quotes are escaped; in the other order, the backslash
		/// added for each quote would be doubled again. Parents are included by default, so this
		/// can load the customer and activity type.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&","<br />").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "<br />"); }
		#endif

		/// <summary>
		/// Each field is written as "&amp;Name=value/". An unset value leaves "&amp;Name=&amp;",
		/// except CustomerFK and ActivityFK, which drop the whole pair. Ints count as set at 1 or
		/// more, and so does AnnualTurnOver, so 0.50 gives "&amp;AnnualTurnOver=&amp;". Example:
		/// EntryID 7 and CustomerFK 3 start
		/// "?&amp;EntryID=7/&amp;CustomerFK=3/&amp;pYear=&amp;...". With withParents, a parent's
		/// own string replaces its key value.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public string ToStringUrlParameters(bool withParents = false) {return "?" + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "/" : "")+ (CustomerFK >= 1 ? withParents ? "&CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "/" : "&CustomerFK=" + CustomerFK.ToString() + "/" : "") + "&pYear=" + (pYear != null ? pYear.ToString() + "/" : "")+ "&AnnualTurnOver=" + (AnnualTurnOver >= 1 ? AnnualTurnOver.ToString() + "/" : "")+ (ActivityFK != null ? withParents ? "&ActivityFK=" + LicensedActivityTypeActivityFK.ToStringUrlParameters(withParents) + "/" : "&ActivityFK=" + ActivityFK.ToString() + "/" : "")+ "&Notes=" + (!string.IsNullOrEmpty(Notes) ? Notes + "/" : "")+ "&CreatedBy=" + (CreatedBy != null ? CreatedBy.ToString() + "/" : "")+ "&CreatedOn=" + (CreatedOn != null ? CreatedOn.ToString() + "/" : "")+ "&UpdatedBy=" + (UpdatedBy != null ? UpdatedBy.ToString() + "/" : "")+ "&UpdatedOn=" + (UpdatedOn != null ? UpdatedOn.ToString() + "/" : "")+ "&IsDeleted=" + IsDeleted.ToString() + "/"+ "&SysRowVersion=" + SysRowVersion.ToString() + "/"+ "&SysRef=" + (!string.IsNullOrEmpty(SysRef) ? SysRef + "/" : "")+ "&" ; }
		#endif
		/// <summary>
		/// Removes every separator, so values run into each other: "&amp;EntryID=7/" becomes
		/// "EntryID=7".
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("/", ""); }
		#endif

		//Parent links
		private Customer _CustomerCustomerFK;
		private LicensedActivityType _LicensedActivityTypeActivityFK;

		/// <summary>
		/// Fetched once on first read and cached; the first returned row is kept. The cache stays
		/// in place if CustomerFK changes later. Returns null while CustomerFK is below 1.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerTurnoverCustomerFKs")]
		public virtual Customer CustomerCustomerFK { get { if (CustomerFK >= 1) { if (_CustomerCustomerFK == null) _CustomerCustomerFK = DTO.Customer_X("Select * from tbCustomer where EntryID=" + CustomerFK.ToString()).FirstOrDefault(); return _CustomerCustomerFK; } return null; } }
		#endif
		/// <summary>
		/// Same caching as the customer link, keyed on ActivityFK having a value, with no lower
		/// bound.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		[ForeignKey("ActivityFK")]
		[InverseProperty("CustomerTurnoverActivityFKs")]
		public virtual LicensedActivityType LicensedActivityTypeActivityFK { get { if (ActivityFK != null) { if (_LicensedActivityTypeActivityFK == null) _LicensedActivityTypeActivityFK = DTO.LicensedActivityType_X("Select * from tbLicensedActivityType where EntryID=" + ActivityFK.ToString()).FirstOrDefault(); return _LicensedActivityTypeActivityFK; } return null; } }
		#endif

		/// <summary>
		/// Static, so one value serves every instance and every ALL and Row call. Setting it
		/// redirects all later query strings.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public static string SysDataSP { private get; set; } = "dbo.CustomerTurnover_X" ;
		#endif
		/// <summary>
		/// Page number and size use the invariant culture, so digits never pick up culture-specific
		/// formatting. Example: ALL("", 2, 25) ends "&amp;pageNo=2&amp;pageSize=25".
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
		/// <summary>
		/// The Row methods repeat the prefix of ALL and differ only in the Action value sent with
		/// id.
		/// </summary>
		#if REPEAT // built in CustomerTurnover.cs
		public static string RowFirst(int id, string search = "") { return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Action=First&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Action=Last&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Action=Previous&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "?SysDataSP=" + SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Action=Next&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
	}

}
