using System.Globalization;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria for bill payment instructions. Each criterion is a pair of nullable
    /// properties, with _1 as the lower bound and _2 as the upper bound. Search() turns the
    /// non-null ones into the text of a stored-procedure call.
    /// </summary>
    public partial class BillPaymentInstruction_Search
    {
        /// <summary>
        /// Procedure name that Search() uses unless SysDataSP is set.
        /// </summary>
        string _SysDataSP = "wsp_BillPaymentInstruction_Search";
        /// <summary>
        /// ReadOnly(true) marks the property read-only in component-model metadata. The getter is
        /// private, so only this class reads the value, through Search(), while callers can still
        /// replace the procedure name.
        /// </summary>
        #if REPEAT // built in BillPaymentInstruction_Search.cs
        [ReadOnly(true)]
        public string SysDataSP { private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        
        /// <summary>
        /// Returns only the text of the call; running it is left to the caller.
        /// </summary>
        public string Search() {
            // The two empty-string literals fill the procedure's first two parameters by position,
            // and they must come before every @name= argument because T-SQL EXEC rejects a
            // positional argument after a named one. Session user and session ID are always sent.
            // Each bound after them is appended only when it is non-null, so a blank field leaves
            // its parameter out of the call entirely.
            return SysDataSP + " ''"
                    + ", '', @pSessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,false) + ", @pSessionID=" + Utils.GetSessionValue(Sessions.SessionID,false)
                    + (EntryID_1==null? "" : ", @pEntryID=" + Utils.valNull(EntryID_1.ToString(),true))
                    + (EntryID_2==null? "" : ", @pEntryID=" + Utils.valNull(EntryID_2.ToString(),true))
                    + (BillerFK_1==null? "" : ", @pBillerFK=" + Utils.valNull(BillerFK_1.ToString(),true))
                    + (BillerFK_2==null? "" : ", @pBillerFK=" + Utils.valNull(BillerFK_2.ToString(),true))
                    + (BillHeaderFK_1==null? "" : ", @pBillHeaderFK=" + Utils.valNull(BillHeaderFK_1.ToString(),true))
                    + (BillHeaderFK_2==null? "" : ", @pBillHeaderFK=" + Utils.valNull(BillHeaderFK_2.ToString(),true))
                    + (PayerBankFK_1==null? "" : ", @pPayerBankFK=" + Utils.valNull(PayerBankFK_1.ToString(),true))
                    + (PayerBankFK_2==null? "" : ", @pPayerBankFK=" + Utils.valNull(PayerBankFK_2.ToString(),true))
                    + (PayeeBankAccountFK_1==null? "" : ", @pPayeeBankAccountFK=" + Utils.valNull(PayeeBankAccountFK_1.ToString(),true))
                    + (PayeeBankAccountFK_2==null? "" : ", @pPayeeBankAccountFK=" + Utils.valNull(PayeeBankAccountFK_2.ToString(),true))
                    + (PaymentStartDate_1==null? "" : ", @pPaymentStartDate=" + Utils.valNull(Utils.ToDateString(PaymentStartDate_1)))
                    + (PaymentStartDate_2==null? "" : ", @pPaymentStartDate=" + Utils.valNull(Utils.ToDateString(PaymentStartDate_2)))
                    + (PaymentEndDate_1==null? "" : ", @pPaymentEndDate=" + Utils.valNull(Utils.ToDateString(PaymentEndDate_1)))
                    + (PaymentEndDate_2==null? "" : ", @pPaymentEndDate=" + Utils.valNull(Utils.ToDateString(PaymentEndDate_2)))
                    + (BillItemFK_1==null? "" : ", @pBillItemFK=" + Utils.valNull(BillItemFK_1.ToString(),true))
                    + (BillItemFK_2==null? "" : ", @pBillItemFK=" + Utils.valNull(BillItemFK_2.ToString(),true))
                    + (ProcessingFeePercent_1==null? "" : ", @pProcessingFeePercent=" + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeePercent_2==null? "" : ", @pProcessingFeePercent=" + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeMinAmount_1==null? "" : ", @pProcessingFeeMinAmount=" + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeMinAmount_2==null? "" : ", @pProcessingFeeMinAmount=" + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeFixedAmount_1==null? "" : ", @pProcessingFeeFixedAmount=" + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeFixedAmount_2==null? "" : ", @pProcessingFeeFixedAmount=" + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeMaxAmount_1==null? "" : ", @pProcessingFeeMaxAmount=" + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (ProcessingFeeMaxAmount_2==null? "" : ", @pProcessingFeeMaxAmount=" + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (PayeeAmountPercent_1==null? "" : ", @pPayeeAmountPercent=" + Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (PayeeAmountPercent_2==null? "" : ", @pPayeeAmountPercent=" + Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (PayeeAmountFixed_1==null? "" : ", @pPayeeAmountFixed=" + Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    + (PayeeAmountFixed_2==null? "" : ", @pPayeeAmountFixed=" + Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                    ;
        }


        #region Properties

        /// <summary>
        /// Lower bound of the EntryID range; EntryID_2 holds the upper bound. The pattern ^\d+$
        /// accepts digits only, so a negative value such as -3 fails validation. Null passes,
        /// because RegularExpressionAttribute treats null as valid, and Search() then leaves the
        /// field out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BillerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillerFK_1 { get; set; }

        [Display(Name = "BillHeaderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillHeaderFK_1 { get; set; }

        [Display(Name = "PayerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerBankFK_1 { get; set; }

        [Display(Name = "PayeeBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayeeBankAccountFK_1 { get; set; }

        /// <summary>
        /// Dates show as a two-digit day, the abbreviated month name and a four-digit year, both
        /// when displayed and when edited. The month name follows the current culture.
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentStartDate_1 { get; set; }

        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentEndDate_1 { get; set; }

        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1 { get; set; }

        /// <summary>
        /// Percent values show four decimals in both display and edit mode, so 1.5 appears as
        /// 1.5000.
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeePercent_1 { get; set; }

        /// <summary>
        /// Amounts show two decimals in both display and edit mode, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMinAmount_1 { get; set; }

        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }

        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMaxAmount_1 { get; set; }

        [Display(Name = "PayeeAmountPercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayeeAmountPercent_1 { get; set; }

        [Display(Name = "PayeeAmountFixed")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PayeeAmountFixed_1 { get; set; }



        /// <summary>
        /// Upper bound of the range begun by EntryID_1. GenericCompare requires it to be greater
        /// than or equal to the lower bound, so 5 and 10 pass while 10 and 5 fail with the message
        /// below. It carries the same display name as EntryID_1 so both bounds share one label.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BillerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillerFK_2 { get; set; }

        [Display(Name = "BillHeaderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillHeaderFK_2 { get; set; }

        [Display(Name = "PayerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerBankFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayerBankFK_2 { get; set; }

        [Display(Name = "PayeeBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayeeBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayeeBankAccountFK_2 { get; set; }

        /// <summary>
        /// Upper bound of the start-date range; it must not fall before PaymentStartDate_1.
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentStartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentStartDate_2 { get; set; }

        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentEndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentEndDate_2 { get; set; }

        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillItemFK_2 { get; set; }

        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeePercent_2 { get; set; }

        [Display(Name = "ProcessingFeeMinAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMinAmount_2 { get; set; }

        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }

        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }

        [Display(Name = "PayeeAmountPercent")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayeeAmountPercent_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountPercent_2 { get; set; }

        [Display(Name = "PayeeAmountFixed")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayeeAmountFixed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountFixed_2 { get; set; }

        #endregion
    }
}
