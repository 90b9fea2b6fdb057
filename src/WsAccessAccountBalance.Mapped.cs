using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsAccessAccountBalance", Schema = "dbo")]
    public partial class WsAccessAccountBalance
    {
        private WsAccessAuthorizationToken __wsAccessAuthorizationTokenWsAccessAuthorizationTokenFK;

        private CustomerBankAccount __customerBankAccountCustomerBankAccountFK;

        public WsAccessAccountBalance()
        {
        }

        #region Properties

        #if REPEAT // built in WsAccessAccountBalance.cs
        public static string SysDataSP { private get; set; } = "qWsAccessAccountBalance";
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK")]
        [Display(Name = "Ws Access Authorization Token")]
        [Required()]
        public int WsAccessAuthorizationTokenFK { get; set; }

        [MaxLength(50)]
        [Display(Name = "Batch Id")]
        public string BatchId { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer Bank Account")]
        [Required()]
        public int CustomerBankAccountFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Request Date")]
        [Required()]
        public DateTime RequestDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Response Date")]
        public DateTime? ResponseDate { get; set; }

        [MaxLength(20)]
        [Display(Name = "Ccy")]
        public string Ccy { get; set; }

        [MaxLength(50)]
        [Display(Name = "Account Number")]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [Display(Name = "Bank Sortcode")]
        public string BankSortcode { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Dr Avail Bal")]
        public decimal? DrAvailBal { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Cr Avail Bal")]
        public decimal? CrAvailBal { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Trace ID")]
        public int? TraceID { get; set; }

        [MaxLength(150)]
        [Display(Name = "Hash")]
        public string Hash { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Session Id")]
        public int? SessionId { get; set; }

        [MaxLength(50)]
        [Display(Name = "Response Code")]
        public string ResponseCode { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Response Msg")]
        public string ResponseMsg { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Response Desc")]
        public string ResponseDesc { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Dr Book Bal")]
        public decimal? DrBookBal { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Cr Book Bal")]
        public decimal? CrBookBal { get; set; }


        #endregion Properties


        #region Methods

        #if REPEAT // built in WsAccessAccountBalance.cs
        public string _ModelName => "WsAccessAccountBalance";
        #endif

        #if REPEAT // built in WsAccessAccountBalance.cs
        public string _TableName => "tbWsAccessAccountBalance";
        #endif

        #if REPEAT // built in WsAccessAccountBalance.cs
        public string _SelectSQL => "sWsAccessAccountBalanceSel";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(",", "&quot;").Replace("\t", "-").Replace("?", "");
        }

        #if REPEAT // built in WsAccessAccountBalance.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "&quot;").Replace("\t", "-").Replace("\n", "||").Replace("\r", "<>").Replace("&quot;&quot;", "null");
        }
        #endif

        #if REPEAT // built in WsAccessAccountBalance.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (WsAccessAuthorizationTokenFK < 1 ? "" : withParents ? ("WsAccessAuthorizationToken=" + WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK.ToStringUrlParameters(withParents) + "&") : "WsAccessAuthorizationTokenFK=" + WsAccessAuthorizationTokenFK.ToString() + "&")
                + (string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&")
                + (CustomerBankAccountFK < 1 ? "" : withParents ? ("CustomerBankAccount=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&") : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&")
                + "RequestDate=" + RequestDate.ToString() + "&"
                + (!ResponseDate.HasValue ? "" : "ResponseDate=" + ResponseDate.ToString() + "&")
                + (string.IsNullOrEmpty(Ccy) ? "" : "Ccy=" + Ccy + "&")
                + (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")
                + (string.IsNullOrEmpty(BankSortcode) ? "" : "BankSortcode=" + BankSortcode + "&")
                + (!DrAvailBal.HasValue ? "" : "DrAvailBal=" + DrAvailBal.ToString() + "&")
                + (!CrAvailBal.HasValue ? "" : "CrAvailBal=" + CrAvailBal.ToString() + "&")
                + (!TraceID.HasValue ? "" : "TraceID=" + TraceID.ToString() + "&")
                + (string.IsNullOrEmpty(Hash) ? "" : "Hash=" + Hash + "&")
                + (!SessionId.HasValue ? "" : "SessionId=" + SessionId.ToString() + "&")
                + (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&")
                + (string.IsNullOrEmpty(ResponseMsg) ? "" : "ResponseMsg=" + ResponseMsg + "&")
                + (string.IsNullOrEmpty(ResponseDesc) ? "" : "ResponseDesc=" + ResponseDesc + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion="
                + SysRowVersion
                + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (!DrBookBal.HasValue ? "" : "DrBookBal=" + DrBookBal.ToString() + "&")
                + (!CrBookBal.HasValue ? "" : "CrBookBal=" + CrBookBal.ToString() + "&")
                + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        #if REPEAT // built in WsAccessAccountBalance.cs
        [ForeignKey("WsAccessAuthorizationTokenFK")]
        [InverseProperty("WsAccessAccountBalanceWsAccessAuthorizationTokenFKs")]
        public virtual WsAccessAuthorizationToken WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK
            => WsAccessAuthorizationTokenFK < 1 ? null : __wsAccessAuthorizationTokenWsAccessAuthorizationTokenFK ?? (__wsAccessAuthorizationTokenWsAccessAuthorizationTokenFK = DTO.WsAccessAuthorizationToken_X("SELECT * FROM tbWsAccessAuthorizationToken WHERE EntryID=" + WsAccessAuthorizationTokenFK.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in WsAccessAccountBalance.cs
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsAccessAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
            => CustomerBankAccountFK < 1 ? null : __customerBankAccountCustomerBankAccountFK ?? (__customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault());
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "CALL "
                + SysDataSP
                + "(" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.GetSessionValue(Sessions.SessionID)
                + "," + Utils.valNull(search)
                + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "CALL "
                + SysDataSP
                + "(" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.GetSessionValue(Sessions.SessionID)
                + "," + Utils.valNull(search)
                + ",0-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "CALL "
                + SysDataSP
                + "(" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.GetSessionValue(Sessions.SessionID)
                + "," + Utils.valNull(search)
                + ",2147483647-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "CALL "
                + SysDataSP
                + "(" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.GetSessionValue(Sessions.SessionID)
                + "," + Utils.valNull(search)
                + ",0-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "CALL "
                + SysDataSP
                + "(" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.GetSessionValue(Sessions.SessionID)
                + "," + Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        #endregion Methods
    }
}
