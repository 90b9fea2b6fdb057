using System;
using System.ComponentModel.DataAnnotations;
using A;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class WsJalraviaAccountStmtTrans_Search
   {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "WsJalraviaAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsJalraviaAccountStmtFK_1 { get; set; }
        [Display(Name = "RefNumber")]
        [MaxLength(50)]
        public string RefNumber_1 { get; set; }
        [Display(Name = "TransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_1 { get; set; }
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }
        [Display(Name = "DrAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAmount_1 { get; set; }
        [Display(Name = "CrAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAmount_1 { get; set; }
        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_1 { get; set; }
        [Display(Name = "TransactionType")]
        [MaxLength(10)]
        public string TransactionType_1 { get; set; }
        [Display(Name = "DrBalanceAfterTransaction")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalanceAfterTransaction_1 { get; set; }
        [Display(Name = "CrBalanceAfterTransaction")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalanceAfterTransaction_1 { get; set; }
        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1 { get; set; }
        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_1 { get; set; }
        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_1 { get; set; }
        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_1 { get; set; }
        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_1 { get; set; }
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsJalraviaAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsJalraviaAccountStmtFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsJalraviaAccountStmtFK_2 { get; set; }
        [Display(Name = "RefNumber")]
        [MaxLength(50)]
        public string RefNumber_2 { get; set; }
        [Display(Name = "TransactionDate")]
        [GenericCompare(CompareToPropertyName = "TransactionDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransactionDate_2 { get; set; }
        [Display(Name = "ValueDate")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2 { get; set; }
        [Display(Name = "DrAmount")]
        [GenericCompare(CompareToPropertyName = "DrAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAmount_2 { get; set; }
        [Display(Name = "CrAmount")]
        [GenericCompare(CompareToPropertyName = "CrAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAmount_2 { get; set; }
        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_2 { get; set; }
        [Display(Name = "TransactionType")]
        [MaxLength(10)]
        public string TransactionType_2 { get; set; }
        [Display(Name = "DrBalanceAfterTransaction")]
        [GenericCompare(CompareToPropertyName = "DrBalanceAfterTransaction_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalanceAfterTransaction_2 { get; set; }
        [Display(Name = "CrBalanceAfterTransaction")]
        [GenericCompare(CompareToPropertyName = "CrBalanceAfterTransaction_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalanceAfterTransaction_2 { get; set; }
        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_2 { get; set; }
        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_2 { get; set; }
        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_2 { get; set; }
        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_2 { get; set; }
        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_2 { get; set; }
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TransPartyBankAccountFK_2 { get; set; }

        private String _SysDataSP = A.OTWB.B(1211350);
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsJalraviaAccountStmtTrans_Search.cs
        public String Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (WsJalraviaAccountStmtFK_1.HasValue ? A.OTWB.B(1211407) + ErpWeb.Services.MyCode.Utils.valNull(WsJalraviaAccountStmtFK_1.ToString(), true) : "") +
                (WsJalraviaAccountStmtFK_2.HasValue ? A.OTWB.B(1211462) + ErpWeb.Services.MyCode.Utils.valNull(WsJalraviaAccountStmtFK_2.ToString(), true) : "") +
                (RefNumber_1 != null ? A.OTWB.B(1143438) + ErpWeb.Services.MyCode.Utils.valNull(RefNumber_1, false) : "") +
                (TransactionDate_1.HasValue ? A.OTWB.B(228093) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)) : "") +
                (TransactionDate_2.HasValue ? A.OTWB.B(228140) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)) : "") +
                (ValueDate_1.HasValue ? A.OTWB.B(228187) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) : "") +
                (ValueDate_2.HasValue ? A.OTWB.B(228222) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) : "") +
                (DrAmount_1.HasValue ? A.OTWB.B(1143520) + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_1.ToString(), true) : "") +
                (DrAmount_2.HasValue ? A.OTWB.B(1143553) + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_2.ToString(), true) : "") +
                (CrAmount_1.HasValue ? A.OTWB.B(1143586) + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_1.ToString(), true) : "") +
                (CrAmount_2.HasValue ? A.OTWB.B(1143619) + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_2.ToString(), true) : "") +
                (Narration_1 != null ? A.OTWB.B(228331) + ErpWeb.Services.MyCode.Utils.valNull(Narration_1, false) : "") +
                (TransactionType_1 != null ? A.OTWB.B(1143473) + ErpWeb.Services.MyCode.Utils.valNull(TransactionType_1, false) : "") +
                (DrBalanceAfterTransaction_1.HasValue ? A.OTWB.B(1143652) + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_1.ToString(), true) : "") +
                (DrBalanceAfterTransaction_2.HasValue ? A.OTWB.B(1143719) + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_2.ToString(), true) : "") +
                (CrBalanceAfterTransaction_1.HasValue ? A.OTWB.B(1143786) + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_1.ToString(), true) : "") +
                (CrBalanceAfterTransaction_2.HasValue ? A.OTWB.B(1143853) + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_2.ToString(), true) : "") +
                (TransPartyBankSortcode_1 != null ? A.OTWB.B(1099924) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankSortcode_1, false) : "") +
                (TransPartyBankAccountNumber_1 != null ? A.OTWB.B(1099985) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false) : "") +
                (TransPartyEmailCsv_1 != null ? A.OTWB.B(1100056) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyEmailCsv_1, false) : "") +
                (TransPartyPhoneCsv_1 != null ? A.OTWB.B(1100109) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyPhoneCsv_1, false) : "") +
                (BankUniqueID_1 != null ? A.OTWB.B(866178) + ErpWeb.Services.MyCode.Utils.valNull(BankUniqueID_1, false) : "") +
                (TransPartyBankAccountFK_1.HasValue ? A.OTWB.B(866219) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true) : "") +
                (TransPartyBankAccountFK_2.HasValue ? A.OTWB.B(866282) + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true) : "");
        }
        #endif
   }
}
