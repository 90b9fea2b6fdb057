using System.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CustomerBankAccount.Children.WsElvedorAccountBalance-WsGlobalPayMerchant.cs
    [Table("tbCustomerBankAccount", Schema="dbo")]
    #endif
	public partial class CustomerBankAccount
    {
		/* 
		CustomerBankAccount: Holds all the Bank and other Accounts of customer
		*/
		#region Properties

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CustomerFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _BankNameFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _AccountName;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _AccountNumber;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _IBAN;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CurrencyFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateOpened;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateClosed;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BVN;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _AccountID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _SysUserGroupAUTHFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDefaultGroup;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _SiteCSAUTHFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsCurrentBranch;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsHeadOffice;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BranchCSx;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BankFK;

		private Customer _Customer_CustomerFK;
		private BankName _BankName_BankNameFK;
		private Currency _Currency_CurrencyFK;
		private Bank _Bank_BankFK;
		private PostingChart _PostingChart_PostingChartFK;
		private CustomerBankAccount _CustomerBankAccount_SettlementAccountFK;

		private static string SysDataSP = "";

		#endregion 

		#region Constructors

		public CustomerBankAccount()
        {
        }

		#endregion

		#region Public Properties

		public string _ModelName
		{
			get { return "CustomerBankAccount"; }
		}
		
		public string _TableName
		{
			get { return "tbCustomerBankAccount"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT EntryID, CustomerFK, BankNameFK, AccountName, AccountNumber, IBAN, CurrencyFK, DateOpened, DateClosed, BVN, AccountID, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, SysUserGroupAUTHFK, IsDefaultGroup, SiteCSAUTHFK, IsCurrentBranch, IsHeadOffice, BranchCSx, BankFK, IsInactive, PostingChartFK, AllowApi, KycLevel, IsNibbsVerified, SettlementAccountFK FROM dbo.tbCustomerBankAccount"; }
		}

		#endregion

		#region Output

		/// <summary>
		/// Output as a url-encodable string
		/// </summary>
		public override string ToString()
        {
			return ToStringUrlParameters(false).Replace(",", ":").Replace(";", "$").Replace("&", "");
		}

		/// <summary>
		/// Output as a Json string with or without parent
		/// </summary>
		/// <param name="withParents">if parents added</param>
		/// <returns>json</returns>
		public string ToStringJson(bool withParents = true)
		{
			var resvar = ToStringUrlParameters(withParents).Replace(",", ":").Replace(";", "$");
			resvar = resvar.Replace("\"", "\\\"");
			resvar = resvar.Replace("=", "\":\"");
			resvar = resvar.Replace("&", "\",\"");
			return resvar;
		}

		/// <summary>
		/// Format as Url String with Parameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
		return "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() : "") + "&"
            + ((CustomerFK < 1) ? "" : withParents == false ? "CustomerFK=" + CustomerFK.ToString() + "&" : "" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ".")
            + ((BankNameFK < 1) ? "" : withParents == false ? "BankNameFK=" + BankNameFK.ToString() + "&" : "" + BankNameBankNameFK.ToStringUrlParameters(withParents) + ".")
            + (string.IsNullOrEmpty(AccountName) ? "" : "AccountName=" + AccountName + "&")
            + (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")
            + (string.IsNullOrEmpty(IBAN) ? "" : "IBAN=" + IBAN + "&")
            + ((CurrencyFK == null) ? "" : withParents == false ? "CurrencyFK=" + CurrencyFK.ToString() + "&" : "" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ".")
            + ((DateOpened == null) ? "" : "DateOpened=" + DateOpened.ToString() + "&")
            + ((DateClosed == null) ? "" : "DateClosed=" + DateClosed.ToString() + "&")
            + (string.IsNullOrEmpty(BVN) ? "" : "BVN=" + BVN + "&")
            + (string.IsNullOrEmpty(AccountID) ? "" : "AccountID=" + AccountID + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + ("IsDeleted=" + IsDeleted.ToString() + "&")
            + ("SysRowVersion=" + SysRowVersion.ToString() + "&")
            + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
            + ((BankFK < 1) ? "" : withParents == false ? "BankFK=" + BankFK.ToString() + "&" : "" + BankBankFK.ToStringUrlParameters(withParents) + ".")
            + ("IsInactive=" + IsInactive.ToString() + "&")
            + ((PostingChartFK == null) ? "" : withParents == false ? "PostingChartFK=" + PostingChartFK.ToString() + "&" : "" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ".")
            + ("AllowApi=" + AllowApi.ToString() + "&")
            + ("IsNibbsVerified=" + IsNibbsVerified.ToString() + "&")
            + (string.IsNullOrEmpty(KycLevel) ? "" : "KycLevel=" + KycLevel + "&")
            + ((SettlementAccountFK == null) ? "" : withParents == false ? "SettlementAccountFK=" + SettlementAccountFK.ToString() + "&" : "" + CustomerBankAccountSettlementAccountFK.ToStringUrlParameters(withParents) + ".")
            + "&";
        }

		/// <summary>
		/// Display as an encoded url parameters: used in url data
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "");
		}
		#endregion

		#region Supporting Child Record Lists for Linq2SQL
		public virtual async Task<ICollection<AccountChartBankAccount>> AccountChartBankAccountCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.AccountChartBankAccount_X("SELECT * FROM tbAccountChartBankAccount WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<AgentBanking>> AgentBankingCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.AgentBanking_X("SELECT * FROM tbAgentBanking WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitAccountFK
		/// </summary>
		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupDebitAccounts(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.AutoSweepSetup_X("SELECT * FROM tbAutoSweepSetup WHERE DebitAccount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CreditAccountFK
		/// </summary>
		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupCreditAccounts(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.AutoSweepSetup_X("SELECT * FROM tbAutoSweepSetup WHERE CreditAccount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		public virtual async Task<ICollection<BankAccountBalance>> BankAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BankAccountBalance_X("SELECT * FROM tbBankAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		public virtual async Task<ICollection<BankAccountCharges>> BankAccountChargesCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BankAccountCharges_X("SELECT * FROM tbBankAccountCharges WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankAccountMandate>> BankAccountMandateCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankAccountMandate_X("SELECT * FROM tbBankAccountMandate WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		public virtual async Task<ICollection<BankAccountSignatory>> BankAccountSignatoryCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BankAccountSignatory_X("SELECT * FROM tbBankAccountSignatory WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ReceivingBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankDeposit>> BankDepositReceivingBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE ReceivingBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankDeposit>> BankDepositSenderAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE SenderAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankPayment>> BankPaymentDebitBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankPayment_X("SELECT * FROM tbBankPayment WHERE DebitBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankPayment>> BankPaymentBeneficiaryBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankPayment_X("SELECT * FROM tbBankPayment WHERE BeneficiaryBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsDebitBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BankReconcilingItems_X("SELECT * FROM tbBankReconcilingItems WHERE DebitBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CreditBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsCreditBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BankReconcilingItems_X("SELECT * FROM tbBankReconcilingItems WHERE CreditBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankTransaction>> BankTransactionSenderBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE SenderBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: RecipientBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankTransaction>> BankTransactionRecipientBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE RecipientBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankTransactionDownload>> BankTransactionDownloadCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankTransactionDownload_X("SELECT * FROM tbBankTransactionDownload WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BankTransactionDownload>> BankTransactionDownloadTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BankTransactionDownload_X("SELECT * FROM tbBankTransactionDownload WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionPayeeBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.BillingServicePaymentInstruction_X("SELECT * FROM tbBillingServicePaymentInstruction WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionPayeeBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.BillPaymentInstruction_X("SELECT * FROM tbBillPaymentInstruction WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SettlementAccountFK
		/// </summary>
		public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountSettlementAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE SettlementAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<CustomerBankAccountBalance>> CustomerBankAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.CustomerBankAccountBalance_X("SELECT * FROM tbCustomerBankAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<CustomerBankAccountGroup>> CustomerBankAccountGroupCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.CustomerBankAccountGroup_X("SELECT * FROM tbCustomerBankAccountGroup WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<CustomerBankTsa>> CustomerBankTsaCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.CustomerBankTsa_X("SELECT * FROM tbCustomerBankTsa WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		public virtual async Task<ICollection<CustomerMandate>> CustomerMandateCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<EmployeeNetpay>> EmployeeNetpayPayeeBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.EmployeeNetpay_X("SELECT * FROM tbEmployeeNetpay WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositDebitBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ExpectedDeposit_X("SELECT * FROM tbExpectedDeposit WHERE DebitBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CreditBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositCreditBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ExpectedDeposit_X("SELECT * FROM tbExpectedDeposit WHERE CreditBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		public virtual async Task<ICollection<ExpectedFunding>> ExpectedFundingCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ExpectedFunding_X("SELECT * FROM tbExpectedFunding WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ApplicantBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<Formq>> FormqApplicantBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.Formq_X("SELECT * FROM tbFormq WHERE ApplicantBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SupplierBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<Formq>> FormqSupplierBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.Formq_X("SELECT * FROM tbFormq WHERE SupplierBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<FormqDutyPayment>> FormqDutyPaymentPayerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.FormqDutyPayment_X("SELECT * FROM tbFormqDutyPayment WHERE PayerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<FormqDutyPayment>> FormqDutyPaymentPayeeBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.FormqDutyPayment_X("SELECT * FROM tbFormqDutyPayment WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayerAccountFK
		/// </summary>
		public virtual async Task<ICollection<IceCheck>> IceCheckPayerAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE PayerAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: AccountPaidIntoFK
		/// </summary>
		public virtual async Task<ICollection<IceCheck>> IceCheckAccountPaidIntoFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE AccountPaidIntoFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SweepAccountFK
		/// </summary>
		public virtual async Task<ICollection<IcePayment>> IcePaymentSweepAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE SweepAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebtorFK
		/// </summary>
		public virtual async Task<ICollection<Investment>> InvestmentDebtorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.Investment_X("SELECT * FROM tbInvestment WHERE DebtorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: InvestorFK
		/// </summary>
		public virtual async Task<ICollection<Investment>> InvestmentInvestorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.Investment_X("SELECT * FROM tbInvestment WHERE InvestorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerRecipientAccountFK
		/// </summary>
		public virtual async Task<ICollection<Invoice>> InvoiceCustomerRecipientAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE CustomerRecipientAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerRecipientAccountFK
		/// </summary>
		public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentCustomerRecipientAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.InvoiceAdvancePayment_X("SELECT * FROM tbInvoiceAdvancePayment WHERE CustomerRecipientAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<InvoiceItemDeduction>> InvoiceItemDeductionDeductionBeneficiaryAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.InvoiceItemDeduction_X("SELECT * FROM tbInvoiceItemDeduction WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryDeductionBeneficiaryAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.InvoiceItemDeductionBeneficiary_X("DeActivateDate<NOW() And DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionPayeeBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.InvoicePaymentInstruction_X("SELECT * FROM tbInvoicePaymentInstruction WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.InvoiceRequestLpo_X("SELECT * FROM tbInvoiceRequestLpo WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<IppFundingAccount>> IppFundingAccountCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<JobBankCharges>> JobBankChargesCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.JobBankCharges_X("SELECT * FROM tbJobBankCharges WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<LoanProvider>> LoanProviderCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.LoanProvider_X("SELECT * FROM tbLoanProvider WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<LoanReconciliation>> LoanReconciliationCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.LoanReconciliation_X("SELECT * FROM tbLoanReconciliation WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<NqrBankNo>> NqrBankNoCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.NqrBankNo_X("SELECT * FROM tbNqrBankNo WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayerPayee>> PayerPayeePayees(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayerPayee_X("SELECT * FROM tbPayerPayee WHERE Payee=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransDebitAccounts(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayerPayeeTrans_X("SELECT * FROM tbPayerPayeeTrans WHERE DebitAccount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CreditBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransCreditAccounts(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayerPayeeTrans_X("SELECT * FROM tbPayerPayeeTrans WHERE CreditAccount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayHistory>> PayHistoryCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayHistory>> PayHistoryDeductionBeneficiaryAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayHistoryPreviousYearsArrears_X("SELECT * FROM tbPayHistoryPreviousYearsArrears WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsDeductionBeneficiaryAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayHistoryPreviousYearsArrears_X("SELECT * FROM tbPayHistoryPreviousYearsArrears WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayHistoryStaging>> PayHistoryStagingDeductionBeneficiaryAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.PayHistoryStaging_X("SELECT * FROM tbPayHistoryStaging WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayItem>> PayItemCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryDeductionBeneficiaryAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayItemDeductionBeneficiary_X("SELECT * FROM tbPayItemDeductionBeneficiary WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionPayeeBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayrollPaymentInstruction_X("SELECT * FROM tbPayrollPaymentInstruction WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayrollService>> PayrollServiceDeductionBeneficiaryAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.PayrollService_X("SELECT * FROM tbPayrollService WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionPayeeBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.PayrollServicePaymentInstruction_X("SELECT * FROM tbPayrollServicePaymentInstruction WHERE PayeeBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DeductionBeneficiaryAccountFK
		/// </summary>
		public virtual async Task<ICollection<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembersDeductionBeneficiaryAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.PayrollServiceRecurringMembers_X("SELECT * FROM tbPayrollServiceRecurringMembers WHERE DeductionBeneficiaryAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<Pensioner>> PensionerCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.Pensioner_X("SELECT * FROM tbPensioner WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<PpcaCashBalance>> PpcaCashBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.PpcaCashBalance_X("SELECT * FROM tbPpcaCashBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProbateAssetsBankAccounts>> ProbateAssetsBankAccountsCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProbateAssetsBankAccounts_X("SELECT * FROM tbProbateAssetsBankAccounts WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingCharge>> ProcessingChargeDebitAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.ProcessingCharge_X("SELECT * FROM tbProcessingCharge WHERE DebitAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ProcessingChargeAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingCharge>> ProcessingChargeProcessingChargeAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.ProcessingCharge_X("SELECT * FROM tbProcessingCharge WHERE ProcessingChargeAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingFeeBill>> ProcessingFeeBillCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProcessingFeeBill_X("SELECT * FROM tbProcessingFeeBill WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingFeeBillingService>> ProcessingFeeBillingServiceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProcessingFeeBillingService_X("SELECT * FROM tbProcessingFeeBillingService WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingFeeInvoice>> ProcessingFeeInvoiceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProcessingFeeInvoice_X("SELECT * FROM tbProcessingFeeInvoice WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingFeePayroll>> ProcessingFeePayrollCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProcessingFeePayroll_X("SELECT * FROM tbProcessingFeePayroll WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<ProcessingFeePayrollService>> ProcessingFeePayrollServiceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.ProcessingFeePayrollService_X("SELECT * FROM tbProcessingFeePayrollService WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<RevenueBankAccount>> RevenueBankAccountCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.RevenueBankAccount_X("SELECT * FROM tbRevenueBankAccount WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BuyerBankAcountFK
		/// </summary>
		public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingBuyerBankAcounts(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE BuyerBankAcount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SellerBankAcountFK
		/// </summary>
		public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingSellerBankAcounts(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE SellerBankAcount=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<TaxRemittanceAccount>> TaxRemittanceAccountCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.TaxRemittanceAccount_X("SELECT * FROM tbTaxRemittanceAccount WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: RemittedToFirsAccountFK
		/// </summary>
		public virtual async Task<ICollection<VatRemittance>> VatRemittanceRemittedToFirsAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.VatRemittance_X("SELECT * FROM tbVatRemittance WHERE RemittedToFirsAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WhtOnBankInterest_X("SELECT * FROM tbWhtOnBankInterest WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: RemittedFromAccountFK
		/// </summary>
		public virtual async Task<ICollection<WhtRemittance>> WhtRemittanceRemittedFromAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WhtRemittance_X("SELECT * FROM tbWhtRemittance WHERE RemittedFromAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsAccessAccountBalance>> WsAccessAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsAccessAccountBalance_X("SELECT * FROM tbWsAccessAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsAccessAccountStmt>> WsAccessAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsAccessAccountStmt_X("SELECT * FROM tbWsAccessAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsAccessAccountStmtTrans>> WsAccessAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsAccessAccountStmtTrans_X("SELECT * FROM tbWsAccessAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsBankAccountBalance>> WsBankAccountBalanceSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsBankAccountBalance_X("SELECT * FROM tbWsBankAccountBalance WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsBankAccountStmt>> WsBankAccountStmtSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsBankAccountStmt_X("SELECT * FROM tbWsBankAccountStmt WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsBankAccountStmtTrans>> WsBankAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBankAccountStmtTrans_X("SELECT * FROM tbWsBankAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsEcoGetBalance>> WsEcoGetBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsEcoGetBalance_X("SELECT * FROM tbWsEcoGetBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsEcoGetStatement>> WsEcoGetStatementCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsEcoGetStatement_X("SELECT * FROM tbWsEcoGetStatement WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsEcoGetStatementTrans>> WsEcoGetStatementTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsEcoGetStatementTrans_X("SELECT * FROM tbWsEcoGetStatementTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsBraberexPmtRequest_X("SELECT * FROM tbWsBraberexPmtRequest WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ProcessingBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestProcessingBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBraberexPmtRequest_X("SELECT * FROM tbWsBraberexPmtRequest WHERE ProcessingBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: AggregatorBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestAggregatorBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBraberexPmtRequest_X("SELECT * FROM tbWsBraberexPmtRequest WHERE AggregatorBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBraberexPmtRequestTrans_X("SELECT * FROM tbWsBraberexPmtRequestTrans WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaBulkTransfer>> WsCalrariaBulkTransferSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsCalrariaBulkTransfer_X("SELECT * FROM tbWsCalrariaBulkTransfer WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaBulkTransferTrans>> WsCalrariaBulkTransferTransVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsCalrariaBulkTransferTrans_X("SELECT * FROM tbWsCalrariaBulkTransferTrans WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaGetBalance>> WsCalrariaGetBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsCalrariaGetBalance_X("SELECT * FROM tbWsCalrariaGetBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaGetStatement>> WsCalrariaGetStatementCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsCalrariaGetStatement_X("SELECT * FROM tbWsCalrariaGetStatement WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsCalrariaGetStatementTrans>> WsCalrariaGetStatementTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsCalrariaGetStatementTrans_X("SELECT * FROM tbWsCalrariaGetStatementTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsFidelityGetBalance>> WsFidelityGetBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsFidelityGetBalance_X("SELECT * FROM tbWsFidelityGetBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsFidelityGetStatement>> WsFidelityGetStatementCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsFidelityGetStatement_X("SELECT * FROM tbWsFidelityGetStatement WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsFidelityGetStatementTrans>> WsFidelityGetStatementTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsFidelityGetStatementTrans_X("SELECT * FROM tbWsFidelityGetStatementTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsGlobalPayMerchant>> WsGlobalPayMerchantSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsGlobalPayMerchant_X("SELECT * FROM tbWsGlobalPayMerchant WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayingCustomerFK
		/// </summary>
		public virtual async Task<ICollection<WsGlobalPayTrans>> WsGlobalPayTransPayingCustomerFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsGlobalPayTrans_X("SELECT * FROM tbWsGlobalPayTrans WHERE PayingCustomerFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorAccountBalance>> WsElvedorAccountBalanceSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorAccountBalance_X("SELECT * FROM tbWsElvedorAccountBalance WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorAccountStmt>> WsElvedorAccountStmtSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorAccountStmt_X("SELECT * FROM tbWsElvedorAccountStmt WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorAccountStmtTrans_X("SELECT * FROM tbWsElvedorAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorApiUploadFile_X("SELECT * FROM tbWsElvedorApiUploadFile WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorApiUploadTrans>> WsElvedorApiUploadTransVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorApiUploadTrans_X("SELECT * FROM tbWsElvedorApiUploadTrans WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorPayMerchant>> WsElvedorPayMerchantSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorPayMerchant_X("SELECT * FROM tbWsElvedorPayMerchant WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayingCustomerFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorPayTrans>> WsElvedorPayTransPayingCustomerFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorPayTrans_X("SELECT * FROM tbWsElvedorPayTrans WHERE PayingCustomerFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorUploadFileJson_X("SELECT * FROM tbWsElvedorUploadFileJson WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTransVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorUploadFileJsonTrans_X("SELECT * FROM tbWsElvedorUploadFileJsonTrans WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileToken>> WsElvedorUploadFileTokenSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorUploadFileToken_X("SELECT * FROM tbWsElvedorUploadFileToken WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTransVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorUploadFileTokenTrans_X("SELECT * FROM tbWsElvedorUploadFileTokenTrans WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorUploadFileXml_X("SELECT * FROM tbWsElvedorUploadFileXml WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTransVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsElvedorUploadFileXmlTrans_X("SELECT * FROM tbWsElvedorUploadFileXmlTrans WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsElvedorValidateToken>> WsElvedorValidateTokenSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsElvedorValidateToken_X("SELECT * FROM tbWsElvedorValidateToken WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsHeritageAccountBalance>> WsHeritageAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsHeritageAccountBalance_X("SELECT * FROM tbWsHeritageAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsHeritageAccountStmt>> WsHeritageAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsHeritageAccountStmt_X("SELECT * FROM tbWsHeritageAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsHeritageAccountStmtTrans>> WsHeritageAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsHeritageAccountStmtTrans_X("SELECT * FROM tbWsHeritageAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexAccountBalanceTrans>> WsSynenexAccountBalanceTransCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexAccountBalanceTrans_X("SELECT * FROM tbWsSynenexAccountBalanceTrans WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexBalance>> WsSynenexBalanceCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexBalance_X("SELECT * FROM tbWsSynenexBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexCppMerchant>> WsSynenexCppMerchantSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexCppMerchant_X("SELECT * FROM tbWsSynenexCppMerchant WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayingCustomerFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexCppTrans>> WsSynenexCppTransPayingCustomerFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexCppTrans_X("SELECT * FROM tbWsSynenexCppTrans WHERE PayingCustomerFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: DebitAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferDebitAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexFundTransfer_X("SELECT * FROM tbWsSynenexFundTransfer WHERE DebitAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CreditAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferCreditAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexFundTransfer_X("SELECT * FROM tbWsSynenexFundTransfer WHERE CreditAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: UploadingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexUploadDocumentHdr_X("SELECT * FROM tbWsSynenexUploadDocumentHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadDocumentIn>> WsSynenexUploadDocumentInVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexUploadDocumentIn_X("SELECT * FROM tbWsSynenexUploadDocumentIn WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: UploadingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadNewVendorsHdr>> WsSynenexUploadNewVendorsHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexUploadNewVendorsHdr_X("SELECT * FROM tbWsSynenexUploadNewVendorsHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: VendorFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsInVendorFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexUploadNewVendorsIn_X("SELECT * FROM tbWsSynenexUploadNewVendorsIn WHERE VendorFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SendingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ProcessingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrProcessingBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr WHERE ProcessingBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: AggregatorBankFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrAggregatorBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr WHERE AggregatorBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSynenexUploadPmtSchIn_X("SELECT * FROM tbWsSynenexUploadPmtSchIn WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTransCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSynenexUserAccountsTrans_X("SELECT * FROM tbWsSynenexUserAccountsTrans WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayerFK
		/// </summary>
		public virtual async Task<ICollection<WsNqrRequest>> WsNqrRequestPayerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE PayerFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: PayeeFK
		/// </summary>
		public virtual async Task<ICollection<WsNqrRequest>> WsNqrRequestPayeeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE PayeeFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BillerAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsPmtGateWayRequest>> WsPmtGateWayRequestBillerAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsPmtGateWayRequest_X("SELECT * FROM tbWsPmtGateWayRequest WHERE BillerAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtAccountEnquiryHdr_X("SELECT * FROM tbWsRmtAccountEnquiryHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtAddMerchantHdr>> WsRmtAddMerchantHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtAddMerchantHdr_X("SELECT * FROM tbWsRmtAddMerchantHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: MerchantFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtAddMerchantIn>> WsRmtAddMerchantInMerchantFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtAddMerchantIn_X("SELECT * FROM tbWsRmtAddMerchantIn WHERE MerchantFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SendingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtBankEnquiryHdr_X("SELECT * FROM tbWsRmtBankEnquiryHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: FundingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqHdr>> WsRmtBulkSendPaymentReqHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtBulkSendPaymentReqHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqInCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtBulkSendPaymentReqIn_X("SELECT * FROM tbWsRmtBulkSendPaymentReqIn WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetailsBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtBulkSendPaymentReqInDetails_X("SELECT * FROM tbWsRmtBulkSendPaymentReqInDetails WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: FundingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtBulkSendPaymentReqStatusHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtDeactivateMerchantHdr_X("SELECT * FROM tbWsRmtDeactivateMerchantHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: MerchantFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantInMerchantFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtDeactivateMerchantIn_X("SELECT * FROM tbWsRmtDeactivateMerchantIn WHERE MerchantFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SendingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtFirsPmtHdr_X("SELECT * FROM tbWsRmtFirsPmtHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtFirsPmtIn>> WsRmtFirsPmtInCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtFirsPmtIn_X("SELECT * FROM tbWsRmtFirsPmtIn WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtGetMerchantsHdr>> WsRmtGetMerchantsHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtGetMerchantsHdr_X("SELECT * FROM tbWsRmtGetMerchantsHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: MerchantFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtGetMerchantsIn>> WsRmtGetMerchantsInMerchantFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtGetMerchantsIn_X("SELECT * FROM tbWsRmtGetMerchantsIn WHERE MerchantFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtReqLinkAccountHdr_X("SELECT * FROM tbWsRmtReqLinkAccountHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: FundingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtSinglePaymentReqHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqInCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsRmtSinglePaymentReqIn_X("SELECT * FROM tbWsRmtSinglePaymentReqIn WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: FundingBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtSinglePaymentReqStatusHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqStatusHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtUnLinkAccountHdr>> WsRmtUnLinkAccountHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtUnLinkAccountHdr_X("SELECT * FROM tbWsRmtUnLinkAccountHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderBankFK
		/// </summary>
		public virtual async Task<ICollection<WsRmtValidateLinkAccountReqHdr>> WsRmtValidateLinkAccountReqHdrSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsRmtValidateLinkAccountReqHdr_X("SELECT * FROM tbWsRmtValidateLinkAccountReqHdr WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsBrarerexAccountStmt>> WsBrarerexAccountStmtSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsBrarerexAccountStmt_X("SELECT * FROM tbWsBrarerexAccountStmt WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBrarerexAccountStmtTrans_X("SELECT * FROM tbWsBrarerexAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequestSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsBrarerexApiPaymentRequest_X("SELECT * FROM tbWsBrarerexApiPaymentRequest WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTransBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsBrarerexApiPaymentRequestTrans_X("SELECT * FROM tbWsBrarerexApiPaymentRequestTrans WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsStanbicAccountBalance>> WsStanbicAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsStanbicAccountBalance_X("SELECT * FROM tbWsStanbicAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsStanbicAccountStmt>> WsStanbicAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsStanbicAccountStmt_X("SELECT * FROM tbWsStanbicAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetailTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsStanbicAccountStmtDetail_X("SELECT * FROM tbWsStanbicAccountStmtDetail WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSterlingAccountBalance>> WsSterlingAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSterlingAccountBalance_X("SELECT * FROM tbWsSterlingAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSterlingAccountStmt>> WsSterlingAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSterlingAccountStmt_X("SELECT * FROM tbWsSterlingAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSterlingAccountStmtTrans>> WsSterlingAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsSterlingAccountStmtTrans_X("SELECT * FROM tbWsSterlingAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSterlingCustomerDetail>> WsSterlingCustomerDetailCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSterlingCustomerDetail_X("SELECT * FROM tbWsSterlingCustomerDetail WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsSterlingRequery>> WsSterlingRequeryCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsSterlingRequery_X("SELECT * FROM tbWsSterlingRequery WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUbaAccountStmt>> WsUbaAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsUbaAccountStmt_X("SELECT * FROM tbWsUbaAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUbaAccountStmtTrans>> WsUbaAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsUbaAccountStmtTrans_X("SELECT * FROM tbWsUbaAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUbnAccountBalance>> WsUbnAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsUbnAccountBalance_X("SELECT * FROM tbWsUbnAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUbnAccountStmt>> WsUbnAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsUbnAccountStmt_X("SELECT * FROM tbWsUbnAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUbnAccountStmtTrans>> WsUbnAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsUbnAccountStmtTrans_X("SELECT * FROM tbWsUbnAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUnityAccountBalance>> WsUnityAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsUnityAccountBalance_X("SELECT * FROM tbWsUnityAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUnityAccountStmt>> WsUnityAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsUnityAccountStmt_X("SELECT * FROM tbWsUnityAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsUnityAccountStmtTrans>> WsUnityAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsUnityAccountStmtTrans_X("SELECT * FROM tbWsUnityAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsJalraviaAccountBalance>> WsJalraviaAccountBalanceCustomerBankAccountFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsJalraviaAccountBalance_X("SELECT * FROM tbWsJalraviaAccountBalance WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsJalraviaAccountStmt>> WsJalraviaAccountStmtCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsJalraviaAccountStmt_X("SELECT * FROM tbWsJalraviaAccountStmt WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsJalraviaAccountStmtTrans_X("SELECT * FROM tbWsJalraviaAccountStmtTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsWrittenPayment_X("SELECT * FROM tbWsWrittenPayment WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: ProcessingBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentProcessingBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsWrittenPayment_X("SELECT * FROM tbWsWrittenPayment WHERE ProcessingBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: AggregatorBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentAggregatorBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsWrittenPayment_X("SELECT * FROM tbWsWrittenPayment WHERE AggregatorBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsWrittenPaymentTrans>> WsWrittenPaymentTransBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsWrittenPaymentTrans_X("SELECT * FROM tbWsWrittenPaymentTrans WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsZbCibUploadService>> WsZbCibUploadServiceSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsZbCibUploadService_X("SELECT * FROM tbWsZbCibUploadService WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTransBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsZbCibUploadServiceTrans_X("SELECT * FROM tbWsZbCibUploadServiceTrans WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsZbGetAccountBal>> WsZbGetAccountBalSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsZbGetAccountBal_X("SELECT * FROM tbWsZbGetAccountBal WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: CustomerBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsZbGetStatement>> WsZbGetStatementCustomerBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsZbGetStatement_X("SELECT * FROM tbWsZbGetStatement WHERE CustomerBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: TransPartyBankAccountFK
		/// </summary>
		public virtual async Task<ICollection<WsZbGetStatementTrans>> WsZbGetStatementTransTransPartyBankAccountFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsZbGetStatementTrans_X("SELECT * FROM tbWsZbGetStatementTrans WHERE TransPartyBankAccountFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: BeneficiaryFK
		/// </summary>
		public virtual async Task<ICollection<WsZbSendRequestTrans>> WsZbSendRequestTransBeneficiaryFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			var recs = DTO.WsZbSendRequestTrans_X("SELECT * FROM tbWsZbSendRequestTrans WHERE BeneficiaryFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
			return recs;
		}

		/// <summary>
		/// Lazy loading models list using a configurable Foreign Key: SenderFK
		/// </summary>
		public virtual async Task<ICollection<WsZbSendRequestUser>> WsZbSendRequestUserSenderFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var recs = DTO.WsZbSendRequestUser_X("SELECT * FROM tbWsZbSendRequestUser WHERE SenderFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter)? "" : " and " + sqlFilter));
            return recs;
        }

		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerBankAccountCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get {
				
			return (CustomerFK >= 1) ? _Customer_CustomerFK ?? (_Customer_CustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault()) : null;
				}
		}
		
		
		[ForeignKey("BankNameFK")]
		[InverseProperty("CustomerBankAccountBankNameFKs")]
		public virtual BankName BankNameBankNameFK
		{
			get {
				return (BankNameFK >= 1) ? _BankName_BankNameFK ?? (_BankName_BankNameFK = DTO.BankName_X("SELECT * FROM tbBankName WHERE EntryID=" + BankNameFK.ToString()).FirstOrDefault()) : null;
				}
		}
		
		[ForeignKey("CurrencyFK")]
		[InverseProperty("CustomerBankAccountCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get {
				
			return CurrencyFK != null ? _Currency_CurrencyFK ?? (_Currency_CurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null;
				}
		}

		[ForeignKey("BankFK")]
		[InverseProperty("CustomerBankAccountBankFKs")]
		public virtual Bank BankBankFK
		{
			get
			{

				return (BankFK >= 1) ? _Bank_BankFK ?? (_Bank_BankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID=" + BankFK.ToString()).FirstOrDefault()) : null;
			}
		}

		[ForeignKey("PostingChartFK")]
		[InverseProperty("CustomerBankAccountPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{

				return PostingChartFK != null ? _PostingChart_PostingChartFK ?? (_PostingChart_PostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault()) : null;
			}
		}

		[ForeignKey("SettlementAccountFK")]
		[InverseProperty("CustomerBankAccountSettlementAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSettlementAccountFK
		{
			get
			{

				return SettlementAccountFK != null ? _CustomerBankAccount_SettlementAccountFK ?? (_CustomerBankAccount_SettlementAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SettlementAccountFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endregion
		#region Pager Methods
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "pager @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "pager @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@idFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "pager @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@idLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "pager @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@idPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "pager @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@idNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		public string AccountID { get { return _AccountID; } set { _AccountID = value; } }
		public string AccountName { get { return _AccountName; } set { _AccountName = value; } }
		public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
		public bool AllowApi { get; set; }
		public string BVN { get { return _BVN; } set { _BVN = value; } }
		public int? BankFK { get { return _BankFK; } set { _BankFK = value; } }
		public int BankNameFK { get { return _BankNameFK; } set { _BankNameFK = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
		public DateTime? DateClosed { get { return _DateClosed; } set { _DateClosed = value; } }
		public DateTime? DateOpened { get { return _DateOpened; } set { _DateOpened = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string IBAN { get { return _IBAN; } set { _IBAN = value; } }
		public bool IsActive { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsInactive { get; set; }
		public bool IsNibbsVerified { get; set; }
		public string KycLevel { get; set; }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public int? PostingChartFK { get; set; }
		public int? SettlementAccountFK { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public bool HasValue { get; set; }
		public string Value { get; set; }
	}
}
