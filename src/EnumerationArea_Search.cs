/*
 * Holds enumeration-area search criteria as pairs of nullable properties, with _1 as the lower
 * bound and _2 as the upper bound, and turns them into a stored procedure call. MVC model binding
 * fills the properties from the request. The validation attributes check each value, and each
 * upper bound except Notes_2 against its lower bound. Search then concatenates an EXEC statement
 * from the procedure name, the 'EnumerationArea' key, two session values and a name/value pair for
 * each criterion that is set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means a posted field of that name cannot change which
	/// procedure Search executes; only code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class EnumerationArea_Search
	{

        #region Generated Properties
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _entryID_1;

		/// <summary>
		/// The pattern allows digits only, so a negative number such as -3 fails with this message,
		/// while an empty field stays null and passes.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
		public Int32? EntryID_1 { get { return _entryID_1; } set { _entryID_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _enumeratedBy_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EnumeratedBy")]
		public Int32? EnumeratedBy_1 { get { return _enumeratedBy_1; } set { _enumeratedBy_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _addressStreetFK_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AddressStreetFK")]
		public Int32? AddressStreetFK_1 { get { return _addressStreetFK_1; } set { _addressStreetFK_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _targetIndustryFK_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "TargetIndustryFK")]
		public Int32? TargetIndustryFK_1 { get { return _targetIndustryFK_1; } set { _targetIndustryFK_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private DateTime? _dateStarted_1;

		/// <summary>
		/// Dates are shown and edited as two-digit day, abbreviated month name and four-digit year;
		/// Search formats them separately through Utils.ToDateString.
		/// </summary>
		[DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateStarted")]
		public DateTime? DateStarted_1 { get { return _dateStarted_1; } set { _dateStarted_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private String _notes_1;

		/// <summary>
		/// Validation rejects text longer than 250 characters.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(250)]
		public String Notes_1 { get { return _notes_1; } set { _notes_1 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _entryID_2;

		/// <summary>
		/// Compares against EntryID_1 with GreaterThanOrEqual, so a lower bound of 5 with an upper
		/// bound of 3 reports this message; the other _2 properties except Notes_2 pair with their
		/// _1 property the same way.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "EntryID")]
		public Int32? EntryID_2 { get { return _entryID_2; } set { _entryID_2 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _enumeratedBy_2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EnumeratedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "EnumeratedBy")]
		public Int32? EnumeratedBy_2 { get { return _enumeratedBy_2; } set { _enumeratedBy_2 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _addressStreetFK_2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AddressStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "AddressStreetFK")]
		public Int32? AddressStreetFK_2 { get { return _addressStreetFK_2; } set { _addressStreetFK_2 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private Int32? _targetIndustryFK_2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "TargetIndustryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "TargetIndustryFK")]
		public Int32? TargetIndustryFK_2 { get { return _targetIndustryFK_2; } set { _targetIndustryFK_2 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private DateTime? _dateStarted_2;

		[DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "DateStarted")]
		public DateTime? DateStarted_2 { get { return _dateStarted_2; } set { _dateStarted_2 = value; } }
		
		
		
		
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private String _notes_2;

		[Display(Name = "Notes"), MaxLength(250)]
		public String Notes_2 { get { return _notes_2; } set { _notes_2 = value; } }
		
		
		#region SP Name
		/// <summary>
		/// Defaults to p_SysData, the name Search places right after EXEC.
		/// </summary>
		private string _SysDataSP = "p_SysData";
		public string SysDataSP
		{
			// The private getter keeps the name readable only inside the class, while the public
			// setter still lets code choose another procedure.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		
		#region procedure Search
		/// <summary>
		/// Returns SQL text without running it. The first three arguments are always present, and
		/// each criterion adds its property name and value only when non-null, in the fixed order
		/// of the concatenation below.
		/// </summary>
		public string Search()
		{
			// With only EntryID_1 = 5 set, the result is EXEC p_SysData 'EnumerationArea', the
			// user entry session value, the session ID passed through SingleQuotesExceptNull, then
			// ", EntryID_1, " and valNull("5", true). Both session reads fall back to an empty
			// string. Numeric values pass true to valNull, Notes_1 passes false, and dates go
			// through ToDateString with the one-argument valNull.
			return "EXEC " + SysDataSP + " 'EnumerationArea', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
			ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
			+(EntryID_1==null ? "" : ", EntryID_1, "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
+(EntryID_2==null ? "" : ", EntryID_2, "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
+(EnumeratedBy_1==null ? "" : ", EnumeratedBy_1, "+ErpWeb.Services.MyCode.Utils.valNull(EnumeratedBy_1.ToString(), true))
+(EnumeratedBy_2==null ? "" : ", EnumeratedBy_2, "+ErpWeb.Services.MyCode.Utils.valNull(EnumeratedBy_2.ToString(), true))
+(AddressStreetFK_1==null ? "" : ", AddressStreetFK_1, "+ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFK_1.ToString(), true))
+(AddressStreetFK_2==null ? "" : ", AddressStreetFK_2, "+ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFK_2.ToString(), true))
+(TargetIndustryFK_1==null ? "" : ", TargetIndustryFK_1, "+ErpWeb.Services.MyCode.Utils.valNull(TargetIndustryFK_1.ToString(), true))
+(TargetIndustryFK_2==null ? "" : ", TargetIndustryFK_2, "+ErpWeb.Services.MyCode.Utils.valNull(TargetIndustryFK_2.ToString(), true))
+(DateStarted_1==null ? "" : ", DateStarted_1, "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
+(DateStarted_2==null ? "" : ", DateStarted_2, "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
+(Notes_1==null ? "" : ", Notes_1, "+ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
		}
		#endregion
		
        #endregion

	}
}
