/*
 * Holds optional range filters for biometric finger processing action records and turns them into
 * the text of a stored procedure call. Most filters come in pairs, where the _1 value acts as a
 * start and the _2 value as an end checked against it through GenericCompare, and each property
 * simply wraps a private field. Search reads the current user and session identifiers from the
 * session, then appends one named parameter for each populated filter it covers, so unset filters
 * never appear in the call. SysDataSP names the procedure.
 */
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// MVC model binding skips SysDataSP, so a posted form field with that name does not change
	/// which procedure Search targets; only code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BiometricFingerProcessingAction_Search
	{
		#region Properties Declaration EntryID
		private int? _EntryID_1;
		/// <summary>
		/// The digit-only pattern is matched against the number's string form, so a negative value
		/// such as -3 fails with this message, while an unset value passes because the regular
		/// expression validator accepts null.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		private int? _EntryID_2;
		/// <summary>
		/// GenericCompare is set to check that EntryID_2 is greater than or equal to EntryID_1 and
		/// to show the message on failure, for example a start of 10 with an end of 4.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}


		#endregion Properties Declaration EntryID

		#region Properties Declaration ProcessingActionFK
		private int? _ProcessingActionFK_1;
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProcessingActionFK_1
		{
			get { return _ProcessingActionFK_1; }
			set { _ProcessingActionFK_1 = value; }
		}

		private int? _ProcessingActionFK_2;
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProcessingActionFK_2
		{
			get { return _ProcessingActionFK_2; }
			set { _ProcessingActionFK_2 = value; }
		}


		#endregion Properties Declaration ProcessingActionFK

		#region Properties Declaration ParentFK
		private int? _ParentFK_1;
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1
		{
			get { return _ParentFK_1; }
			set { _ParentFK_1 = value; }
		}

		private int? _ParentFK_2;
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2
		{
			get { return _ParentFK_2; }
			set { _ParentFK_2 = value; }
		}


		#endregion Properties Declaration ParentFK

		#region Properties Declaration ActionBy
		private int? _ActionBy_1;
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1
		{
			get { return _ActionBy_1; }
			set { _ActionBy_1 = value; }
		}

		private int? _ActionBy_2;
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ActionBy_2
		{
			get { return _ActionBy_2; }
			set { _ActionBy_2 = value; }
		}


		#endregion Properties Declaration ActionBy

		#region Properties Declaration ActionRequired
		/// <summary>
		/// Text filters carry only a length limit of 500 characters and no start-to-end comparison,
		/// unlike the numeric pairs.
		/// </summary>
		private string _ActionRequired_1;
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_1
		{
			get { return _ActionRequired_1; }
			set { _ActionRequired_1 = value; }
		}

		private string _ActionRequired_2;
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_2
		{
			get { return _ActionRequired_2; }
			set { _ActionRequired_2 = value; }
		}


		#endregion Properties Declaration ActionRequired

		#region Properties Declaration ExpectedDuration
		private int? _ExpectedDuration_1;
		[Display(Name = "ExpectedDuration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedDuration_1
		{
			get { return _ExpectedDuration_1; }
			set { _ExpectedDuration_1 = value; }
		}

		private int? _ExpectedDuration_2;
		[Display(Name = "ExpectedDuration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ExpectedDuration_2
		{
			get { return _ExpectedDuration_2; }
			set { _ExpectedDuration_2 = value; }
		}


		#endregion Properties Declaration ExpectedDuration

		#region Properties Declaration DurationUnit
		private int? _DurationUnit_1;
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DurationUnit_1
		{
			get { return _DurationUnit_1; }
			set { _DurationUnit_1 = value; }
		}

		private int? _DurationUnit_2;
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DurationUnit_2
		{
			get { return _DurationUnit_2; }
			set { _DurationUnit_2 = value; }
		}


		#endregion Properties Declaration DurationUnit

		#region Properties Declaration SortOrder
		/// <summary>
		/// SortOrder values are limited to 10 characters by MaxLength.
		/// </summary>
		private string _SortOrder_1;
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_1
		{
			get { return _SortOrder_1; }
			set { _SortOrder_1 = value; }
		}

		private string _SortOrder_2;
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_2
		{
			get { return _SortOrder_2; }
			set { _SortOrder_2 = value; }
		}


		#endregion Properties Declaration SortOrder

		#region Properties Declaration IsRequired
		/// <summary>
		/// A nullable Boolean leaves three states, and null means the filter is not applied.
		/// </summary>
		private Boolean? _IsRequired_1;
		[Display(Name = "IsRequired")]
		public Boolean? IsRequired_1
		{
			get { return _IsRequired_1; }
			set { _IsRequired_1 = value; }
		}

		private Boolean? _IsRequired_2;
		[Display(Name = "IsRequired")]
		public Boolean? IsRequired_2
		{
			get { return _IsRequired_2; }
			set { _IsRequired_2 = value; }
		}


		#endregion Properties Declaration IsRequired

		/// <summary>
		/// The default procedure name is used unless other code assigns SysDataSP before Search
		/// runs.
		/// </summary>
		private string _SysDataSP = "BiometricFingerProcessingAction_SP";

		public string SysDataSP
		{
			// The private getter means only this class reads the procedure name, while outside
			// code can replace it but not read it back.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Builds and returns the call as a single string and does not run it, so the caller is
		/// responsible for executing it.
		/// </summary>
		public string Search()
		{
			// The first parameter follows the procedure name after a space with no comma, so it
			// must stay first; every parameter added after it starts with a comma.
			string Search = "exec " + SysDataSP;
			// The user identifier is appended as returned by GetSessionValue, while the session
			// identifier is passed through SingleQuotesExceptNull first.
			Search += " @Auth_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
			Search += ",@Auth_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));

			// A null number adds nothing, so the parameter is left out of the call. For example,
			// with only EntryID_1 = 5 set, the text ends with ",@EntryID_1=" followed by what
			// valNull returns for "5".
			Search += !EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true);
			Search += !EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true);
			Search += !ProcessingActionFK_1.HasValue ? "" : ",@ProcessingActionFK_1=" + MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true);
			Search += !ProcessingActionFK_2.HasValue ? "" : ",@ProcessingActionFK_2=" + MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true);
			Search += !ParentFK_1.HasValue ? "" : ",@ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true);
			Search += !ParentFK_2.HasValue ? "" : ",@ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true);
			Search += !ActionBy_1.HasValue ? "" : ",@ActionBy_1=" + MyCode.Utils.valNull(ActionBy_1.ToString(), true);
			Search += !ActionBy_2.HasValue ? "" : ",@ActionBy_2=" + MyCode.Utils.valNull(ActionBy_2.ToString(), true);
			// Strings are tested against null rather than with HasValue, and valNull gets false
			// instead of the true used for numbers. An empty string is not null, so it is still
			// appended.
			Search += ActionRequired_1 == null ? "" : ",@ActionRequired_1=" + MyCode.Utils.valNull(ActionRequired_1, false);
			Search += !ExpectedDuration_1.HasValue ? "" : ",@ExpectedDuration_1=" + MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true);
			Search += !ExpectedDuration_2.HasValue ? "" : ",@ExpectedDuration_2=" + MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true);
			Search += !DurationUnit_1.HasValue ? "" : ",@DurationUnit_1=" + MyCode.Utils.valNull(DurationUnit_1.ToString(), true);
			Search += !DurationUnit_2.HasValue ? "" : ",@DurationUnit_2=" + MyCode.Utils.valNull(DurationUnit_2.ToString(), true);
			Search += SortOrder_1 == null ? "" : ",@SortOrder_1=" + MyCode.Utils.valNull(SortOrder_1, false);
			// Boolean.ToString yields "True" or "False", and that text is what valNull receives.
			Search += !IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true);

			// The result is plain text made from the session values and the filters, in the fixed
			// order of the statements above.
			return Search;
		}
	}
}
