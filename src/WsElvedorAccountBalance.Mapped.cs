using System.Linq;
using System;
using System.Data.Entity;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorAccountBalance", Schema = "dbo")]
    public partial class WsElvedorAccountBalance
    {
        public WsElvedorAccountBalance() { }


        private static string sysDataSP = "spErp_rWsElvedorAccountBalance";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        private WsElvedorApi wsElvedorApiWsElvedorApiFK;
        private CustomerBankAccount customerBankAccountSenderFK;

        #region Properties
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }


        [ForeignKey("WsElvedorApiWsElvedorApiFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Elvedor Api")]
        public int WsElvedorApiFK { get; set; }


        [Required]
        [Display(Name = "Batch Id")]
        [MaxLength(50)]
        public string BatchId { get; set; }


        [Display(Name = "Customer Id")]
        [Required]
        [MaxLength(50)]
        public string CustomerId { get; set; }


        [Required]
        [Display(Name = "Username")]
        [MaxLength(50)]
        public string Username { get; set; }


        [Display(Name = "Password")]
        [MaxLength(50)]
        [DataType(DataType.Password)]
        public string Password { get; set; }


        [Required]
        [Display(Name = "Account Number")]
        [MaxLength(50)]
        public string AccountNumber { get; set; }


        [Display(Name = "Hash")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Hash { get; set; }


        [Display(Name = "Responsecode")]
        [MaxLength(10)]
        public string Responsecode { get; set; }


        [Display(Name = "Responsedesc")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Responsedesc { get; set; }


        [Display(Name = "Sender")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int SenderFK { get; set; }


        [Display(Name = "Dr Ledger Bal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrLedgerBal { get; set; }


        [Display(Name = "Cr Ledger Bal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrLedgerBal { get; set; }


        [Display(Name = "Ccy")]
        [MaxLength(10)]
        public string Ccy { get; set; }


        [Display(Name = "Bal Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime BalDate { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        [Display(Name = "Dr Avail Bal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailBal { get; set; }


        [Display(Name = "Cr Avail Bal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailBal { get; set; }
        #endregion

        #region Custom Metadata
        public string _ModelName { get { return "WsElvedorAccountBalance"; } }

        public string _TableName { get { return "tbWsElvedorAccountBalance"; } }

        public string _SelectSQL { get { return "SELECT * FROM vWsElvedorAccountBalance"; } }
        #endregion
        #if REPEAT // built in WsElvedorAccountBalance.cs
        public override string ToString() => this.ToStringUrlParameters().Replace("&", ",").Replace("=", ":").Replace("?", "");
        public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("WsElvedorApiWsElvedorApiWsElvedorApiFK", "WsElvedorApiWsElvedorApiFK").Replace("CreatedBy", "CreatedBy").Replace("UpdatedBy", "UpdatedBy");
        #endif

        #if REPEAT // built in WsElvedorAccountBalance.cs
        public string ToStringUrlParameters(bool withParents = false) => "?" + (EntryID < 1 ? "EntryID=" : $"EntryID={EntryID}") + (WsElvedorApiFK < 1 ? "" : withParents ? "&WsElvedorApiFK=" + $"{WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents)}" + '&' : "&WsElvedorApiFK=" + $"{WsElvedorApiFK}") + $"&BatchId={BatchId}&CustomerId={CustomerId}&Username={Username}&Password=******&AccountNumber={AccountNumber}&Hash={Hash}&Responsecode={Responsecode}&Responsedesc={Responsedesc}" + (SenderFK < 1 ? "" : withParents ? "&SenderFK=" + $"{CustomerBankAccountSenderFK.ToStringUrlParameters(withParents)}" + '&' : "&SenderFK=" + $"{SenderFK}") + $"&DrLedgerBal={DrLedgerBal}&CrLedgerBal={CrLedgerBal}&Ccy={Ccy}&BalDate={BalDate}&CreatedBy={CreatedBy}&CreatedOn={CreatedOn}&UpdatedBy={UpdatedBy}&UpdatedOn={UpdatedOn}&IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&SysRef={SysRef}&DrAvailBal={DrAvailBal}&CrAvailBal={CrAvailBal}";
        public string ToStringUrl() => this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        #endif

        #region Navigation properties
        [ForeignKey("WsElvedorApiFK")]
        [InverseProperty("WsElvedorAccountBalanceWsElvedorApiFKs")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK { get { return WsElvedorApiFK < 1 ? null : wsElvedorApiWsElvedorApiFK ?? (wsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X($"SELECT * FROM tbWsElvedorApi WHERE EntryID = {WsElvedorApiFK}").FirstOrDefault()); } }


        [InverseProperty("WsElvedorAccountBalanceSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK { get { return SenderFK < 1 ? null : customerBankAccountSenderFK ?? (customerBankAccountSenderFK = DTO.CustomerBankAccount_X($"SELECT * FROM tbCustomerBankAccount WHERE EntryID = {SenderFK}").FirstOrDefault()); } }
        #endregion

        #region DTO


        #if REPEAT // built in WsElvedorAccountBalance.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
      $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "2")}','{Utils.GetSessionValue(Sessions.SessionID, "2")}',{Utils.valNull(search)},{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        #endif


        #if REPEAT // built in WsElvedorAccountBalance.cs
        public static string RowFirst(int id, string search = "") =>
      $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "2")}','{Utils.GetSessionValue(Sessions.SessionID, "2")}',{Utils.valNull(search)},-1,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        #endif


        #if REPEAT // built in WsElvedorAccountBalance.cs
        public static string RowLast(int id, string search = "") =>
      $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "2")}','{Utils.GetSessionValue(Sessions.SessionID, "2")}',{Utils.valNull(search)},+1,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        #endif


        #if REPEAT // built in WsElvedorAccountBalance.cs
        public static string RowPrevious(int id, string search = "") =>
      $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "2")}','{Utils.GetSessionValue(Sessions.SessionID, "2")}',{Utils.valNull(search)},-9999,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        #endif


        #if REPEAT // built in WsElvedorAccountBalance.cs
        public static string RowNext(int id, string search = "") =>
      $"SELECT * FROM {SysDataSP}('{Utils.GetSessionValue(Sessions.UserEntryID, "2")}','{Utils.GetSessionValue(Sessions.SessionID, "2")}',{Utils.valNull(search)},+9999,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        #endif
        #endregion
    }
}
