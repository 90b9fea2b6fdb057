/*
 * Holds the filter values of a missing-item search form and turns them into one SQL "exec" command
 * string for a stored procedure. Most filters come in pairs: the _1 property is the start of a
 * range and the matching _2 property is its end, and attributes on each _2 compare it with its _1.
 * After model binding fills the properties, Search combines them with the procedure name in
 * SysDataSP and two session values to build the command text. Only non-null filters are added, so
 * an empty form yields a call with just the two session arguments.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Keeps the MVC model binder from filling SysDataSP from posted request data, so the procedure
    /// name keeps its initial value unless server code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MissingItemReport_Search
    {
        /// <summary>
        /// Lets the model binder create an empty instance before it sets properties from the
        /// request.
        /// </summary>
        public MissingItemReport_Search() { }

        /// <summary>
        /// Backing field for the procedure name. It starts as the SysDataSPList constant, and only
        /// Search reads it.
        /// </summary>
        private string _SysDataSP = ErpWeb.Services.MyCode.SysDataSPList.SIS_USR_SP_SecuredRecords;

        /// <summary>
        /// The pattern is checked against the number's string form, so a negative value such as -3
        /// fails with the "only numbers" message. A null value passes, and Search then leaves this
        /// filter out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Caps the text at 150 characters. Search passes ItemReference_1 to valNull with false,
        /// unlike the numeric filters, which use true.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "ItemReference")]
        public string ItemReference_1 { get; set; }

        [Display(Name = "ReportedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportedBy_1 { get; set; }

        /// <summary>
        /// Shows and edits the date as a two-digit day, abbreviated month name and four-digit year.
        /// Every date filter in the class uses the same format.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "MissingDate")]
        public DateTime? MissingDate_1 { get; set; }

        [Display(Name = "MissingLocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MissingLocation_1 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "PoliceReportDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PoliceReportDate_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "RecoveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RecoveryDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AffidavitFK")]
        public int? AffidavitFK_1 { get; set; }

        [Display(Name = "MissingItemTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MissingItemTypeFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is set to GreaterThanOrEqual against EntryID_1,
        /// so a start of 5 and an end of 3 is meant to be reported with the "End value" message,
        /// while 5 and 5 is allowed.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ItemReference")]
        public string ItemReference_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReportedBy")]
        [GenericCompare(CompareToPropertyName = "ReportedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReportedBy_2 { get; set; }

        /// <summary>
        /// Applies the same start-before-end rule to dates, comparing against MissingDate_1. The
        /// other numeric and date _2 properties below follow this pattern.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "MissingDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MissingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? MissingDate_2 { get; set; }

        [Display(Name = "MissingLocation")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MissingLocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MissingLocation_2 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "PoliceReportDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PoliceReportDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PoliceReportDate_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "RecoveryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RecoveryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RecoveryDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AffidavitFK")]
        [GenericCompare(CompareToPropertyName = "AffidavitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AffidavitFK_2 { get; set; }

        [Display(Name = "MissingItemTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MissingItemTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MissingItemTypeFK_2 { get; set; }


        /// <summary>
        /// Callers can set another procedure name, but the getter is private, so only code in this
        /// class reads the value, as Search does.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns the command text built by string concatenation without running it.
        /// </summary>
        public string Search()
        {
            // Starts with the procedure name and two session arguments, each fetched with "0" as
            // the second argument to GetSessionValue, then appends ", @Name = value" for each
            // non-null filter. Every argument is named, so their order need not follow the
            // procedure's parameter order. Example: with only EntryID_1 = 5 set, the text is
            // "exec", the name, "@EntryID =" and the user value, ", @SessionID =" and the session
            // value, then ", @EntryID_1 =" followed by what valNull returns for "5". Dates go
            // through ToDateString and the one-argument valNull.
            return "exec " + SysDataSP
                 + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
                 + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
                 + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                 + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                 + (ItemReference_1 != null ? ", @ItemReference_1 = " + Utils.valNull(ItemReference_1, false) : "")
                 + (ReportedBy_1 != null ? ", @ReportedBy_1 = " + Utils.valNull(ReportedBy_1.ToString(), true) : "")
                 + (ReportedBy_2 != null ? ", @ReportedBy_2 = " + Utils.valNull(ReportedBy_2.ToString(), true) : "")
                 + (MissingDate_1 != null ? ", @MissingDate_1 = " + Utils.valNull(Utils.ToDateString(MissingDate_1)) : "")
                 + (MissingDate_2 != null ? ", @MissingDate_2 = " + Utils.valNull(Utils.ToDateString(MissingDate_2)) : "")
                 + (MissingLocation_1 != null ? ", @MissingLocation_1 = " + Utils.valNull(MissingLocation_1.ToString(), true) : "")
                 + (MissingLocation_2 != null ? ", @MissingLocation_2 = " + Utils.valNull(MissingLocation_2.ToString(), true) : "")
                 + (PoliceReportDate_1 != null ? ", @PoliceReportDate_1 = " + Utils.valNull(Utils.ToDateString(PoliceReportDate_1)) : "")
                 + (PoliceReportDate_2 != null ? ", @PoliceReportDate_2 = " + Utils.valNull(Utils.ToDateString(PoliceReportDate_2)) : "")
                 + (RecoveryDate_1 != null ? ", @RecoveryDate_1 = " + Utils.valNull(Utils.ToDateString(RecoveryDate_1)) : "")
                 + (RecoveryDate_2 != null ? ", @RecoveryDate_2 = " + Utils.valNull(Utils.ToDateString(RecoveryDate_2)) : "")
                 + (AffidavitFK_1 != null ? ", @AffidavitFK_1 = " + Utils.valNull(AffidavitFK_1.ToString(), true) : "")
                 + (AffidavitFK_2 != null ? ", @AffidavitFK_2 = " + Utils.valNull(AffidavitFK_2.ToString(), true) : "")
                 + (MissingItemTypeFK_1 != null ? ", @MissingItemTypeFK_1 = " + Utils.valNull(MissingItemTypeFK_1.ToString(), true) : "")
                 + (MissingItemTypeFK_2 != null ? ", @MissingItemTypeFK_2 = " + Utils.valNull(MissingItemTypeFK_2.ToString(), true) : "");
        }

    }
}
