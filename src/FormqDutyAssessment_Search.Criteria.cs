/*
 * Holds search criteria for duty assessments and turns them into an EXEC statement for a search
 * procedure. Each filterable column has a start field (_1) and an end field (_2). Attribute
 * validation checks digits, lengths and that each end is not before its start, before Search is
 * called. Search reads the session's user and session ids and adds a named parameter only for each
 * criterion that has a value, so empty fields never reach the procedure. Bind(Exclude) keeps model
 * binding from setting SysDataSP from a request, so the procedure name comes only from the default
 * or from code.
 */
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class FormqDutyAssessment_Search
	{
		/// <summary>
		/// Backing fields: _1 holds the lower bound of a range and _2 the upper; null means that
		/// bound is not filtered.
		/// </summary>
		private int? _EntryID_1;
		private int? _FormqFK_1;
		private int? _DestinationPortFK_1;
		private DateTime? _ClearanceDate_1;
		private int? _CarrierFK_1;
		private int? _ClearingAgentFK_1;
		private decimal? _DutyAssessed_1;
		private DateTime? _DateAssessed_1;
		private DateTime? _ExpectedPaymentDate_1;
		private string _Notes_1;
		private int? _EntryID_2;
		private int? _FormqFK_2;
		private int? _DestinationPortFK_2;
		private DateTime? _ClearanceDate_2;
		private int? _CarrierFK_2;
		private int? _ClearingAgentFK_2;
		private decimal? _DutyAssessed_2;
		private DateTime? _DateAssessed_2;
		private DateTime? _ExpectedPaymentDate_2;
		private string _Notes_2;
		/// <summary>
		/// Procedure that Search executes unless code assigns SysDataSP.
		/// </summary>
		private string _SysDataSP = "sp_QA_Module_DG_FormQDutyAssessment_Search";

		/// <summary>
		/// The digits-only pattern allows no sign, so a negative value fails validation.
		/// </summary>
		[Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1
		{
			get
			{
				return this._EntryID_1;
			}
			set
			{
				this._EntryID_1 = value;
			}
		}

		[Display(Name="FormqFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? FormqFK_1
		{
			get
			{
				return this._FormqFK_1;
			}
			set
			{
				this._FormqFK_1 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="DestinationPortFK")]
		public int? DestinationPortFK_1
		{
			get
			{
				return this._DestinationPortFK_1;
			}
			set
			{
				this._DestinationPortFK_1 = value;
			}
		}

		/// <summary>
		/// Dates are shown and edited as dd-MMM-yyyy.
		/// </summary>
		[Display(Name="ClearanceDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? ClearanceDate_1
		{
			get
			{
				return this._ClearanceDate_1;
			}
			set
			{
				this._ClearanceDate_1 = value;
			}
		}

		[Display(Name="CarrierFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CarrierFK_1
		{
			get
			{
				return this._CarrierFK_1;
			}
			set
			{
				this._CarrierFK_1 = value;
			}
		}

		[Display(Name="ClearingAgentFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? ClearingAgentFK_1
		{
			get
			{
				return this._ClearingAgentFK_1;
			}
			set
			{
				this._ClearingAgentFK_1 = value;
			}
		}

		/// <summary>
		/// Amounts are shown and edited with two decimals, so 1234.5 appears as 1234.50.
		/// </summary>
		[Display(Name="DutyAssessed"), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? DutyAssessed_1
		{
			get
			{
				return this._DutyAssessed_1;
			}
			set
			{
				this._DutyAssessed_1 = value;
			}
		}

		[DataType(DataType.Date), Display(Name="DateAssessed"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateAssessed_1
		{
			get
			{
				return this._DateAssessed_1;
			}
			set
			{
				this._DateAssessed_1 = value;
			}
		}

		[Display(Name="ExpectedPaymentDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? ExpectedPaymentDate_1
		{
			get
			{
				return this._ExpectedPaymentDate_1;
			}
			set
			{
				this._ExpectedPaymentDate_1 = value;
			}
		}

		/// <summary>
		/// Text filter limited to 500 characters by validation.
		/// </summary>
		[MaxLength(500), Display(Name="Notes")]
		public string Notes_1
		{
			get
			{
				return this._Notes_1;
			}
			set
			{
				this._Notes_1 = value;
			}
		}

		/// <summary>
		/// GenericCompare checks this end value against EntryID_1 with greater-than-or-equal, so a
		/// range of 10 to 5 is rejected. The other _2 properties repeat the rule against their own
		/// _1.
		/// </summary>
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_2
		{
			get
			{
				return this._EntryID_2;
			}
			set
			{
				this._EntryID_2 = value;
			}
		}

		[Display(Name="FormqFK"), GenericCompare(CompareToPropertyName="FormqFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? FormqFK_2
		{
			get
			{
				return this._FormqFK_2;
			}
			set
			{
				this._FormqFK_2 = value;
			}
		}

		[Display(Name="DestinationPortFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="DestinationPortFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DestinationPortFK_2
		{
			get
			{
				return this._DestinationPortFK_2;
			}
			set
			{
				this._DestinationPortFK_2 = value;
			}
		}

		/// <summary>
		/// For dates the same rule lets the end date equal the start date but not precede it.
		/// </summary>
		[GenericCompare(CompareToPropertyName="ClearanceDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="ClearanceDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? ClearanceDate_2
		{
			get
			{
				return this._ClearanceDate_2;
			}
			set
			{
				this._ClearanceDate_2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="CarrierFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name="CarrierFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CarrierFK_2
		{
			get
			{
				return this._CarrierFK_2;
			}
			set
			{
				this._CarrierFK_2 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="ClearingAgentFK"), GenericCompare(CompareToPropertyName="ClearingAgentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ClearingAgentFK_2
		{
			get
			{
				return this._ClearingAgentFK_2;
			}
			set
			{
				this._ClearingAgentFK_2 = value;
			}
		}

		/// <summary>
		/// Amount range: an end of 99.99 with a start of 100.00 fails validation.
		/// </summary>
		[Display(Name="DutyAssessed"), GenericCompare(CompareToPropertyName="DutyAssessed_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? DutyAssessed_2
		{
			get
			{
				return this._DutyAssessed_2;
			}
			set
			{
				this._DutyAssessed_2 = value;
			}
		}

		[Display(Name="DateAssessed"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date), GenericCompare(CompareToPropertyName="DateAssessed_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateAssessed_2
		{
			get
			{
				return this._DateAssessed_2;
			}
			set
			{
				this._DateAssessed_2 = value;
			}
		}

		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date), Display(Name="ExpectedPaymentDate"), GenericCompare(CompareToPropertyName="ExpectedPaymentDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ExpectedPaymentDate_2
		{
			get
			{
				return this._ExpectedPaymentDate_2;
			}
			set
			{
				this._ExpectedPaymentDate_2 = value;
			}
		}

		[Display(Name="Notes"), MaxLength(500)]
		public string Notes_2
		{
			get
			{
				return this._Notes_2;
			}
			set
			{
				this._Notes_2 = value;
			}
		}

		/// <summary>
		/// The getter is private, so only Search reads the name; outside code can only assign it.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return this._SysDataSP;
			}
			set
			{
				this._SysDataSP = value;
			}
		}

		/// <summary>
		/// Returns SQL text for the caller to run; nothing is executed here.
		/// </summary>
		public string Search()
		{
			// Parameters are added in a fixed order, each after a comma on its own line, and only
			// when the value is present. A null Notes_1 is skipped, but an empty string is still
			// sent as @fNotes. Numbers go through valNull with the numeric flag. Decimals use the
			// invariant culture, so 12.5 is never written as 12,5, and dates pass through
			// Utils.ToDateString first. Example: with only EntryID_1 = 3 set, the text holds the
			// exec line, @iActiveEntryID, @iSessionID, then @fEntryID_1 built from "3".
			string result = string.Concat(new string[]
			{
				"\r\n\t\t\t\texec\t",
				this.SysDataSP,
				"\r\n\t\t\t\t@iActiveEntryID = ",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				",\r\n\t\t\t\t@iSessionID = ",
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")),
				this.EntryID_1.HasValue ? ",\r\n\t\t\t\t@fEntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "",
				this.EntryID_2.HasValue ? ",\r\n\t\t\t\t@fEntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "",
				this.FormqFK_1.HasValue ? ",\r\n\t\t\t\t@fFormqFK_1 = " + Utils.valNull(this.FormqFK_1.ToString(), true) : "",
				this.FormqFK_2.HasValue ? ",\r\n\t\t\t\t@fFormqFK_2 = " + Utils.valNull(this.FormqFK_2.ToString(), true) : "",
				this.DestinationPortFK_1.HasValue ? ",\r\n\t\t\t\t@fDestinationPortFK_1 = " + Utils.valNull(this.DestinationPortFK_1.ToString(), true) : "",
				this.DestinationPortFK_2.HasValue ? ",\r\n\t\t\t\t@fDestinationPortFK_2 = " + Utils.valNull(this.DestinationPortFK_2.ToString(), true) : "",
				this.ClearanceDate_1.HasValue ? ",\r\n\t\t\t\t@fClearanceDate_1 = " + Utils.valNull(Utils.ToDateString(this.ClearanceDate_1)) : "",
				this.ClearanceDate_2.HasValue ? ",\r\n\t\t\t\t@fClearanceDate_2 = " + Utils.valNull(Utils.ToDateString(this.ClearanceDate_2)) : "",
				this.CarrierFK_1.HasValue ? ",\r\n\t\t\t\t@fCarrierFK_1 = " + Utils.valNull(this.CarrierFK_1.ToString(), true) : "",
				this.CarrierFK_2.HasValue ? ",\r\n\t\t\t\t@fCarrierFK_2 = " + Utils.valNull(this.CarrierFK_2.ToString(), true) : "",
				this.ClearingAgentFK_1.HasValue ? ",\r\n\t\t\t\t@fClearingAgentFK_1 = " + Utils.valNull(this.ClearingAgentFK_1.ToString(), true) : "",
				this.ClearingAgentFK_2.HasValue ? ",\r\n\t\t\t\t@fClearingAgentFK_2 = " + Utils.valNull(this.ClearingAgentFK_2.ToString(), true) : "",
				this.DutyAssessed_1.HasValue ? ",\r\n\t\t\t\t@fDutyAssessed_1 = " + Utils.valNull(this.DutyAssessed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				this.DutyAssessed_2.HasValue ? ",\r\n\t\t\t\t@fDutyAssessed_2 = " + Utils.valNull(this.DutyAssessed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				this.DateAssessed_1.HasValue ? ",\r\n\t\t\t\t@fDateAssessed_1 = " + Utils.valNull(Utils.ToDateString(this.DateAssessed_1)) : "",
				this.DateAssessed_2.HasValue ? ",\r\n\t\t\t\t@fDateAssessed_2 = " + Utils.valNull(Utils.ToDateString(this.DateAssessed_2)) : "",
				this.ExpectedPaymentDate_1.HasValue ? ",\r\n\t\t\t\t@fExpectedPaymentDate_1 = " + Utils.valNull(Utils.ToDateString(this.ExpectedPaymentDate_1)) : "",
				this.ExpectedPaymentDate_2.HasValue ? ",\r\n\t\t\t\t@fExpectedPaymentDate_2 = " + Utils.valNull(Utils.ToDateString(this.ExpectedPaymentDate_2)) : "",
				(this.Notes_1 == null) ? "" : ",\r\n\t\t\t\t@fNotes = " + Utils.valNull(this.Notes_1, false)
			});
			return result;
		}
	}
}
