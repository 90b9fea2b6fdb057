using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CsvTaxTrans_Search

    {
        public CsvTaxTrans_Search()
        {

        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CbnCode")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CbnCode_1 { get; set; }
        [Display(Name = "DownloadDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DownloadDate_1 { get; set; }
        [Display(Name = "UniqueSystemID")]
        [MaxLength(50)]
        public string UniqueSystemID_1 { get; set; }
        [Display(Name = "PayerNuban")]
        [MaxLength(50)]
        public string PayerNuban_1 { get; set; }
        [Display(Name = "PayeeNuban")]
        [MaxLength(50)]
        public string PayeeNuban_1 { get; set; }
        [Display(Name = "CurrencyName")]
        [MaxLength(50)]
        public string CurrencyName_1 { get; set; }
        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount_1 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1 { get; set; }
        [Display(Name = "TransactionNotes")]
        [MaxLength(250)]
        public string TransactionNotes_1 { get; set; }
        [Display(Name = "IncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? IncomeAmount_1 { get; set; }
        [Display(Name = "TaxTransRef")]
        [MaxLength(50)]
        public string TaxTransRef_1 { get; set; }
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_1 { get; set; }
        [Display(Name = "TaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxAmount_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CbnCode")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CbnCode_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CbnCode_2 { get; set; }
        [Display(Name = "DownloadDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DownloadDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DownloadDate_2 { get; set; }
        [Display(Name = "UniqueSystemID")]
        [MaxLength(50)]
        public string UniqueSystemID_2 { get; set; }
        [Display(Name = "PayerNuban")]
        [MaxLength(50)]
        public string PayerNuban_2 { get; set; }
        [Display(Name = "PayeeNuban")]
        [MaxLength(50)]
        public string PayeeNuban_2 { get; set; }
        [Display(Name = "CurrencyName")]
        [MaxLength(50)]
        public string CurrencyName_2 { get; set; }
        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TransactionAmount_2 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransactionDate_2 { get; set; }
        [Display(Name = "TransactionNotes")]
        [MaxLength(250)]
        public string TransactionNotes_2 { get; set; }
        [Display(Name = "IncomeAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "IncomeAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? IncomeAmount_2 { get; set; }
        [Display(Name = "TaxTransRef")]
        [MaxLength(50)]
        public string TaxTransRef_2 { get; set; }
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_2 { get; set; }
        [Display(Name = "TaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TaxAmount_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        string _STS = "spCsvTaxTrans_Search";
        #if REPEAT // built in CsvTaxTrans.cs
        public string SysDataSP { private get { return _STS; } set { _STS = value; } }
        #endif

        #if REPEAT // built in CsvTaxTrans.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @Mode=\"LST\", @LoginUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                 + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                 + (CbnCode_1 == null ? "" : ", @CbnCode_1=" + MyCode.Utils.valNull(CbnCode_1.ToString(), true))
                 + (CbnCode_2 == null ? "" : ", @CbnCode_2=" + MyCode.Utils.valNull(CbnCode_2.ToString(), true))
                 + (DownloadDate_1 == null ? "" : ", @DownloadDate_1=" + MyCode.Utils.valNull(DownloadDate_1.ToDateString()))
                 + (DownloadDate_2 == null ? "" : ", @DownloadDate_2=" + MyCode.Utils.valNull(DownloadDate_2.ToDateString()))
                 + (UniqueSystemID_1 == null ? "" : ", @UniqueSystemID_1=" + MyCode.Utils.valNull(UniqueSystemID_1))
                 + (PayerNuban_1 == null ? "" : ", @PayerNuban_1=" + MyCode.Utils.valNull(PayerNuban_1))
                 + (PayeeNuban_1 == null ? "" : ", @PayeeNuban_1=" + MyCode.Utils.valNull(PayeeNuban_1))
                 + (CurrencyName_1 == null ? "" : ", @CurrencyName_1=" + MyCode.Utils.valNull(CurrencyName_1))
                 + (TransactionAmount_1 == null ? "" : ", @TransactionAmount_1=" + MyCode.Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (TransactionAmount_2 == null ? "" : ", @TransactionAmount_2=" + MyCode.Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (TransactionDate_1 == null ? "" : ", @TransactionDate_1=" + MyCode.Utils.valNull(TransactionDate_1.ToDateString()))
                 + (TransactionDate_2 == null ? "" : ", @TransactionDate_2=" + MyCode.Utils.valNull(TransactionDate_2.ToDateString()))
                 + (TransactionNotes_1 == null ? "" : ", @TransactionNotes_1=" + MyCode.Utils.valNull(TransactionNotes_1))
                 + (IncomeAmount_1 == null ? "" : ", @IncomeAmount_1=" + MyCode.Utils.valNull(IncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (IncomeAmount_2 == null ? "" : ", @IncomeAmount_2=" + MyCode.Utils.valNull(IncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (TaxTransRef_1 == null ? "" : ", @TaxTransRef_1=" + MyCode.Utils.valNull(TaxTransRef_1))
                 + (TaxTypeName_1 == null ? "" : ", @TaxTypeName_1=" + MyCode.Utils.valNull(TaxTypeName_1))
                 + (TaxAmount_1 == null ? "" : ", @TaxAmount_1=" + MyCode.Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (TaxAmount_2 == null ? "" : ", @TaxAmount_2=" + MyCode.Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                 + (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1));

        }
        #endif
    }

}
