/*
 * Holds an optional lower and upper bound for each vehicle plate license rate column and turns the
 * bounds that are set into a text fragment that calls a stored procedure. The `_1` properties hold
 * lower bounds and the `_2` properties hold upper bounds. Their validation attributes check that
 * integer bounds are plain digits and that each upper bound is greater than or equal to its lower
 * bound. `Search` begins the fragment with the procedure name held in `SysDataSP`, adds the user
 * and session values, then appends one named parameter for each bound that has a value. The `Bind`
 * exclusion keeps MVC model binding from setting `SysDataSP` from request data, so it can change
 * only through its validating setter.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehiclePlateLicenseRate_Search
	{

		/// <summary>
		/// Backing field for `EntryID_1`. Fields without a `2` suffix hold lower bounds, and their
		/// `2` counterparts further down hold upper bounds.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myEntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myIssuingCompanyFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myVehicleTypeFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myPlateLicenseTypeFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? myAmount;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? myDateStarted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? myDateEnded;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myBillItemFK;

		/// <summary>
		/// Backing field for `EntryID_2`, the upper bound that pairs with `myEntryID`.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myEntryID2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myIssuingCompanyFK2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myVehicleTypeFK2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myPlateLicenseTypeFK2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? myAmount2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? myDateStarted2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? myDateEnded2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? myBillItemFK2;

		/// <summary>
		/// Default procedure name that `Search` places after "exec" unless the `SysDataSP` setter
		/// replaces it with a name that passes `IsProcedureName`.
		/// </summary>
		private string mySysDataSP = "vehicle_plate_license_rates_search";

		public VehiclePlateLicenseRate_Search()
		{
		}

		/// <summary>
		/// Null passes the digit pattern, so an empty field means no filter. A negative value such
		/// as -5 fails it because its text starts with a minus sign.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get => this.myEntryID;
			set => this.myEntryID = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "IssuingCompanyFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IssuingCompanyFK_1
		{
			get => this.myIssuingCompanyFK;
			set => this.myIssuingCompanyFK = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "VehicleTypeFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleTypeFK_1
		{
			get => this.myVehicleTypeFK;
			set => this.myVehicleTypeFK = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "PlateLicenseTypeFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PlateLicenseTypeFK_1
		{
			get => this.myPlateLicenseTypeFK;
			set => this.myPlateLicenseTypeFK = value;
		}

		/// <summary>
		/// Has no digit pattern, so decimals and negative amounts are accepted. The display format
		/// shows two decimals, so 12.5 appears as 12.50 on screen and in edit mode.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get => this.myAmount;
			set => this.myAmount = value;
		}

		/// <summary>
		/// Date bounds are shown and edited as day, abbreviated month name and four-digit year. The
		/// same format applies to each of the four date properties.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? DateStarted_1
		{
			get => this.myDateStarted;
			set => this.myDateStarted = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "DateEnded")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? DateEnded_1
		{
			get => this.myDateEnded;
			set => this.myDateEnded = value;
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "BillItemFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillItemFK_1
		{
			get => this.myBillItemFK;
			set => this.myBillItemFK = value;
		}

		/// <summary>
		/// The upper bound is compared with `EntryID_1` using greater-than-or-equal. For example, a
		/// lower bound of 10 and an upper bound of 7 gives the "End value must be greater" message.
		/// Each other `_2` property carries the same check against its own `_1` partner.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get => this.myEntryID2;
			set => this.myEntryID2 = value;
		}

		[GenericCompare(CompareToPropertyName = "IssuingCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "IssuingCompanyFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IssuingCompanyFK_2
		{
			get => this.myIssuingCompanyFK2;
			set => this.myIssuingCompanyFK2 = value;
		}

		[GenericCompare(CompareToPropertyName = "VehicleTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "VehicleTypeFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleTypeFK_2
		{
			get => this.myVehicleTypeFK2;
			set => this.myVehicleTypeFK2 = value;
		}

		[GenericCompare(CompareToPropertyName = "PlateLicenseTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "PlateLicenseTypeFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PlateLicenseTypeFK_2
		{
			get => this.myPlateLicenseTypeFK2;
			set => this.myPlateLicenseTypeFK2 = value;
		}

		/// <summary>
		/// Compares the upper amount with `Amount_1`. For example, 100.00 against 99.99 passes,
		/// while 99.99 against 100.00 fails.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		public decimal? Amount_2
		{
			get => this.myAmount2;
			set => this.myAmount2 = value;
		}

		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public System.DateTime? DateStarted_2
		{
			get => this.myDateStarted2;
			set => this.myDateStarted2 = value;
		}

		[GenericCompare(CompareToPropertyName = "DateEnded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateEnded")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public System.DateTime? DateEnded_2
		{
			get => this.myDateEnded2;
			set => this.myDateEnded2 = value;
		}

		[GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "BillItemFK"), System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillItemFK_2
		{
			get => this.myBillItemFK2;
			set => this.myBillItemFK2 = value;
		}

		/// <summary>
		/// The getter is private, so only this class reads the procedure name, and `Search` is its
		/// only reader. The setter is the only way to replace the default.
		/// </summary>
		public string SysDataSP
		{
			private get => this.mySysDataSP;
			set
			{
				// Throwing before the assignment leaves the previous name in place when a bad name
				// is rejected.
				if (!IsProcedureName(value))
				{
					throw new System.ArgumentException("Invalid stored procedure name.", nameof(value));
				}
				this.mySysDataSP = value;
			}
		}

		/// <summary>
		/// Accepts only non-empty names made of letters, digits, underscore, period, `@`, `#` and
		/// `$`. For example, "dbo.rates_search" passes, but a name containing a space, semicolon,
		/// quote or bracket returns false. `char.IsLetterOrDigit` also accepts non-Latin Unicode
		/// letters and digits.
		/// </summary>
		private static bool IsProcedureName(string name)
		{
			// A null or empty name returns false, so the setter throws rather than storing it.
			if (string.IsNullOrEmpty(name))
			{
				return false;
			}
			foreach (char c in name)
			{
				if (!char.IsLetterOrDigit(c) && c != '_' && c != '.' && c != '@' && c != '#' && c != '$')
				{
					return false;
				}
			}
			return true;
		}

		public string Search()
		{
			string functionReturnValue = "";

			//pass sp name to be called at the end
			functionReturnValue = ", exec " + SysDataSP;

			//pass username and sessionid
			functionReturnValue += " @SecUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "false") + ", @SecSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "false");

			// Bounds without a value add nothing, so the procedure receives no argument for them.
			// Because every argument is named, the order of these lines does not change which
			// parameter gets which value.
			functionReturnValue += (EntryID_1.HasValue ? ", @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "");
			// Upper bounds go to parameters with a `2` suffix, while lower bounds use the bare
			// column name.
			functionReturnValue += (EntryID_2.HasValue ? ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "");
			functionReturnValue += (IssuingCompanyFK_1.HasValue ? ", @IssuingCompanyFK=" + ErpWeb.Services.MyCode.Utils.valNull(IssuingCompanyFK_1.ToString(), true) : "");
			functionReturnValue += (IssuingCompanyFK_2.HasValue ? ", @IssuingCompanyFK2=" + ErpWeb.Services.MyCode.Utils.valNull(IssuingCompanyFK_2.ToString(), true) : "");
			functionReturnValue += (VehicleTypeFK_1.HasValue ? ", @VehicleTypeFK=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleTypeFK_1.ToString(), true) : "");
			functionReturnValue += (VehicleTypeFK_2.HasValue ? ", @VehicleTypeFK2=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleTypeFK_2.ToString(), true) : "");
			functionReturnValue += (PlateLicenseTypeFK_1.HasValue ? ", @PlateLicenseTypeFK=" + ErpWeb.Services.MyCode.Utils.valNull(PlateLicenseTypeFK_1.ToString(), true) : "");
			functionReturnValue += (PlateLicenseTypeFK_2.HasValue ? ", @PlateLicenseTypeFK2=" + ErpWeb.Services.MyCode.Utils.valNull(PlateLicenseTypeFK_2.ToString(), true) : "");
			// Formats with the invariant culture so the decimal separator is always a period. For
			// example, 1234.5 becomes "1234.5" even when the server culture writes "1234,5".
			// `HasValue` has already excluded null, so the `?? ""` fallback is not reached.
			functionReturnValue += (Amount_1.HasValue ? ", @Amount=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
			functionReturnValue += (Amount_2.HasValue ? ", @Amount2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
			// Dates are first converted by `ToDateString` and then passed to `valNull` without the
			// second `true` argument that the numeric lines pass.
			functionReturnValue += (DateStarted_1.HasValue ? ", @DateStarted=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "");
			functionReturnValue += (DateStarted_2.HasValue ? ", @DateStarted2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "");
			functionReturnValue += (DateEnded_1.HasValue ? ", @DateEnded=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_1)) : "");
			functionReturnValue += (DateEnded_2.HasValue ? ", @DateEnded2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_2)) : "");
			// A new filter column follows this same pattern: a `_1`/`_2` property pair and two
			// appended lines using the bare name and the `2`-suffixed parameter name.
			functionReturnValue += (BillItemFK_1.HasValue ? ", @BillItemFK=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true) : "");
			functionReturnValue += (BillItemFK_2.HasValue ? ", @BillItemFK2=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true) : "");

			// Returns the fragment. An empty search still yields the exec clause with the user and
			// session parameters.
			return functionReturnValue;
		}

	}

}
