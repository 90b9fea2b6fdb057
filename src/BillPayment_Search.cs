using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generic Search Class
    /// </summary>
    public partial class BillPayment_Search
    {
        /// <summary>
        /// Begin Search From: EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Begin Search From: BillTrackerFK
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillTrackerFK")]
        public int? BillTrackerFK_1 { get; set; }
        /// <summary>
        /// Begin Search From: AmountPaid
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountPaid_1 { get; set; }

        /// <summary>
        /// Begin Search From: DatePaid
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DatePaid")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid_1 { get; set; }
        /// <summary>
        /// Begin Search From: PaidBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1 { get; set; }
        /// <summary>
        /// Begin Search From: PmtCount
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PmtCount")]
        public int? PmtCount_1 { get; set; }
        /// <summary>
        /// Begin Search From: PmtRef
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PmtRef")]
        public string PmtRef_1 { get; set; }

        /// <summary>
        /// End Search To: EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// End Search To: BillTrackerFK
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "BillTrackerFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillTrackerFK")]
        public int? BillTrackerFK_2 { get; set; }
        /// <summary>
        /// End Search To: AmountPaid
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true),
            GenericCompare(CompareToPropertyName = "AmountPaid_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; }

        /// <summary>
        /// End Search To: DatePaid
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DatePaid")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
            GenericCompare(CompareToPropertyName = "DatePaid_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DatePaid_2 { get; set; }
        /// <summary>
        /// End Search To: PaidBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "PaidBy_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_2 { get; set; }
        /// <summary>
        /// End Search To: PmtCount
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "PmtCount_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PmtCount")]
        public int? PmtCount_2 { get; set; }
        /// <summary>
        /// End Search To: PmtRef
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PmtRef")]
        public string PmtRef_2 { get; set; }

        string sysDataSP = "[spAppWeb2_BillPayment_ALL]";
        /// <summary>
        /// Sets the sp to execute for data actions, base on controller
        /// </summary>
        #if REPEAT // built in BillPayment.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            return "EXEC "
                + SysDataSP
                + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))


                + (EntryID_1 != null ? ", @_EntryIDStart=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? ", @_EntryIDEnd=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (BillTrackerFK_1 != null ? ", @_BillTrackerFKStart=" + Utils.valNull(BillTrackerFK_1.ToString(), true) : "")
                + (BillTrackerFK_2 != null ? ", @_BillTrackerFKEnd=" + Utils.valNull(BillTrackerFK_2.ToString(), true) : "")
                + (AmountPaid_1 != null ? ", @_AmountPaidStart=" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (AmountPaid_2 != null ? ", @_AmountPaidEnd=" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DatePaid_1 != null ? ", @_DatePaidStart=" + Utils.valNull(Utils.ToDateString(DatePaid_1)) : "")
                + (DatePaid_2 != null ? ", @_DatePaidEnd=" + Utils.valNull(Utils.ToDateString(DatePaid_2)) : "")
                + (PaidBy_1 != null ? ", @_PaidByStart=" + Utils.valNull(PaidBy_1.ToString(), true) : "")
                + (PaidBy_2 != null ? ", @_PaidByEnd=" + Utils.valNull(PaidBy_2.ToString(), true) : "")
                + (PmtCount_1 != null ? ", @_PmtCountStart=" + Utils.valNull(PmtCount_1.ToString(), true) : "")
                + (PmtCount_2 != null ? ", @_PmtCountEnd=" + Utils.valNull(PmtCount_2.ToString(), true) : "")
                + (PmtRef_1 != null ? ", @_PmtRefStart=" + Utils.valNull(PmtRef_1, false) : "");
        }
        #endif
    }
}
