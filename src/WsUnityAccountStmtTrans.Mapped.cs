using System.Linq;
using A;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsUnityAccountStmtTrans", Schema = "dbo")]
    public partial class WsUnityAccountStmtTrans
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _wsUnityAccountStmtFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _refNumber;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _transactionDate;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _valueDate;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _narration;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _transactionType;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _transPartyBankSortcode;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _transPartyBankAccountNumber;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _transPartyEmailCsv;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _transPartyPhoneCsv;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _bankUniqueID;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _transPartyBankAccountFK;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _drAmount;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _crAmount;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _drBalanceAfterTransaction;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _crBalanceAfterTransaction;
        public WsUnityAccountStmtTrans()
        {
        }
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _entryID; }
            set
            {
                _entryID = value;
            }
        }
        private WsUnityAccountStmt _wsUnityAccountStmtWsUnityAccountStmtFK;

        [ForeignKey("WsUnityAccountStmtWsUnityAccountStmtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Unity Account Stmt")]
        [Required()]
        public int WsUnityAccountStmtFK
        {
            get { return _wsUnityAccountStmtFK; }
            set
            {
                _wsUnityAccountStmtFK = value;
            }
        }
        [Display(Name = "Ref Number")]
        [MaxLength(50)]
        [Required()]
        public string RefNumber
        {
            get { return _refNumber; }
            set
            {
                _refNumber = value;
            }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Transaction Date")]
        [DataType(DataType.Date)]
        [Required()]
        public DateTime TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                _transactionDate = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate
        {
            get { return _valueDate; }
            set
            {
                _valueDate = value;
            }
        }
        [Required()]
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration
        {
            get { return _narration; }
            set
            {
                _narration = value;
            }
        }
        [Required()]
        [Display(Name = "Transaction Type")]
        [MaxLength(10)]
        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                _transactionType = value;
            }
        }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _createdBy; }
            set
            {
                _createdBy = value;
            }
        }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _createdOn; }
            set
            {
                _createdOn = value;
            }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _updatedBy; }
            set
            {
                _updatedBy = value;
            }
        }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _updatedOn; }
            set
            {
                _updatedOn = value;
            }
        }
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                _isDeleted = value;
            }
        }
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion
        {
            get { return _sysRowVersion; }
            set
            {
                _sysRowVersion = value;
            }
        }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _sysRef; }
            set
            {
                _sysRef = value;
            }
        }
        [MaxLength(50)]
        [Display(Name = "Trans Party Bank Sortcode")]
        public string TransPartyBankSortcode
        {
            get { return _transPartyBankSortcode; }
            set
            {
                _transPartyBankSortcode = value;
            }
        }
        [MaxLength(50)]
        [Display(Name = "Trans Party Bank Account Number")]
        public string TransPartyBankAccountNumber
        {
            get { return _transPartyBankAccountNumber; }
            set
            {
                _transPartyBankAccountNumber = value;
            }
        }
        [RegularExpression("^\\s*[^@\\s,]+@[^@\\s,]+(\\s*,\\s*[^@\\s,]+@[^@\\s,]+)*\\s*,?\\s*$", ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Trans Party Email Csv")]
        [MaxLength(800)]
        public string TransPartyEmailCsv
        {
            get { return _transPartyEmailCsv; }
            set
            {
                _transPartyEmailCsv = value;
            }
        }
        [MaxLength(800)]
        [Display(Name = "Trans Party Phone Csv")]
        [DataType(DataType.MultilineText)]
        public string TransPartyPhoneCsv
        {
            get { return _transPartyPhoneCsv; }
            set
            {
                _transPartyPhoneCsv = value;
            }
        }
        [Display(Name = "Bank Unique ID")]
        [MaxLength(100)]
        public string BankUniqueID
        {
            get { return _bankUniqueID; }
            set
            {
                _bankUniqueID = value;
            }
        }
        private CustomerBankAccount _customerBankAccountTransPartyBankAccountFK;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Trans Party Bank Account")]
        public int? TransPartyBankAccountFK
        {
            get { return _transPartyBankAccountFK; }
            set
            {
                _transPartyBankAccountFK = value;
            }
        }
        [DataType(DataType.Currency)]
        [Display(Name = "Dr Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAmount
        {
            get { return _drAmount; }
            set
            {
                _drAmount = value;
            }
        }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Cr Amount")]
        [DataType(DataType.Currency)]
        public decimal? CrAmount
        {
            get { return _crAmount; }
            set
            {
                _crAmount = value;
            }
        }
        [Display(Name = "Dr Balance After Transaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? DrBalanceAfterTransaction
        {
            get { return _drBalanceAfterTransaction; }
            set
            {
                _drBalanceAfterTransaction = value;
            }
        }
        [DataType(DataType.Currency)]
        [Display(Name = "Cr Balance After Transaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalanceAfterTransaction
        {
            get { return _crBalanceAfterTransaction; }
            set
            {
                _crBalanceAfterTransaction = value;
            }
        }
        public string _ModelName
        {
            get
            {
                return OTWB.B(1142409);
            }
        }
        public string _TableName
        {
            get
            {
                return OTWB.B(1142456);
            }
        }
        public string _SelectSQL
        {
            get
            {
                return OTWB.B(1142507);
            }
        }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        #if REPEAT // built in WsUnityAccountStmtTrans.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string urlParams = OTWB.B(8419)
             + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109))
             + (WsUnityAccountStmtFK >= 1 ? (withParents == true ? OTWB.B(1142647) + WsUnityAccountStmtWsUnityAccountStmtFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1142596) + WsUnityAccountStmtFK.ToString() + OTWB.B(6461)) : "")
             + (!string.IsNullOrEmpty(RefNumber) ? OTWB.B(1142698) + RefNumber + OTWB.B(6461) : OTWB.B(1142727))
             + OTWB.B(225004) + TransactionDate.ToString() + OTWB.B(6461) + (ValueDate != null ? OTWB.B(225045) + ValueDate.ToString() + OTWB.B(6461) : OTWB.B(225074))
             + (!string.IsNullOrEmpty(Narration) ? OTWB.B(225169) + Narration + OTWB.B(6461) : OTWB.B(225198))
             + (!string.IsNullOrEmpty(TransactionType) ? OTWB.B(1142758) + TransactionType + OTWB.B(6461) : OTWB.B(1142799))
             + (CreatedBy != null ? OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461) : OTWB.B(15897))
             + (CreatedOn != null ? OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461) : OTWB.B(15957))
             + (UpdatedBy != null ? OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461) : OTWB.B(16017))
             + (UpdatedOn != null ? OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461) : OTWB.B(16077))
             + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
             + (!string.IsNullOrEmpty(SysRef) ? OTWB.B(16176) + SysRef + OTWB.B(6461) : OTWB.B(16199))
             + (!string.IsNullOrEmpty(TransPartyBankSortcode) ? OTWB.B(1099148) + TransPartyBankSortcode + OTWB.B(6461) : OTWB.B(1099203))
             + (!string.IsNullOrEmpty(TransPartyBankAccountNumber) ? OTWB.B(1099260) + TransPartyBankAccountNumber + OTWB.B(6461) : OTWB.B(1099325))
             + (!string.IsNullOrEmpty(TransPartyEmailCsv) ? OTWB.B(1099392) + TransPartyEmailCsv + OTWB.B(6461) : OTWB.B(1099439))
             + (!string.IsNullOrEmpty(TransPartyPhoneCsv) ? OTWB.B(1099488) + TransPartyPhoneCsv + OTWB.B(6461) : OTWB.B(1099535))
             + (!string.IsNullOrEmpty(BankUniqueID) ? OTWB.B(865435) + BankUniqueID + OTWB.B(6461) : OTWB.B(865470))
             + (TransPartyBankAccountFK != null ? (withParents == true ? OTWB.B(865564) + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(865507) + TransPartyBankAccountFK.ToString() + OTWB.B(6461)) : "")
             + (DrAmount != null ? OTWB.B(1142842) + DrAmount.ToString() + OTWB.B(6461) : OTWB.B(1142869))
             + (CrAmount != null ? OTWB.B(1142898) + CrAmount.ToString() + OTWB.B(6461) : OTWB.B(1142925))
             + (DrBalanceAfterTransaction != null ? OTWB.B(1142954) + DrBalanceAfterTransaction.ToString() + OTWB.B(6461) : OTWB.B(1143015))
             + (CrBalanceAfterTransaction != null ? OTWB.B(1143078) + CrBalanceAfterTransaction.ToString() + OTWB.B(6461) : OTWB.B(1143139))
             + OTWB.B(16224);
            return urlParams;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        [ForeignKey("WsUnityAccountStmtFK")]
        [InverseProperty("WsUnityAccountStmtTransWsUnityAccountStmtFKs")]
        public virtual WsUnityAccountStmt WsUnityAccountStmtWsUnityAccountStmtFK
        {
            get
            {
                if (this.WsUnityAccountStmtFK >= 1)
                {
                    if (_wsUnityAccountStmtWsUnityAccountStmtFK == null) _wsUnityAccountStmtWsUnityAccountStmtFK = Models.DTO.WsUnityAccountStmt_X(
                       OTWB.B(1143202) + WsUnityAccountStmtFK.ToString()).FirstOrDefault();
                }
                else
                {
                    _wsUnityAccountStmtWsUnityAccountStmtFK = null;      
                }
                return _wsUnityAccountStmtWsUnityAccountStmtFK;
            }
        }
        
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsUnityAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                if (this.TransPartyBankAccountFK != null)
                {
                    if (_customerBankAccountTransPartyBankAccountFK == null) _customerBankAccountTransPartyBankAccountFK = Models.DTO.CustomerBankAccount_X(
                       OTWB.B(22075) + TransPartyBankAccountFK.ToString()).FirstOrDefault();
                }
                else
                {
                    _customerBankAccountTransPartyBankAccountFK = null;      
                }
                return _customerBankAccountTransPartyBankAccountFK;
            }
        }

        private static string sysDataSP = OTWB.B(1143265);
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
