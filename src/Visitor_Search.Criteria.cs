/*
 * Holds the visitor search form as pairs of fields and turns them into the text of a stored
 * procedure call. Each _1 field is the start of a range and the matching _2 field is its end.
 * Model binding fills the fields and runs their validation. SysDataSP is kept out of binding, so
 * the procedure name comes from the field default unless code sets it. Search reads the session
 * and the fields, so it has to be called after binding has filled them.
 */
using System.Globalization;
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Visitor_Search
    {
		/// <summary>
		/// Other code may point the search at another procedure, but only Search reads the name
		/// back, and it goes unquoted right after EXEC.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#region Properties
		/// <summary>
		/// The pattern checks the value as text, so a negative such as -3 fails while 0 passes. An
		/// empty field skips the check and leaves this filter out of the call.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// Text filters are limited by length only, so any characters pass validation and reach
		/// Search as typed.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "TagId")]
		public string TagId_1 { get; set; }
		[MaxLength(100)]
		[Display(Name = "DeviceID")]
		public string DeviceID_1 { get; set; }
		[Display(Name = "NfcCardFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NfcCardFK_1 { get; set; }
		[Display(Name = "UserDeviceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UserDeviceFK_1 { get; set; }
		[MaxLength(850)]
		[Display(Name = "GoogleStreetName")]
		public string GoogleStreetName_1 { get; set; }
		/// <summary>
		/// Coordinates are shown with twelve decimal places, so 1.5 displays as 1.500000000000. No
		/// digits-only pattern applies here, so negative and fractional values are accepted.
		/// </summary>
		[Display(Name = "Lat")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? Lat_1 { get; set; }
		[Display(Name = "Lng")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? Lng_1 { get; set; }
		/// <summary>
		/// The date format has no time part, so the form shows and edits only the day even though
		/// the field is a DateTime.
		/// </summary>
		[Display(Name = "EntryTime")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EntryTime_1 { get; set; }
		[Display(Name = "ExitTime")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExitTime_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "Purpose")]
		public string Purpose_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "GatePassID")]
		public string GatePassID_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "HostMobile")]
		public string HostMobile_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "VisitorMobile")]
		public string VisitorMobile_1 { get; set; }
		/// <summary>
		/// A nullable bool gives three choices: true, false, or no filter at all when it is left
		/// null.
		/// </summary>
		[Display(Name = "IsApproved")]
		public bool? IsApproved_1 { get; set; }
		/// <summary>
		/// The end of the range must be at least EntryID_1, so 5 to 5 passes and 6 to 5 fails with
		/// the message shown. The numeric and date end fields carry this check, while the text and
		/// yes/no end fields do not.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "TagId")]
		public string TagId_2 { get; set; }
		[MaxLength(100)]
		[Display(Name = "DeviceID")]
		public string DeviceID_2 { get; set; }
		[Display(Name = "NfcCardFK")]
		[GenericCompare(CompareToPropertyName = "NfcCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NfcCardFK_2 { get; set; }
		[Display(Name = "UserDeviceFK")]
		[GenericCompare(CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UserDeviceFK_2 { get; set; }
		[MaxLength(850)]
		[Display(Name = "GoogleStreetName")]
		public string GoogleStreetName_2 { get; set; }
		/// <summary>
		/// Compared with Lat_1 in the same way as the integer ranges, so a band from 10.25 to 10.75
		/// is valid and its reverse is not.
		/// </summary>
		[Display(Name = "Lat")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Lat_2 { get; set; }
		[Display(Name = "Lng")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Lng_2 { get; set; }
		[Display(Name = "EntryTime")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EntryTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EntryTime_2 { get; set; }
		[Display(Name = "ExitTime")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExitTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ExitTime_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "Purpose")]
		public string Purpose_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "GatePassID")]
		public string GatePassID_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "HostMobile")]
		public string HostMobile_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "VisitorMobile")]
		public string VisitorMobile_2 { get; set; }
		[Display(Name = "IsApproved")]
		public bool? IsApproved_2 { get; set; }
		#endregion
		#region AuditProperties
		/// <summary>
		/// Default procedure name, read through SysDataSP. Because the property is excluded from
		/// binding, a request cannot replace it.
		/// </summary>
		private string _SysDataSP = "dbo.Visitor_Search";
		#endregion
		public string Search()
		{
			// The session values are put between single quotes here and are not passed through
			// valNull. Each optional clause brings its own leading comma, so any mix of set and
			// unset filters still gives a well-formed list. Decimals are written with the
			// invariant culture, so 10.5 stays 10.5 and never becomes 10,5, which the
			// comma-separated list would split. IsApproved_1 is written as True or False by
			// bool.ToString.
			return 
				"EXEC " + SysDataSP + 
				" @LoginTag='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
				"', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + 
				"'" + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(TagId_1 == null ? "" : ", @TagId_1=" + Utils.valNull(TagId_1, false)) + 
				(DeviceID_1 == null ? "" : ", @DeviceID_1=" + Utils.valNull(DeviceID_1, false)) + 
				(NfcCardFK_1 == null ? "" : ", @NfcCardFK_1=" + Utils.valNull(NfcCardFK_1.ToString(), true)) + 
				(NfcCardFK_2 == null ? "" : ", @NfcCardFK_2=" + Utils.valNull(NfcCardFK_2.ToString(), true)) + 
				(UserDeviceFK_1 == null ? "" : ", @UserDeviceFK_1=" + Utils.valNull(UserDeviceFK_1.ToString(), true)) + 
				(UserDeviceFK_2 == null ? "" : ", @UserDeviceFK_2=" + Utils.valNull(UserDeviceFK_2.ToString(), true)) + 
				(GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false)) + 
				(Lat_1 == null ? "" : ", @Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(Lat_2 == null ? "" : ", @Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(Lng_1 == null ? "" : ", @Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(Lng_2 == null ? "" : ", @Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(EntryTime_1 == null ? "" : ", @EntryTime_1=" + Utils.valNull(Utils.ToDateString(EntryTime_1))) + 
				(EntryTime_2 == null ? "" : ", @EntryTime_2=" + Utils.valNull(Utils.ToDateString(EntryTime_2))) + 
				(ExitTime_1 == null ? "" : ", @ExitTime_1=" + Utils.valNull(Utils.ToDateString(ExitTime_1))) + 
				(ExitTime_2 == null ? "" : ", @ExitTime_2=" + Utils.valNull(Utils.ToDateString(ExitTime_2))) + 
				(Purpose_1 == null ? "" : ", @Purpose_1=" + Utils.valNull(Purpose_1, false)) + 
				(GatePassID_1 == null ? "" : ", @GatePassID_1=" + Utils.valNull(GatePassID_1, false)) + 
				(HostMobile_1 == null ? "" : ", @HostMobile_1=" + Utils.valNull(HostMobile_1, false)) + 
				(VisitorMobile_1 == null ? "" : ", @VisitorMobile_1=" + Utils.valNull(VisitorMobile_1, false)) + 
				(IsApproved_1 == null ? "" : ", @IsApproved_1=" + Utils.valNull(IsApproved_1.ToString(), true));
		}
	}

}
