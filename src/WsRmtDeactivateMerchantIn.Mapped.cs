using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Web.Mvc;
using MyCode = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region WsRmtDeactivateMerchantIn
    [Table("tbWsRmtDeactivateMerchantIn", Schema = "dbo")]
    public partial class WsRmtDeactivateMerchantIn
    {
        #region properties
        private int _EntryID;
        private int _WsRmtDeactivateMerchantHdrFK;
        private string _merchantId;
        private DateTime? _DatePosted;
        private string _TransactionId;
        private int _MerchantFK;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _sysDataSP = A.OTWB.B(992157);
        #endregion

        #if REPEAT // built in WsRmtDeactivateMerchantIn.cs
        public WsRmtDeactivateMerchantIn()
        {
        }
        #endif

        #region : Primary Key
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        #endregion

        #region : Foreign Keys
        private WsRmtDeactivateMerchantHdr _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK = null;
        #endregion

        #region : DDL-FK providers
        [Required]
        [Display(Name = "Ws Rmt Deactivate Merchant Hdr")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK")]
        public int WsRmtDeactivateMerchantHdrFK
        {
            get { return _WsRmtDeactivateMerchantHdrFK; }
            set { _WsRmtDeactivateMerchantHdrFK = value; }
        }
        #endregion

        #region : dependant related parent fields

        #endregion

        #region : data properties

        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "merchant Id")]
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        [Display(Name = "Date Posted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DatePosted
        {
            get { return _DatePosted; }
            set { _DatePosted = value; }
        }

        [MaxLength(50)]
        [Display(Name = "Transaction Id")]
        public string TransactionId
        {
            get { return _TransactionId; }
            set { _TransactionId = value; }
        }

        [Required]
        [Display(Name = "Merchant")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int MerchantFK
        {
            get { return _MerchantFK; }
            set { _MerchantFK = value; }
        }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }
        #endregion

        #region : Check constraints

        #endregion

        #region : Related tables
        public string _ModelName
        {
            get { return A.OTWB.B(991692); }
        }
        public string _TableName
        {
            get { return A.OTWB.B(991743); }
        }
        public string _SelectSQL
        {
            get { return A.OTWB.B(991798); }
        }
        #endregion

        #region methods

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #if REPEAT // built in WsRmtDeactivateMerchantIn.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return  A.OTWB.B(8419) +
                    (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                    (WsRmtDeactivateMerchantHdrFK < 1 ? "" : withParents ? A.OTWB.B(991958) + WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(991891) + WsRmtDeactivateMerchantHdrFK.ToString() + A.OTWB.B(6461)) +
                    (string.IsNullOrEmpty(merchantId) ? A.OTWB.B(981580) : A.OTWB.B(981549) + merchantId  + A.OTWB.B(6461)) +
                    (DatePosted == null ? A.OTWB.B(952742) : A.OTWB.B(591518)  + DatePosted.ToString()  + A.OTWB.B(6461)) +
                    (string.IsNullOrEmpty(TransactionId) ? A.OTWB.B(979952) : A.OTWB.B(979915) + TransactionId  + A.OTWB.B(6461)) +
                    (MerchantFK < 1 ? "" : withParents ? A.OTWB.B(981784) + CustomerBankAccountMerchantFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(981753) + MerchantFK.ToString() + A.OTWB.B(6461)) +
                    (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString()  + A.OTWB.B(6461)) +
                    (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString()  + A.OTWB.B(6461)) +
                    (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString()  + A.OTWB.B(6461)) +
                    (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString()  + A.OTWB.B(6461)) +
                    A.OTWB.B(16108) + IsDeleted.ToString() +
                    A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
                    (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                    A.OTWB.B(16224);
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endregion

        #region : Foreign Keys
        private CustomerBankAccount _CustomerBankAccountMerchantFK = null;
        #endregion

        #region : foreign tables
        #if REPEAT // built in WsRmtDeactivateMerchantIn.cs
        [ForeignKey("WsRmtDeactivateMerchantHdrFK")]
        [InverseProperty("WsRmtDeactivateMerchantInWsRmtDeactivateMerchantHdrFKs")]
        public virtual WsRmtDeactivateMerchantHdr WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK
        {
            get
            {
                WsRmtDeactivateMerchantHdr rows = (WsRmtDeactivateMerchantHdrFK < 1 ? null : _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK);
                if (rows == null && WsRmtDeactivateMerchantHdrFK >= 1)
                {
                    rows = _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK = DTO.WsRmtDeactivateMerchantHdr_X(A.OTWB.B(992025) + WsRmtDeactivateMerchantHdrFK.ToString()).FirstOrDefault();
                }
                return rows;
            }
        }
        [ForeignKey("MerchantFK")]
        [InverseProperty("WsRmtDeactivateMerchantInMerchantFKs")]
        public virtual CustomerBankAccount CustomerBankAccountMerchantFK
        {
            get
            {
                CustomerBankAccount rows = (MerchantFK < 1 ? null : _CustomerBankAccountMerchantFK);
                if (rows == null && MerchantFK >= 1)
                {
                    rows = _CustomerBankAccountMerchantFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + MerchantFK.ToString()).FirstOrDefault();
                }
                return rows;
            }
        }
        #endif
        #endregion

        #region : Procedural
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                   A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) +  id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
    #endregion
}
