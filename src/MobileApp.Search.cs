/*
 * Holds the filters for searching mobile-app records and turns them into one SQL EXEC text. Each
 * column has a _1 and a _2 property whose attributes drive validation and display. Search reads
 * the filters that are set, adds two session values, and places them all after the stored
 * procedure name held in SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MobileApp_Search
	{
		/// <summary>
		/// Start of the EntryID range. The pattern accepts only a run of digits, so "-3" fails
		/// validation.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> EntryID_1
		{
			get;
			set;
		}
		[Display(Name = "MobileAppName")]
		[MaxLength(250)]
		public string MobileAppName_1
		{
			get;
			set;
		}
		[Display(Name = "OsVersion")]
		[MaxLength(50)]
		public string OsVersion_1
		{
			get;
			set;
		}
		[Display(Name = "AppVersion")]
		[MaxLength(50)]
		public string AppVersion_1
		{
			get;
			set;
		}
		/// <summary>
		/// The date is shown and edited as a two-digit day, a short month name and a four-digit
		/// year, joined by hyphens.
		/// </summary>
		[Display(Name = "ReleaseDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.Nullable<System.DateTime> ReleaseDate_1
		{
			get;
			set;
		}
		[MaxLength(800)]
		[Display(Name = "ReleaseNotes")]
		public string ReleaseNotes_1
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "UrlMarket")]
		public string UrlMarket_1
		{
			get;
			set;
		}
		[Display(Name = "UrlSite")]
		[MaxLength(500)]
		public string UrlSite_1
		{
			get;
			set;
		}
		/// <summary>
		/// End of the EntryID range. Its GenericCompare attribute names EntryID_1 with the
		/// GreaterThanOrEqual operator, plus the error text used when the end is below the start.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public System.Nullable<int> EntryID_2
		{
			get;
			set;
		}
		[MaxLength(250)]
		[Display(Name = "MobileAppName")]
		public string MobileAppName_2
		{
			get;
			set;
		}
		[MaxLength(50)]
		[Display(Name = "OsVersion")]
		public string OsVersion_2
		{
			get;
			set;
		}
		[Display(Name = "AppVersion")]
		[MaxLength(50)]
		public string AppVersion_2
		{
			get;
			set;
		}
		/// <summary>
		/// The release date range is paired the same way, against ReleaseDate_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "ReleaseDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ReleaseDate")]
		[DataType(DataType.Date)]
		public System.Nullable<System.DateTime> ReleaseDate_2
		{
			get;
			set;
		}
		[Display(Name = "ReleaseNotes")]
		[MaxLength(800)]
		public string ReleaseNotes_2
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "UrlMarket")]
		public string UrlMarket_2
		{
			get;
			set;
		}
		[MaxLength(500)]
		[Display(Name = "UrlSite")]
		public string UrlSite_2
		{
			get;
			set;
		}

		/// <summary>
		/// This is the stored procedure name used by Search. The class's Bind attribute excludes
		/// SysDataSP from MVC model binding, so posted form values do not set it.
		/// </summary>
		private string _sysDataSP = "UI_RptSearch_PR";
		/// <summary>
		/// The getter is private, so only code inside this class can read the name.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		/// <summary>
		/// Returns the command text without running it. Unset filters leave no placeholder, so the
		/// argument list varies in length.
		/// </summary>
		public string Search()
		{
			// The first two arguments are the user entry ID and the session ID, each read with
			// "-1" passed as the default. A filter is added only when it is set: a nullable value
			// must have a value, and a string must be non-null, so an empty string still adds its
			// fragment. If only EntryID_1 = 5 is set, the text ends with ",'EntryID_1=" followed
			// by what Utils.valNull returns for "5" and true.
			return 
				"EXEC dbo." + SysDataSP + " '" +
				Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
				(!EntryID_1.HasValue ? "" : ",'EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",'EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(MobileAppName_1 == null ? "" : ",'MobileAppName_1=" + Utils.valNull(MobileAppName_1, false)) +
				(OsVersion_1 == null ? "" : ",'OsVersion_1=" + Utils.valNull(OsVersion_1, false)) +
				(AppVersion_1 == null ? "" : ",'AppVersion_1=" + Utils.valNull(AppVersion_1, false)) +
				(!ReleaseDate_1.HasValue ? "" : ",'ReleaseDate_1=" + Utils.valNull(Utils.ToDateString(ReleaseDate_1))) +
				(!ReleaseDate_2.HasValue ? "" : ",'ReleaseDate_2=" + Utils.valNull(Utils.ToDateString(ReleaseDate_2))) +
				(ReleaseNotes_1 == null ? "" : ",'ReleaseNotes_1=" + Utils.valNull(ReleaseNotes_1, false)) +
				(UrlMarket_1 == null ? "" : ",'UrlMarket_1=" + Utils.valNull(UrlMarket_1, false)) +
				(UrlSite_1 == null ? "" : ",'UrlSite_1=" + Utils.valNull(UrlSite_1, false));
		}
	}
}
