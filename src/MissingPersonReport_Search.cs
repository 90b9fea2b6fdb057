/*
 * Holds the search criteria for missing-person reports and turns them into a SQL `exec` command
 * string. Each criterion comes as a pair of nullable properties: the `_1` property is the start of
 * a range and the `_2` property is its end. The `_2` properties carry a `GenericCompare` check
 * against their `_1` partner. `Search` quotes the procedure name held in `SysDataSP` and adds
 * session values. It then appends one named parameter for each criterion that has a value, so
 * unset bounds are left out of the command.
 */
using ErpWeb.Services.MyCode;

using System;


using System.ComponentModel.DataAnnotations;



using System.Web;



namespace ErpWeb.Services.Models

{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MissingPersonReport_Search

	{
		public MissingPersonReport_Search()

		{

		}

		private int? _EntryID_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]

		public int? EntryID_1

		{

			get

			{

				return _EntryID_1;

			}

			set

			{

				_EntryID_1 = value;

			}

		}

		private int? _NonCorporateFK_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "NonCorporateFK")]

		public int? NonCorporateFK_1

		{

			get

			{

				return _NonCorporateFK_1;

			}

			set

			{

				_NonCorporateFK_1 = value;

			}

		}

		private int? _ReportedBy_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "ReportedBy")]

		public int? ReportedBy_1

		{

			get

			{

				return _ReportedBy_1;

			}

			set

			{

				_ReportedBy_1 = value;

			}

		}

		/// <summary>
		/// Date bounds are shown and edited as `dd-MMM-yyyy` because `ApplyFormatInEditMode` is
		/// set. `Search` passes them through `Utils.ToDateString` rather than `ToString`.
		/// </summary>
		private DateTime? _MissingDate_1;

		[DataType(DataType.Date)]

		[Display(Name = "MissingDate")]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

		public DateTime? MissingDate_1

		{

			get

			{

				return _MissingDate_1;

			}

			set

			{

				_MissingDate_1 = value;

			}

		}

		private int? _MissingLocation_1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "MissingLocation")]

		public int? MissingLocation_1

		{

			get

			{

				return _MissingLocation_1;

			}

			set

			{

				_MissingLocation_1 = value;

			}

		}

		private DateTime? _PoliceReportDate_1;

		[DataType(DataType.Date)]

		[Display(Name = "PoliceReportDate")]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

		public DateTime? PoliceReportDate_1

		{

			get

			{

				return _PoliceReportDate_1;

			}

			set

			{

				_PoliceReportDate_1 = value;

			}

		}

		private DateTime? _FoundDate_1;

		[DataType(DataType.Date)]

		[Display(Name = "FoundDate")]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

		public DateTime? FoundDate_1

		{

			get

			{

				return _FoundDate_1;

			}

			set

			{

				_FoundDate_1 = value;

			}

		}

		/// <summary>
		/// End-of-range partner of `EntryID_1`. `GenericCompare` is configured with
		/// `GreaterThanOrEqual` against `EntryID_1`, so an end below the start is reported with the
		/// "End value" message.
		/// </summary>
		private int? _EntryID_2;

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]

		public int? EntryID_2

		{

			get

			{

				return _EntryID_2;

			}

			set

			{

				_EntryID_2 = value;

			}

		}

		private int? _NonCorporateFK_2;

		[GenericCompare(CompareToPropertyName = "NonCorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "NonCorporateFK")]

		public int? NonCorporateFK_2

		{

			get

			{

				return _NonCorporateFK_2;

			}

			set

			{

				_NonCorporateFK_2 = value;

			}

		}

		private int? _ReportedBy_2;

		[GenericCompare(CompareToPropertyName = "ReportedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "ReportedBy")]

		public int? ReportedBy_2

		{

			get

			{

				return _ReportedBy_2;

			}

			set

			{

				_ReportedBy_2 = value;

			}

		}

		/// <summary>
		/// The date `_2` properties use the same `GenericCompare` pairing as the numeric ones. The
		/// order of the attributes differs between properties, but each points at its own `_1`
		/// partner.
		/// </summary>
		private DateTime? _MissingDate_2;

		[DataType(DataType.Date)]

		[Display(Name = "MissingDate")]
		[GenericCompare(CompareToPropertyName = "MissingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

		public DateTime? MissingDate_2

		{

			get

			{

				return _MissingDate_2;

			}

			set

			{

				_MissingDate_2 = value;

			}

		}

		private int? _MissingLocation_2;

		[GenericCompare(CompareToPropertyName = "MissingLocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "MissingLocation")]

		public int? MissingLocation_2

		{

			get

			{

				return _MissingLocation_2;

			}

			set

			{

				_MissingLocation_2 = value;

			}

		}

		private DateTime? _PoliceReportDate_2;

		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "PoliceReportDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		[Display(Name = "PoliceReportDate")]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

		public DateTime? PoliceReportDate_2

		{

			get

			{

				return _PoliceReportDate_2;

			}

			set

			{

				_PoliceReportDate_2 = value;

			}

		}

		private DateTime? _FoundDate_2;

		[DataType(DataType.Date)]

		[Display(Name = "FoundDate")]

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FoundDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		public DateTime? FoundDate_2

		{

			get

			{

				return _FoundDate_2;

			}

			set

			{

				_FoundDate_2 = value;

			}

		}

		/// <summary>
		/// Name of the stored procedure that `Search` executes. The class-level `Bind(Exclude =
		/// "SysDataSP")` keeps the model binder from filling it from request data, so only code can
		/// change this default.
		/// </summary>
		private string _SysDataSP = "sp_BEMissingP";

		public string SysDataSP

		{

			// The getter is private, so outside code can assign the procedure name but only
			// `Search` inside this class reads it back.
			private get

			{

				return _SysDataSP;

			}

			set

			{

				_SysDataSP = value;

			}

		}

		/// <summary>
		/// Wraps each dot-separated part of a procedure name in square brackets and doubles any `]`
		/// inside a part. For example, `dbo.sp_BEMissingP` becomes `[dbo].[sp_BEMissingP]`. A part
		/// that is already bracketed, such as `[a]]b]`, is first unwrapped to `a]b` and then
		/// rewrapped as `[a]]b]`, so it is not bracketed twice.
		/// </summary>
		private static string QuoteProcedureName(string name)

		{

			// Null or empty names are returned unchanged, so `Search` would then concatenate
			// nothing in the procedure position.
			if (string.IsNullOrEmpty(name))

				return name;

			string[] parts = name.Split('.');

			for (int i = 0; i < parts.Length; i++)

			{

				string part = parts[i];

				// Only a part at least two characters long that both starts with `[` and ends with
				// `]` counts as already quoted. Its inner `]]` pairs are collapsed back to `]`
				// before re-escaping.
				if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))

					part = part.Substring(1, part.Length - 2).Replace("]]", "]");

				// Doubling `]` after unwrapping is what lets a name round-trip: running `[x]]y]`
				// through the method again yields `[x]]y]`.
				parts[i] = "[" + part.Replace("]", "]]") + "]";

			}

			return string.Join(".", parts);

		}

		public string Search()

		{

			// Each criterion is appended as ` , @Name1=` or ` , @Name2=` only when its `HasValue`
			// is true. With only `EntryID_2` set, for instance, the session arguments are followed
			// by just `@EntryID2`. Numeric values go through `Utils.valNull` with `true` as the
			// second argument. Dates are converted by `Utils.ToDateString` and passed to `valNull`
			// without that argument.
			return " exec " + QuoteProcedureName(SysDataSP) + " @f='sp_SearchSql', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? " , @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? " , @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (NonCorporateFK_1.HasValue ? " , @NonCorporateFK1=" + Utils.valNull(NonCorporateFK_1.ToString(), true) : "") + (NonCorporateFK_2.HasValue ? " , @NonCorporateFK2=" + Utils.valNull(NonCorporateFK_2.ToString(), true) : "") + (ReportedBy_1.HasValue ? " , @ReportedBy1=" + Utils.valNull(ReportedBy_1.ToString(), true) : "") + (ReportedBy_2.HasValue ? " , @ReportedBy2=" + Utils.valNull(ReportedBy_2.ToString(), true) : "") + (MissingDate_1.HasValue ? " , @MissingDate1=" + Utils.valNull(Utils.ToDateString(MissingDate_1)) : "") + (MissingDate_2.HasValue ? " , @MissingDate2=" + Utils.valNull(Utils.ToDateString(MissingDate_2)) : "") + (MissingLocation_1.HasValue ? " , @MissingLocation1=" + Utils.valNull(MissingLocation_1.ToString(), true) : "") + (MissingLocation_2.HasValue ? " , @MissingLocation2=" + Utils.valNull(MissingLocation_2.ToString(), true) : "") + (PoliceReportDate_1.HasValue ? " , @PoliceReportDate1=" + Utils.valNull(Utils.ToDateString(PoliceReportDate_1)) : "") + (PoliceReportDate_2.HasValue ? " , @PoliceReportDate2=" + Utils.valNull(Utils.ToDateString(PoliceReportDate_2)) : "") + (FoundDate_1.HasValue ? " , @FoundDate1=" + Utils.valNull(Utils.ToDateString(FoundDate_1)) : "") + (FoundDate_2.HasValue ? " , @FoundDate2=" + Utils.valNull(Utils.ToDateString(FoundDate_2)) : "");

		}

	}

}
