/*
 * Holds the optional criteria for a staff attendance search and turns them into one SQL EXEC
 * statement. Most columns have a start value (suffix _1) and an end value (suffix _2), each kept
 * in a private backing field behind a plain property. MVC model binding fills the properties from
 * a posted form, and the data annotations validate them. The constructor sets the procedure name,
 * and Search() reads it back when it concatenates the call text. Only criteria that hold a value
 * are written into the statement.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
	using System;
	using global::System.ComponentModel.DataAnnotations;


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class StaffAttendance_Search
	{
		#region PropertyExpressions  
		/// <summary>
		/// The DebuggerBrowsable(Never) attribute on each backing field hides it from the
		/// debugger's variable windows, so only the matching public property appears there.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _EntryID_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _TagId_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _DeviceID_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _NfcCardFK_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _UserDeviceFK_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _GoogleStreetName_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Decimal? _Lat_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Decimal? _Lng_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _EntryTime_1;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _ExitTime_1;
		/// <summary>
		/// From here the fields with suffix _2 hold the end value of a range whose start is in the
		/// matching _1 field.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _EntryID_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _TagId_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _DeviceID_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _NfcCardFK_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _UserDeviceFK_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _GoogleStreetName_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Decimal? _Lat_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Decimal? _Lng_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _EntryTime_2;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _ExitTime_2;
		#endregion 

		/// <summary>
		/// The constructor sets SysDataSP for every new instance, so Search() names this procedure
		/// unless a caller changes it later inside the class or through the setter. Because the
		/// class has Bind(Exclude = "SysDataSP"), model binding never overwrites it from request
		/// data.
		/// </summary>
		public StaffAttendance_Search()
		{
			SysDataSP = "dbo.StaffAttendance_Search";


		}
		#region PropertyDeclares
		/// <summary>
		/// The regular expression only accepts digits, so a negative number such as -3 fails
		/// validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public System.Int32? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		[Display(Name = "TagId")]
		[MaxLength(150)]
		public System.String TagId_1
		{
			get { return _TagId_1; }
			set { _TagId_1 = value; }
		}

		[Display(Name = "DeviceID")]
		[MaxLength(100)]
		public System.String DeviceID_1
		{
			get { return _DeviceID_1; }
			set { _DeviceID_1 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NfcCardFK")]
		public System.Int32? NfcCardFK_1
		{
			get { return _NfcCardFK_1; }
			set { _NfcCardFK_1 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "UserDeviceFK")]
		public System.Int32? UserDeviceFK_1
		{
			get { return _UserDeviceFK_1; }
			set { _UserDeviceFK_1 = value; }
		}

		[MaxLength(850)]
		[Display(Name = "GoogleStreetName")]
		public System.String GoogleStreetName_1
		{
			get { return _GoogleStreetName_1; }
			set { _GoogleStreetName_1 = value; }
		}

		/// <summary>
		/// The display format shows twelve decimal places in both display and edit mode, so a value
		/// of 1.5 appears as 1.500000000000.
		/// </summary>
		[Display(Name = "Lat")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public System.Decimal? Lat_1
		{
			get { return _Lat_1; }
			set { _Lat_1 = value; }
		}

		[Display(Name = "Lng")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public System.Decimal? Lng_1
		{
			get { return _Lng_1; }
			set { _Lng_1 = value; }
		}

		/// <summary>
		/// DataType.Date together with the dd-MMM-yyyy format shows only the date part in display
		/// and edit mode: a two-digit day, an abbreviated month name and a four-digit year.
		/// </summary>
		[Display(Name = "EntryTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? EntryTime_1
		{
			get { return _EntryTime_1; }
			set { _EntryTime_1 = value; }
		}

		[Display(Name = "ExitTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? ExitTime_1
		{
			get { return _ExitTime_1; }
			set { _ExitTime_1 = value; }
		}

		/// <summary>
		/// GenericCompare is set to compare this value with EntryID_1 using GreaterThanOrEqual, and
		/// its message says an end value may not come before its start value. The other _2
		/// properties that carry this attribute follow the same pattern with their own _1 partner.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public System.Int32? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		[Display(Name = "TagId")]
		[MaxLength(150)]
		public System.String TagId_2
		{
			get { return _TagId_2; }
			set { _TagId_2 = value; }
		}

		[Display(Name = "DeviceID")]
		[MaxLength(100)]
		public System.String DeviceID_2
		{
			get { return _DeviceID_2; }
			set { _DeviceID_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "NfcCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NfcCardFK")]
		public System.Int32? NfcCardFK_2
		{
			get { return _NfcCardFK_2; }
			set { _NfcCardFK_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "UserDeviceFK")]
		public System.Int32? UserDeviceFK_2
		{
			get { return _UserDeviceFK_2; }
			set { _UserDeviceFK_2 = value; }
		}

		[MaxLength(850)]
		[Display(Name = "GoogleStreetName")]
		public System.String GoogleStreetName_2
		{
			get { return _GoogleStreetName_2; }
			set { _GoogleStreetName_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Lat")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public System.Decimal? Lat_2
		{
			get { return _Lat_2; }
			set { _Lat_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Lng")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public System.Decimal? Lng_2
		{
			get { return _Lng_2; }
			set { _Lng_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "EntryTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? EntryTime_2
		{
			get { return _EntryTime_2; }
			set { _EntryTime_2 = value; }
		}

		[GenericCompare(CompareToPropertyName = "ExitTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ExitTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? ExitTime_2
		{
			get { return _ExitTime_2; }
			set { _ExitTime_2 = value; }
		}

		/// <summary>
		/// This backing field has no initializer; the constructor gives it its value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysDataSP;
		/// <summary>
		/// The getter is private, so only code inside the class, such as Search(), can read the
		/// procedure name, while other code can still set it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#endregion

		#region Methods
		/// <summary>
		/// Builds the EXEC text from SysDataSP and the filled-in criteria and returns it without
		/// running it.
		/// </summary>
		public string Search()
		{
			// String.Concat joins the fragments in a fixed order. Each optional fragment starts
			// with " ," and becomes "" when its criterion is unset, so the parameter list stays
			// comma-separated for any mix of criteria. For example, with only EntryID_1 = 5 set,
			// the text is the EXEC prefix, the two session parameters and then " ,@EntryID_1 = "
			// followed by the result of valNull("5", true). The string filters are checked for
			// null, not for empty, so an empty TagId_1 is still sent. The user id is inserted as
			// returned by GetSessionValue, while the session id first goes through
			// SingleQuotesExceptNull. Lat and Lng are formatted with the invariant culture, so the
			// decimal separator is always a period whatever the thread culture is. The date
			// criteria are converted with ToDateString before valNull is called on them.
			var paramString = String.Concat(
				"EXEC " , SysDataSP,
				" @UserEntryID = ", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL"),
				" ,@SessionID = ", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")),
				 EntryID_1.HasValue ? " ,@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "",
				 EntryID_2.HasValue ? " ,@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "",
				TagId_1 != null ? " ,@TagId_1 = " + MyCode.Utils.valNull(TagId_1, false) : "",
				DeviceID_1 != null ? " ,@DeviceID_1 = " + MyCode.Utils.valNull(DeviceID_1, false) : "",
				 NfcCardFK_1.HasValue ? " ,@NfcCardFK_1 = " + MyCode.Utils.valNull(NfcCardFK_1.ToString(), true) : "",
				 NfcCardFK_2.HasValue ? " ,@NfcCardFK_2 = " + MyCode.Utils.valNull(NfcCardFK_2.ToString(), true) : "",
				 UserDeviceFK_1.HasValue ? " ,@UserDeviceFK_1 = " + MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true) : "",
				 UserDeviceFK_2.HasValue ? " ,@UserDeviceFK_2 = " + MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true) : "",
				GoogleStreetName_1 != null ? " ,@GoogleStreetName_1 = " + MyCode.Utils.valNull(GoogleStreetName_1, false) : "",
				 Lat_1.HasValue ? " ,@Lat_1 = " + MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				 Lat_2.HasValue ? " ,@Lat_2 = " + MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				 Lng_1.HasValue ? " ,@Lng_1 = " + MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				 Lng_2.HasValue ? " ,@Lng_2 = " + MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				 EntryTime_1.HasValue ? " ,@EntryTime_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EntryTime_1)) : "",
				 EntryTime_2.HasValue ? " ,@EntryTime_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EntryTime_2)) : "",
				 ExitTime_1.HasValue ? " ,@ExitTime_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_1)) : "",
				 ExitTime_2.HasValue ? " ,@ExitTime_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_2)) : "" );
			// The caller receives the text and must run it against the database itself, because
			// this method never runs it.
			return paramString;
		}

		#endregion
	}
}
