/*
 * Holds range criteria for interview records and turns them into the text of a stored procedure
 * call. Each _1 property is a start value and each _2 property an end value. MVC validates them
 * through their annotations when it binds them, and numeric and date end values must be greater
 * than or equal to their start value. Search() then writes fixed table, action, login and session
 * parameters, followed by only the criteria that are not null. Because SysDataSP is excluded from
 * binding, the procedure name can only be set in code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Interview_Search
    {
        /// <summary>
        /// nameof(ErpWeb) gives the string "ErpWeb", so Search runs a procedure of that name unless
        /// SysDataSP is set. The value is held per instance.
        /// </summary>
        string UseSPName = nameof(ErpWeb);
        /// <summary>
        /// The getter is private, so only Search reads the name, and it is placed into the Exec
        /// text exactly as given.
        /// </summary>
        public string SysDataSP { private get { return UseSPName; } set { UseSPName = value; } }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual. The same
        /// rule applies to the other numeric and date _2 properties below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "EmploymentApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmploymentApplicationFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmploymentApplicationFK")]
        [GenericCompare(CompareToPropertyName = "EmploymentApplicationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmploymentApplicationFK_2 { get; set; }
        [Display(Name = "Interviewer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Interviewer_1 { get; set; }
        [Display(Name = "Interviewer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Interviewer_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Interviewer_2 { get; set; }
        /// <summary>
        /// Shown as dd-MMM-yyyy even in edit mode, but Search formats the value through
        /// Utils.ToDateString instead.
        /// </summary>
        [Display(Name = "InterviewDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? InterviewDate_1 { get; set; }
        [Display(Name = "InterviewDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "InterviewDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? InterviewDate_2 { get; set; }
        /// <summary>
        /// Text criteria are capped at 1000 characters by MaxLength. Search sends each one under
        /// its _1 parameter name.
        /// </summary>
        [MaxLength(1000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "HODNotes")]
        public string HODNotes_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "HODNotes")]
        public string HODNotes_2 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "HRNotes")]
        public string HRNotes_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "HRNotes")]
        public string HRNotes_2 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "MDNotes")]
        public string MDNotes_1 { get; set; }
        [MaxLength(1000)]
        [Display(Name = "MDNotes")]
        public string MDNotes_2 { get; set; }

        public string Search()
        {
            // The fixed parameters come first, so every optional criterion starts with a comma.
            // Null criteria add nothing at all. Numbers go to valNull with true, while dates and
            // text go without it. The login comes from the session, and the session id passes
            // through SingleQuotesExceptNull.
            return
                " Exec " + SysDataSP + " @TableName = 'Interview', @ActionType = 'Table', @LoginFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (EmploymentApplicationFK_1 == null ? "" : ", @EmploymentApplicationFK_1  = " + Utils.valNull(EmploymentApplicationFK_1.ToString(), true)) +
            (EmploymentApplicationFK_2 == null ? "" : ", @EmploymentApplicationFK_2  = " + Utils.valNull(EmploymentApplicationFK_2.ToString(), true)) +
            (Interviewer_1 == null ? "" : ", @Interviewer_1  = " + Utils.valNull(Interviewer_1.ToString(), true)) +
            (Interviewer_2 == null ? "" : ", @Interviewer_2  = " + Utils.valNull(Interviewer_2.ToString(), true)) +
            (InterviewDate_1 == null ? "" : ", @InterviewDate_1  = " + Utils.valNull(Utils.ToDateString(InterviewDate_1))) +
            (InterviewDate_2 == null ? "" : ", @InterviewDate_2  = " + Utils.valNull(Utils.ToDateString(InterviewDate_2))) +
            (Notes_1 == null ? "" : ", @Notes_1  = " + Utils.valNull(Notes_1)) +
            (HODNotes_1 == null ? "" : ", @HODNotes_1  = " + Utils.valNull(HODNotes_1)) +
            (HRNotes_1 == null ? "" : ", @HRNotes_1  = " + Utils.valNull(HRNotes_1)) +
            (MDNotes_1 == null ? "" : ", @MDNotes_1  = " + Utils.valNull(MDNotes_1)) +
                "";

        }
    }
}
