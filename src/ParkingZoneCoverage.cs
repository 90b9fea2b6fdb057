/*
 * Models one record that links a prepaid parking zone to a parking location, with added and
 * removed dates, notes, audit fields and a row version, and pairs it with a search model for range
 * filtering. ToStringUrlParameters builds a labelled text of the fields, and ToString,
 * ToStringJson and ToStringUrl strip its markup in different ways. With withParents set, that text
 * includes the parent records, which the two navigation getters load on first use and then cache.
 * The static builders and Search return EXEC command text for a stored procedure, each starting
 * with the user and session values read from the session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
   [Table("tbParkingZoneCoverage", Schema = "dbo")]
   public class ParkingZoneCoverage
   {
			/// <summary>
			/// TABLE_NAME relies on this empty constructor to create an instance just to read
			/// _TableName.
			/// </summary>
			public ParkingZoneCoverage(){}

	#region Public class variables
	/// <summary>
	/// The database assigns this on insert; until then the default 0 is below 1, so
	/// ToStringUrlParameters leaves EntryID out.
	/// </summary>
	[Display(Name = @"Id")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Key()]
   [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
   public int EntryID { get; set; } = 0;
   /// <summary>
   /// The attribute names the navigation property for this key. A value below 1 makes that getter
   /// skip its query and return null.
   /// </summary>
   [ForeignKey("PrepaidParkingZonePrepaidParkingZoneFK")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Required()]
   [Display(Name = @"Prepaid Parking Zone")]
   public int PrepaidParkingZoneFK { get; set; } = 0;
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Required()]
   [Display(Name = @"Parking Location")]
   public int ParkingLocationFK { get; set; } = 0;
   /// <summary>
   /// Non-nullable, so ToStringUrlParameters always prints it, even when it still holds
   /// DateTime.MinValue.
   /// </summary>
   [DataType(DataType.Date)]
   [Display(Name="Date Added")]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   [Required()]
   public DateTime DateAdded { get; set; }
   /// <summary>
   /// Null stands for a coverage with no removal date, and the text output then omits the field.
   /// </summary>
   [DataType(DataType.Date)]
   [Display(Name="Date Removed")]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   public DateTime? DateRemoved { get; set; } = null;
   /// <summary>
   /// Null and empty notes are both left out of the text output.
   /// </summary>
   [MaxLength(150)]
   [Display(Name = @"Notes")]
   public string Notes { get; set; }
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Display(Name = @"Created By")]
   public int? CreatedBy { get; set; } = null;

   
   [DataType(DataType.Date)]
   [Display(Name="Created On")]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   public DateTime? CreatedOn { get; set; } = null;
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Display(Name = @"Updated By")]
   public int? UpdatedBy { get; set; } = null;
   [DataType(DataType.Date)]
   [Display(Name="Updated On")]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   public DateTime? UpdatedOn { get; set; } = null;
   /// <summary>
   /// Always printed, whether true or false.
   /// </summary>
   [Display(Name = @"Deleted?")]
   [Required()]
   public bool IsDeleted { get; set; } = false;

		/// <summary>
		/// HiddenInput carries the value through edit forms without showing it; it is printed even
		/// when 0.
		/// </summary>
		[Display(Name = @"Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; } = 0;
		[MaxLength(150)]
		[Display(Name = @"Sys Ref")]
		public string SysRef { get; set; }

		/// <summary>
		/// Fixed names exposed as instance properties; TABLE_NAME reads _TableName through a new
		/// instance.
		/// </summary>
		public string _ModelName { get {  return "ParkingZoneCoverage"; } }
		public string _TableName { get {  return "tbParkingZoneCoverage"; } }
		public string _SelectSQL { get {  return "Usp_tbParkingZoneCoverage_PO"; } }

	#endregion Public class variables

		#region ToString class method
		/// <summary>
		/// Uses the default withParents=false, so no parent query runs. "&lt;/b&gt;&lt;br /&gt;" is
		/// removed before "&lt;br /&gt;" so the pair goes as one; doing "&lt;br /&gt;" first would
		/// leave a lone "&lt;/b&gt;" that the pair pattern no longer matches.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters()
					.Replace("<b>", "")
					.Replace("</b><br />", "")
					.Replace("<br />", "");
		}

		// Convert to Json string
		// withParents==false => ignore Parents to w/ FK
		public string ToStringJson(bool withParents=true)
		{
			// Defaults to withParents=true, so the parent getters run and may query. "%" is
			// escaped before "#": in the other order the "%23" just written would turn into
			// "%2523". Apostrophes are removed rather than escaped.
			return ToStringUrlParameters(withParents)
					.Replace("<b>", "")
					.Replace("</b><br />", "")
					.Replace("%", "%25")
					.Replace("#", "%23")
					.Replace("'", "");
		}

		// 1st raw string: ignore Parents to w/ FK
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Each field adds "<b>Name=</b>value<br />", and optional fields are skipped when
			// null, empty or below 1. For example, EntryID=7, PrepaidParkingZoneFK=3,
			// ParkingLocationFK=0 and withParents false start with "<b>EntryID=</b>7<br
			// /><b>PrepaidParkingZoneFK=</b>3<br />", then go straight on to DateAdded. With
			// withParents true, a key is replaced by the parent's own text wrapped in "___(" and
			// ")", built by recursion. Dates use the current culture's format.
			return "" +
				"" + (((EntryID >= 1) ? "<b>EntryID=</b>" + EntryID.ToString() + "<br />" : "")) + "" +
				"" + ((PrepaidParkingZoneFK < 1) ? "" : ((withParents) ? "PrepaidParkingZonePrepaidParkingZoneFK___(<br />" + PrepaidParkingZonePrepaidParkingZoneFK.ToStringUrlParameters(withParents) + "<br />)<br />" : "<b>PrepaidParkingZoneFK=</b>" + PrepaidParkingZoneFK.ToString() + "<br />")) + "" +
				"" + ((ParkingLocationFK < 1) ? "" : ((withParents) ? "ParkingLocationParkingLocationFK___(<br />" + ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + "<br />)<br />" : "<b>ParkingLocationFK=</b>" + ParkingLocationFK.ToString() + "<br />")) + "" +
				"<b>DateAdded=</b>" + DateAdded.ToString() + "<br />" +
				"" + ((DateRemoved == null) ? "" : "<b>DateRemoved=</b>" + DateRemoved.ToString() + "<br />") + "" +
				"" + ((String.IsNullOrEmpty(Notes)) ? "" : "<b>Notes=</b>" + Notes + "<br />") + "" +
				"" + ((CreatedBy == null) ? "" : "<b>CreatedBy=</b>" + CreatedBy.ToString() + "<br />") + "" +
				"" + ((CreatedOn == null) ? "" : "<b>CreatedOn=</b>" + CreatedOn.ToString() + "<br />") + "" +
				"" + ((UpdatedBy == null) ? "" : "<b>UpdatedBy=</b>" + UpdatedBy.ToString() + "<br />") + "" +
				"" + ((UpdatedOn == null) ? "" : "<b>UpdatedOn=</b>" + UpdatedOn.ToString() + "<br />") + "" +
				"<b>IsDeleted=</b>" + IsDeleted.ToString() + "<br />" +
				"<b>SysRowVersion=</b>" + SysRowVersion.ToString() + "<br />" +
				"" + ((String.IsNullOrEmpty(SysRef)) ? "" : "<b>SysRef=</b>" + SysRef + "<br />") + "" +
				"";
		}

		// 1st raw string: ignore Parents to w/ FK
		public string ToStringUrl()
		{
			// Gives the same result as ToString.
			return ToStringUrlParameters()
					.Replace("<b>", "")
					.Replace("</b><br />", "")
					.Replace("<br />", "");
		}
		#endregion ToString class method

		#region related tables field
		/// <summary>
		/// Caches for the lazy getters below. Each stays null until a query finds a row.
		/// </summary>
		private PrepaidParkingZone _PrepaidParkingZonePrepaidParkingZoneFK;
		private ParkingLocation _ParkingLocationParkingLocationFK;

	[InverseProperty("ParkingZoneCoveragePrepaidParkingZoneFKs")]
		[ForeignKey("PrepaidParkingZoneFK")]
		public virtual PrepaidParkingZone PrepaidParkingZonePrepaidParkingZoneFK
		{
			get
			{ 
				// Queries only when nothing is cached and the key is 1 or more. FirstOrDefault
				// leaves the cache null when no row matches, so the query runs again on the next
				// read.
				if (_PrepaidParkingZonePrepaidParkingZoneFK == null && this.PrepaidParkingZoneFK >= 1) {
					_PrepaidParkingZonePrepaidParkingZoneFK = DTO.PrepaidParkingZone_X("SELECT * FROM tbPrepaidParkingZone WHERE EntryID=" + this.PrepaidParkingZoneFK.ToString() + "").FirstOrDefault();
				}
				// Once loaded, the cached object is returned for any key of 1 or more. Setting the
				// key below 1 returns null without clearing the cache.
				return (this.PrepaidParkingZoneFK >= 1) ? _PrepaidParkingZonePrepaidParkingZoneFK : null;
			}
		}
		
		[ForeignKey("ParkingLocationFK")]
		[InverseProperty("ParkingZoneCoverageParkingLocationFKs")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK
		{
			get
			{ 
				// Same lazy pattern as the prepaid zone getter, using ParkingLocationFK and
				// tbParkingLocation.
				if (_ParkingLocationParkingLocationFK == null && this.ParkingLocationFK >= 1) {
					_ParkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID=" + this.ParkingLocationFK.ToString() + "").FirstOrDefault();
				}
				return (this.ParkingLocationFK >= 1) ? _ParkingLocationParkingLocationFK : null;
			}
		}
		#endregion related tables field

		#region SQL
		/// Stored Procedure
		// The table CRUD.ParkingZoneCoverage.cs reads and writes (the class's _TableName).
		public static string TABLE_NAME { get { return new ParkingZoneCoverage()._TableName; } }
		/// <summary>
		/// Static, so setting it changes the procedure for every later ALL and Row call across the
		/// whole process. The getter is private, so only this class reads it.
		/// </summary>
		private static string _SysDataSP = "Usp_tbParkingZoneCoverage_PO";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
			return @"EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @SearchText=" + MyCode.Utils.valNull(search) + 
			", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
			", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowFirst(int id, string search="")
        {
			return @"EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @SearchText=" + MyCode.Utils.valNull(search) + 
			", @FirstRefNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowLast(int id, string search="")
        {
			return @"EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @SearchText=" + MyCode.Utils.valNull(search) + 
			", @LastRefNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowPrevious(int id, string search="")
        {
			return @"EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @SearchText=" + MyCode.Utils.valNull(search) + 
			", @PrevRefNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			"";
		}
		public static string RowNext(int id, string search="")
        {
			return @"EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @SearchText=" + MyCode.Utils.valNull(search) + 
			", @NextRefNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			"";
		}
		#endregion SQL
	}

	// Search model (fields is Nullable so that not required)
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ParkingZoneCoverage_Search
    {
	   /// <summary>
	   /// Each filter comes as a pair, where _1 is the lower bound and _2 is the upper bound. Null
	   /// means the bound is not used.
	   /// </summary>
	   [Display(Name = @"EntryID")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   public int? EntryID_1 { get; set; } = null;
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Display(Name = @"PrepaidParkingZoneFK")]
   public int? PrepaidParkingZoneFK_1 { get; set; } = null;
   [Display(Name = @"ParkingLocationFK")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   public int? ParkingLocationFK_1 { get; set; } = null;
   [DataType(DataType.Date)]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   [Display(Name="DateAdded")]
   public DateTime? DateAdded_1 { get; set; } = null;
   [DataType(DataType.Date)]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   [Display(Name="DateRemoved")]
   public DateTime? DateRemoved_1 { get; set; } = null;
   [MaxLength(150)]
   [Display(Name = @"Notes")]
   public string Notes_1 { get; set; } = null;
   /// <summary>
   /// GenericCompare rejects an upper bound below its lower bound. The same rule is set on each
   /// numeric and date pair below.
   /// </summary>
   [Display(Name = @"EntryID")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
   public int? EntryID_2 { get; set; } = null;
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [Display(Name = @"PrepaidParkingZoneFK")]
   [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PrepaidParkingZoneFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
   public int? PrepaidParkingZoneFK_2 { get; set; } = null;
   [Display(Name = @"ParkingLocationFK")]
   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
   [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParkingLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
   public int? ParkingLocationFK_2 { get; set; } = null;
   [DataType(DataType.Date)]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   [Display(Name="DateAdded")]
   [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateAdded_1", ErrorMessage = "End value must be greater than or equal to start value")]
   public DateTime? DateAdded_2 { get; set; } = null;
   [DataType(DataType.Date)]
   [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
   [Display(Name="DateRemoved")]
   [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateRemoved_1", ErrorMessage = "End value must be greater than or equal to start value")]
   public DateTime? DateRemoved_2 { get; set; } = null;
   [MaxLength(150)]
   [Display(Name = @"Notes")]
   public string Notes_2 { get; set; } = null;


		/// <summary>
		/// This is an instance copy, separate from the static field on ParkingZoneCoverage. The
		/// Bind Exclude on the class keeps model binding from filling it from a request.
		/// </summary>
		private string _SysDataSP = "Usp_tbParkingZoneCoverage_PO";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
		{
			return "EXEC " + SysDataSP +
			" @UserRefNo=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionToken='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			"" + ((EntryID_1 != null) ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
			"" + ((EntryID_2 == null) ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
			"" + ((PrepaidParkingZoneFK_1 == null) ? "" : ", @PrepaidParkingZoneFK_1=" + MyCode.Utils.valNull(PrepaidParkingZoneFK_1.ToString(), true) + "") +
			"" + ((PrepaidParkingZoneFK_2 == null) ? "" : ", @PrepaidParkingZoneFK_2=" + MyCode.Utils.valNull(PrepaidParkingZoneFK_2.ToString(), true) + "") +
			"" + ((ParkingLocationFK_1 == null) ? "" : ", @ParkingLocationFK_1=" + MyCode.Utils.valNull(ParkingLocationFK_1.ToString(), true) + "") +
			"" + ((ParkingLocationFK_2 == null) ? "" : ", @ParkingLocationFK_2=" + MyCode.Utils.valNull(ParkingLocationFK_2.ToString(), true) + "") +
			"" + ((DateAdded_1 == null) ? "" : ", @DateAdded_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdded_1)) + "") +
			"" + ((DateAdded_2 == null) ? "" : ", @DateAdded_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdded_2)) + "") +
			"" + ((DateRemoved_1 == null) ? "" : ", @DateRemoved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_1)) + "") +
			"" + ((DateRemoved_2 == null) ? "" : ", @DateRemoved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_2)) + "") +
			"" + ((Notes_1 == null) ? "" : ", @Notes=" + MyCode.Utils.valNull(Notes_1) + "") +
			"";
		}
    }
}
