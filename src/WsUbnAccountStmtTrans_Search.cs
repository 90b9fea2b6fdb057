using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbnAccountStmtTrans_Search
    {
        private int? _EntryID;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
            }
        }


        private int? _WsUbnAccountStmtFK;

        [Display(Name = "WsUbnAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsUbnAccountStmtFK_1
        {
            get
            {
                return _WsUbnAccountStmtFK;
            }
            set
            {
                _WsUbnAccountStmtFK = value;
            }
        }


        private string _RefNo;

        [Display(Name = "RefNo")]
        [MaxLength(50)]
        public string RefNo_1
        {
            get
            {
                return _RefNo;
            }
            set
            {
                _RefNo = value;
            }
        }

        private decimal? _Lodgement;

        [Display(Name = "Lodgement")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Lodgement_1
        {
            get
            {
                return _Lodgement;
            }
            set
            {
                _Lodgement = value;
            }
        }


        private decimal? _Withdraw;

        [Display(Name = "Withdraw")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Withdraw_1
        {
            get
            {
                return _Withdraw;
            }
            set
            {
                _Withdraw = value;
            }
        }


        private string _Narration;

        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_1
        {
            get
            {
                return _Narration;
            }
            set
            {
                _Narration = value;
            }
        }


        private DateTime? _TxnDate;

        [Display(Name = "TxnDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TxnDate_1
        {
            get
            {
                return _TxnDate;
            }
            set
            {
                _TxnDate = value;
            }
        }


        private DateTime? _ValueDate;

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1
        {
            get
            {
                return _ValueDate;
            }
            set
            {
                _ValueDate = value;
            }
        }


        private int? _xrownumber;

        [Display(Name = "xrownumber")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? xrownumber_1
        {
            get
            {
                return _xrownumber;
            }
            set
            {
                _xrownumber = value;
            }
        }


        private decimal? _DrXybalance;

        [Display(Name = "DrXybalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrXybalance_1
        {
            get
            {
                return _DrXybalance;
            }
            set
            {
                _DrXybalance = value;
            }
        }


        private string _TransPartyBankSortcode;

        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_1
        {
            get
            {
                return _TransPartyBankSortcode;
            }
            set
            {
                _TransPartyBankSortcode = value;
            }
        }


        private string _TransPartyBankAccountNumber;

        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_1
        {
            get
            {
                return _TransPartyBankAccountNumber;
            }
            set
            {
                _TransPartyBankAccountNumber = value;
            }
        }


        private string _TransPartyEmailCsv;

        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_1
        {
            get
            {
                return _TransPartyEmailCsv;
            }
            set
            {
                _TransPartyEmailCsv = value;
            }
        }


        private string _TransPartyPhoneCsv;

        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_1
        {
            get
            {
                return _TransPartyPhoneCsv;
            }
            set
            {
                _TransPartyPhoneCsv = value;
            }
        }


        private string _BankUniqueID;

        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_1
        {
            get
            {
                return _BankUniqueID;
            }
            set
            {
                _BankUniqueID = value;
            }
        }


        private int? _TransPartyBankAccountFK;

        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK_1
        {
            get
            {
                return _TransPartyBankAccountFK;
            }
            set
            {
                _TransPartyBankAccountFK = value;
            }
        }


        private decimal? _CrXybalance;

        [Display(Name = "CrXybalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrXybalance_1
        {
            get
            {
                return _CrXybalance;
            }
            set
            {
                _CrXybalance = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private int? _EntryID_2;
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private int? _WsUbnAccountStmtFK_2;
        #endif

        [Display(Name = "WsUbnAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsUbnAccountStmtFK_1")]
        public int? WsUbnAccountStmtFK_2
        {
            get
            {
                return _WsUbnAccountStmtFK_2;
            }
            set
            {
                _WsUbnAccountStmtFK_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _RefNo_2;
        #endif

        [Display(Name = "RefNo")]
        [MaxLength(50)]
        public string RefNo_2
        {
            get
            {
                return _RefNo_2;
            }
            set
            {
                _RefNo_2 = value;
            }
        }

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private decimal? _Lodgement_2;
        #endif

        [Display(Name = "Lodgement")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Lodgement_1")]
        public decimal? Lodgement_2
        {
            get
            {
                return _Lodgement_2;
            }
            set
            {
                _Lodgement_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private decimal? _Withdraw_2;
        #endif

        [Display(Name = "Withdraw")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Withdraw_1")]
        public decimal? Withdraw_2
        {
            get
            {
                return _Withdraw_2;
            }
            set
            {
                _Withdraw_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _Narration_2;
        #endif

        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_2
        {
            get
            {
                return _Narration_2;
            }
            set
            {
                _Narration_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private DateTime? _TxnDate_2;
        #endif

        [Display(Name = "TxnDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TxnDate_1")]
        public DateTime? TxnDate_2
        {
            get
            {
                return _TxnDate_2;
            }
            set
            {
                _TxnDate_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private DateTime? _ValueDate_2;
        #endif

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ValueDate_1")]
        public DateTime? ValueDate_2
        {
            get
            {
                return _ValueDate_2;
            }
            set
            {
                _ValueDate_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private int? _xrownumber_2;
        #endif

        [Display(Name = "xrownumber")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "xrownumber_1")]
        public int? xrownumber_2
        {
            get
            {
                return _xrownumber_2;
            }
            set
            {
                _xrownumber_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private decimal? _DrXybalance_2;
        #endif

        [Display(Name = "DrXybalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrXybalance_1")]
        public decimal? DrXybalance_2
        {
            get
            {
                return _DrXybalance_2;
            }
            set
            {
                _DrXybalance_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _TransPartyBankSortcode_2;
        #endif

        [Display(Name = "TransPartyBankSortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode_2
        {
            get
            {
                return _TransPartyBankSortcode_2;
            }
            set
            {
                _TransPartyBankSortcode_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _TransPartyBankAccountNumber_2;
        #endif

        [Display(Name = "TransPartyBankAccountNumber")]
        [MaxLength(50)]
        public string TransPartyBankAccountNumber_2
        {
            get
            {
                return _TransPartyBankAccountNumber_2;
            }
            set
            {
                _TransPartyBankAccountNumber_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _TransPartyEmailCsv_2;
        #endif

        [Display(Name = "TransPartyEmailCsv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv_2
        {
            get
            {
                return _TransPartyEmailCsv_2;
            }
            set
            {
                _TransPartyEmailCsv_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _TransPartyPhoneCsv_2;
        #endif

        [Display(Name = "TransPartyPhoneCsv")]
        [MaxLength(800)]
        public string TransPartyPhoneCsv_2
        {
            get
            {
                return _TransPartyPhoneCsv_2;
            }
            set
            {
                _TransPartyPhoneCsv_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private string _BankUniqueID_2;
        #endif

        [Display(Name = "BankUniqueID")]
        [MaxLength(100)]
        public string BankUniqueID_2
        {
            get
            {
                return _BankUniqueID_2;
            }
            set
            {
                _BankUniqueID_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private int? _TransPartyBankAccountFK_2;
        #endif

        [Display(Name = "TransPartyBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransPartyBankAccountFK_1")]
        public int? TransPartyBankAccountFK_2
        {
            get
            {
                return _TransPartyBankAccountFK_2;
            }
            set
            {
                _TransPartyBankAccountFK_2 = value;
            }
        }


        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        private decimal? _CrXybalance_2;
        #endif

        [Display(Name = "CrXybalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrXybalance_1")]
        public decimal? CrXybalance_2
        {
            get
            {
                return _CrXybalance_2;
            }
            set
            {
                _CrXybalance_2 = value;
            }
        }


        private string _Sys_DataAccessSP = "sp_Base_WsUbnAccountStmtTrans_SEL";
        public string SysDataSP
        {
            private get
            {
                return _Sys_DataAccessSP;
            }
            set
            {
                _Sys_DataAccessSP = value;
            }
        }

        public string Search()
        {
            return SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                           (EntryID_1.HasValue ? ", @WsUbnAccountStmtTrans_EntryID = " + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", @WsUbnAccountStmtTrans_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (WsUbnAccountStmtFK_1.HasValue ? ", @WsUbnAccountStmt_EntryID = " + Utils.valNull(WsUbnAccountStmtFK_1.ToString(), true) : "")
            + (WsUbnAccountStmtFK_2.HasValue ? ", @WsUbnAccountStmt_EntryID_2 = " + Utils.valNull(WsUbnAccountStmtFK_2.ToString(), true) : "")
            + (RefNo_1 != null ? ", @WsUbnAccountStmtTrans_RefNo = " + Utils.valNull(RefNo_1, false) : "")
            + (Lodgement_1.HasValue ? ", @WsUbnAccountStmtTrans_Lodgement = " + Utils.valNull(Lodgement_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Lodgement_2.HasValue ? ", @WsUbnAccountStmtTrans_Lodgement_2 = " + Utils.valNull(Lodgement_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Withdraw_1.HasValue ? ", @WsUbnAccountStmtTrans_Withdraw = " + Utils.valNull(Withdraw_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Withdraw_2.HasValue ? ", @WsUbnAccountStmtTrans_Withdraw_2 = " + Utils.valNull(Withdraw_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Narration_1 != null ? ", @WsUbnAccountStmtTrans_Narration = " + Utils.valNull(Narration_1, false) : "")
            + (TxnDate_1.HasValue ? ", @WsUbnAccountStmtTrans_TxnDate = " + Utils.valNull(Utils.ToDateString(TxnDate_1)) : "")
            + (TxnDate_2.HasValue ? ", @WsUbnAccountStmtTrans_TxnDate_2 = " + Utils.valNull(Utils.ToDateString(TxnDate_2)) : "")
            + (ValueDate_1.HasValue ? ", @WsUbnAccountStmtTrans_ValueDate = " + Utils.valNull(Utils.ToDateString(ValueDate_1)) : "")
            + (ValueDate_2.HasValue ? ", @WsUbnAccountStmtTrans_ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)) : "")
            + (xrownumber_1.HasValue ? ", @WsUbnAccountStmtTrans_xrownumber = " + Utils.valNull(xrownumber_1.ToString(), true) : "")
            + (xrownumber_2.HasValue ? ", @WsUbnAccountStmtTrans_xrownumber_2 = " + Utils.valNull(xrownumber_2.ToString(), true) : "")
            + (DrXybalance_1.HasValue ? ", @WsUbnAccountStmtTrans_DrXybalance = " + Utils.valNull(DrXybalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (DrXybalance_2.HasValue ? ", @WsUbnAccountStmtTrans_DrXybalance_2 = " + Utils.valNull(DrXybalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TransPartyBankSortcode_1 != null ? ", @WsUbnAccountStmtTrans_TransPartyBankSortcode = " + Utils.valNull(TransPartyBankSortcode_1, false) : "")
            + (TransPartyBankAccountNumber_1 != null ? ", @WsUbnAccountStmtTrans_TransPartyBankAccountNumber = " + Utils.valNull(TransPartyBankAccountNumber_1, false) : "")
            + (TransPartyEmailCsv_1 != null ? ", @WsUbnAccountStmtTrans_TransPartyEmailCsv = " + Utils.valNull(TransPartyEmailCsv_1, false) : "")
            + (TransPartyPhoneCsv_1 != null ? ", @WsUbnAccountStmtTrans_TransPartyPhoneCsv = " + Utils.valNull(TransPartyPhoneCsv_1, false) : "")
            + (BankUniqueID_1 != null ? ", @WsUbnAccountStmtTrans_BankUniqueID = " + Utils.valNull(BankUniqueID_1, false) : "")
            + (TransPartyBankAccountFK_1.HasValue ? ", @WsUbnAccountStmtTransParty_EntryID = " + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true) : "")
            + (TransPartyBankAccountFK_2.HasValue ? ", @WsUbnAccountStmtTransParty_EntryID_2 = " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true) : "")
            + (CrXybalance_1.HasValue ? ", @WsUbnAccountStmtTrans_CrXybalance = " + Utils.valNull(CrXybalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (CrXybalance_2.HasValue ? ", @WsUbnAccountStmtTrans_CrXybalance_2 = " + Utils.valNull(CrXybalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
        }
    }
}
