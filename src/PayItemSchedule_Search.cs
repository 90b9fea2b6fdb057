using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayItemSchedule_Search
    {
        #if REPEAT // built in ErpWeb.Services.Models.PayItemScheduleEntityLogic.cs
        public PayItemSchedule_Search() { }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PayItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "pYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? pYear_1 { get; set; }

        [Display(Name = "pMonth")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? pMonth_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PayItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemFK_2 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "pYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public short? pYear_2 { get; set; }

        [Display(Name = "pMonth")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? pMonth_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }

        public string SysDataSP { private get; set; } = "[dbo].[sp_find_PayItemSchedule_data]";

        public string Search()
        {
            return "" + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +

                (PayItemFK_1 == null ? "" : ", @PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true)) +
                (PayItemFK_2 == null ? "" : ", @PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true)) +

                (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
                (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true)) +

                (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Amount_2 == null ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +

                (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) +

                (pYear_1 == null ? "" : ", @pYear_1 = " + Utils.valNull(pYear_1.ToString(), true)) +
                (pYear_2 == null ? "" : ", @pYear_2 = " + Utils.valNull(pYear_2.ToString(), true)) +

                (pMonth_1 == null ? "" : ", @pMonth_1 = " + Utils.valNull(pMonth_1.ToString(), true)) +
                (pMonth_2 == null ? "" : ", @pMonth_2 = " + Utils.valNull(pMonth_2.ToString(), true)) +

                (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
                (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) +

                (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) +

                (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(ToDateString(DateStarted_1))) +
                (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(ToDateString(DateStarted_2))) +

                (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(ToDateString(DateStopped_1))) +
                (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(ToDateString(DateStopped_2)));
        }
    }
}
