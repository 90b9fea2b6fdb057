using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria for reviewing payment date changes. Each field is a pair of optional start
    /// and end bounds, and Search turns the filled ones into one procedure call string.
    /// </summary>
    public partial class IceCheckDate_Search
    {
        /// <summary>
        /// Parameterless constructor that MVC model binding uses to create the form model.
        /// </summary>
        public IceCheckDate_Search()
        {

        }
        /// <summary>
        /// The pattern allows digits only, so a negative number fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes the edit box show the same dd-MMM-yyyy format that is used
        /// for display.
        /// </summary>
        [Display(Name = "CurrentPaymentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CurrentPaymentDate_1 { get; set; }

        [Display(Name = "NewPaymentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NewPaymentDate_1 { get; set; }

        [Display(Name = "Notes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Notes_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_1 { get; set; }

        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }

        [Display(Name = "ApprovedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovedOn_1 { get; set; }
        /// <summary>
        /// Every _2 property is the end of the range whose start is the matching _1 property.
        /// GenericCompare names that start property as a string, so renaming a _1 property means
        /// updating this text as well.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IceCheckFK_2 { get; set; }

        [Display(Name = "CurrentPaymentDate")]
        [GenericCompare(CompareToPropertyName = "CurrentPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CurrentPaymentDate_2 { get; set; }

        [Display(Name = "NewPaymentDate")]
        [GenericCompare(CompareToPropertyName = "NewPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NewPaymentDate_2 { get; set; }

        [Display(Name = "Notes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Notes_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Notes_2 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        [Display(Name = "ReviewedOn")]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_2 { get; set; }

        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }

        [Display(Name = "ApprovedOn")]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovedOn_2 { get; set; }

        /// <summary>
        /// The trailing space keeps the procedure name apart from the first parameter, so a
        /// replacement name needs one too. The getter is private, so callers can change the
        /// procedure but can read it only through Search.
        /// </summary>
        #if REPEAT // built in IceCheckDate.cs
        public string SysDataSP { private get; set; } = "Ope_PrePayment_IceCheckDate_QRY_SearchResult ";
        #endif
        public string Search()
        {
            // Each range bound is appended only when set, so an empty field drops its parameter
            // and the stored procedure's default for it applies. Only the user and session
            // parameters are always sent, which is why every optional piece starts with ", ". For
            // example, with only EntryID_1 = 5 the call is the procedure name, the two session
            // parameters, then ", @v_EntryID_1 = " with the valNull form of "5". Number fields go
            // through valNull with true, while dates are first turned into text by ToDateString
            // and passed without it.
            return SysDataSP + "@myUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, true) +
                        ", @mySessionID = " + Utils.GetSessionValue(Sessions.SessionID, true) +
                        (EntryID_1 == null ? "" : ", @v_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                        (EntryID_2 == null ? "" : ", @v_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                        (IceCheckFK_1 == null ? "" : ", @v_IceCheckFK_1 = " + Utils.valNull(IceCheckFK_1.ToString(), true)) +
                        (IceCheckFK_2 == null ? "" : ", @v_IceCheckFK_2 = " + Utils.valNull(IceCheckFK_2.ToString(), true)) +
                        (CurrentPaymentDate_1 == null ? "" : ", @v_CurrentPaymentDate_1 = " + Utils.valNull(Utils.ToDateString(CurrentPaymentDate_1))) +
                        (CurrentPaymentDate_2 == null ? "" : ", @v_CurrentPaymentDate_2 = " + Utils.valNull(Utils.ToDateString(CurrentPaymentDate_2))) +
                        (NewPaymentDate_1 == null ? "" : ", @v_NewPaymentDate_1 = " + Utils.valNull(Utils.ToDateString(NewPaymentDate_1))) +
                        (NewPaymentDate_2 == null ? "" : ", @v_NewPaymentDate_2 = " + Utils.valNull(Utils.ToDateString(NewPaymentDate_2))) +
                        (Notes_1 == null ? "" : ", @v_Notes_1 = " + Utils.valNull(Notes_1.ToString(), true)) +
                        (Notes_2 == null ? "" : ", @v_Notes_2 = " + Utils.valNull(Notes_2.ToString(), true)) +
                        (ReviewedBy_1 == null ? "" : ", @v_ReviewedBy_1 = " + Utils.valNull(ReviewedBy_1.ToString(), true)) +
                        (ReviewedBy_2 == null ? "" : ", @v_ReviewedBy_2 = " + Utils.valNull(ReviewedBy_2.ToString(), true)) +
                        (ReviewedOn_1 == null ? "" : ", @v_ReviewedOn_1 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) +
                        (ReviewedOn_2 == null ? "" : ", @v_ReviewedOn_2 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) +
                        (ApprovedBy_1 == null ? "" : ", @v_ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true)) +
                        (ApprovedBy_2 == null ? "" : ", @v_ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true)) +
                        (ApprovedOn_1 == null ? "" : ", @v_ApprovedOn_1 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) +
                        (ApprovedOn_2 == null ? "" : ", @v_ApprovedOn_2 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_2)))
                        ;
        }
    }
}
