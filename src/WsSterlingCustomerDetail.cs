using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbWsSterlingCustomerDetail", Schema = "dbo")]
    public class WsSterlingCustomerDetail
    {
        private WsSterlingApi _wsSterlingApi;
        private CustomerBankAccount _customerBankAccount;

        private static string ___sysDataSP = "SysDataWsSterlingCustomerDetail";

        public int EntryID { get; set; }
        public int WsSterlingApiFK { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public string AccountNumber { get; set; }
        public string ReferenceID { get; set; }
        public string RequestType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "WsSterlingCustomerDetail"; }
        }

        public string _TableName
        {
            get { return "tbWsSterlingCustomerDetail"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[tbWsSterlingCustomerDetail]"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("=", ": ");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("=", ": ").Replace("\"", "\\\"")
                .Replace("{", "{{").Replace("}", "}}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                   (WsSterlingApiFK < 1
                       ? ""
                       : (!withParents) 
                       ? "WsSterlingApiFK=" + WsSterlingApiFK.ToString() + "&"
                       : "WsSterlingApiWsSterlingApiFK=" + WsSterlingApiWsSterlingApiFK.ToStringUrlParameters(withParents) + "&") +
                   (CustomerBankAccountFK < 1
                       ? ""
                       : withParents
                           ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&"
                           : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&") +
                   (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&") +
        (string.IsNullOrEmpty(ReferenceID) ? "" : "ReferenceID=" + ReferenceID + "&") +
        (string.IsNullOrEmpty(RequestType) ? "" : "RequestType=" + RequestType + "&") +
        "StartDate=" + StartDate.ToString() + "&" +
"EndDate=" + EndDate.ToString() + "&" +
"RequestDate=" + RequestDate.ToString() + "&" +
        (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&") +
        (string.IsNullOrEmpty(CustomerName) ? "" : "CustomerName=" + CustomerName + "&") +
        (string.IsNullOrEmpty(CustomerEmail) ? "" : "CustomerEmail=" + CustomerEmail + "&") +
        (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
        (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
        (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
        (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
        "IsDeleted=" + IsDeleted.ToString() + "&" +
        "SysRowVersion=" + SysRowVersion.ToString() + "&" +
        (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                   "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [ForeignKey("WsSterlingApiFK")]
        [InverseProperty("WsSterlingCustomerDetailWsSterlingApiFKs")]
        public virtual WsSterlingApi WsSterlingApiWsSterlingApiFK => WsSterlingApiFK < 1 ? null as WsSterlingApi : _wsSterlingApi ?? (_wsSterlingApi = DTO.WsSterlingApi_X("" + "SELECT * FROM tbWsSterlingApi WHERE EntryID=" + WsSterlingApiFK.ToString()).FirstOrDefault());

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsSterlingCustomerDetailCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK => CustomerBankAccountFK < 1 ? null as CustomerBankAccount : _customerBankAccount ?? (_customerBankAccount = DTO.CustomerBankAccount_X("" + "SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault());

        public static string SysDataSP
        {
            private get { return QuoteProcedureName(___sysDataSP); }
            set { ___sysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            using (var builder = new SqlCommandBuilder())
            {
                return string.Join(".", (name ?? "").Split('.').Select(part => builder.QuoteIdentifier(part)));
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.WsSterlingAccountBalance-WsSterlingCustomerDetail.cs reads on WsSterlingCustomerDetail.
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string ApiKey { get; set; }
        public string BankCode { get; set; }
        public string BusinessUnitCode { get; set; }
        public string CifBvn { get; set; }
        public string CifSecretKey { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CustomerNo { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNo { get; set; }
        public DateTime ResponseDate { get; set; }
        public string State { get; set; }
        public string TransactionReferenceId { get; set; }
        public int WsSterlingCustomerDetailFK { get; set; }
        public string ZipCode { get; set; }
    }

    public partial class WsSterlingCustomerDetail_Search
    {
        #if REPEAT // built in WsSterlingCustomerDetail_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WsSterlingApiFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string ReferenceID_1 { get; set; }
        public string RequestType_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public string ResponseCode_1 { get; set; }
        public string CustomerName_1 { get; set; }
        public string CustomerEmail_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsSterlingApiFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string ReferenceID_2 { get; set; }
        public string RequestType_2 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public string ResponseCode_2 { get; set; }
        public string CustomerName_2 { get; set; }
        public string CustomerEmail_2 { get; set; }
        #endif

        private string ___sysDataSP = "SysDataWsSterlingCustomerDetail";
        #if REPEAT // built in WsSterlingCustomerDetail_Search.cs
        public string SysDataSP {
            private get { return QuoteProcedureName(this.___sysDataSP); }
            set { this.___sysDataSP = value; }
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            using (var builder = new SqlCommandBuilder())
            {
                return string.Join(".", (name ?? "").Split('.').Select(part => builder.QuoteIdentifier(part)));
            }
        }

        #if REPEAT // built in WsSterlingCustomerDetail_Search.cs
        public string Search()
        {
            return
                $"{"EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}{(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")}{(WsSterlingApiFK_1.HasValue ? ", @WsSterlingApiFK_1 = " + Utils.valNull(WsSterlingApiFK_1.ToString(), true) : "")}{(WsSterlingApiFK_2.HasValue ? ", @WsSterlingApiFK_2 = " + Utils.valNull(WsSterlingApiFK_2.ToString(), true) : "")}{(CustomerBankAccountFK_1.HasValue ? ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")}{(CustomerBankAccountFK_2.HasValue ? ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")}{(AccountNumber_1 != null ? ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1) : "")}{(ReferenceID_1 != null ? ", @ReferenceID_1 = " + Utils.valNull(ReferenceID_1) : "")}{(RequestType_1 != null ? ", @RequestType_1 = " + Utils.valNull(RequestType_1) : "")}{(StartDate_1.HasValue ? ", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")}{(StartDate_2.HasValue ? ", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")}{(EndDate_1.HasValue ? ", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")}{(EndDate_2.HasValue ? ", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")}{(RequestDate_1.HasValue ? ", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1)) : "")}{(RequestDate_2.HasValue ? ", @RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2)) : "")}{(ResponseCode_1 != null ? ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1) : "")}{(CustomerName_1 != null ? ", @CustomerName_1 = " + Utils.valNull(CustomerName_1) : "")}{(CustomerEmail_1 != null ? ", @CustomerEmail_1 = " + Utils.valNull(CustomerEmail_1) : "")}";
        }
        #endif
    }
}
