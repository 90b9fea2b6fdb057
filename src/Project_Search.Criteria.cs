/*
 * Holds range-search criteria for projects as start/end pairs of nullable properties (suffix _1
 * for start, _2 for end), checked by data annotations during MVC model binding. Search turns
 * whatever values are set into one EXEC command string for the stored procedure named in
 * SysDataSP. The Bind attribute excludes SysDataSP from model binding, so posted form data cannot
 * change which procedure runs; only code can, through the setter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Project_Search
    {
        /// <summary>
        /// RegularExpressionAttribute tests the value's string form, so a negative id such as -5
        /// becomes "-5" and fails ^\d+$, while null passes and adds no filter. The same rule
        /// applies to every int? criterion below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// A text criterion: Search sends the start value, and MaxLength fails validation above 250
        /// characters.
        /// </summary>
        [Display(Name = "ProjectName")]
        [MaxLength(250)]
        public string ProjectName_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }


        /// <summary>
        /// DataType.Date and the dd-MMM-yyyy DisplayFormat, applied in edit mode too, make editors
        /// show and post only the date part. Search still sends it through Utils.ToDateString.
        /// </summary>
        [Display(Name = "TargetStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TargetStartDate_1 { get; set; }


        [Display(Name = "TargetCompletionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TargetCompletionDate_1 { get; set; }


        [Display(Name = "ActualStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ActualStartDate_1 { get; set; }


        [Display(Name = "ActualCompletionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ActualCompletionDate_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TeamLeadFK")]
        public int? TeamLeadFK_1 { get; set; }


        /// <summary>
        /// Notes_1 is matched as text like ProjectName_1 and has a larger 2500-character cap.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Client")]
        public int? Client_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        public int? DepartmentFK_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillingFrequencyFK")]
        public int? BillingFrequencyFK_1 { get; set; }




        /// <summary>
        /// The end of each range carries GenericCompare against its start property with
        /// GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 3 fails validation with the "End
        /// value" message before Search is used.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        /// <summary>
        /// Text end values carry only the length cap and no GenericCompare ordering check, unlike
        /// the numeric and date pairs.
        /// </summary>
        [Display(Name = "ProjectName")]
        [MaxLength(250)]
        public string ProjectName_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }


        /// <summary>
        /// Date ranges use the same GreaterThanOrEqual rule as the numeric ones, comparing this end
        /// date with TargetStartDate_1.
        /// </summary>
        [Display(Name = "TargetStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TargetStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TargetStartDate_2 { get; set; }


        [Display(Name = "TargetCompletionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TargetCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TargetCompletionDate_2 { get; set; }


        [Display(Name = "ActualStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ActualStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualStartDate_2 { get; set; }


        [Display(Name = "ActualCompletionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ActualCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualCompletionDate_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TeamLeadFK")]
        [GenericCompare(CompareToPropertyName = "TeamLeadFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TeamLeadFK_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Client")]
        [GenericCompare(CompareToPropertyName = "Client_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Client_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillingFrequencyFK")]
        [GenericCompare(CompareToPropertyName = "BillingFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillingFrequencyFK_2 { get; set; }


		/// <summary>
		/// Default procedure name used by Search when no code assigns SysDataSP.
		/// </summary>
		private string __SysDataSP = "qGen_Search__Project";
		
		/// <summary>
		/// The public setter lets code switch the procedure for the same criteria. Binding cannot,
		/// because of the Bind Exclude on the class.
		/// </summary>
		public string SysDataSP 
		{ 
			// The private getter lets only this class read the name. Outside code can set it but
			// never read it back.
			private get { return __SysDataSP; }
			set { __SysDataSP = value; }
		}

		/// <summary>
		/// Build the command text only after model validation passes. The range and digit checks
		/// live in the attributes, not here.
		/// </summary>
		public string Search()
		{
			// The user and session parameters always come first, taken from session state through
			// Utils.GetSessionValue. After them each criterion adds a fragment only when it has a
			// value, and each fragment starts with ", " so the list stays comma-separated
			// whichever ones are present. For example, with only EntryID_1 = 5 set, the result is
			// "EXEC qGen_Search__Project @UserEntryID=…, @SessionID=…, @EntryID_1=" followed by
			// Utils.valNull("5", true). Numbers pass true to valNull and text passes false. Dates
			// go through Utils.ToDateString and then the one-argument valNull.
			return "EXEC " + SysDataSP
			+ " @UserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,"insert-value-here")
			+ ", @SessionID="+Utils.GetSessionValue(Sessions.SessionID,"insert-value-here")
			+ ( EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull( EntryID_1.ToString(), true ) : "" )
			+ ( EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull( EntryID_2.ToString(), true ) : "" )
			+ ( ProjectName_1 == null ? "" : ", @ProjectName_1=" + Utils.valNull( ProjectName_1, false ) )
			+ ( ParentFK_1.HasValue ? ", @ParentFK_1=" + Utils.valNull( ParentFK_1.ToString(), true ) : "" )
			+ ( ParentFK_2.HasValue ? ", @ParentFK_2=" + Utils.valNull( ParentFK_2.ToString(), true ) : "" )
			+ ( TargetStartDate_1.HasValue ? ", @TargetStartDate_1=" + Utils.valNull( Utils.ToDateString( TargetStartDate_1 ) ) : "" )
			+ ( TargetStartDate_2.HasValue ? ", @TargetStartDate_2=" + Utils.valNull( Utils.ToDateString( TargetStartDate_2 ) ) : "" )
			+ ( TargetCompletionDate_1.HasValue ? ", @TargetCompletionDate_1=" + Utils.valNull( Utils.ToDateString( TargetCompletionDate_1 ) ) : "" )
			+ ( TargetCompletionDate_2.HasValue ? ", @TargetCompletionDate_2=" + Utils.valNull( Utils.ToDateString( TargetCompletionDate_2 ) ) : "" )
			+ ( ActualStartDate_1.HasValue ? ", @ActualStartDate_1=" + Utils.valNull( Utils.ToDateString( ActualStartDate_1 ) ) : "" )
			+ ( ActualStartDate_2.HasValue ? ", @ActualStartDate_2=" + Utils.valNull( Utils.ToDateString( ActualStartDate_2 ) ) : "" )
			+ ( ActualCompletionDate_1.HasValue ? ", @ActualCompletionDate_1=" + Utils.valNull( Utils.ToDateString( ActualCompletionDate_1 ) ) : "" )
			+ ( ActualCompletionDate_2.HasValue ? ", @ActualCompletionDate_2=" + Utils.valNull( Utils.ToDateString( ActualCompletionDate_2 ) ) : "" )
			+ ( TeamLeadFK_1.HasValue ? ", @TeamLeadFK_1=" + Utils.valNull( TeamLeadFK_1.ToString(), true ) : "" )
			+ ( TeamLeadFK_2.HasValue ? ", @TeamLeadFK_2=" + Utils.valNull( TeamLeadFK_2.ToString(), true ) : "" )
			+ ( Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull( Notes_1, false ) )
			+ ( Client_1.HasValue ? ", @Client_1=" + Utils.valNull( Client_1.ToString(), true ) : "" )
			+ ( Client_2.HasValue ? ", @Client_2=" + Utils.valNull( Client_2.ToString(), true ) : "" )
			+ ( DepartmentFK_1.HasValue ? ", @DepartmentFK_1=" + Utils.valNull( DepartmentFK_1.ToString(), true ) : "" )
			+ ( DepartmentFK_2.HasValue ? ", @DepartmentFK_2=" + Utils.valNull( DepartmentFK_2.ToString(), true ) : "" )
			+ ( BillingFrequencyFK_1.HasValue ? ", @BillingFrequencyFK_1=" + Utils.valNull( BillingFrequencyFK_1.ToString(), true ) : "" )
			+ ( BillingFrequencyFK_2.HasValue ? ", @BillingFrequencyFK_2=" + Utils.valNull( BillingFrequencyFK_2.ToString(), true ) : "" )
			;
		}
    }
}
