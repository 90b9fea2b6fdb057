using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
#pragma warning disable 1591

    #if REPEAT // built in WsBankAccountBalance.Mapped.cs
    [Table("tbWsBankAccountBalance", Schema = "dbo")]
    #endif
    public partial class WsBankAccountBalance {
        #region Properties
        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public int EntryID { get; set; }
        public int WsBankApiFK { get; set; }
        public string BatchId { get; set; }
        public string CustomerId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AccountNumber { get; set; }
        public string Hash { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        public int SenderFK { get; set; }
        public decimal? DrLedgerBal { get; set; }
        public decimal? CrLedgerBal { get; set; }
        public decimal? DrAvailBal { get; set; }
        public decimal? CrAvailBal { get; set; }
        public string Ccy { get; set; }
        public DateTime BalDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion

        #region Constructor

        public WsBankAccountBalance() {
        }
        #endregion
        #region Navigation Properties

        private WsBankApi WsBankApiRec;
        private CustomerBankAccount CustomerBankAccountRec;
        #endregion

        #region Properties - Stored Procedure

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        private static string sysDataSP = Utils.sysDataSP;
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public string _ModelName { get { return "WsBankAccountBalance"; } }
        public string _TableName { get { return "tbWsBankAccountBalance"; } }
        public string _SelectSQL { get { return "SELECT * FROM vwWsBankAccountBalance"; } }
        #endif
        #endregion

        #region ToString_Overrides

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("%22", "'").Replace("%5C", "\\").Replace("00000000000", "");
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("%22", "'").Replace("%5C", "\\").Replace("\"", "\\\"").Replace("%5C%22", "%22").Replace("&quo;", "\"");
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false) {
            return "<<" +
            (this.EntryID >= 1 ? "&EntryID=" + this.EntryID.ToString() + "" : "&EntryID=") +
            (this.WsBankApiFK < 1 ? "" : withParents ? "&WsBankApiFK" + this.WsBankApiWsBankApiFK.ToStringUrlParameters(withParents) + "<<" : "&WsBankApiFKId=" + this.WsBankApiFK.ToString() + "") +
            (String.IsNullOrEmpty(BatchId) ? "&BatchId=null" : "&BatchId=" + this.BatchId + "") +
            (String.IsNullOrEmpty(CustomerId) ? "&CustomerId=null" : "&CustomerId=" + this.CustomerId + "") +
            (String.IsNullOrEmpty(Username) ? "&Username=null" : "&Username=" + this.Username + "") +
            (String.IsNullOrEmpty(Password) ? "&Password=null" : "&Password=******") +
            (String.IsNullOrEmpty(AccountNumber) ? "&AccountNumber=null" : "&AccountNumber=" + this.AccountNumber + "") +
            (String.IsNullOrEmpty(Hash) ? "&Hash=null" : "&Hash=" + this.Hash + "") +
            (String.IsNullOrEmpty(Responsecode) ? "&Responsecode=null" : "&Responsecode=" + this.Responsecode + "") +
            (String.IsNullOrEmpty(Responsedesc) ? "&Responsedesc=null" : "&Responsedesc=" + this.Responsedesc + "") +
            (this.SenderFK < 1 ? "" : withParents ? "&CustomerBankAccountSenderFK" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "<<" : "&SenderFKId=" + this.SenderFK.ToString() + "") +
            (this.DrLedgerBal == null ? "&DrLedgerBal=null" : "&DrLedgerBal=" + this.DrLedgerBal.ToString() + "") +
            (this.CrLedgerBal == null ? "&CrLedgerBal=null" : "&CrLedgerBal=" + this.CrLedgerBal.ToString() + "") +
            (this.DrAvailBal == null ? "&DrAvailBal=null" : "&DrAvailBal=" + this.DrAvailBal.ToString() + "") +
            (this.CrAvailBal == null ? "&CrAvailBal=null" : "&CrAvailBal=" + this.CrAvailBal.ToString() + "") +
            (String.IsNullOrEmpty(Ccy) ? "&Ccy=null" : "&Ccy=" + this.Ccy + "") +
            "&BalDate=" + this.BalDate.ToString() + "" +
            (this.CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "") +
            (this.CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "") +
            (this.UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") +
            (this.UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") +
            "&IsDeleted=" + this.IsDeleted.ToString() +
            "&SysRowVersion=" + this.SysRowVersion.ToString() + "" +
            (String.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + this.SysRef + "") +
            ""
            ;
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("<<", "").Replace("<", "").Replace("&", "");
        }
        #endif
        #endregion

        #region Navigation Properties

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        [ForeignKey("WsBankApiFK")]
        [InverseProperty("WsBankAccountBalanceWsBankApiFKs")]
        public virtual WsBankApi WsBankApiWsBankApiFK {
            get { return this.WsBankApiFK < 1 ? null : this.WsBankApiRec ?? (this.WsBankApiRec = DTO.WsBankApi_X("SELECT * FROM tbWsBankApi WHERE EntryID=" + this.WsBankApiFK.ToString()).FirstOrDefault()); }
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        [InverseProperty("WsBankAccountBalanceSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK {
            get { return this.SenderFK < 1 ? null : this.CustomerBankAccountRec ?? (this.CustomerBankAccountRec = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.SenderFK.ToString()).FirstOrDefault()); }
        }
        #endif
        #endregion

        #region Methods
        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in WsBankAccountBalance.Mapped.cs
        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
        #endregion
    }
}
#pragma warning restore 1591
