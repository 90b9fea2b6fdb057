using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
/// <summary>
/// Search form for department appraisal criteria. Each field has a start bound (_1) and an end
/// bound (_2), and either bound may be left null.
/// </summary>
public partial class DepartmentAppraisalCriteria_Search
{
/// <summary>
/// The pattern is matched against the value's string form, so a negative number fails on its minus
/// sign. A null value is not checked.
/// </summary>
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name="EntryID")]
public int? EntryID_1 { get; set; }
[Display(Name="AppraisalCriteriaFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? AppraisalCriteriaFK_1 { get; set; }
[Display(Name="DepartmentFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? DepartmentFK_1 { get; set; }
[Display(Name="RankFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? RankFK_1 { get; set; }
/// <summary>
/// Dates show as day, short month name and four-digit year, in edit fields as well as on display.
/// </summary>
[Display(Name="EffectiveDate")]
[DataType(DataType.Date)]
[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}") ]
public DateTime? EffectiveDate_1 { get; set; }
[Display(Name="LapsedDate")]
[DataType(DataType.Date)]
[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}") ]
public DateTime? LapsedDate_1 { get; set; }
[Display(Name="MaxScore")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? MaxScore_1 { get; set; }
[Display(Name="ExpectedPerformance")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ExpectedPerformance_1 { get; set; }
/// <summary>
/// Each end bound is compared with the start bound of the same field. An equal pair is allowed, so
/// a range can match exactly one value.
/// </summary>
[GenericCompare(CompareToPropertyName=nameof(EntryID_1), OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name="EntryID")]
public int? EntryID_2 { get; set; }
[Display(Name="AppraisalCriteriaFK")]
[GenericCompare(CompareToPropertyName=nameof(AppraisalCriteriaFK_1), OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? AppraisalCriteriaFK_2 { get; set; }
[Display(Name="DepartmentFK")]
[GenericCompare(CompareToPropertyName=nameof(DepartmentFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? DepartmentFK_2 { get; set; }
[Display(Name="RankFK")]
[GenericCompare(CompareToPropertyName=nameof(RankFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? RankFK_2 { get; set; }
[Display(Name="EffectiveDate")]
[DataType(DataType.Date)]
[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}") ]
[GenericCompare(CompareToPropertyName=nameof(EffectiveDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public DateTime? EffectiveDate_2 { get; set; }
[Display(Name="LapsedDate")]
[DataType(DataType.Date)]
[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}") ]
[GenericCompare(CompareToPropertyName=nameof(LapsedDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public DateTime? LapsedDate_2 { get; set; }
[Display(Name="MaxScore")]
[GenericCompare(CompareToPropertyName=nameof(MaxScore_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? MaxScore_2 { get; set; }
[Display(Name="ExpectedPerformance")]
[GenericCompare(CompareToPropertyName=nameof(ExpectedPerformance_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? ExpectedPerformance_2 { get; set; }

		/// <summary>
		/// Only Search reads this name, and it goes into the command text without quotes. Whoever
		/// sets it must pass a bare procedure name.
		/// </summary>
		#if REPEAT // built in DepartmentAppraisalCriteria.cs
		public string SysDataSP { private get; set; } = "Department_Appraisal_Criteria_Search2";
		#endif

		/// <summary>
		/// Returns the command text only and does not run it.
		/// </summary>
		public string Search()
		{

			// The two session values are passed by position, so they must stay first and in this
			// order, before the named parameters. Doubling single quotes keeps each value inside
			// one quoted literal, and a missing session value becomes an empty literal. A null
			// bound is left out entirely, so the procedure's default for that parameter applies.
			return	"EXEC " + SysDataSP +
					" '" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID) ?? "").Replace("'", "''") + "'" +
					", '" + (MyCode.Utils.GetSessionValue(Sessions.SessionID) ?? "").Replace("'", "''") 		+ "'" + 

					(EntryID_1==null?                "":    ", @EntryID_1 = " 					+ EntryID_1.ToString().valNull(true)						) +
					(EntryID_2==null?                "":    ", @EntryID_2 = " 					+ EntryID_2.ToString().valNull(true)						) +
					(AppraisalCriteriaFK_1==null?    "":    ", @AppraisalCriteriaFK_1 = " 		+ AppraisalCriteriaFK_1.ToString().valNull(true)			) +
					(AppraisalCriteriaFK_2==null?    "":    ", @AppraisalCriteriaFK_2 = " 		+ AppraisalCriteriaFK_2.ToString().valNull(true)			) +
					(DepartmentFK_1==null?           "":    ", @DepartmentFK_1 = " 				+ DepartmentFK_1.ToString().valNull(true)					) +
					(DepartmentFK_2==null?           "":    ", @DepartmentFK_2 = " 				+ DepartmentFK_2.ToString().valNull(true)					) +
					(RankFK_1==null?                 "":    ", @RankFK_1 = " 					+ RankFK_1.ToString().valNull(true)							) +
					(RankFK_2==null?                 "":    ", @RankFK_2 = " 					+ RankFK_2.ToString().valNull(true)							) +
					(EffectiveDate_1==null?          "":    ", @EffectiveDate_1 = " 			+ MyCode.Utils.ToDateString(EffectiveDate_1).valNull()		) +
					(EffectiveDate_2==null?          "":    ", @EffectiveDate_2 = " 			+ MyCode.Utils.ToDateString(EffectiveDate_2).valNull()		) +
					(LapsedDate_1==null?             "":    ", @LapsedDate_1 = " 				+ MyCode.Utils.ToDateString(LapsedDate_1).valNull()			) +
					(LapsedDate_2==null?             "":    ", @LapsedDate_2 = " 				+ MyCode.Utils.ToDateString(LapsedDate_2).valNull()			) +
					(MaxScore_1==null?               "":    ", @MaxScore_1 = " 					+ MaxScore_1.ToString().valNull(true)						) +
					(MaxScore_2==null?               "":    ", @MaxScore_2 = " 					+ MaxScore_2.ToString().valNull(true)						) +
					(ExpectedPerformance_1==null?    "":    ", @ExpectedPerformance_1 = " 		+ ExpectedPerformance_1.ToString().valNull(true)			) +
					(ExpectedPerformance_2==null?    "":    ", @ExpectedPerformance_2 = " 		+ ExpectedPerformance_2.ToString().valNull(true)			);

			
		}
	}

}
