using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
#pragma warning disable 1591
	#region WsZbGetStatement

	[Table("tbWsZbGetStatement", Schema = "dbo")]
	public partial class WsZbGetStatement
	{
		public string _ModelName => "WsZbGetStatement";
		public string _TableName => "tbWsZbGetStatement";
		public string _SelectSQL => "SELECT dbo.tbWsZbGetStatement.* FROM dbo.tbWsZbGetStatement ";
		public override string ToString() { return ToStringUrlParameters().Replace(";", ",").Replace("dbStr", "").Replace("&", ""); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(";", ",").Replace("dbStr", "").Replace("DateTime", "DateTime'").Replace("decimal", "decimal'").Replace(")", ")'"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
			(EntryID < 1 ? "" : "EntryID" + EntryID + "&") +
			(WsZbApiFK < 1 ? "" : (withParents ? "WsZbApiWsZbApiFK" + WsZbApiWsZbApiFK.ToStringUrlParameters(withParents) + ";" : "WsZbApiFK" + WsZbApiFK + "&")) +
			(string.IsNullOrEmpty(BatchId) ? "" : $"BatchId{BatchId}&") +
			(string.IsNullOrEmpty(AccountNumber) ? "" : $"AccountNumber{AccountNumber}&") +
			(string.IsNullOrEmpty(CustomerID) ? "" : $"CustomerID{CustomerID}&") +
			(string.IsNullOrEmpty(Username) ? "" : $"Username{Username}&") +
			(string.IsNullOrEmpty(Password) ? "" : $"Password******&") +
			"fromTransactionDate" + fromTransactionDate + "&" +
			"toTransactionDate" + toTransactionDate + "&" +
			"RequestDate" + RequestDate + "&" +
			(string.IsNullOrEmpty(ResponseCode) ? "" : $"ResponseCode{ResponseCode}&") +
			(string.IsNullOrEmpty(ResponseDesc) ? "" : $"ResponseDesc{ResponseDesc}&") +
			(CustomerBankAccountFK < 1 ? "" : (withParents ? "CustomerBankAccountCustomerBankAccountFK" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ";" : "CustomerBankAccountFK" + CustomerBankAccountFK + "&")) +
			(CreatedBy == null ? "" : $"CreatedBy{CreatedBy}&") +
			(CreatedOn == null ? "" : $"CreatedOn{CreatedOn}&") +
			(UpdatedBy == null ? "" : $"UpdatedBy{UpdatedBy}&") +
			(UpdatedOn == null ? "" : $"UpdatedOn{UpdatedOn}&") +
			"IsDeleted" + IsDeleted + "&" +
			"SysRowVersion" + SysRowVersion + "&" +
			(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef{SysRef}&") +
			(DateConfirmed == null ? "" : $"DateConfirmed{DateConfirmed}&") +
			(CustomerMandateFK == null ? "" : (withParents ? "CustomerMandateCustomerMandateFK" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + ";" : "CustomerMandateFK" + CustomerMandateFK + "&")) +
			(IppFundingAccountFK == null ? "" : (withParents ? "IppFundingAccountIppFundingAccountFK" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + ";" : "IppFundingAccountFK" + IppFundingAccountFK + "&")) +
			"dbStr";
		}
		public string ToStringUrl() { return ToStringUrlParameters().Replace(";", "").Replace("dbStr", "").Replace("&", ""); }

		// Available for child collections:
		public virtual async Task<ICollection<WsZbGetStatementTrans>> WsZbGetStatementTransWsZbGetStatementFKs(string sqlFilter = "") { return await DTO.WsZbGetStatementTrans($@"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, 'EntryID', '{Utils.SingleQuotes(sqlFilter)}', 'WsZbGetStatementFK', '{Utils.SingleQuotes(EntryID.ToString())}'"); }

		// Available for parents:
		[InverseProperty("WsZbGetStatementWsZbApiFKs")]
		[ForeignKey("WsZbApiFK")]
		public virtual WsZbApi WsZbApiWsZbApiFK
		{
			get
			{
				return (WsZbApiFK < 1 ? null : _WsZbApiWsZbApiFK ?? (_WsZbApiWsZbApiFK = DTO.WsZbApi_X("SELECT * FROM tbWsZbApi WHERE EntryID = " + WsZbApiFK.ToString()).FirstOrDefault()));
			}
		}
		private WsZbApi _WsZbApiWsZbApiFK;
		
		[InverseProperty("WsZbGetStatementCustomerBankAccountFKs")]
		[ForeignKey("CustomerBankAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return (CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()));
			}
		}
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		
		[InverseProperty("WsZbGetStatementCustomerMandateFKs")]
		[ForeignKey("CustomerMandateFK")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				return (CustomerMandateFK == null ? null : _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault()));
			}
		}
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		
		[InverseProperty("WsZbGetStatementIppFundingAccountFKs")]
		[ForeignKey("IppFundingAccountFK")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				return (IppFundingAccountFK == null ? null : _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault()));
			}
		}
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
		

		private static string _SysDataSP = "WebGetStatement";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'ALL', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'RowFirst', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'RowLast', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'RowPrevious', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'RowNext', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public string BatchId { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int CustomerBankAccountFK { get; set; }
		public string CustomerID { get; set; }
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public int EntryID { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public bool IsDeleted { get; set; }
		public string Password { get; set; }
		public DateTime RequestDate { get; set; }
		public string ResponseCode { get; set; }
		public string ResponseDesc { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string Username { get; set; }
		public int WsZbApiFK { get; set; }
		public DateTime fromTransactionDate { get; set; }
		public DateTime toTransactionDate { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsZbGetStatement_Search
	{
		public string SysDataSP { private get; set; } = "WebGetStatement";
		#if REPEAT // built in WsZbGetStatement_Search.cs
		public string Search() { return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
			(EntryID_1 == null ? "" : ", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true)) + 
			(EntryID_2 == null ? "" : ", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true)) + 
			(WsZbApiFK_1 == null ? "" : ", @WsZbApiFK_1= " + Utils.valNull(WsZbApiFK_1.ToString(), true)) + 
			(WsZbApiFK_2 == null ? "" : ", @WsZbApiFK_2= " + Utils.valNull(WsZbApiFK_2.ToString(), true)) + 
			(BatchId_1 == null ? "" : ", @BatchId_1= " + Utils.valNull(BatchId_1, false)) + 
			(AccountNumber_1 == null ? "" : ", @AccountNumber_1= " + Utils.valNull(AccountNumber_1, false)) + 
			(CustomerID_1 == null ? "" : ", @CustomerID_1= " + Utils.valNull(CustomerID_1, false)) + 
			(Username_1 == null ? "" : ", @Username_1= " + Utils.valNull(Username_1, false)) + 
			(Password_1 == null ? "" : ", @Password_1= " + Utils.valNull(Password_1, false)) + 
			(fromTransactionDate_1 == null ? "" : ", @fromTransactionDate_1= " + Utils.valNull(Utils.ToDateString(fromTransactionDate_1))) + 
			(fromTransactionDate_2 == null ? "" : ", @fromTransactionDate_2= " + Utils.valNull(Utils.ToDateString(fromTransactionDate_2))) + 
			(toTransactionDate_1 == null ? "" : ", @toTransactionDate_1= " + Utils.valNull(Utils.ToDateString(toTransactionDate_1))) + 
			(toTransactionDate_2 == null ? "" : ", @toTransactionDate_2= " + Utils.valNull(Utils.ToDateString(toTransactionDate_2))) + 
			(RequestDate_1 == null ? "" : ", @RequestDate_1= " + Utils.valNull(Utils.ToDateString(RequestDate_1))) + 
			(RequestDate_2 == null ? "" : ", @RequestDate_2= " + Utils.valNull(Utils.ToDateString(RequestDate_2))) + 
			(ResponseCode_1 == null ? "" : ", @ResponseCode_1= " + Utils.valNull(ResponseCode_1, false)) + 
			(ResponseDesc_1 == null ? "" : ", @ResponseDesc_1= " + Utils.valNull(ResponseDesc_1, false)) + 
			(CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1= " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + 
			(CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2= " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + 
			(DateConfirmed_1 == null ? "" : ", @DateConfirmed_1= " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + 
			(DateConfirmed_2 == null ? "" : ", @DateConfirmed_2= " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + 
			(CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1= " + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + 
			(CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2= " + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + 
			(IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1= " + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + 
			(IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2= " + Utils.valNull(IppFundingAccountFK_2.ToString(), true)) + 
			""; }
		#endif
	}
	#endregion WsZbGetStatement
#pragma warning restore 1591
}
