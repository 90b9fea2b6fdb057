using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
    [Table("tbWsSterlingAccountBalance", Schema = "dbo")]
    #endif
    public partial class WsSterlingAccountBalance
    {
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public string _ModelName { get { return "WsSterlingAccountBalance"; }}
        public string _TableName { get { return "dbo.tbWsSterlingAccountBalance"; }}
        public string _SelectSQL { get { return "SELECT * From dbo.tbWsSterlingAccountBalance"; }}
        #endif

        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public int EntryID { get; set; }
        public int WsSterlingApiFK { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public string AccountNumber { get; set; }
        public string ReferenceID { get; set; }
        public string RequestType { get; set; }
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public decimal? DrBalance { get; set; }
        public decimal? CrBalance { get; set; }
        public string Currency { get; set; }
        public decimal? DrBookBalance { get; set; }
        public decimal? CrBookBalance { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public DateTime ResponseDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "%3A").Replace("/", "/").Replace("&", ""); ;
        }
        #endif
        /// <param name="withParents">Deep build: parent records as well</param>
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "%3A").Replace("/", "/").Replace("&", "{O").Replace("=", "{Q").Replace("%3F%3F%3F", "null");
        }
        #endif
        /// <param name="withParents">Deep build: parent records as well</param>
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/"
        + $"{(EntryID < 1 ? "" : "?EntryID=" + EntryID + "&")}"
        + $"{(this.WsSterlingApiFK < 1 ? "" : (withParents ? "WsSterlingApiWsSterlingApiFK" + WsSterlingApiWsSterlingApiFK.ToStringUrlParameters(withParents) + "&" : "WsSterlingApiFK=" + this.WsSterlingApiFK + "&"))}"
        + $"{(this.CustomerBankAccountFK < 1 ? "" : (withParents ? "CustomerBankAccountCustomerBankAccountFK" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + this.CustomerBankAccountFK + "&"))}"
        + $"{(string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")}"
        + $"{(string.IsNullOrEmpty(ReferenceID) ? "" : "ReferenceID=" + ReferenceID + "&")}"
        + $"{(string.IsNullOrEmpty(RequestType) ? "" : "RequestType=" + RequestType + "&")}"
        + $"RequestDate={RequestDate}&"
        + $"{(string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&")}"
        + $"{(!DrBalance.HasValue ? "" : "DrBalance=" + DrBalance + "&")}"
        + $"{(!CrBalance.HasValue ? "" : "CrBalance=" + CrBalance + "&")}"
        + $"{(string.IsNullOrEmpty(Currency) ? "" : "Currency=" + Currency + "&")}"
        + $"{(!DrBookBalance.HasValue ? "" : "DrBookBalance=" + DrBookBalance + "&")}"
        + $"{(!CrBookBalance.HasValue ? "" : "CrBookBalance=" + CrBookBalance + "&")}"
        + $"{(!DrAvailableBalance.HasValue ? "" : "DrAvailableBalance=" + DrAvailableBalance + "&")}"
        + $"{(!CrAvailableBalance.HasValue ? "" : "CrAvailableBalance=" + CrAvailableBalance + "&")}"
        + $"ResponseDate={ResponseDate}&"
        + $"{(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")}"
        + $"{(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")}"
        + $"{(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")}"
        + $"{(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")}"
        + $"IsDeleted={IsDeleted}&"
        + $"SysRowVersion={SysRowVersion}&"
        + $"{(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")}"
        + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/", "").Replace("&", "").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Foreign Key (FK) field 'WsSterlingApiFK', the record is loaded on first use
        /// </summary>
        private WsSterlingApi _wsSterlingApi;
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        [ForeignKey("WsSterlingApiFK")]
        [InverseProperty("WsSterlingAccountBalanceWsSterlingApiFKs")]
        public virtual WsSterlingApi WsSterlingApiWsSterlingApiFK { get { return WsSterlingApiFK < 1 ? null : _wsSterlingApi == null ? _wsSterlingApi = DTO.WsSterlingApi_X("SELECT * FROM tbWsSterlingApi WHERE EntryID = " + WsSterlingApiFK).FirstOrDefault() : _wsSterlingApi; }}
        #endif

        /// <summary>
        /// Foreign Key (FK) field 'CustomerBankAccountFK', the record is loaded on first use
        /// </summary>
        private CustomerBankAccount _customerBankAccount;
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsSterlingAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { return CustomerBankAccountFK < 1 ? null : _customerBankAccount == null ? _customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK).FirstOrDefault() : _customerBankAccount; }}
        #endif

        private static string _sysDataSP = "WsSterlingAccountBalance_X";
        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public static string SysDataSP { set { _sysDataSP = value; } private get { return _sysDataSP; } }
        #endif

        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsSterlingAccountBalance.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",@RowId_First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",@RowId_Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",@RowId_Prev=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",@RowId_Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }
    /// <summary>
    /// Used to search table by the fields in the model columns
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSterlingAccountBalance_Search
    {
        #if REPEAT // built in WsSterlingAccountBalance_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WsSterlingApiFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string ReferenceID_1 { get; set; }
        public string RequestType_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public string ResponseCode_1 { get; set; }
        public decimal? DrBalance_1 { get; set; }
        public decimal? CrBalance_1 { get; set; }
        public string Currency_1 { get; set; }
        public decimal? DrBookBalance_1 { get; set; }
        public decimal? CrBookBalance_1 { get; set; }
        public decimal? DrAvailableBalance_1 { get; set; }
        public decimal? CrAvailableBalance_1 { get; set; }
        public DateTime? ResponseDate_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsSterlingApiFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string ReferenceID_2 { get; set; }
        public string RequestType_2 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public string ResponseCode_2 { get; set; }
        public decimal? DrBalance_2 { get; set; }
        public decimal? CrBalance_2 { get; set; }
        public string Currency_2 { get; set; }
        public decimal? DrBookBalance_2 { get; set; }
        public decimal? CrBookBalance_2 { get; set; }
        public decimal? DrAvailableBalance_2 { get; set; }
        public decimal? CrAvailableBalance_2 { get; set; }
        public DateTime? ResponseDate_2 { get; set; }
        #endif

        public string SysDataSP { set; private get; } = "WsSterlingAccountBalance_X";
        #if REPEAT // built in WsSterlingAccountBalance_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ",@Search_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@Search_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (!WsSterlingApiFK_1.HasValue ? "" : ",@Search_WsSterlingApiFK_1 = " + Utils.valNull(WsSterlingApiFK_1.ToString(), true))
                + (!WsSterlingApiFK_2.HasValue ? "" : ",@Search_WsSterlingApiFK_2 = " + Utils.valNull(WsSterlingApiFK_2.ToString(), true))
                + (!CustomerBankAccountFK_1.HasValue ? "" : ",@Search_CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                + (!CustomerBankAccountFK_2.HasValue ? "" : ",@Search_CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                + (AccountNumber_1 == null ? "" : ",@Search_AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false))
                + (ReferenceID_1 == null ? "" : ",@Search_ReferenceID_1 = " + Utils.valNull(ReferenceID_1, false))
                + (RequestType_1 == null ? "" : ",@Search_RequestType_1 = " + Utils.valNull(RequestType_1, false))
                + (!RequestDate_1.HasValue ? "" : ",@Search_RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1)))
                + (!RequestDate_2.HasValue ? "" : ",@Search_RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2)))
                + (ResponseCode_1 == null ? "" : ",@Search_ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false))
                + (!DrBalance_1.HasValue ? "" : ",@Search_DrBalance_1 = " + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrBalance_2.HasValue ? "" : ",@Search_DrBalance_2 = " + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBalance_1.HasValue ? "" : ",@Search_CrBalance_1 = " + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBalance_2.HasValue ? "" : ",@Search_CrBalance_2 = " + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Currency_1 == null ? "" : ",@Search_Currency_1 = " + Utils.valNull(Currency_1, false))
                + (!DrBookBalance_1.HasValue ? "" : ",@Search_DrBookBalance_1 = " + Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrBookBalance_2.HasValue ? "" : ",@Search_DrBookBalance_2 = " + Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBookBalance_1.HasValue ? "" : ",@Search_CrBookBalance_1 = " + Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBookBalance_2.HasValue ? "" : ",@Search_CrBookBalance_2 = " + Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrAvailableBalance_1.HasValue ? "" : ",@Search_DrAvailableBalance_1 = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrAvailableBalance_2.HasValue ? "" : ",@Search_DrAvailableBalance_2 = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrAvailableBalance_1.HasValue ? "" : ",@Search_CrAvailableBalance_1 = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrAvailableBalance_2.HasValue ? "" : ",@Search_CrAvailableBalance_2 = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!ResponseDate_1.HasValue ? "" : ",@Search_ResponseDate_1 = " + Utils.valNull(Utils.ToDateString(ResponseDate_1)))
                + (!ResponseDate_2.HasValue ? "" : ",@Search_ResponseDate_2 = " + Utils.valNull(Utils.ToDateString(ResponseDate_2)));
        }
        #endif
    }
}
