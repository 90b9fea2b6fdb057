using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorAccountStmtTrans_Search
    {

        #region EntryID
        private int? v_EntryID_1;
        /// <summary>
        /// EntryID Start value
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => v_EntryID_1; set => v_EntryID_1 = value; }

        private int? v_EntryID_2;
        /// <summary>
        /// EntryID End value
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => v_EntryID_2; set => v_EntryID_2 = value; }
        #endregion
        #region WsElvedorAccountStmtFK
        private int? v_WsElvedorAccountStmtFK_1;
        /// <summary>
        /// WsElvedorAccountStmtFK Start value
        /// </summary>
        [Display(Name = "WsElvedorAccountStmtFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorAccountStmtFK_1 { get => v_WsElvedorAccountStmtFK_1; set => v_WsElvedorAccountStmtFK_1 = value; }

        private int? v_WsElvedorAccountStmtFK_2;
        /// <summary>
        /// WsElvedorAccountStmtFK End value
        /// </summary>
        [Display(Name = "WsElvedorAccountStmtFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         [GenericCompare(CompareToPropertyName = "WsElvedorAccountStmtFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsElvedorAccountStmtFK_2 { get => v_WsElvedorAccountStmtFK_2; set => v_WsElvedorAccountStmtFK_2 = value; }
        #endregion
        #region TransDate
        private DateTime? v_TransDate_1;
        /// <summary>
        /// TransDate  Start value
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get => v_TransDate_1; set => v_TransDate_1 = value; }

        private DateTime? v_TransDate_2;
        /// <summary>
        /// TransDate  End value
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
         [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get => v_TransDate_2; set => v_TransDate_2 = value; }
        #endregion
        #region ValueDate
        private DateTime? v_ValueDate_1;
        /// <summary>
        /// ValueDate  Start value
        /// </summary>
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get => v_ValueDate_1; set => v_ValueDate_1 = value; }

        private DateTime? v_ValueDate_2;
        /// <summary>
        /// ValueDate  End value
        /// </summary>
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
         [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get => v_ValueDate_2; set => v_ValueDate_2 = value; }
        #endregion
        #region Debit
        private decimal? v_Debit_1;
        /// <summary>
        /// Debit Start value
        /// </summary>
        [Display(Name = "Debit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Debit_1 { get => v_Debit_1; set => v_Debit_1 = value; }

        private decimal? v_Debit_2;
        /// <summary>
        /// Debit End value
        /// </summary>
        [Display(Name = "Debit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
         [GenericCompare(CompareToPropertyName = "Debit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Debit_2 { get => v_Debit_2; set => v_Debit_2 = value; }
        #endregion
        #region Credit
        private decimal? v_Credit_1;
        /// <summary>
        /// Credit Start value
        /// </summary>
        [Display(Name = "Credit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Credit_1 { get => v_Credit_1; set => v_Credit_1 = value; }

        private decimal? v_Credit_2;
        /// <summary>
        /// Credit End value
        /// </summary>
        [Display(Name = "Credit")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
         [GenericCompare(CompareToPropertyName = "Credit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Credit_2 { get => v_Credit_2; set => v_Credit_2 = value; }
        #endregion
        #region Remarks
        private string v_Remarks_1;
        /// <summary>
        /// Remarks Start value
        /// </summary>
        [Display(Name = "Remarks")]
        [MaxLength(150)]
        public string Remarks_1 { get => v_Remarks_1; set => v_Remarks_1 = value; }

        private string v_Remarks_2;
        /// <summary>
        /// Remarks End value
        /// </summary>
        [Display(Name = "Remarks")]
        [MaxLength(150)]
        public string Remarks_2 { get => v_Remarks_2; set => v_Remarks_2 = value; }

        #endregion
        #region Reference
        private string v_Reference_1;
        /// <summary>
        /// Reference Start value
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get => v_Reference_1; set => v_Reference_1 = value; }

        private string v_Reference_2;
        /// <summary>
        /// Reference End value
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get => v_Reference_2; set => v_Reference_2 = value; }

        #endregion
        #region TransPartyBankSortcode
        private string v_TransPartyBankSortcode_1;
        /// <summary>
        /// TransPartyBankSortcode Start value
        /// </summary>
        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1 { get => v_TransPartyBankSortcode_1; set => v_TransPartyBankSortcode_1 = value; }

        private string v_TransPartyBankSortcode_2;
        /// <summary>
        /// TransPartyBankSortcode End value
        /// </summary>
        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_2 { get => v_TransPartyBankSortcode_2; set => v_TransPartyBankSortcode_2 = value; }

        #endregion
        #region TransPartyBankAccountNumber
        private string v_TransPartyBankAccountNumber_1;
        /// <summary>
        /// TransPartyBankAccountNumber Start value
        /// </summary>
        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_1 { get => v_TransPartyBankAccountNumber_1; set => v_TransPartyBankAccountNumber_1 = value; }

        private string v_TransPartyBankAccountNumber_2;
        /// <summary>
        /// TransPartyBankAccountNumber End value
        /// </summary>
        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_2 { get => v_TransPartyBankAccountNumber_2; set => v_TransPartyBankAccountNumber_2 = value; }

        #endregion
        #region TransPartyEmailCsv
        private string v_TransPartyEmailCsv_1;
        /// <summary>
        /// TransPartyEmailCsv Start value
        /// </summary>
        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_1 { get => v_TransPartyEmailCsv_1; set => v_TransPartyEmailCsv_1 = value; }

        private string v_TransPartyEmailCsv_2;
        /// <summary>
        /// TransPartyEmailCsv End value
        /// </summary>
        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_2 { get => v_TransPartyEmailCsv_2; set => v_TransPartyEmailCsv_2 = value; }

        #endregion
        #region TransPartyPhoneCsv
        private string v_TransPartyPhoneCsv_1;
        /// <summary>
        /// TransPartyPhoneCsv Start value
        /// </summary>
        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_1 { get => v_TransPartyPhoneCsv_1; set => v_TransPartyPhoneCsv_1 = value; }

        private string v_TransPartyPhoneCsv_2;
        /// <summary>
        /// TransPartyPhoneCsv End value
        /// </summary>
        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_2 { get => v_TransPartyPhoneCsv_2; set => v_TransPartyPhoneCsv_2 = value; }

        #endregion
        #region BankUniqueID
        private string v_BankUniqueID_1;
        /// <summary>
        /// BankUniqueID Start value
        /// </summary>
        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_1 { get => v_BankUniqueID_1; set => v_BankUniqueID_1 = value; }

        private string v_BankUniqueID_2;
        /// <summary>
        /// BankUniqueID End value
        /// </summary>
        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_2 { get => v_BankUniqueID_2; set => v_BankUniqueID_2 = value; }

        #endregion
        #region TransPartyBankAccountFK
        private int? v_TransPartyBankAccountFK_1;
        /// <summary>
        /// TransPartyBankAccountFK Start value
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1 { get => v_TransPartyBankAccountFK_1; set => v_TransPartyBankAccountFK_1 = value; }

        private int? v_TransPartyBankAccountFK_2;
        /// <summary>
        /// TransPartyBankAccountFK End value
        /// </summary>
        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         [GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TransPartyBankAccountFK_2 { get => v_TransPartyBankAccountFK_2; set => v_TransPartyBankAccountFK_2 = value; }
        #endregion
        #region DrBalance
        private decimal? v_DrBalance_1;
        /// <summary>
        /// DrBalance Start value
        /// </summary>
        [Display(Name = "DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? DrBalance_1 { get => v_DrBalance_1; set => v_DrBalance_1 = value; }

        private decimal? v_DrBalance_2;
        /// <summary>
        /// DrBalance End value
        /// </summary>
        [Display(Name = "DrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
         [GenericCompare(CompareToPropertyName = "DrBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DrBalance_2 { get => v_DrBalance_2; set => v_DrBalance_2 = value; }
        #endregion
        #region CrBalance
        private decimal? v_CrBalance_1;
        /// <summary>
        /// CrBalance Start value
        /// </summary>
        [Display(Name = "CrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? CrBalance_1 { get => v_CrBalance_1; set => v_CrBalance_1 = value; }

        private decimal? v_CrBalance_2;
        /// <summary>
        /// CrBalance End value
        /// </summary>
        [Display(Name = "CrBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
         [GenericCompare(CompareToPropertyName = "CrBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CrBalance_2 { get => v_CrBalance_2; set => v_CrBalance_2 = value; }
        #endregion
        /// <summary>
        /// SqlProc to get data
        /// </summary>
        private string v_SysDataSP = "pr_WsElvedorAccountStmtTrans_Search";

        /// <summary>
        /// Procedure name to get Metadata
        /// </summary>
        #if REPEAT // built in BackEndEntities.cs
        public string SysDataSP { private get { return v_SysDataSP; } set => v_SysDataSP = value; }
        #endif

        public string Search()
        {
            string result = "Exec "
                + this.SysDataSP
                + $" @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}"
                + $",@WsEntityFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (WsElvedorAccountStmtFK_1.HasValue ? ",@WsElvedorAccountStmtFK_1=" + Utils.valNull(this.WsElvedorAccountStmtFK_1.ToString(), true) : "")
                + (WsElvedorAccountStmtFK_2.HasValue ? ",@WsElvedorAccountStmtFK_2=" + Utils.valNull(this.WsElvedorAccountStmtFK_2.ToString(), true) : "")
                + (TransDate_1.HasValue ? ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)) : "")
                + (TransDate_2.HasValue ? ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)) : "")
                + (ValueDate_1.HasValue ? ",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1)) : "")
                + (ValueDate_2.HasValue ? ",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2)) : "")
                + (Debit_1.HasValue ? ",@Debit_1=" + Utils.valNull(this.Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Debit_2.HasValue ? ",@Debit_2=" + Utils.valNull(this.Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Credit_1.HasValue ? ",@Credit_1=" + Utils.valNull(this.Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Credit_2.HasValue ? ",@Credit_2=" + Utils.valNull(this.Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Remarks_1 != null ? ",@Remarks_1=" + Utils.valNull(this.Remarks_1, false) : "")
                + (Reference_1 != null ? ",@Reference_1=" + Utils.valNull(this.Reference_1, false) : "")
                + (TransPartyBankSortcode_1 != null ? ",@TransPartyBankSortcode_1=" + Utils.valNull(this.TransPartyBankSortcode_1, false) : "")
                + (TransPartyBankAccountNumber_1 != null ? ",@TransPartyBankAccountNumber_1=" + Utils.valNull(this.TransPartyBankAccountNumber_1, false) : "")
                + (TransPartyEmailCsv_1 != null ? ",@TransPartyEmailCsv_1=" + Utils.valNull(this.TransPartyEmailCsv_1, false) : "")
                + (TransPartyPhoneCsv_1 != null ? ",@TransPartyPhoneCsv_1=" + Utils.valNull(this.TransPartyPhoneCsv_1, false) : "")
                + (BankUniqueID_1 != null ? ",@BankUniqueID_1=" + Utils.valNull(this.BankUniqueID_1, false) : "")
                + (TransPartyBankAccountFK_1.HasValue ? ",@TransPartyBankAccountFK_1=" + Utils.valNull(this.TransPartyBankAccountFK_1.ToString(), true) : "")
                + (TransPartyBankAccountFK_2.HasValue ? ",@TransPartyBankAccountFK_2=" + Utils.valNull(this.TransPartyBankAccountFK_2.ToString(), true) : "")
                + (DrBalance_1.HasValue ? ",@DrBalance_1=" + Utils.valNull(this.DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DrBalance_2.HasValue ? ",@DrBalance_2=" + Utils.valNull(this.DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrBalance_1.HasValue ? ",@CrBalance_1=" + Utils.valNull(this.CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CrBalance_2.HasValue ? ",@CrBalance_2=" + Utils.valNull(this.CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                ;
            return result;
        }

    }

}
