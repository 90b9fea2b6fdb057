using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Linq.Expressions;
//:B51


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayHistory_Search
    {

        //:Start
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }

        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1 { set; get; }

        [Display(Name = "Amount")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? Amount_1 { set; get; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { set; get; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { set; get; }

        [Display(Name = "PayGradeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_1 { set; get; }

        [Display(Name = "PayRollProcessFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayRollProcessFK_1 { set; get; }

        [Display(Name = "BankTransferDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? BankTransferDate_1 { set; get; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { set; get; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { set; get; }

        [Display(Name = "DeductionBeneficiaryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryFK_1 { set; get; }

        [Display(Name = "TransRef")]
        [MaxLength(100)]
        public string TransRef_1 { set; get; }

        [Display(Name = "BankTransactionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankTransactionFK_1 { set; get; }

        [Display(Name = "BankTransactionObjectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankTransactionObjectFK_1 { set; get; }

        [Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1 { set; get; }

        [Display(Name = "PayGradeAmountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeAmountFK_1 { set; get; }

        [Display(Name = "PayItemDeductionBeneficiaryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK_1 { set; get; }

        [Display(Name = "PayItemScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemScheduleFK_1 { set; get; }

        [Display(Name = "PayGradeEmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeEmployeeFK_1 { set; get; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { set; get; }

        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayItemFK_2 { set; get; }

        [Display(Name = "Amount")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { set; get; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { set; get; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { set; get; }

        [Display(Name = "PayGradeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayGradeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayGradeFK_2 { set; get; }

        [Display(Name = "PayRollProcessFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayRollProcessFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayRollProcessFK_2 { set; get; }

        [Display(Name = "BankTransferDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "BankTransferDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BankTransferDate_2 { set; get; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { set; get; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1",OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { set; get; }

        [Display(Name = "DeductionBeneficiaryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeductionBeneficiaryFK_2 { set; get; }

        [Display(Name = "TransRef")]
        [MaxLength(100)]
        public string TransRef_2 { set; get; }

        [Display(Name = "BankTransactionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankTransactionFK_2 { set; get; }

        [Display(Name = "BankTransactionObjectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankTransactionObjectFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankTransactionObjectFK_2 { set; get; }

        [Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeductionBeneficiaryAccountFK_2 { set; get; }

        [Display(Name = "PayGradeAmountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayGradeAmountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayGradeAmountFK_2 { set; get; }

        [Display(Name = "PayItemDeductionBeneficiaryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemDeductionBeneficiaryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayItemDeductionBeneficiaryFK_2 { set; get; }

        [Display(Name = "PayItemScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemScheduleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayItemScheduleFK_2 { set; get; }

        [Display(Name = "PayGradeEmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayGradeEmployeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayGradeEmployeeFK_2 { set; get; }

        public string SysDataSP { private get; set; } = "sp_PayHistory_SEL";

        #if REPEAT // built in PayHistory_Search.cs
        public string Search()
        {
            return SysDataSP + "  "
                    + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                        + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
                        + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        + (PayItemFK_1 == null ? "" : ",@PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true) )
                        + (PayItemFK_2 == null ? "" : ",@PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true) )
                        + (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
                        + (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
                        + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) )
                        + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) )
                        + (EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) )
                        + (EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) )
                        + (PayGradeFK_1 == null ? "" : ",@PayGradeFK_1=" + Utils.valNull(PayGradeFK_1.ToString(), true) )
                        + (PayGradeFK_2 == null ? "" : ",@PayGradeFK_2=" + Utils.valNull(PayGradeFK_2.ToString(), true) )
                        + (PayRollProcessFK_1 == null ? "" : ",@PayRollProcessFK_1=" + Utils.valNull(PayRollProcessFK_1.ToString(), true) )
                        + (PayRollProcessFK_2 == null ? "" : ",@PayRollProcessFK_2=" + Utils.valNull(PayRollProcessFK_2.ToString(), true) )
                        + (BankTransferDate_1 == null ? "" : ",@BankTransferDate_1=" + Utils.valNull(Utils.ToDateString(BankTransferDate_1)))
                        + (BankTransferDate_2 == null ? "" : ",@BankTransferDate_2=" + Utils.valNull(Utils.ToDateString(BankTransferDate_2)))
                        + (CustomerBankAccountFK_1 == null ? "" : ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) )
                        + (CustomerBankAccountFK_2 == null ? "" : ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) )
                        + (PostingChartFK_1 == null ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) )
                        + (PostingChartFK_2 == null ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) )
                        + (DeductionBeneficiaryFK_1 == null ? "" : ",@DeductionBeneficiaryFK_1=" + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true) )
                        + (DeductionBeneficiaryFK_2 == null ? "" : ",@DeductionBeneficiaryFK_2=" + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true) )
                        + (TransRef_1 == null ? "" : ",@TransRef_1=" + Utils.valNull(TransRef_1))
                        + (BankTransactionFK_1 == null ? "" : ",@BankTransactionFK_1=" + Utils.valNull(BankTransactionFK_1.ToString(), true) )
                        + (BankTransactionFK_2 == null ? "" : ",@BankTransactionFK_2=" + Utils.valNull(BankTransactionFK_2.ToString(), true) )
                        + (BankTransactionObjectFK_1 == null ? "" : ",@BankTransactionObjectFK_1=" + Utils.valNull(BankTransactionObjectFK_1.ToString(), true) )
                        + (BankTransactionObjectFK_2 == null ? "" : ",@BankTransactionObjectFK_2=" + Utils.valNull(BankTransactionObjectFK_2.ToString(), true) )
                        + (DeductionBeneficiaryAccountFK_1 == null ? "" : ",@DeductionBeneficiaryAccountFK_1=" + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true) )
                        + (DeductionBeneficiaryAccountFK_2 == null ? "" : ",@DeductionBeneficiaryAccountFK_2=" + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true) )
                        + (PayGradeAmountFK_1 == null ? "" : ",@PayGradeAmountFK_1=" + Utils.valNull(PayGradeAmountFK_1.ToString(), true) )
                        + (PayGradeAmountFK_2 == null ? "" : ",@PayGradeAmountFK_2=" + Utils.valNull(PayGradeAmountFK_2.ToString(), true) )
                        + (PayItemDeductionBeneficiaryFK_1 == null ? "" : ",@PayItemDeductionBeneficiaryFK_1=" + Utils.valNull(PayItemDeductionBeneficiaryFK_1.ToString(), true) )
                        + (PayItemDeductionBeneficiaryFK_2 == null ? "" : ",@PayItemDeductionBeneficiaryFK_2=" + Utils.valNull(PayItemDeductionBeneficiaryFK_2.ToString(), true) )
                        + (PayItemScheduleFK_1 == null ? "" : ",@PayItemScheduleFK_1=" + Utils.valNull(PayItemScheduleFK_1.ToString(), true) )
                        + (PayItemScheduleFK_2 == null ? "" : ",@PayItemScheduleFK_2=" + Utils.valNull(PayItemScheduleFK_2.ToString(), true) )
                        + (PayGradeEmployeeFK_1 == null ? "" : ",PayGradeEmployeeFK_1=" + Utils.valNull(PayGradeEmployeeFK_1.ToString(), true) )
                        + (PayGradeEmployeeFK_2 == null ? "" : ",PayGradeEmployeeFK_2=" + Utils.valNull(PayGradeEmployeeFK_2.ToString(), true) )
                        ;
        }
        #endif




        //:End

    }
}
