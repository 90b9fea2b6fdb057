using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region Model
	[Table("tbPaymentGateway", Schema = "dbo")]
	public class PaymentGateway 
	{
		public PaymentGateway() { }

		#region Properties
		public int EntryID { get; set; }
		public string PaymentGatewayName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public bool IsAccountBased { get; set; }
		public bool IsCardBased { get; set; }
		public bool IsWallet { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public string SysRef { get; set; }
		#endregion

		public string _ModelName { get { return "PaymentGateway"; } }

		public string _TableName { get { return "tbPaymentGateway"; } }

		public string _SelectSQL { get { return "select EntryID, PaymentGatewayName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, IsAccountBased, IsCardBased, IsWallet, IppFundingAccountFK, SysRef from tbPaymentGateway"; } }

		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace( "=&", ":null,").Replace( "=", ":").Replace( "&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace( "=&", ":null,").Replace( "=", ":").Replace( "&",", ").Replace( "{,", "{").Replace( "ui/", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
			 (String.IsNullOrEmpty(PaymentGatewayName) ? "" : "PaymentGatewayName=" + PaymentGatewayName + "&") +
			 (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
			 (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
			 (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
			 (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
			 "IsDeleted=" + IsDeleted + "&" +
			 "SysRowVersion=" + SysRowVersion + "&" +
			 "IsAccountBased=" + IsAccountBased + "&" +
			 "IsCardBased=" + IsCardBased + "&" +
			 "IsWallet=" + IsWallet + "&" +
			 (IppFundingAccountFK == null ? "" : (withParents ? "ippFundingAccount=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "&" : "IppFundingAccountFK=" + IppFundingAccountFK + "&")) +
			 (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
			 "undefined";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace( "?", "").Replace( "undefined", "").Replace( "&", "");
		}

		#region Parent & Children
		private IppFundingAccount __IppFundingAccountIppFundingAccountFK;
		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("PaymentGatewayIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get { return IppFundingAccountFK == null ? null : (__IppFundingAccountIppFundingAccountFK ?? (__IppFundingAccountIppFundingAccountFK =  DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK).FirstOrDefault())); }
		}

		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.AutoSweepSetup("SELECT * FROM tbAutoSweepSetup WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerRlt =(await DTO.AutoSweepSetup("Left Join tbACC_Customer As X0 On tbAcc_AutoSweepSetup.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbAcc_AutoSweepSetup.EntryID In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.AutoSweepSetup(customerTermSelect);
		}
		public virtual async Task<ICollection<BankTransaction>> BankTransactionPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.BankTransaction("SELECT * FROM tbBankTransaction WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRlt =(await DTO.BankTransaction("Left Join tbACC_Customer As X0 On tbBank_BankTransaction.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbBank_BankTransaction.CustomerFK In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.BankTransaction(customerTermSelect);
		}
		public virtual async Task<ICollection<BillingServicePayment>> BillingServicePaymentPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.BillingServicePayment("SELECT * FROM tbBillingServicePayment WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRlt =(await DTO.BillingServicePayment("Left Join tbACC_Customer As X0 On tbBill_BillingServicePayment.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbBill_BillingServicePayment.CustomerFK In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.BillingServicePayment(customerTermSelect);
		}
		public virtual async Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerList  = (await DTO.CustomerPaymentGatewayCredentials("SELECT * FROM tbCustomerPaymentGatewayCredentials WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerTermSelect = string.Format("Where tbAcc_CustomerPaymentGatewayCredentials.EntryID In({0})",string.Join(",",customerList))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.CustomerPaymentGatewayCredentials(customerTermSelect);
		}
		public virtual async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.PayerPayeeTrans("SELECT * FROM tbPayerPayeeTrans WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRlt =(await DTO.PayerPayeeTrans("Left Join tbACC_Customer As X0 On tbAcc_PayerPayeeTrans.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbAcc_PayerPayeeTrans.CustomerFK In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PayerPayeeTrans(customerTermSelect);
		}
		public virtual async Task<ICollection<PaymentGatewayApi>> PaymentGatewayApiPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerList  = (await DTO.PaymentGatewayApi("SELECT * FROM tbPaymentGatewayApi WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerTermSelect = string.Format("Where tbAcc_PaymentGatewayApi.EntryID In({0})",string.Join(",",customerList))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PaymentGatewayApi(customerTermSelect);
		}
		public virtual async Task<ICollection<PaymentGatewayRedirect>> PaymentGatewayRedirectPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerList  = (await DTO.PaymentGatewayRedirect("SELECT * FROM tbPaymentGatewayRedirect WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerTermSelect = string.Format("Where tbAcc_PaymentGatewayRedirect.EntryID In({0})",string.Join(",",customerList))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PaymentGatewayRedirect(customerTermSelect);
		}
		public virtual async Task<ICollection<PaymentGatewayRole>> PaymentGatewayRolePaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerList  = (await DTO.PaymentGatewayRole("SELECT * FROM tbPaymentGatewayRole WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.EntryID).ToList();
			var customerTermSelect = string.Format("Where tbAcc_PaymentGatewayRole.EntryID In({0})",string.Join(",",customerList))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PaymentGatewayRole(customerTermSelect);
		}
		public virtual async Task<ICollection<PaymentLogging>> PaymentLoggingPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.PaymentLogging("SELECT * FROM tbPaymentLogging WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRlt =(await DTO.PaymentLogging("Left Join tbACC_Customer As X0 On tbPay_PaymentLogging.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbPay_PaymentLogging.CustomerFK In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PaymentLogging(customerTermSelect);
		}
		public virtual async Task<ICollection<PayrollServicePayment>> PayrollServicePaymentPaymentGatewayFKs(string sqlFilter = "")
		{
			var paymentGatewayId = EntryID;
			var customerLst = (await DTO.PayrollServicePayment("SELECT * FROM tbPayrollServicePayment WHERE PaymentGatewayFK="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRlt =(await DTO.PayrollServicePayment("Left Join tbACC_Customer As X0 On tbPayroll_PayrollServicePayment.CustomerFK =X0.EntryID  Where  X0.PaymentGatewayFK ="+paymentGatewayId)).Select(x => x.CustomerFK).ToList();
			var customerRltUnion =customerLst.Union(customerRlt);
			var customerTermSelect = string.Format("Where tbPayroll_PayrollServicePayment.CustomerFK In({0})",string.Join(",",customerRltUnion))+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (sqlFilter.ToUpper().Trim().StartsWith("WHERE") ? " AND" + sqlFilter.ToUpper().Trim().Remove(0,5) : sqlFilter) );
			return await DTO.PayrollServicePayment(customerTermSelect);
		}
		#endregion

		#region Auto
		public static string SysDataSP { private get; set; }=Constants.clSysDB+".dbo.sp_PaymentGateway";
		public static string ALL(string search = "", int pageNo = 1, int pageSize= 25)
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}, {MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}, {MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}, {MyCode.Utils.valNull(search)}, Null,Null, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}, {MyCode.Utils.valNull(search)}, Null,Null,Null, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}, {MyCode.Utils.valNull(search)}, Null,Null,Null,Null, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endregion
	}
	#endregion

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public  partial class PaymentGateway_Search
	{
		public string Search()
		{
			return $"Exec {SysDataSP} Null,{MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"Null")},{MyCode.Utils.GetSessionValue(Sessions.SessionID,"Null")}{(EntryID_1.HasValue ? ", " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? " " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}{(PaymentGatewayName_1 != null ? " " + MyCode.Utils.valNull(PaymentGatewayName_1, false) : "")}{(IsAccountBased_1.HasValue ? " " + MyCode.Utils.valNull(IsAccountBased_1.ToString(), true) : "")}{(IsCardBased_1.HasValue ? " " + MyCode.Utils.valNull(IsCardBased_1.ToString(), true) : "")}{(IsWallet_1.HasValue ? " " + MyCode.Utils.valNull(IsWallet_1.ToString(), true) : "")}{(IppFundingAccountFK_1.HasValue ? " " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")}{(IppFundingAccountFK_2.HasValue ? " " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")}";
		}

		#region Properties
		#if REPEAT // built in PaymentGateway_Search.cs
		public int? EntryID_1 { get; set; }
		public string PaymentGatewayName_1 { get; set; }
		public bool? IsAccountBased_1 { get; set; }
		public bool? IsCardBased_1 { get; set; }
		public bool? IsWallet_1 { get; set; }
		public int? IppFundingAccountFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string PaymentGatewayName_2 { get; set; }
		public bool? IsAccountBased_2 { get; set; }
		public bool? IsCardBased_2 { get; set; }
		public bool? IsWallet_2 { get; set; }
		public int? IppFundingAccountFK_2 { get; set; }
		#endif
		public string SysDataSP { private get; set; }=Constants.clSysDB+".dbo.sp_PaymentGateway";

		#endregion
	}
}
