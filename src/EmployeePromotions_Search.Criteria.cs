/*
 * Holds range filters for promotion searches and turns them into one text command for a stored
 * procedure. Each filter is a _1/_2 pair for range start and end. Data annotations validate the
 * values bound from a request, and GenericCompare on each numeric and date _2 property is set to
 * require it to be greater than or equal to its _1 partner. Search then writes the procedure name,
 * the session user and session id, and a named parameter for every criterion that has a value.
 * Bind(Exclude) keeps model binding from filling SysDataSP from request data.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePromotions_Search
    {
        /// <summary>
        /// Default procedure name that Search puts at the start of the command; code can replace it
        /// through the SysDataSP setter.
        /// </summary>
        string _SysDataSP = "spp_EmployeePromotions_Search";
        /// <summary>
        /// The getter is private, so only members of this class, in practice Search, can read the
        /// procedure name.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        /// <summary>
        /// RegularExpression checks the value's text form, so -3 fails because a minus sign is not
        /// a digit; a null value is not checked, which leaves the filter optional.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to compare this value with EntryID_1 using GreaterThanOrEqual, so
        /// 10 to 5 is reported with the given error message while 5 to 10 is accepted.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Same digits-only rule as EntryID_1; the pair filters on the employee key.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get; set; }

        /// <summary>
        /// FromGLFK and ToGLFK are separate ranges, each with its own start and end pair.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FromGLFK")]
        public int? FromGLFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FromGLFK")]
        [GenericCompare(CompareToPropertyName = "FromGLFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FromGLFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ToGLFK")]
        public int? ToGLFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ToGLFK")]
        [GenericCompare(CompareToPropertyName = "ToGLFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ToGLFK_2 { get; set; }

        /// <summary>
        /// Shown and edited as dd-MMM-yyyy because ApplyFormatInEditMode is true, so an edit box
        /// shows the same text as a read-only view.
        /// </summary>
        [Display(Name = "EffectiveDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EffectiveDate_1 { get; set; }

        /// <summary>
        /// Attribute order differs from EffectiveDate_1 but the rules are the same, plus the
        /// GreaterThanOrEqual check against EffectiveDate_1.
        /// </summary>
        [Display(Name = "EffectiveDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EffectiveDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EffectiveDate_2 { get; set; }

        /// <summary>
        /// Text filter limited to 150 characters; unlike the numeric and date pairs, the Notes pair
        /// has no GenericCompare, so no start-to-end order is checked.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The rank keys follow the same pattern as the other ids: digits only, and the end must
        /// not be below the start.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FromRankFK")]
        public int? FromRankFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FromRankFK")]
        [GenericCompare(CompareToPropertyName = "FromRankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FromRankFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ToRankFK")]
        public int? ToRankFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ToRankFK")]
        [GenericCompare(CompareToPropertyName = "ToRankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ToRankFK_2 { get; set; }

        /// <summary>
        /// Reviewer and approver ids are plain integer ranges, each checked only for digits and
        /// start-to-end order.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        public int? ReviewedBy_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        /// <summary>
        /// Each review and approval date pair can narrow the search by date.
        /// </summary>
        [Display(Name = "ReviewedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ReviewedOn_1 { get; set; }

        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReviewedOn_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        public int? ApprovedBy_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }

        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ApprovedOn_1 { get; set; }

        [Display(Name = "ApprovedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ApprovedOn_2 { get; set; }

        /// <summary>
        /// The byte type limits this count to 0 through 255, and the digits-only pattern also
        /// rejects a sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChangesCount")]
        public byte? ChangesCount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChangesCount")]
        [GenericCompare(CompareToPropertyName = "ChangesCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? ChangesCount_2 { get; set; }

        /// <summary>
        /// Builds the command text in one concatenation: the procedure name, then the two session
        /// parameters, then each set criterion in a fixed order, starting with EntryID_1 and
        /// EntryID_2 and ending with ChangesCount_1 and ChangesCount_2.
        /// </summary>
        public string Search()
        {
            // GetSessionValue falls back to "0" for both session values, and the session id is
            // passed through SingleQuotesExceptNull. A criterion is added only when it is not
            // null: numbers go through ToString and then valNull with true, and dates go through
            // ToDateString and then valNull. For example, with only EntryID_1 = 7 set, the text is
            // "spp_EmployeePromotions_Search @LoggedUserName = " plus the user value, then ",
            // @Session_ID = " plus the quoted id, then ", @EntryID_1 = " plus valNull's output for
            // "7". Adding a new criterion means adding a property pair and a matching line here,
            // in the same ", @Name = " form.
            string _Search_Condition = SysDataSP + " " +
                    "@LoggedUserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", @Session_ID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                    (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                    (FromGLFK_1 == null ? "" : ", @FromGLFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FromGLFK_1.ToString(), true)) +
                    (FromGLFK_2 == null ? "" : ", @FromGLFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FromGLFK_2.ToString(), true)) +
                    (ToGLFK_1 == null ? "" : ", @ToGLFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ToGLFK_1.ToString(), true)) +
                    (ToGLFK_2 == null ? "" : ", @ToGLFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ToGLFK_2.ToString(), true)) +
                    (EffectiveDate_1 == null ? "" : ", @EffectiveDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_1))) +
                    (EffectiveDate_2 == null ? "" : ", @EffectiveDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_2))) +
                    (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
                    (FromRankFK_1 == null ? "" : ", @FromRankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FromRankFK_1.ToString(), true)) +
                    (FromRankFK_2 == null ? "" : ", @FromRankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FromRankFK_2.ToString(), true)) +
                    (ToRankFK_1 == null ? "" : ", @ToRankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ToRankFK_1.ToString(), true)) +
                    (ToRankFK_2 == null ? "" : ", @ToRankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ToRankFK_2.ToString(), true)) +
                    (ReviewedBy_1 == null ? "" : ", @ReviewedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_1.ToString(), true)) +
                    (ReviewedBy_2 == null ? "" : ", @ReviewedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_2.ToString(), true)) +
                    (ReviewedOn_1 == null ? "" : ", @ReviewedOn_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReviewedOn_1))) +
                    (ReviewedOn_2 == null ? "" : ", @ReviewedOn_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReviewedOn_2))) +
                    (ApprovedBy_1 == null ? "" : ", @ApprovedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_1.ToString(), true)) +
                    (ApprovedBy_2 == null ? "" : ", @ApprovedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_2.ToString(), true)) +
                    (ApprovedOn_1 == null ? "" : ", @ApprovedOn_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApprovedOn_1))) +
                    (ApprovedOn_2 == null ? "" : ", @ApprovedOn_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApprovedOn_2))) +
                    (ChangesCount_1 == null ? "" : ", @ChangesCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ChangesCount_1.ToString(), true)) +
                    (ChangesCount_2 == null ? "" : ", @ChangesCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ChangesCount_2.ToString(), true)) +
                    "";
            // Returns the command text only; nothing here opens a connection or runs the
            // procedure.
            return _Search_Condition;
        }
    }
}
