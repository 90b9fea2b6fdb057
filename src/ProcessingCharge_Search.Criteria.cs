using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProcessingCharge_Search
    {
        #region Variables
        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "DebitAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DebitAccountFK_1 { get; set; }
        #endif

        [Display(Name = "TransactionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? TransactionDate_1 { get; set; }

        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "TransactionReference")]
        [MaxLength(50)]
        public string TransactionReference_1 { get; set; }
        #endif

        [Display(Name = "TotalDebitAmount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal? TotalDebitAmount_1 { get; set; }

        [Display(Name = "ProcessingChargeAmount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public decimal? ProcessingChargeAmount_1 { get; set; }

        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "ProcessingChargeAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingChargeAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in ProcessingCharge_Search.cs
        [Display(Name = "BankTransactionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankTransactionFK_1 { get; set; }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "DebitAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DebitAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DebitAccountFK_2 { get; set; }

        [Display(Name = "TransactionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransactionDate_2 { get; set; }

        [Display(Name = "TransactionReference")]
        [MaxLength(50)]
        public string TransactionReference_2 { get; set; }

        [Display(Name = "TotalDebitAmount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TotalDebitAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TotalDebitAmount_2 { get; set; }

        [Display(Name = "ProcessingChargeAmount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingChargeAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ProcessingChargeAmount_2 { get; set; }

        [Display(Name = "ProcessingChargeAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingChargeAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingChargeAccountFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "BankTransactionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankTransactionFK_2 { get; set; }

        public string SysDataSP { private get; set; } = "msSet_ERPData 'viModel_Search ProcessingCharge'";
        #endregion


        public string Search()
        {
            return
                 SysDataSP
               + ", " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
               + ", " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")

               + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (!DebitAccountFK_1.HasValue ? "" : ", @DebitAccountFK_1 = " + MyCode.Utils.valNull(DebitAccountFK_1.ToString(), true))
               + (!DebitAccountFK_2.HasValue ? "" : ", @DebitAccountFK_2 = " + MyCode.Utils.valNull(DebitAccountFK_2.ToString(), true))
               + (!TransactionDate_1.HasValue ? "" : ", @TransactionDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_1)))
               + (!TransactionDate_2.HasValue ? "" : ", @TransactionDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_2)))
               + ((TransactionReference_1 == null && TransactionReference_1 == null) ? "" : ", @TransactionReference_1 = " + MyCode.Utils.valNull(TransactionReference_1, false))
               + (!TotalDebitAmount_1.HasValue ? "" : ", @TotalDebitAmount_1 = " + MyCode.Utils.valNull(TotalDebitAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
               + (!TotalDebitAmount_2.HasValue ? "" : ", @TotalDebitAmount_2 = " + MyCode.Utils.valNull(TotalDebitAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
               + (!ProcessingChargeAmount_1.HasValue ? "" : ", @ProcessingChargeAmount_1 = " + MyCode.Utils.valNull(ProcessingChargeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
               + (!ProcessingChargeAmount_2.HasValue ? "" : ", @ProcessingChargeAmount_2 = " + MyCode.Utils.valNull(ProcessingChargeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
               + (!ProcessingChargeAccountFK_1.HasValue ? "" : ", @ProcessingChargeAccountFK_1 = " + MyCode.Utils.valNull(ProcessingChargeAccountFK_1.ToString(), true))
               + (!ProcessingChargeAccountFK_2.HasValue ? "" : ", @ProcessingChargeAccountFK_2 = " + MyCode.Utils.valNull(ProcessingChargeAccountFK_2.ToString(), true))
               + ((Notes_1 == null && Notes_1 == null) ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))
               + (!BankTransactionFK_1.HasValue ? "" : ", @BankTransactionFK_1 = " + MyCode.Utils.valNull(BankTransactionFK_1.ToString(), true))
               + (!BankTransactionFK_2.HasValue ? "" : ", @BankTransactionFK_2 = " + MyCode.Utils.valNull(BankTransactionFK_2.ToString(), true))
               + "";
        }

    }

}
