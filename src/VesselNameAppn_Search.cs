/*
 * Holds the criteria of a vessel name application search as optional start and end pairs and turns
 * them into one stored procedure call string. Model binding fills the _1 (start) and _2 (end)
 * properties. Attributes check digit-only numbers, text length and, for numeric and date ends,
 * that the end is not below its start. Search then adds one named argument for each filled
 * criterion it knows about. SysDataSP is excluded from binding, so the procedure named in the call
 * comes from its initializer or from code that sets it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VesselNameAppn_Search
	{
		private int? eid;

		private int? feid;

		private int? uid;

		private DateTime? rd;

		private DateTime? rdd;

		private string sch;

		private string bch;

		private string sof;

		private int? teid;

		private int? tfeid;

		private int? tuid;

		private int? sid;

		private DateTime? ised;

		private DateTime? ised2;

		private string LRVesselName;

		private string RegdVesselName;

		private string FormerlyOperatedAs;

		private int? iapn;

		/// <summary>
		/// The setter is public but the getter private, so only Search reads this value. The Bind
		/// exclusion on the class keeps posted form data from replacing it.
		/// </summary>
		public string SysDataSP
		{
			private get;
			set;
		} = "dbo.RabbitId0_DSYSTEM";

		/// <summary>
		/// The digit-only pattern is checked against the value's text, so -3 fails. A null value
		/// passes and leaves the criterion out of Search.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get
			{
				return eid;
			}
			set
			{
				eid = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VesselFK")]
		public int? VesselFK_1
		{
			get
			{
				return feid;
			}
			set
			{
				feid = value;
			}
		}

		[Display(Name = "ApplicantFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ApplicantFK_1
		{
			get
			{
				return uid;
			}
			set
			{
				uid = value;
			}
		}

		/// <summary>
		/// The dd-MMM-yyyy format applies in edit mode too, so the input box shows the date in the
		/// same form it is displayed.
		/// </summary>
		[Display(Name = "DateSubmitted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateSubmitted_1
		{
			get
			{
				return rd;
			}
			set
			{
				rd = value;
			}
		}

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateCompleted")]
		public DateTime? DateCompleted_1
		{
			get
			{
				return rdd;
			}
			set
			{
				rdd = value;
			}
		}

		/// <summary>
		/// MaxLength caps the text at 250 characters. Null passes and is skipped by Search, but an
		/// empty string is not null and still produces an argument.
		/// </summary>
		[Display(Name = "VesselName1")]
		[MaxLength(250)]
		public string VesselName1_1
		{
			get
			{
				return sch;
			}
			set
			{
				sch = value;
			}
		}

		[Display(Name = "VesselName2")]
		[MaxLength(250)]
		public string VesselName2_1
		{
			get
			{
				return bch;
			}
			set
			{
				bch = value;
			}
		}

		[MaxLength(250)]
		[Display(Name = "VesselName3")]
		public string VesselName3_1
		{
			get
			{
				return sof;
			}
			set
			{
				sof = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDetailsFK")]
		public int? BillDetailsFK_1
		{
			get
			{
				return sid;
			}
			set
			{
				sid = value;
			}
		}

		/// <summary>
		/// Compares against EntryID_1 with GreaterThanOrEqual, so a start of 5 with an end of 3
		/// raises the message. If either side is left empty, that pair is only half-bounded in
		/// Search. The same pattern guards each numeric and date end below.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get
			{
				return teid;
			}
			set
			{
				teid = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VesselFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VesselFK")]
		public int? VesselFK_2
		{
			get
			{
				return tfeid;
			}
			set
			{
				tfeid = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ApplicantFK")]
		[GenericCompare(CompareToPropertyName = "ApplicantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ApplicantFK_2
		{
			get
			{
				return tuid;
			}
			set
			{
				tuid = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "DateSubmitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateSubmitted")]
		public DateTime? DateSubmitted_2
		{
			get
			{
				return ised;
			}
			set
			{
				ised = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateCompleted")]
		public DateTime? DateCompleted_2
		{
			get
			{
				return ised2;
			}
			set
			{
				ised2 = value;
			}
		}

		[Display(Name = "VesselName1")]
		[MaxLength(250)]
		public string VesselName1_2
		{
			get
			{
				return LRVesselName;
			}
			set
			{
				LRVesselName = value;
			}
		}

		[Display(Name = "VesselName2")]
		[MaxLength(250)]
		public string VesselName2_2
		{
			get
			{
				return RegdVesselName;
			}
			set
			{
				RegdVesselName = value;
			}
		}

		[MaxLength(250)]
		[Display(Name = "VesselName3")]
		public string VesselName3_2
		{
			get
			{
				return FormerlyOperatedAs;
			}
			set
			{
				FormerlyOperatedAs = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDetailsFK")]
		public int? BillDetailsFK_2
		{
			get
			{
				return iapn;
			}
			set
			{
				iapn = value;
			}
		}

		/// <summary>
		/// Builds the call text only and runs nothing. The caller must execute it while the session
		/// values it reads are present.
		/// </summary>
		public string Search()
		{
			// The fixed part passes the literal 'HD_VesselNameAppn', then the session's
			// UserEntryID and SessionID as quoted positional values. Every later argument is
			// appended only when its criterion is set: HasValue for numbers and dates, non-null
			// for text. Numbers go through valNull with true, text with false, and dates through
			// ToDateString first. For example, with only EntryID_1 = 5 the result ends with ",
			// @eid=" plus valNull("5", true). Positional values must stay before the named ones,
			// which is why the conditional parts come last.
			return "Exec " + SysDataSP + "  'HD_VesselNameAppn', '" + MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue<string>(Sessions.SessionID) + "' " + ((!EntryID_1.HasValue) ? "" : (", @eid=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (", @teid=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))) + ((!VesselFK_1.HasValue) ? "" : (", @feid=" + MyCode.Utils.valNull(VesselFK_1.ToString(), true))) + ((!VesselFK_2.HasValue) ? "" : (", @tfeid=" + MyCode.Utils.valNull(VesselFK_2.ToString(), true))) + ((!ApplicantFK_1.HasValue) ? "" : (", @uid=" + MyCode.Utils.valNull(ApplicantFK_1.ToString(), true))) + ((!ApplicantFK_2.HasValue) ? "" : (", @tuid=" + MyCode.Utils.valNull(ApplicantFK_2.ToString(), true))) + ((!DateSubmitted_1.HasValue) ? "" : (", @rd=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_1)))) + ((!DateSubmitted_2.HasValue) ? "" : (", @ised=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_2)))) + ((!DateCompleted_1.HasValue) ? "" : (", @rdd=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)))) + ((!DateCompleted_2.HasValue) ? "" : (", @ised2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)))) + ((VesselName1_1 == null) ? "" : (", @sch=" + MyCode.Utils.valNull(VesselName1_1, false))) + ((VesselName2_1 == null) ? "" : (", @bch=" + MyCode.Utils.valNull(VesselName2_1, false))) + ((VesselName3_1 == null) ? "" : (", @sof=" + MyCode.Utils.valNull(VesselName3_1, false))) + ((!BillDetailsFK_1.HasValue) ? "" : (", @sid=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))) + ((!BillDetailsFK_2.HasValue) ? "" : (", @iapn=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)));
		}
	}
}
