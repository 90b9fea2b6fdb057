namespace ErpWeb.Services.Models
{
	using System.Linq;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization;
	using System.Web.Mvc;
	using static ErpWeb.Services.MyCode.Utils;
	using ErpWeb.Services.MyCode;

	[Table("tbIceCheck", Schema = "dbo")]
	public partial class IceCheck
	{
		public IceCheck()
		{
		}

		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get; set;
		}

		[Display(Name = "Payment Mode")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("PaymentChannelPaymentModeFK")]
		public int PaymentModeFK
		{
			get; set;
		}

		[Display(Name = "Payment Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Required]
		public System.DateTime PaymentDate
		{
			get; set;
		}

		[Display(Name = "Amount Paid")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Required]
		public decimal AmountPaid
		{
			get; set;
		}

		[Display(Name = "Currency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CurrencyFK
		{
			get; set;
		}

		[Display(Name = "Bank Paid Into")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int BankPaidIntoFK
		{
			get; set;
		}

		[MaxLength(150)]
		[Display(Name = "Payment Reference")]
		[Required]
		public string PaymentReference
		{
			get; set;
		}

		[Display(Name = "Payer Account")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PayerAccountFK
		{
			get; set;
		}

		[Display(Name = "Payer")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PayerFK
		{
			get; set;
		}

		[Display(Name = "Api Check Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> ApiCheckDate
		{
			get; set;
		}

		[Display(Name = "Api Confirmed Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> ApiConfirmedDate
		{
			get; set;
		}

		[Display(Name = "Bank Unique ID")]
		[MaxLength(50)]
		public string BankUniqueID
		{
			get; set;
		}

		[Display(Name = "Account Paid Into")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AccountPaidIntoFK
		{
			get; set;
		}

		[Display(Name = "Objects")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ObjectsFK
		{
			get; set;
		}

		[Display(Name = "Eid")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int Eid
		{
			get; set;
		}

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy
		{
			get; set;
		}

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> CreatedOn
		{
			get; set;
		}

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy
		{
			get; set;
		}

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> UpdatedOn
		{
			get; set;
		}

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get; set;
		}

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
		{
			get; set;
		}

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get; set;
		}

		[Display(Name = "Ipp Funding Account")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> IppFundingAccountFK
		{
			get; set;
		}

		[Display(Name = "Ice Payment")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> IcePaymentFK
		{
			get; set;
		}

		[Display(Name = "Date Confirmed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> DateConfirmed
		{
			get; set;
		}

		[Display(Name = "Customer Mandate")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CustomerMandateFK
		{
			get; set;
		}

		[Display(Name = "Withdrawal?")]
		[Required]
		public bool IsWithdrawal
		{
			get; set;
		}

		[Display(Name = "Posted By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PostedBy
		{
			get; set;
		}

		[MaxLength(50)]
		[Display(Name = "ip Address")]
		public string ipAddress
		{
			get; set;
		}

		[Display(Name = "Balance From Bank")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public Nullable<decimal> BalanceFromBank
		{
			get; set;
		}

		[Display(Name = "Clientname")]
		[MaxLength(50)]
		public string Clientname
		{
			get; set;
		}

		public string _ModelName
		{
			get
			{
				return "IceCheck";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbIceCheck";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [tbIceCheck]";
			}
		}

		#if REPEAT // built in IceCheck.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("~", "%7E").Replace("|", "%7C").Replace("¬", "");
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("~", "%7E").Replace("|", "%7C").Replace("{", "%7B").Replace("}", "%7D").Replace("<", "%3C").Replace(">", "%3E");
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"~"
				 + "EntryID=" + (this.EntryID < 1 ? "" : EntryID.ToString() + "¬")
				 + (this.PaymentModeFK < 1 ? "" : withParents ? "|PaymentModeFK=" + PaymentChannelPaymentModeFK.ToStringUrlParameters(withParents) + "¬" : "|PaymentModeFK=" + PaymentModeFK.ToString() + "¬")

				 + "|PaymentDate=" + PaymentDate + "¬"
				 + "|AmountPaid=" + (this.AmountPaid == 0 ? "" : AmountPaid.ToString() + "¬")
				 + (!this.CurrencyFK.HasValue ? "" : withParents ? "|CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "¬" : "|CurrencyFK=" + CurrencyFK.ToString() + "¬")
				 + (this.BankPaidIntoFK < 1 ? "" : withParents ? "|BankPaidIntoFK=" + BankBankPaidIntoFK.ToStringUrlParameters(withParents) + "¬" : "|BankPaidIntoFK=" + BankPaidIntoFK.ToString() + "¬")
				 + "|PaymentReference=" + (string.IsNullOrEmpty(PaymentReference) ? "" : "" + PaymentReference + "¬")
				 + (!this.PayerAccountFK.HasValue ? "" : withParents ? "|PayerAccountFK=" + CustomerBankAccountPayerAccountFK.ToStringUrlParameters(withParents) + "¬" : "|PayerAccountFK=" + PayerAccountFK.ToString() + "¬")
				 + (!this.PayerFK.HasValue ? "" : withParents ? "|PayerFK=" + CustomerPayerFK.ToStringUrlParameters(withParents) + "¬" : "|PayerFK=" + PayerFK.ToString() + "¬")
				 + "|ApiCheckDate=" + (!this.ApiCheckDate.HasValue ? "" : "" + ApiCheckDate + "¬")
				 + "|ApiConfirmedDate=" + (!this.ApiConfirmedDate.HasValue ? "" : "" + ApiConfirmedDate + "¬")
				 + "|BankUniqueID=" + (string.IsNullOrEmpty(BankUniqueID) ? "" : "" + BankUniqueID + "¬")
				 + (this.AccountPaidIntoFK < 1 ? "" : withParents ? "|AccountPaidIntoFK=" + CustomerBankAccountAccountPaidIntoFK.ToStringUrlParameters(withParents) + "¬" : "|AccountPaidIntoFK=" + AccountPaidIntoFK.ToString() + "¬")
				 + (this.ObjectsFK < 1 ? "" : withParents ? "|ObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "¬" : "|ObjectsFK=" + ObjectsFK.ToString() + "¬")
				 + "|Eid=" + (this.Eid < 1 ? "" : Eid.ToString() + "¬")
				 + "|CreatedBy=" + (!this.CreatedBy.HasValue ? "" : "" + CreatedBy.ToString() + "¬")
				 + "|CreatedOn=" + (!this.CreatedOn.HasValue ? "" : "" + CreatedOn + "¬")
				 + "|UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString() + "¬")
				 + "|UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : "" + UpdatedOn + "¬")
				 + "|IsDeleted=" + IsDeleted + "¬"
				 + "|SysRowVersion=" + SysRowVersion + "¬"
				 + "|SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "" + SysRef + "¬")
				 + (!this.IppFundingAccountFK.HasValue ? "" : withParents ? "|IppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "¬" : "|IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "¬")
				 + (!this.IcePaymentFK.HasValue ? "" : withParents ? "|IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "¬" : "|IcePaymentFK=" + IcePaymentFK.ToString() + "¬")
				 + "|DateConfirmed=" + (!this.DateConfirmed.HasValue ? "" : "" + DateConfirmed + "¬")
				 + (!this.CustomerMandateFK.HasValue ? "" : withParents ? "|CustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "¬" : "|CustomerMandateFK=" + CustomerMandateFK.ToString() + "¬")
				 + "|IsWithdrawal=" + IsWithdrawal + "¬"
				 + (!this.PostedBy.HasValue ? "" : withParents ? "|PostedBy=" + NoncorporatePostedBy.ToStringUrlParameters(withParents) + "¬" : "|PostedBy=" + PostedBy.ToString() + "¬")
				 + "|ipAddress=" + (string.IsNullOrEmpty(ipAddress) ? "" : "" + ipAddress + "¬")
				 + "|BalanceFromBank=" + (!this.BalanceFromBank.HasValue ? "" : "" + BalanceFromBank.ToString() + "¬")
				 + "|Clientname=" + (string.IsNullOrEmpty(Clientname) ? "" : "" + Clientname + "¬")
				 + "¬"
			;
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("~", "").Replace("¬", "").Replace("¬", "");
		}
		#endif

		public virtual async System.Threading.Tasks.Task<ICollection<AgentBankingTransactions>> AgentBankingTransactionsIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<AgentBankingTransactions> AgentBankingTransactionsIceCheckFKs = await DTO.AgentBankingTransactions("SELECT * FROM AgentBankingTransactions AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return AgentBankingTransactionsIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<DirectLoanRepayment>> DirectLoanRepaymentIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<DirectLoanRepayment> DirectLoanRepaymentIceCheckFKs = await DTO.DirectLoanRepayment("SELECT * FROM DirectLoanRepayment AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return DirectLoanRepaymentIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<ExpectedDeposit>> ExpectedDepositIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<ExpectedDeposit> ExpectedDepositIceCheckFKs = await DTO.ExpectedDeposit("SELECT * FROM ExpectedDeposit AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return ExpectedDepositIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<IceCheckMandate>> IceCheckMandateIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<IceCheckMandate> IceCheckMandateIceCheckFKs = await DTO.IceCheckMandate("SELECT * FROM IceCheckMandate AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return IceCheckMandateIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<IcePayment>> IcePaymentIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<IcePayment> IcePaymentIceCheckFKs = await DTO.IcePayment("SELECT * FROM IcePayment AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return IcePaymentIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<IcePaymentEscrow>> IcePaymentEscrowIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<IcePaymentEscrow> IcePaymentEscrowIceCheckFKs = await DTO.IcePaymentEscrow("SELECT * FROM IcePaymentEscrow AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return IcePaymentEscrowIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<VatIn>> VatInIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<VatIn> VatInIceCheckFKs = await DTO.VatIn("SELECT * FROM VatIn AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return VatInIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsBraberexPmtRequest> WsBraberexPmtRequestIceCheckFKs = await DTO.WsBraberexPmtRequest("SELECT * FROM wsBraberexPmtRequest AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsBraberexPmtRequestIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsElvedorApiUploadFile> WsElvedorApiUploadFileIceCheckFKs = await DTO.WsElvedorApiUploadFile("SELECT * FROM wsElvedorApiUploadFile AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsElvedorApiUploadFileIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsElvedorUploadFileJson> WsElvedorUploadFileJsonIceCheckFKs = await DTO.WsElvedorUploadFileJson("SELECT * FROM wsElvedorUploadFileJson AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsElvedorUploadFileJsonIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsElvedorUploadFileXml> WsElvedorUploadFileXmlIceCheckFKs = await DTO.WsElvedorUploadFileXml("SELECT * FROM wsElvedorUploadFileXml AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsElvedorUploadFileXmlIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsSynenexUploadPmtSchHdr> WsSynenexUploadPmtSchHdrIceCheckFKs = await DTO.WsSynenexUploadPmtSchHdr("SELECT * FROM wsSynenexUploadPmtSchHdr AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsSynenexUploadPmtSchHdrIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsTsaRcRequest>> WsTsaRcRequestIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsTsaRcRequest> WsTsaRcRequestIceCheckFKs = await DTO.WsTsaRcRequest("SELECT * FROM wsTsaRcRequest AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsTsaRcRequestIceCheckFKs;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsWrittenPayment>> WsWrittenPaymentIceCheckFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " And " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			List<WsWrittenPayment> WsWrittenPaymentIceCheckFKs = await DTO.WsWrittenPayment("SELECT * FROM wsWrittenPayment AS [Extent1] WHERE [Extent1].[IceCheckFK] = " + this.EntryID + sqlFilter + " ");
			return WsWrittenPaymentIceCheckFKs;
		}

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("PaymentModeFK")]
		[InverseProperty("IceCheckPaymentModeFKs")]
		public virtual PaymentChannel PaymentChannelPaymentModeFK
		{
			get
			{
				return (PaymentModeFK < 1 ? null : (_PaymentModeFK ?? (_PaymentModeFK = DTO.PaymentChannel_X("SELECT * FROM tbPaymentChannel WHERE EntryID=" + PaymentModeFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private PaymentChannel _PaymentModeFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("IceCheckCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return (!CurrencyFK.HasValue ? null : (_CurrencyFK ?? (_CurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private Currency _CurrencyFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("BankPaidIntoFK")]
		[InverseProperty("IceCheckBankPaidIntoFKs")]
		public virtual Bank BankBankPaidIntoFK
		{
			get
			{
				return (BankPaidIntoFK < 1 ? null : (_BankPaidIntoFK ?? (_BankPaidIntoFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID=" + BankPaidIntoFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private Bank _BankPaidIntoFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("PayerAccountFK")]
		[InverseProperty("IceCheckPayerAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountPayerAccountFK
		{
			get
			{
				return (!PayerAccountFK.HasValue ? null : (_PayerAccountFK ?? (_PayerAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayerAccountFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private CustomerBankAccount _PayerAccountFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("PayerFK")]
		[InverseProperty("IceCheckPayerFKs")]
		public virtual Customer CustomerPayerFK
		{
			get
			{
				return (!PayerFK.HasValue ? null : (_PayerFK ?? (_PayerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PayerFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private Customer _PayerFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("AccountPaidIntoFK")]
		[InverseProperty("IceCheckAccountPaidIntoFKs")]
		public virtual CustomerBankAccount CustomerBankAccountAccountPaidIntoFK
		{
			get
			{
				return (AccountPaidIntoFK < 1 ? null : (_AccountPaidIntoFK ?? (_AccountPaidIntoFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + AccountPaidIntoFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private CustomerBankAccount _AccountPaidIntoFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("ObjectsFK")]
		[InverseProperty("IceCheckObjectsFKs")]
		public virtual Objects ObjectsObjectsFK
		{
			get
			{
				return (ObjectsFK < 1 ? null : (_ObjectsFK ?? (_ObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private Objects _ObjectsFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("IceCheckIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				return (!IppFundingAccountFK.HasValue ? null : (_IppFundingAccountFK ?? (_IppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private IppFundingAccount _IppFundingAccountFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("IcePaymentFK")]
		[InverseProperty("IceCheckIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				return (!IcePaymentFK.HasValue ? null : (_IcePaymentFK ?? (_IcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private IcePayment _IcePaymentFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("IceCheckCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				return (!CustomerMandateFK.HasValue ? null : (_CustomerMandateFK ?? (_CustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private CustomerMandate _CustomerMandateFK;

		#if REPEAT // built in IceCheck.cs
		[ForeignKey("PostedBy")]
		[InverseProperty("IceCheckPostedBys")]
		public virtual Noncorporate NoncorporatePostedBy
		{
			get
			{
				return (!PostedBy.HasValue ? null : (_PostedBy ?? (_PostedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + PostedBy.ToString() + "").FirstOrDefault())));
			}
		}
		#endif
		private Noncorporate _PostedBy;

		static string _SysDataSP = "SysDataSP";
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

		#if REPEAT // built in IceCheck.cs
		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			return " EXEC " + SysDataSP + " 'wwwIceCheck_F', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + valNull(search)  + ", " + pageNo.ToString(CultureInfo.InvariantCulture)  + ", " + pageSize.ToString(CultureInfo.InvariantCulture) ;
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public static string RowFirst (int id, string search = "")
		{
			return " EXEC " + SysDataSP + " 'wwwIceCheck_F', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + valNull(search)  + ", FIRST" + ", " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public static string RowLast (int id, string search = "")
		{
			return " EXEC " + SysDataSP + " 'wwwIceCheck_F', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + valNull(search)  + ", LAST" + ", " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public static string RowPrevious (int id, string search = "")
		{
			return " EXEC " + SysDataSP + " 'wwwIceCheck_F', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + valNull(search)  + ", PREVIOUS" + ", " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		#endif

		#if REPEAT // built in IceCheck.cs
		public static string RowNext (int id, string search = "")
		{
			return " EXEC " + SysDataSP + " 'wwwIceCheck_F', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + valNull(search)  + ", NEXT" + ", " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		#endif
	}
}
