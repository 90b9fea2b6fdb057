/*
 * Carries the filter fields for searching merge requests on general objects and builds a
 * named-parameter EXEC string for a stored procedure. Most numeric and date columns have a _1
 * start and a _2 end, and GenericCompare keeps each end at or above its start. Search always sends
 * the user and session identifiers from the session. It then appends only the criteria that are
 * set, naming each parameter with its _1 or _2 suffix. The returned text is not executed here.
 */
using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MergeRequestOthers_Search
	{

			/// <summary>
			/// The _1 properties are start values. The digits-only pattern rejects negatives such
			/// as -2.
			/// </summary>
			[Display(Name = "EntryID")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? EntryID_1 {get; set;} 

			[Display(Name = "ObjectsFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ObjectsFK_1 {get; set;} 

			/// <summary>
			/// Text criteria capped at 550 characters. Search sends them with an N prefix for
			/// Unicode.
			/// </summary>
			[Display(Name = "OldValue")]
			[MaxLength (550)]
			public string OldValue_1 {get; set;} 

			[Display(Name = "NewValue")]
			[MaxLength (550)]
			public string NewValue_1 {get; set;} 

			[Display(Name = "OldEntryId")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? OldEntryId_1 {get; set;} 

			[Display(Name = "NewEntryId")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? NewEntryId_1 {get; set;} 

			[Display(Name = "ReasonForMerge")]
			[MaxLength (500)]
			public string ReasonForMerge_1 {get; set;} 

			[Display(Name = "ReviewedBy")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ReviewedBy_1 {get; set;} 

			/// <summary>
			/// The display format also applies in edit mode, so the editor shows the same pattern
			/// as read-only views.
			/// </summary>
			[Display(Name = "ReviewedOn")]
			[DataType (DataType.Date)]
			[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? ReviewedOn_1 {get; set;} 

			[Display(Name = "ApprovedBy")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ApprovedBy_1 {get; set;} 

			[Display(Name = "ApprovedOn")]
			[DataType (DataType.Date)]
			[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? ApprovedOn_1 {get; set;} 

			[Display(Name = "EmployeeQueriesFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? EmployeeQueriesFK_1 {get; set;} 

			/// <summary>
			/// Each _2 property must be greater than or equal to the _1 named in
			/// CompareToPropertyName. For example, ObjectsFK_1 = 7 with ObjectsFK_2 = 6 fails
			/// validation.
			/// </summary>
			[Display(Name = "EntryID")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? EntryID_2 {get; set;} 

			[Display(Name = "ObjectsFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? ObjectsFK_2 {get; set;} 

			[Display(Name = "OldValue")]
			[MaxLength (550)]
			public string OldValue_2 {get; set;} 

			[Display(Name = "NewValue")]
			[MaxLength (550)]
			public string NewValue_2 {get; set;} 

			[Display(Name = "OldEntryId")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "OldEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? OldEntryId_2 {get; set;} 

			[Display(Name = "NewEntryId")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "NewEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? NewEntryId_2 {get; set;} 

			[Display(Name = "ReasonForMerge")]
			[MaxLength (500)]
			public string ReasonForMerge_2 {get; set;} 

			[Display(Name = "ReviewedBy")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? ReviewedBy_2 {get; set;} 

			[Display(Name = "ReviewedOn")]
			[DataType (DataType.Date)]
			[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public DateTime? ReviewedOn_2 {get; set;} 

			[Display(Name = "ApprovedBy")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? ApprovedBy_2 {get; set;} 

			[Display(Name = "ApprovedOn")]
			[DataType (DataType.Date)]
			[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public DateTime? ApprovedOn_2 {get; set;} 

			[Display(Name = "EmployeeQueriesFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? EmployeeQueriesFK_2 {get; set;} 

			/// <summary>
			/// Default procedure name, used right after "Exec".
			/// </summary>
			string _sysDataSP = "app.sp_Select_Simple_MergeRequestOthers";

        /// <summary>
        /// Only assignment is public; Search is the sole reader. The class-level Bind(Exclude)
        /// stops MVC binding from setting it from a request.
        /// </summary>
        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // @UserEntryID and @SessionID always come first, each falling back to "0" when the
            // session value is missing. Every later criterion is skipped when null, so the
            // procedure's defaults apply to it. Numbers pass through valNull with the numeric flag
            // true, and dates pass through ToDateString in extension form. Text values get a
            // literal N before the valNull output; in T-SQL that prefix marks a quoted literal as
            // Unicode. For example, with only ObjectsFK_1 = 7 set, the result ends with
            // ",@ObjectsFK_1=" and valNull("7", true).
            return
 "Exec "

+ SysDataSP 
+ " @UserEntryID="+GetSessionValue(Sessions.UserEntryID, "0")
+ ",@SessionID="+SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))

+(EntryID_1==null?"": ",@EntryID_1=" + valNull(EntryID_1.ToString(), true))
+(EntryID_2==null?"": ",@EntryID_2=" + valNull(EntryID_2.ToString(), true))

+(ObjectsFK_1==null?"": ",@ObjectsFK_1=" + valNull(ObjectsFK_1.ToString(), true))
+(ObjectsFK_2==null?"": ",@ObjectsFK_2=" + valNull(ObjectsFK_2.ToString(), true))

+(OldValue_1==null?"": ",@OldValue_1=N" + valNull(OldValue_1))
+(NewValue_1==null?"": ",@NewValue_1=N" + valNull(NewValue_1))

+(OldEntryId_1==null?"": ",@OldEntryId_1=" + valNull(OldEntryId_1.ToString(), true))
+(OldEntryId_2==null?"": ",@OldEntryId_2=" + valNull(OldEntryId_2.ToString(), true))

+(NewEntryId_1==null?"": ",@NewEntryId_1=" + valNull(NewEntryId_1.ToString(), true))
+(NewEntryId_2==null?"": ",@NewEntryId_2=" + valNull(NewEntryId_2.ToString(), true))

+(ReasonForMerge_1==null?"": ",@ReasonForMerge_1=N" + valNull(ReasonForMerge_1))

+(ReviewedBy_1==null?"": ",@ReviewedBy_1=" + valNull(ReviewedBy_1.ToString(), true))
+(ReviewedBy_2==null?"": ",@ReviewedBy_2=" + valNull(ReviewedBy_2.ToString(), true))

+(ReviewedOn_1==null?"": ",@ReviewedOn_1=" + valNull(ReviewedOn_1.ToDateString()))
+(ReviewedOn_2==null?"": ",@ReviewedOn_2=" + valNull(ReviewedOn_2.ToDateString()))

+(ApprovedBy_1==null?"": ",@ApprovedBy_1=" + valNull(ApprovedBy_1.ToString(), true))
+(ApprovedBy_2==null?"": ",@ApprovedBy_2=" + valNull(ApprovedBy_2.ToString(), true))

+(ApprovedOn_1==null?"": ",@ApprovedOn_1=" + valNull(ApprovedOn_1.ToDateString()))
+(ApprovedOn_2==null?"": ",@ApprovedOn_2=" + valNull(ApprovedOn_2.ToDateString()))

+(EmployeeQueriesFK_1==null?"": ",@EmployeeQueriesFK_1=" + valNull(EmployeeQueriesFK_1.ToString(), true))
+(EmployeeQueriesFK_2==null?"": ",@EmployeeQueriesFK_2=" + valNull(EmployeeQueriesFK_2.ToString(), true))

;
        }

    }
}
