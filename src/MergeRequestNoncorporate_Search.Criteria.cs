/*
 * Carries the filter fields for searching noncorporate merge requests and builds a named-parameter
 * EXEC string for a stored procedure. Each filterable column has a _1 property, and most numeric
 * and date columns also have a _2 end bound checked by GenericCompare. Search always sends two
 * values taken from the session. It then appends only the criteria that are set, so the
 * procedure's own defaults cover every omitted parameter. Because the parameters are named, the
 * order of the appended pieces does not matter to the procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MergeRequestNoncorporate_Search
    {

        /// <summary>
        /// A new instance has every criterion null, so Search on it yields only the procedure name
        /// and the two session-derived parameters.
        /// </summary>
        public MergeRequestNoncorporate_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Free-text criteria capped at 550 characters by MaxLength. Search sends them with the
        /// string flag false.
        /// </summary>
        [Display(Name = "OldNoncorporateFullName")]
        [MaxLength(550)]
        public string OldNoncorporateFullName_1 { get; set; }

        [Display(Name = "NewNoncorporateFullName")]
        [MaxLength(550)]
        public string NewNoncorporateFullName_1 { get; set; }

        /// <summary>
        /// The digits-only pattern means a negative ID such as -1 fails validation before Search is
        /// reached.
        /// </summary>
        [Display(Name = "OldEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OldEntryId_1 { get; set; }

        [Display(Name = "NewEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewEntryId_1 { get; set; }

        [Display(Name = "ReasonForMerge")]
        [MaxLength(500)]
        public string ReasonForMerge_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        /// <summary>
        /// The display format also applies in edit mode. Search converts the value with
        /// Utils.ToDateString before valNull.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ReviewedOn")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? ReviewedOn_1 { get; set; }

        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ApprovedOn")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? ApprovedOn_1 { get; set; }

        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeQueriesFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "OldNoncorporateFullName")]
        [MaxLength(550)]
        public string OldNoncorporateFullName_2 { get; set; }

        [Display(Name = "NewNoncorporateFullName")]
        [MaxLength(550)]
        public string NewNoncorporateFullName_2 { get; set; }

        /// <summary>
        /// The same start/end rule as EntryID, tied to OldEntryId_1 by CompareToPropertyName.
        /// Renaming either property requires updating that string.
        /// </summary>
        [Display(Name = "OldEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OldEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]			
        public int? OldEntryId_2 { get; set; }

        [Display(Name = "NewEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NewEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]			
        public int? NewEntryId_2 { get; set; }

        [Display(Name = "ReasonForMerge")]
        [MaxLength(500)]
        public string ReasonForMerge_2 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]			
        public int? ReviewedBy_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ReviewedOn")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]				
        public DateTime? ReviewedOn_2 { get; set; }

        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]			
        public int? ApprovedBy_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ApprovedOn")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]				
        public DateTime? ApprovedOn_2 { get; set; }

        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]			
        public int? EmployeeQueriesFK_2 { get; set; }


        /// <summary>
        /// Default procedure name placed directly after EXEC. The class-level Bind(Exclude) keeps
        /// request data from setting it through model binding.
        /// </summary>
        private string _SysDataSP = "WEB_GetNoncorporateMerge_ByUserType";
        /// <summary>
        /// The private getter means outside code can assign the procedure name but only Search
        /// reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // The statement starts with @userType, filled from the UserEntryID session value
            // (default "0"), and @userID, filled from the quoted SessionID (default "0"). Each
            // later piece is added only when its property is non-null. Numbers are passed as text
            // with the numeric flag true, strings with false, and dates through ToDateString. For
            // example, with only EntryID_1 = 5 set, the result ends with ", @EntryID=" followed by
            // valNull("5", true).
            return
             " EXEC " + SysDataSP + " @userType=" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ", @userID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1 != null ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(),true) : "")
		+ (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) : "")
        + (OldNoncorporateFullName_1 != null ? ", @OldNoncorporateFullName=" + Utils.valNull(OldNoncorporateFullName_1,false) : "")
        + (NewNoncorporateFullName_1 != null ? ", @NewNoncorporateFullName=" + Utils.valNull(NewNoncorporateFullName_1,false) : "")
        + (OldEntryId_1 != null ? ", @OldEntryId=" + Utils.valNull(OldEntryId_1.ToString(),true) : "")
		+ (OldEntryId_2 != null ? ",@OldEntryId_2=" + Utils.valNull(OldEntryId_2.ToString(),true) : "")
        + (NewEntryId_1 != null ? ", @NewEntryId=" + Utils.valNull(NewEntryId_1.ToString(),true) : "")
		+ (NewEntryId_2 != null ? ",@NewEntryId_2=" + Utils.valNull(NewEntryId_2.ToString(),true) : "")
        + (ReasonForMerge_1 != null ? ", @ReasonForMerge=" + Utils.valNull(ReasonForMerge_1,false) : "")
        + (ReviewedBy_1 != null ? ", @ReviewedBy=" + Utils.valNull(ReviewedBy_1.ToString(),true) : "")
		+ (ReviewedBy_2 != null ? ",@ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(),true) : "")
        + (ReviewedOn_1 != null ? ", @ReviewedOn=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "")
        + (ReviewedOn_2 != null ? ", @ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "")
        + (ApprovedBy_1 != null ? ", @ApprovedBy=" + Utils.valNull(ApprovedBy_1.ToString(),true) : "")
		+ (ApprovedBy_2 != null ? ",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(),true) : "")
        + (ApprovedOn_1 != null ? ", @ApprovedOn=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "")
        + (ApprovedOn_2 != null ? ", @ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "")
        + (EmployeeQueriesFK_1 != null ? ", @EmployeeQueriesFK=" + Utils.valNull(EmployeeQueriesFK_1.ToString(),true) : "")
		+ (EmployeeQueriesFK_2 != null ? ",@EmployeeQueriesFK_2=" + Utils.valNull(EmployeeQueriesFK_2.ToString(),true) : "")
              ;
        }

    }
}
