using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Stanbic Bank Account Statement Entry
    /// </summary>
    #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
    [Table("tbWsStanbicAccountStmt", Schema = "dbo")]
    #endif
	public partial class WsStanbicAccountStmt
	{
	
		#if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
		public WsStanbicAccountStmt ()
		{
		}
		#endif
		

		#region Model

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        [Required, Key]
        public int EntryID { get; set; }																		//$: AutoGen. Primary key for the model definition.
        [Required][DefaultValue(0)]
        public int? CreatedBy { get; set; }																//$: Instance user tracking history. 
        [Required]
        public DateTime? CreatedOn { get; set; }														//$: Instance user tracking history. 
        [DefaultValue(0)]
        public int? UpdatedBy { get; set; }															//$: Instance user tracking history. 
        public DateTime? UpdatedOn { get; set; }													//$: Instance user tracking history. 
        [DefaultValue(false)]
        public bool IsDeleted { get; set; }																//$: Instance UI control. To enable record deleting by users, without delete privilage.
        [Required][DefaultValue(1)]
        public long SysRowVersion { get; set; }														//$: Instance. Row version tracking to handle concurency.
        [DefaultValue(0)]
        public int WsStanbicApiFK { get; set; }                            //$: FK - Foreign Key. Non nullable foreign key, pls use plural name WsStanbicApis at class end
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        [MaxLength(255)]
        [DefaultValue("")]
        public string ModuleTranReferenceId { get; set; }
        [DefaultValue(0)]
        public int CustomerBankAccountFK { get; set; }                 //$: FK - Foreign Key. Non nullable foreign key, pls use plural name CustomerBankAccounts at class end
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        [MaxLength(255)]
        [DefaultValue("")]
        public string AccountNumber { get; set; }
        [Required]
        public DateTime StatementStartDate { get; set; }
        [Required]
        public DateTime StatementEndDate { get; set; }
        [Required]
        public bool IsTransactionListAscending { get; set; }
        [Required]
        public DateTime RequestDate { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string ResponseCode { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string ResponseStatus { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string ResponseDescription { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string SinkTransactionRef { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string AccountName { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string AccountCurrency { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string BranchID { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string BranchName { get; set; }
        public DateTime? StatementDatime { get; set; }
        public decimal? DrOpeningBalance { get; set; }
        public decimal? SumDebitEntries { get; set; }
        public decimal? SumCreditEntries { get; set; }
        public decimal? SumLienEntries { get; set; }
        public decimal? SumUnclearedBalance { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string AccountStatus { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string CurrencyCode { get; set; }
        [MaxLength(255)]
        [DefaultValue("")]
        public string SysRef { get; set; }
        public decimal? CrOpeningBalance { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public decimal? DrClosingBalance { get; set; }
        public decimal? CrClosingBalance { get; set; }
        #endif

        private WsStanbicApi LB;
        private CustomerBankAccount MB;

        #region Table relationship
            #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
            public virtual async Task<ICollection<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetailWsStanbicAccountStmtFKs(string sqlFilter = "") { var b = DTO.WsStanbicAccountStmtDetail_X("SELECT * FROM tbWsStanbicAccountStmtDetail WHERE WsStanbicAccountStmtFK = " + this.EntryID); foreach (var m in b) m.WsStanbicAccountStmtWsStanbicAccountStmtFK = this; return b; }
            [InverseProperty("WsStanbicAccountStmtWsStanbicApiFKs")][ForeignKey("WsStanbicApiFK")] public virtual WsStanbicApi WsStanbicApiWsStanbicApiFK { get { if (this.WsStanbicApiFK >= 1) { var m = LB; if (m == null) { m = LB = DTO.WsStanbicApi_X("SELECT * FROM tbWsStanbicApi WHERE EntryID = " + this.WsStanbicApiFK).FirstOrDefault(); } return m; } else return null; } }
            [InverseProperty("WsStanbicAccountStmtCustomerBankAccountFKs")][ForeignKey("CustomerBankAccountFK")] public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { if (this.CustomerBankAccountFK >= 1) { var m = MB; if (m == null) { m = MB = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK).FirstOrDefault(); } return m; } else return null; } }
            #endif
        #endregion
        #endregion


        static string __SysDataSP = "[erp].[WsStanbicAccountStmt]";

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public string _ModelName { get { return "WsStanbicAccountStmt"; } }
		public string _TableName { get { return "tbWsStanbicAccountStmt"; } }
		public string _SelectSQL { get { return "select * from tbWsStanbicAccountStmt t"; } }
        public override string ToString() { return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace(";", ""); }
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace(":", ": ").Replace(",", ", ").Replace("\", \"", "\",\""); }
        public string ToStringUrlParameters(bool withParents = false) { return "{" +
          (EntryID < 1 ? "":"EntryID="+EntryID.ToString()+";") +
          (WsStanbicApiFK < 1 ? "" : withParents ? "WsStanbicApiWsStanbicApiFK=" + WsStanbicApiWsStanbicApiFK.ToStringUrlParameters(withParents) + ";" : "WsStanbicApiFK=" + WsStanbicApiFK.ToString() + ";") +
          (CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ";" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + ";") +
          (String.IsNullOrEmpty(ModuleTranReferenceId) ? "ModuleTranReferenceId=;" : "ModuleTranReferenceId=" + ModuleTranReferenceId + ";") +
          (String.IsNullOrEmpty(AccountNumber) ? "AccountNumber=;" : "AccountNumber=" + AccountNumber + ";") +
          "StatementStartDate=" + StatementStartDate.ToString() + ";" +
          "StatementEndDate=" + StatementEndDate.ToString() + ";" +
          "IsTransactionListAscending=" + IsTransactionListAscending.ToString() + ";" +
          "RequestDate=" + RequestDate.ToString() + ";" +
          (String.IsNullOrEmpty(ResponseCode) ? "ResponseCode=;" : "ResponseCode=" + ResponseCode + ";") +
          (String.IsNullOrEmpty(ResponseStatus) ? "ResponseStatus=;" : "ResponseStatus=" + ResponseStatus + ";") +
          (String.IsNullOrEmpty(ResponseDescription) ? "ResponseDescription=;" : "ResponseDescription=" + ResponseDescription + ";") +
          (String.IsNullOrEmpty(SinkTransactionRef) ? "SinkTransactionRef=;" : "SinkTransactionRef=" + SinkTransactionRef + ";") +
          (String.IsNullOrEmpty(AccountName) ? "AccountName=;" : "AccountName=" + AccountName + ";") +
          (String.IsNullOrEmpty(AccountCurrency) ? "AccountCurrency=;" : "AccountCurrency=" + AccountCurrency + ";") +
          (String.IsNullOrEmpty(BranchID) ? "BranchID=;" : "BranchID=" + BranchID + ";") +
          (String.IsNullOrEmpty(BranchName) ? "BranchName=;" : "BranchName=" + BranchName + ";") +
          (!StatementDatime.HasValue ? "StatementDatime=;" : "StatementDatime=" + StatementDatime.ToString() + ";") +
          (!DrOpeningBalance.HasValue ? "DrOpeningBalance=;" : "DrOpeningBalance=" + DrOpeningBalance.ToString() + ";") +
          (!SumDebitEntries.HasValue ? "SumDebitEntries=;" : "SumDebitEntries=" + SumDebitEntries.ToString() + ";") +
          (!SumCreditEntries.HasValue ? "SumCreditEntries=;" : "SumCreditEntries=" + SumCreditEntries.ToString() + ";") +
          (!SumLienEntries.HasValue ? "SumLienEntries=;" : "SumLienEntries=" + SumLienEntries.ToString() + ";") +
          (!SumUnclearedBalance.HasValue ? "SumUnclearedBalance=;" : "SumUnclearedBalance=" + SumUnclearedBalance.ToString() + ";") +
          (!DrAvailableBalance.HasValue ? "DrAvailableBalance=;" : "DrAvailableBalance=" + DrAvailableBalance.ToString() + ";") +
          (String.IsNullOrEmpty(AccountStatus) ? "AccountStatus=;" : "AccountStatus=" + AccountStatus + ";") +
          (String.IsNullOrEmpty(CurrencyCode) ? "CurrencyCode=;" : "CurrencyCode=" + CurrencyCode + ";") +
          (!CreatedBy.HasValue ? "CreatedBy=;" : "CreatedBy=" + CreatedBy.ToString() + ";") +
          (!CreatedOn.HasValue ? "CreatedOn=;" : "CreatedOn=" + CreatedOn.ToString() + ";") +
          (!UpdatedBy.HasValue ? "ModifiedBy=;" : "ModifiedBy=" + UpdatedBy.ToString() + ";") +
          (!UpdatedOn.HasValue ? "ModifiedOn=;" : "ModifiedOn=" + UpdatedOn.ToString() + ";") +
          "IsDeleted=" + IsDeleted.ToString() + ";" +
          "SysRowVersion=" + SysRowVersion.ToString() + ";" +
          (String.IsNullOrEmpty(SysRef) ? "SysRef=;" : "SysRef=" + SysRef + ";") +
          (!CrOpeningBalance.HasValue ? "CrOpeningBalance=;" : "CrOpeningBalance=" + CrOpeningBalance.ToString() + ";") +
          (!CrAvailableBalance.HasValue ? "CrAvailableBalance=;" : "CrAvailableBalance=" + CrAvailableBalance.ToString() + ";") +
          (!DrClosingBalance.HasValue ? "DrClosingBalance=;" : "DrClosingBalance=" + DrClosingBalance.ToString() + ";") +
          (!CrClosingBalance.HasValue ? "CrClosingBalance=;" : "CrClosingBalance=" + CrClosingBalance.ToString() + ";") +
          "}";
        }
        #endif



        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";", ""); }
        #endif


        #region "Model special accessory"
        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string SysDataSP
        {
            private get { return __SysDataSP; }
            set { __SysDataSP = value; }
        }
        #endif



        private static string SqlLiteralText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return " exec " + SysDataSP + " 'all', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(SqlLiteralText(search)) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string RowFirst(int id , string search = "") {
        return " exec " + SysDataSP + " 'first', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(SqlLiteralText(search)) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string RowLast(int id , string search = "") {
        return " exec " + SysDataSP + " 'last', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(SqlLiteralText(search)) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string RowPrevious(int id , string search = "") {
        return " exec " + SysDataSP + " 'prev', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(SqlLiteralText(search)) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in WsStanbicAccountStmt.Mapped.cs
        public static string RowNext(int id , string search = "") {
        return " exec " + SysDataSP + " 'next', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(SqlLiteralText(search)) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif
        #endregion
    }
}
