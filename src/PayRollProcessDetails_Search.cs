/*
 * Holds the start and end bounds of a search filter over payroll process detail rows. It checks
 * them with data annotations and turns the filled-in bounds into a text command that runs a stored
 * procedure. Each filtered column has a _1 start field and a _2 end field, and the numeric and
 * date end fields carry a GenericCompare rule against their start. The class attribute excludes
 * SysDataSP from model binding, so request data cannot set it. Search reads the session user and
 * session ID, then appends one named parameter per field that has a value.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayRollProcessDetails_Search
    {
        public PayRollProcessDetails_Search()
        {
        }

        /// <summary>
        /// The _1 fields are the start of each range, and Search leaves a parameter out of the
        /// command when its field is null.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PayRollProcessFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayRollProcessFK_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "IsApproved")]
        public bool? IsApproved_1 { get; set; }

        /// <summary>
        /// GenericCompare is given EntryID_1 and GreaterThanOrEqual, so a start of 5 with an end of
        /// 3 produces the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PayRollProcessFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayRollProcessFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayRollProcessFK_2 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ReviewedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        /// <summary>
        /// Dates are compared the same way as the numeric bounds and are shown and edited as
        /// dd-MMM-yyyy.
        /// </summary>
        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ReviewedOn_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReviewedOn_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "IsApproved")]
        public bool? IsApproved_2 { get; set; }

        /// <summary>
        /// The default procedure name matches the class name and is used unless code inside the
        /// application assigns another.
        /// </summary>
        string _SysDataSP = "PayRollProcessDetails_Search";
        public string SysDataSP
        {
            // The getter is private, so code outside this class can assign the name but cannot
            // read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Each optional part starts with its own comma, so the parameter list stays well
            // formed whichever fields are null. Numbers and booleans pass true to valNull, Notes_1
            // passes false, and dates go through Utils.ToDateString first. Notes_1 is added
            // whenever it is not null, even when it is empty.
            return "Execute " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "'")
                + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "'")
                + ( ! EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + ( ! EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + ( ! PayRollProcessFK_1.HasValue ? "" : ", @PayRollProcessFK_1=" + Utils.valNull(PayRollProcessFK_1.ToString(), true))
                + ( ! PayRollProcessFK_2.HasValue ? "" : ", @PayRollProcessFK_2=" + Utils.valNull(PayRollProcessFK_2.ToString(), true))
                + ( ! ReviewedBy_1.HasValue ? "" : ", @ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true))
                + ( ! ReviewedBy_2.HasValue ? "" : ", @ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true))
                + ( ! ReviewedOn_1.HasValue ? "" : ", @ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)))
                + ( ! ReviewedOn_2.HasValue ? "" : ", @ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)))
                + ( Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                + ( ! IsApproved_1.HasValue ? "" : ", @IsApproved_1=" + Utils.valNull(IsApproved_1.ToString(), true))
                ;
        }
    }
}
