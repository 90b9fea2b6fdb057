/*
 * Holds a search filter for tax-registration processing entries as pairs of lower and upper
 * bounds, and turns the filled bounds into a single text command that calls a stored procedure.
 * Each column has a _1 and a _2 property, each backed by a private field hidden from the debugger.
 * Every _2 property except Notes_2 has a compare rule against its _1 partner, and the numeric
 * properties accept only digit strings. Search reads the bounds plus two session values and
 * appends a named argument for a bound only when it holds a value. The procedure name sits in
 * SysDataSP, which model binding skips and only this class can read.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from MVC model binding means a posted form field of that name is not
	/// copied onto the object. A request therefore cannot put a different procedure name into the
	/// command; only code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TaxRegistrationProcessing_Search
	{

		/// <summary>
		/// Web_TaxRegistrationProcessing.EntryID
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_1;
			/// <summary>
			/// The pattern is checked against the value's string form. A negative number such as -3
			/// becomes "-3", fails the digits-only pattern and shows the message. A null value
			/// passes, which leaves the bound unset.
			/// </summary>
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="EntryID")]
		public System.Nullable<int> EntryID_1 {
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.TaxRegistrationFK
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TaxRegistrationFK_1;
			/// <summary>
			/// Same digits-only rule as above. The _1 properties have no compare rule of their own;
			/// their _2 partners are checked against them.
			/// </summary>
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="TaxRegistrationFK")]
		public System.Nullable<int> TaxRegistrationFK_1 {
			get { return _TaxRegistrationFK_1; }
			set { _TaxRegistrationFK_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.TaxRegistrationProcessingActionFK
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TaxRegistrationProcessingActionFK_1;
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="TaxRegistrationProcessingActionFK")]
		public System.Nullable<int> TaxRegistrationProcessingActionFK_1 {
			get { return _TaxRegistrationProcessingActionFK_1; }
			set { _TaxRegistrationProcessingActionFK_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.ActionBy
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _ActionBy_1;
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="ActionBy")]
		public System.Nullable<int> ActionBy_1 {
			get { return _ActionBy_1; }
			set { _ActionBy_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.DateStarted
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _DateStarted_1;
			/// <summary>
			/// Dates are shown as a two-digit day, an abbreviated month name and a four-digit year.
			/// The format also applies in edit mode, so a filled edit box shows the same pattern as
			/// the read-only display.
			/// </summary>
			[DataType(DataType.Date)]
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			[Display (Name="DateStarted")]
		public System.Nullable<System.DateTime> DateStarted_1 {
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.DateCompleted
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _DateCompleted_1;
			[DataType(DataType.Date)]
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			[Display (Name="DateCompleted")]
		public System.Nullable<System.DateTime> DateCompleted_1 {
			get { return _DateCompleted_1; }
			set { _DateCompleted_1 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.Notes
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
			/// <summary>
			/// Notes longer than 150 characters fail validation. As a plain string, this column has
			/// no digit rule.
			/// </summary>
			[MaxLengthAttribute(150)]
			[Display (Name="Notes")]
		public string Notes_1 {
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}

		/// <summary>
		/// Web_TaxRegistrationProcessing.EntryID
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_2;
			/// <summary>
			/// Validation compares this upper bound with EntryID_1 using greater-than-or-equal. A
			/// start of 10 with an end of 5 reports the message on this field, while two equal
			/// values pass.
			/// </summary>
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="EntryID")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<int> EntryID_2 {
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.TaxRegistrationFK
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TaxRegistrationFK_2;
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="TaxRegistrationFK")]
			[GenericCompare(CompareToPropertyName = "TaxRegistrationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<int> TaxRegistrationFK_2 {
			get { return _TaxRegistrationFK_2; }
			set { _TaxRegistrationFK_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.TaxRegistrationProcessingActionFK
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TaxRegistrationProcessingActionFK_2;
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="TaxRegistrationProcessingActionFK")]
			[GenericCompare(CompareToPropertyName = "TaxRegistrationProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<int> TaxRegistrationProcessingActionFK_2 {
			get { return _TaxRegistrationProcessingActionFK_2; }
			set { _TaxRegistrationProcessingActionFK_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.ActionBy
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> _ActionBy_2;
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display (Name="ActionBy")]
			[GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<int> ActionBy_2 {
			get { return _ActionBy_2; }
			set { _ActionBy_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.DateStarted
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _DateStarted_2;
			/// <summary>
			/// For dates, the same compare rule keeps the end of the DateStarted range from being
			/// earlier than its start.
			/// </summary>
			[DataType(DataType.Date)]
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			[Display (Name="DateStarted")]
			[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<System.DateTime> DateStarted_2 {
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.DateCompleted
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _DateCompleted_2;
			[DataType(DataType.Date)]
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			[Display (Name="DateCompleted")]
			[GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public System.Nullable<System.DateTime> DateCompleted_2 {
			get { return _DateCompleted_2; }
			set { _DateCompleted_2 = value; }
		}
		/// <summary>
		/// Web_TaxRegistrationProcessing.Notes
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
			/// <summary>
			/// The upper Notes value carries only the length rule; no compare attribute ties it to
			/// Notes_1.
			/// </summary>
			[MaxLengthAttribute(150)]
			[Display (Name="Notes")]
		public string Notes_2 {
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		/// <summary>
		/// Default procedure name; the public setter can replace it on an instance before Search
		/// runs.
		/// </summary>
		private string _sysDataSP = "spWeb_TaxRegistrationProcessing_Search";
		/// <summary>
		/// The getter is private, so outside code can assign the name but cannot read it back.
		/// Search is the reader shown here.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		/// <summary>
		/// Builds the command text without running it. The returned string starts with the
		/// procedure name, followed by the current user's entry ID and then the quoted session ID,
		/// in that order.
		/// </summary>
		public string Search() {
			// Named arguments follow the two positional ones, as a T-SQL procedure call needs
			// positional arguments first. A bound is added only when it holds a value. With only
			// EntryID_1 set to 7, the string ends in ", @EntryID_1 = " followed by valNull("7",
			// true); with no bounds set, it stops after the session ID. Integers go through
			// ToString and dates through ToDateString. Notes_1 is tested against null rather than
			// HasValue because it is a string.
			return SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")  + (EntryID_2.HasValue ? ", @EntryID_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +  (TaxRegistrationFK_1.HasValue ? ", @TaxRegistrationFK_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(TaxRegistrationFK_1.ToString(), true) : "") +  (TaxRegistrationFK_2.HasValue ? ", @TaxRegistrationFK_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(TaxRegistrationFK_2.ToString(), true) : "") +  (TaxRegistrationProcessingActionFK_1.HasValue ? ", @TaxRegistrationProcessingActionFK_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(TaxRegistrationProcessingActionFK_1.ToString(), true) : "") +  (TaxRegistrationProcessingActionFK_2.HasValue ? ", @TaxRegistrationProcessingActionFK_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(TaxRegistrationProcessingActionFK_2.ToString(), true) : "") +  (ActionBy_1.HasValue ? ", @ActionBy_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "") +  (ActionBy_2.HasValue ? ", @ActionBy_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "") +  (DateStarted_1.HasValue ? ", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "") +  (DateStarted_2.HasValue ? ", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "") +  (DateCompleted_1.HasValue ? ", @DateCompleted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) : "") +  (DateCompleted_2.HasValue ? ", @DateCompleted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) : "") +  (Notes_1 != null ? ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "");
		}

	}
}
