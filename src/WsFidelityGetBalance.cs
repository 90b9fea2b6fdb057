using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsFidelityGetBalance", Schema = "dbo")]
    public class WsFidelityGetBalance
    {

        #region Field Specifications

        public string _ModelName { get { return "WsFidelityGetBalance"; } }

        public string _TableName { get { return "tbWsFidelityGetBalance"; } }

        public string _SelectSQL { get { return "SELECT ID, WsFidelityApiFK, ClientId, ClientKey, AccountNumber, BalanceDate, StatusCode, StatusMessage, DrAvailableBalance, AccountName, Nuban, BankSortCode, AccountCurrency, DateOfBalance, CustomerBankAccountFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, CrAvailableBalance, DrBookBalance, CrBookBalance FROM tbWsFidelityGetBalance"; } }

        #endregion

        #region ToString

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ";").Replace("?", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ";").Replace("?", "?").Replace("=", ":")
                .Replace("'", "''").Replace("\"", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            +   "EntryID=" + ((this.EntryID < 1) ? "-1" : this.EntryID.ToString() ) + "&"
            +   (this.WsFidelityApiFK>=1 ? (!withParents ? "WsFidelityApiFK=" + this.WsFidelityApiFK.ToString() + "&" : "WsFidelityApiFK=" + this.WsFidelityApiWsFidelityApiFK.ToStringUrlParameters(withParents) + "&" ) : "")
            +   "ClientId=" + (string.IsNullOrEmpty(this.ClientId) ? "x" : this.ClientId) + "&"
            +   "ClientKey=" + (string.IsNullOrEmpty(this.ClientKey) ? "x" : this.ClientKey) + "&"
            +   "AccountNumber=" + (string.IsNullOrEmpty(this.AccountNumber) ? "x" : this.AccountNumber) + "&"
            +   "BalanceDate=" + this.BalanceDate + "&"
            +   "StatusCode=" + (string.IsNullOrEmpty(this.StatusCode) ? "x" : this.StatusCode) + "&"
            +   "StatusMessage=" + (string.IsNullOrEmpty(this.StatusMessage) ? "x" : this.StatusMessage) + "&"
            +   "DrAvailableBalance=" + (!this.DrAvailableBalance.HasValue ? "x" : this.DrAvailableBalance.ToString()) + "&"
            +   "AccountName=" + (string.IsNullOrEmpty(this.AccountName) ? "x" : this.AccountName) + "&"
            +   "Nuban=" + (string.IsNullOrEmpty(this.Nuban) ? "x" : this.Nuban) + "&"
            +   "BankSortCode=" + (string.IsNullOrEmpty(this.BankSortCode) ? "x" : this.BankSortCode) + "&"
            +   "AccountCurrency=" + (string.IsNullOrEmpty(this.AccountCurrency) ? "x" : this.AccountCurrency) + "&"
            +   "DateOfBalance=" + (!this.DateOfBalance.HasValue ? "x" : this.DateOfBalance.ToString()) + "&"
            +   (this.CustomerBankAccountFK<1 ? "" : withParents ? "CustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&"  : "CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&" )
            +   "CreatedBy=" + (!this.CreatedBy.HasValue ? "x" : this.CreatedBy.ToString()) + "&"
            +   "CreatedOn=" + (!this.CreatedOn.HasValue ? "x" : this.CreatedOn.ToString()) + "&"
            +   "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "x" : this.UpdatedBy.ToString()) + "&"
            +   "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "x" : this.UpdatedOn.ToString()) + "&"
            +   "IsDeleted=" + ((this.IsDeleted) ? "True" : "False") + "&"
            +   "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
            +   "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "x" : this.SysRef) + "&"
            +   "CrAvailableBalance=" + (!this.CrAvailableBalance.HasValue ? "x" : this.CrAvailableBalance.ToString()) + "&"
            +   "DrBookBalance=" + (!this.DrBookBalance.HasValue ? "x" : this.DrBookBalance.ToString()) + "&"
            +   "CrBookBalance=" + (!this.CrBookBalance.HasValue ? "x" : this.CrBookBalance.ToString()) + "&"
            +   "ID=";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("ID=", "").Replace("&", "");
        }

        #endregion

        #region Private Fields

        [Column("EntryID")]
        public int EntryID { get; set; }

        [Column("WsFidelityApiFK")]
        public int WsFidelityApiFK { get; set; } 

        [Column("ClientId")]
        public string ClientId { get; set; } 

        [Column("ClientKey")]
        public string ClientKey { get; set; } 

        [Column("AccountNumber")]
        public string AccountNumber { get; set; } 

        [Column("BalanceDate")]
        public DateTime BalanceDate { get; set; } 

        [Column("StatusCode")]
        public string StatusCode { get; set; } 

        [Column("StatusMessage")]
        public string StatusMessage { get; set; } 

        [Column("DrAvailableBalance")]
        public decimal? DrAvailableBalance { get; set; } 

        [Column("AccountName")]
        public string AccountName { get; set; } 

        [Column("Nuban")]
        public string Nuban { get; set; } 

        [Column("BankSortCode")]
        public string BankSortCode { get; set; } 

        [Column("AccountCurrency")]
        public string AccountCurrency { get; set; } 

        [Column("DateOfBalance")]
        public DateTime? DateOfBalance { get; set; } 

        [Column("CustomerBankAccountFK")]
        public int CustomerBankAccountFK { get; set; } 

        [Column("CreatedBy")]
        public int? CreatedBy { get; set; } 

        [Column("CreatedOn")]
        public DateTime? CreatedOn { get; set; } 

        [Column("UpdatedBy")]
        public int? UpdatedBy { get; set; } 

        [Column("UpdatedOn")]
        public DateTime? UpdatedOn { get; set; } 

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; } 

        [Column("SysRowVersion")]
        public Int64 SysRowVersion { get; set; } 

        [Column("SysRef")]
        public string SysRef { get; set; } 

        [Column("CrAvailableBalance")]
        public decimal? CrAvailableBalance { get; set; } 

        [Column("DrBookBalance")]
        public decimal? DrBookBalance { get; set; } 

        [Column("CrBookBalance")]
        public decimal? CrBookBalance { get; set; } 

        #endregion

        #region Foreign Entities

        WsFidelityApi _WsFidelityApiWsFidelityApiFK = null;
        [InverseProperty("WsFidelityGetBalanceWsFidelityApiFKs"), ForeignKey("WsFidelityApiFK")]
        public virtual WsFidelityApi WsFidelityApiWsFidelityApiFK
        {
            get
            {
                if (this.WsFidelityApiFK >= 1) return _WsFidelityApiWsFidelityApiFK = _WsFidelityApiWsFidelityApiFK ?? ErpWeb.Services.Models.DTO.WsFidelityApi_X("A." + " ID = " + this.WsFidelityApiFK.ToString()).FirstOrDefault(); else return null; 
            }
        }

        CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK = null;
        [InverseProperty("WsFidelityGetBalanceCustomerBankAccountFKs"), ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (this.CustomerBankAccountFK >= 1) return _CustomerBankAccountCustomerBankAccountFK = _CustomerBankAccountCustomerBankAccountFK ?? ErpWeb.Services.Models.DTO.CustomerBankAccount_X("A." + " ID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault(); else return null; 
            }
        }

        #endregion

        #region Rows and Searches

        static string _SysDataSP = "sp_180_Get_Order_Summary_Data";

        public static string SysDataSP
            {
            private get
            {

                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }

            }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""
              + ", @Search=" + Utils.valNull(search) + ""
              + ", @PageNo=" + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture) + ""
              + ", @PageSize=" + pageSize.ToString( System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""
              + ", @Search=" + Utils.valNull(search) + ""
              + ", @First_PK_Value=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""
              + ", @Search=" + Utils.valNull(search) + ""
              + ", @Last_PK_Value=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""
              + ", @Search=" + Utils.valNull(search) + ""
              + ", @Previous_PK_Value=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""
              + ", @Search=" + Utils.valNull(search) + ""
              + ", @Next_PK_Value=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on WsFidelityGetBalance.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
    public partial class WsFidelityGetBalance_Search
    {

        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string SysDataSP { private get; set; } = "sp_180_Get_Order_Summary_Data";
        #endif

        public string Search()
        {
              return "EXEC " + SysDataSP 
              + " @EntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ""
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
              + "" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" )
              + "" + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" )
              + "" + (!WsFidelityApiFK_1.HasValue ? "" : ", @WsFidelityApiFK_1=" + Utils.valNull(WsFidelityApiFK_1.ToString(), true) + "" )
              + "" + (!WsFidelityApiFK_2.HasValue ? "" : ", @WsFidelityApiFK_2=" + Utils.valNull(WsFidelityApiFK_2.ToString(), true) + "" )
              + "" + (ClientId_1==null ? "" : ", @ClientId_1=" + Utils.valNull(ClientId_1, false) ) 
              + "" + (ClientKey_1==null ? "" : ", @ClientKey_1=" + Utils.valNull(ClientKey_1, false) ) 
              + "" + (AccountNumber_1==null ? "" : ", @AccountNumber_1=" + Utils.valNull(AccountNumber_1, false) ) 
              + "" + (!BalanceDate_1.HasValue ? "" : ", @BalanceDate_1=" + Utils.valNull( Utils.ToDateString(BalanceDate_1)) )
              + "" + (!BalanceDate_2.HasValue ? "" : ", @BalanceDate_2=" + Utils.valNull( Utils.ToDateString(BalanceDate_2)) )
              + "" + (StatusCode_1==null ? "" : ", @StatusCode_1=" + Utils.valNull(StatusCode_1, false) ) 
              + "" + (StatusMessage_1==null ? "" : ", @StatusMessage_1=" + Utils.valNull(StatusMessage_1, false) ) 
              + "" + (!DrAvailableBalance_1.HasValue ? "" : ", @DrAvailableBalance_1=" + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!DrAvailableBalance_2.HasValue ? "" : ", @DrAvailableBalance_2=" + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (AccountName_1==null ? "" : ", @AccountName_1=" + Utils.valNull(AccountName_1, false) ) 
              + "" + (Nuban_1==null ? "" : ", @Nuban_1=" + Utils.valNull(Nuban_1, false) ) 
              + "" + (BankSortCode_1==null ? "" : ", @BankSortCode_1=" + Utils.valNull(BankSortCode_1, false) ) 
              + "" + (AccountCurrency_1==null ? "" : ", @AccountCurrency_1=" + Utils.valNull(AccountCurrency_1, false) ) 
              + "" + (!DateOfBalance_1.HasValue ? "" : ", @DateOfBalance_1=" + Utils.valNull( Utils.ToDateString(DateOfBalance_1)) )
              + "" + (!DateOfBalance_2.HasValue ? "" : ", @DateOfBalance_2=" + Utils.valNull( Utils.ToDateString(DateOfBalance_2)) )
              + "" + (!CustomerBankAccountFK_1.HasValue ? "" : ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "" )
              + "" + (!CustomerBankAccountFK_2.HasValue ? "" : ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "" )
              + "" + (!CrAvailableBalance_1.HasValue ? "" : ", @CrAvailableBalance_1=" + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!CrAvailableBalance_2.HasValue ? "" : ", @CrAvailableBalance_2=" + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!DrBookBalance_1.HasValue ? "" : ", @DrBookBalance_1=" + Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!DrBookBalance_2.HasValue ? "" : ", @DrBookBalance_2=" + Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!CrBookBalance_1.HasValue ? "" : ", @CrBookBalance_1=" + Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" + (!CrBookBalance_2.HasValue ? "" : ", @CrBookBalance_2=" + Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" )
              + "" 
              ;
        }

        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? EntryID_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? EntryID_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? WsFidelityApiFK_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? WsFidelityApiFK_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string ClientId_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string ClientKey_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string AccountNumber_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public DateTime? BalanceDate_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public DateTime? BalanceDate_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string StatusCode_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string StatusMessage_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? DrAvailableBalance_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? DrAvailableBalance_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string AccountName_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string Nuban_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string BankSortCode_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public string AccountCurrency_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public DateTime? DateOfBalance_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public DateTime? DateOfBalance_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public int? CustomerBankAccountFK_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? CrAvailableBalance_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? CrAvailableBalance_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? DrBookBalance_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? DrBookBalance_2 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? CrBookBalance_1 { get; set; }
        #endif
      
        #if REPEAT // built in WsFidelityGetBalance_Search.cs
        public decimal? CrBookBalance_2 { get; set; }
        #endif

    }
}
