using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in BankDeposit.Mapped.cs
	[Table("tbBankDeposit", Schema="dbo")]
	#endif
    public partial class BankDeposit 
    { 
        #if REPEAT // built in BankDeposit.Mapped.cs
        public string _ModelName { get { return "BankDeposit"; } }
        public string _TableName { get { return "tbBankDeposit"; } }
        public string _SelectSQL { get { return "Select r.* From tbBankDeposit r "; } }
        #endif

		#region Model Properties 

		#if REPEAT // built in BankDeposit.Mapped.cs
		public int				EntryID									{ get; set; } // EntryID (Primary key)
		public int				ReceivingBankAccountFK					{ get; set; } // ReceivingBankAccountFK (Length: 4)
		public DateTime			TransDate								{ get; set; } // TransDate
		public string			TransRef								{ get; set; } // TransRef (Length: 1000)
		public int?				JobFK									{ get; set; } // JobFK
		public decimal			Amount									{ get; set; } // Amount
		public DateTime?		ValueDate								{ get; set; } // ValueDate
		public string			BankRef									{ get; set; } // BankRef (Length: 1000)
		public int?				SenderFK								{ get; set; } // SenderFK
		public int?				SenderAccountFK							{ get; set; } // SenderAccountFK
		public int?				Quantity								{ get; set; } // Quantity
		public int?				UnitsOfMeasureFK						{ get; set; } // UnitsOfMeasureFK
		public string			Notes									{ get; set; } // Notes (Length: 2147483647)
		public string			BankNotes								{ get; set; } // BankNotes (Length: 2147483647)
		public string			BankName								{ get; set; } // BankName (Length: 4000)
		public string			BranchName								{ get; set; } // BranchName (Length: 4000)
		public string			TerminalId								{ get; set; } // TerminalId (Length: 4000)
		public int?				RevenueFK								{ get; set; } // RevenueFK
		public string			AgencyCode								{ get; set; } // AgencyCode (Length: 4000)
		public string			RevenueCode								{ get; set; } // RevenueCode (Length: 4000)
		public int?				SendingChannelFK						{ get; set; } // SendingChannelFK
		public string			ChannelId								{ get; set; } // ChannelId (Length: 4000)
		public string			SenderTaxId								{ get; set; } // SenderTaxId (Length: 4000)
		public string			SenderVatId								{ get; set; } // SenderVatId (Length: 4000)
		public string			SenderPayerID							{ get; set; } // SenderPayerID (Length: 4000)
		public string			SenderMobile							{ get; set; } // SenderMobile (Length: 4000)
		public string			WebGuid									{ get; set; } // WebGuid (Length: 4000)
		public int?				BillHeaderFK							{ get; set; } // BillHeaderFK
		public int?				BillDetailsFK							{ get; set; } // BillDetailsFK
		public int?				CurrencyFK								{ get; set; } // CurrencyFK
		public string			CurrencyName							{ get; set; } // CurrencyName (Length: 4000)
		public string			ReceiptRef								{ get; set; } // ReceiptRef (Length: 4000)
		public int?				PostedBy								{ get; set; } // PostedBy
		public DateTime?		PostDate								{ get; set; } // PostDate
		public int?				BankAccountBalanceFK					{ get; set; } // BankAccountBalanceFK
		public bool				IsReversal								{ get; set; } // IsReversal
		public int?				ReversalFK								{ get; set; } // ReversalFK
		public int?				ReversedFK								{ get; set; } // ReversedFK
		public int?				PostingChartFK							{ get; set; } // PostingChartFK
		public int?				CreatedBy								{ get; set; } // CreatedBy
		public DateTime?		CreatedOn								{ get; set; } // CreatedOn
		public int?				UpdatedBy								{ get; set; } // UpdatedBy
		public DateTime?		UpdatedOn								{ get; set; } // UpdatedOn
		public bool				IsDeleted								{ get; set; } // IsDeleted
		public long				SysRowVersion							{ get; set; } // SysRowVersion
		public string			SysRef									{ get; set; } // SysRef (Length: 4000)
		public int?				EbsTransID								{ get; set; } // EbsTransID
		public int?				EbsAssessID								{ get; set; } // EbsAssessID
		public int?				EbsPrepayID								{ get; set; } // EbsPrepayID
		public string			PaymentRef								{ get; set; } // PaymentRef (Length: 4000)
		#endif

		#endregion
		
		#region Mapped Properites

		private CustomerBankAccount		_customerBankAccountReceivingBankAccountFK;
		private Job						_jobJobFK;
		private Customer				_customerSenderFK;
		private CustomerBankAccount		_customerBankAccountSenderAccountFK;
		private UnitsOfMeasure			_unitsOfMeasureUnitsOfMeasureFK;
		private Revenue					_revenueRevenueFK;
		private PaymentChannel			_paymentChannelSendingChannelFK;
		private BillHeader				_billHeaderBillHeaderFK;
		private BillDetails				_billDetailsBillDetailsFK;
		private Currency				_currencyCurrencyFK;
		private Teller					_tellerPostedBy;
		private BankAccountBalance		_bankAccountBalanceBankAccountBalanceFK;
		private ReversalRequest			_reversalRequestReversalFK;
		private BankDeposit				_bankDepositReversedFK;
		private PostingChart			_postingChartPostingChartFK;

		#region foreign keys

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("ReceivingBankAccountFK"), InverseProperty("BankDepositReceivingBankAccountFKs")]
		public virtual CustomerBankAccount				CustomerBankAccountReceivingBankAccountFK { get { return ReceivingBankAccountFK < 1 ? null : _customerBankAccountReceivingBankAccountFK ?? (_customerBankAccountReceivingBankAccountFK = Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + ReceivingBankAccountFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("JobFK"), InverseProperty("BankDepositJobFKs")]
		public virtual Job								JobJobFK { get { return !JobFK.HasValue ? null : _jobJobFK ?? (_jobJobFK = Models.DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("SenderFK"), InverseProperty("BankDepositSenderFKs")]
		public virtual Customer							CustomerSenderFK { get { return !SenderFK.HasValue ? null : _customerSenderFK ?? (_customerSenderFK = Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + SenderFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("SenderAccountFK"), InverseProperty("BankDepositSenderAccountFKs")]
		public virtual CustomerBankAccount				CustomerBankAccountSenderAccountFK { get { return !SenderAccountFK.HasValue ? null : _customerBankAccountSenderAccountFK ?? (_customerBankAccountSenderAccountFK = Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderAccountFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("UnitsOfMeasureFK"), InverseProperty("BankDepositUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure					UnitsOfMeasureUnitsOfMeasureFK { get { return !UnitsOfMeasureFK.HasValue ? null : _unitsOfMeasureUnitsOfMeasureFK ?? (_unitsOfMeasureUnitsOfMeasureFK = Models.DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("RevenueFK"), InverseProperty("BankDepositRevenueFKs")]
		public virtual Revenue							RevenueRevenueFK { get { return !RevenueFK.HasValue ? null : _revenueRevenueFK ?? (_revenueRevenueFK = Models.DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("SendingChannelFK"), InverseProperty("BankDepositSendingChannelFKs")]
		public virtual PaymentChannel					PaymentChannelSendingChannelFK { get { return !SendingChannelFK.HasValue ? null : _paymentChannelSendingChannelFK ?? (_paymentChannelSendingChannelFK = Models.DTO.PaymentChannel_X("SELECT * FROM tbPaymentChannel WHERE EntryID = " + SendingChannelFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("BillHeaderFK"), InverseProperty("BankDepositBillHeaderFKs")]
		public virtual BillHeader						BillHeaderBillHeaderFK { get { return !BillHeaderFK.HasValue ? null : _billHeaderBillHeaderFK ?? (_billHeaderBillHeaderFK = Models.DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID = " + BillHeaderFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("BillDetailsFK"), InverseProperty("BankDepositBillDetailsFKs")]
		public virtual BillDetails						BillDetailsBillDetailsFK { get { return !BillDetailsFK.HasValue ? null : _billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = Models.DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("CurrencyFK"), InverseProperty("BankDepositCurrencyFKs")]
		public virtual Currency							CurrencyCurrencyFK { get { return !CurrencyFK.HasValue ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = Models.DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("PostedBy"), InverseProperty("BankDepositPostedBys")]
		public virtual Teller							TellerPostedBy { get { return !PostedBy.HasValue ? null : _tellerPostedBy ?? (_tellerPostedBy = Models.DTO.Teller_X("SELECT * FROM tbTeller WHERE EntryID = " + PostedBy).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("BankAccountBalanceFK"), InverseProperty("BankDepositBankAccountBalanceFKs")]
		public virtual BankAccountBalance				BankAccountBalanceBankAccountBalanceFK { get { return !BankAccountBalanceFK.HasValue ? null : _bankAccountBalanceBankAccountBalanceFK ?? (_bankAccountBalanceBankAccountBalanceFK = Models.DTO.BankAccountBalance_X("SELECT * FROM tbBankAccountBalance WHERE EntryID = " + BankAccountBalanceFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("ReversalFK"), InverseProperty("BankDepositReversalFKs")]
		public virtual ReversalRequest					ReversalRequestReversalFK { get { return !ReversalFK.HasValue ? null : _reversalRequestReversalFK ?? (_reversalRequestReversalFK = Models.DTO.ReversalRequest_X("SELECT * FROM tbReversalRequest WHERE EntryID = " + ReversalFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("ReversedFK"), InverseProperty("BankDepositReversedFKs")]
		public virtual BankDeposit						BankDepositReversedFK { get { return !ReversedFK.HasValue ? null : _bankDepositReversedFK ?? (_bankDepositReversedFK = Models.DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE EntryID = " + ReversedFK).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in BankDeposit.Mapped.cs
		[ForeignKey("PostingChartFK"), InverseProperty("BankDepositPostingChartFKs")]
		public virtual PostingChart						PostingChartPostingChartFK { get { return !PostingChartFK.HasValue ? null : _postingChartPostingChartFK ?? (_postingChartPostingChartFK = Models.DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault()); } }
		#endif

		#endregion


		#region Children

		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<BankDeposit>> BankDepositReversedFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.BankDeposit_X(sqlFilter + " AND BankDepositReversedFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.BankDepositBeneficiaries_X(sqlFilter + " AND BankDepositFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<CustomsDuty>> CustomsDutyBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.CustomsDuty_X(sqlFilter + " AND CustomsDutyBankDepositFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<ExpectedFunding>> ExpectedFundingBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.ExpectedFunding_X(sqlFilter + " AND ExpectedFundingBankDepositFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<ProcessingCharge>> ProcessingChargeBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.ProcessingCharge_X(sqlFilter + " AND ProcessingChargeBankDepositFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<ReversalRequest>> ReversalRequestBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.ReversalRequest_X(sqlFilter + " AND ReversalRequestBankDepositFK = " + this.EntryID));
			
		}
		#endif


		#if REPEAT // built in BankDeposit.Mapped.cs
		public virtual async Task<ICollection<SubscriptionPayment>> SubscriptionPaymentBankDepositFKs(string sqlFilter = "")
		{
			return await Task.Run(() => Models.DTO.SubscriptionPayment_X(sqlFilter + " AND SubscriptionPaymentBankDepositFK = " + this.EntryID));
			
		}
		#endif


		#endregion

		#endregion
		
		#region ToString Method

		public override string ToString()
		{
			return ToStringUrlParameters(false)
						.Replace("&op=insert&", "&")
						.Replace("&op=update&", "&")
						.Replace("?","");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
						.Replace("&op=insert&", "&")
						.Replace("&op=update&", "&")
						.Replace("&_","&")
						.Replace("_.","")
						.Replace("&_","&");
			
		}

		#if REPEAT // built in BankDeposit.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" 
				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID)
				+ (ReceivingBankAccountFK < 1 ? "" : !withParents ? "" + "&ReceivingBankAccountFK=" + ReceivingBankAccountFK : "&" + CustomerBankAccountReceivingBankAccountFK.ToStringUrlParameters(withParents))
				+ "&TransDate=" + TransDate
				+ (string.IsNullOrEmpty(TransRef) ? "" : "&TransRef=" + TransRef)
				+ (!JobFK.HasValue ? "" : !withParents ? "" + "&JobFK=" + JobFK : "&" + JobJobFK.ToStringUrlParameters(withParents))
				+ (Amount == 0 ? "" : "&Amount=" + Amount)
				+ (!ValueDate.HasValue ? "" : "&ValueDate=" + ValueDate)
				+ (string.IsNullOrEmpty(BankRef) ? "" : "&BankRef=" + BankRef)
				+ (!SenderFK.HasValue ? "" : !withParents ? "" + "&SenderFK=" + SenderFK : "&" + CustomerSenderFK.ToStringUrlParameters(withParents))
				+ (!SenderAccountFK.HasValue ? "" : !withParents ? "" + "&SenderAccountFK=" + SenderAccountFK : "&" + CustomerBankAccountSenderAccountFK.ToStringUrlParameters(withParents))
				+ (!Quantity.HasValue ? "" : "&Quantity=" + Quantity)
				+ (!UnitsOfMeasureFK.HasValue ? "" : !withParents ? "" + "&UnitsOfMeasureFK=" + UnitsOfMeasureFK : "&" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents))
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes)
				+ (string.IsNullOrEmpty(BankNotes) ? "" : "&BankNotes=" + BankNotes)
				+ (string.IsNullOrEmpty(this.BankName) ? "" : "&BankName=" + this.BankName)
				+ (string.IsNullOrEmpty(BranchName) ? "" : "&BranchName=" + BranchName)
				+ (string.IsNullOrEmpty(TerminalId) ? "" : "&TerminalId=" + TerminalId)
				+ (!RevenueFK.HasValue ? "" : !withParents ? "" + "&RevenueFK=" + RevenueFK : "&" + RevenueRevenueFK.ToStringUrlParameters(withParents))
				+ (string.IsNullOrEmpty(AgencyCode) ? "" : "&AgencyCode=" + AgencyCode)
				+ (string.IsNullOrEmpty(RevenueCode) ? "" : "&RevenueCode=" + RevenueCode)
				+ (!SendingChannelFK.HasValue ? "" : !withParents ? "" + "&SendingChannelFK=" + SendingChannelFK : "&" + PaymentChannelSendingChannelFK.ToStringUrlParameters(withParents))
				+ (string.IsNullOrEmpty(ChannelId) ? "" : "&ChannelId=" + ChannelId)
				+ (string.IsNullOrEmpty(SenderTaxId) ? "" : "&SenderTaxId=" + SenderTaxId)
				+ (string.IsNullOrEmpty(SenderVatId) ? "" : "&SenderVatId=" + SenderVatId)
				+ (string.IsNullOrEmpty(SenderPayerID) ? "" : "&SenderPayerID=" + SenderPayerID)
				+ (string.IsNullOrEmpty(SenderMobile) ? "" : "&SenderMobile=" + SenderMobile)
				+ (string.IsNullOrEmpty(WebGuid) ? "" : "&WebGuid=" + WebGuid)
				+ (!BillHeaderFK.HasValue ? "" : !withParents ? "" + "&BillHeaderFK=" + BillHeaderFK : "&" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents))
				+ (!BillDetailsFK.HasValue ? "" : !withParents ? "" + "&BillDetailsFK=" + BillDetailsFK : "&" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents))
				+ (!CurrencyFK.HasValue ? "" : !withParents ? "" + "&CurrencyFK=" + CurrencyFK : "&" + CurrencyCurrencyFK.ToStringUrlParameters(withParents))
				+ (string.IsNullOrEmpty(CurrencyName) ? "" : "&CurrencyName=" + CurrencyName)
				+ (string.IsNullOrEmpty(ReceiptRef) ? "" : "&ReceiptRef=" + ReceiptRef)
				+ (!PostedBy.HasValue ? "" : !withParents ? "" + "&PostedBy=" + PostedBy : "&" + TellerPostedBy.ToStringUrlParameters(withParents))
				+ (!PostDate.HasValue ? "" : "&PostDate=" + PostDate)
				+ (!BankAccountBalanceFK.HasValue ? "" : !withParents ? "" + "&BankAccountBalanceFK=" + BankAccountBalanceFK : "&" + BankAccountBalanceBankAccountBalanceFK.ToStringUrlParameters(withParents))
				+ "&IsReversal=" + IsReversal
				+ (!ReversalFK.HasValue ? "" : !withParents ? "" + "&ReversalFK=" + ReversalFK : "&" + ReversalRequestReversalFK.ToStringUrlParameters(withParents))
				+ (!ReversedFK.HasValue ? "" : !withParents ? "" + "&ReversedFK=" + ReversedFK : "&" + BankDepositReversedFK.ToStringUrlParameters(withParents))
				+ (!PostingChartFK.HasValue ? "" : !withParents ? "" + "&PostingChartFK=" + PostingChartFK : "&" + PostingChartPostingChartFK.ToStringUrlParameters(withParents))
				+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy)
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn)
				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy)
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn)
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef)
				+ (!EbsTransID.HasValue ? "" : "&EbsTransID=" + EbsTransID)
				+ (!EbsAssessID.HasValue ? "" : "&EbsAssessID=" + EbsAssessID)
				+ (!EbsPrepayID.HasValue ? "" : "&EbsPrepayID=" + EbsPrepayID)
				+ (string.IsNullOrEmpty(PaymentRef) ? "" : "&PaymentRef=" + PaymentRef);
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
						.Replace("?", "")
						.Replace("&", "");
		}

		#endregion


		#region BaseFunctions

		static string SqlBase = "Select r.* From tbBankDeposit r Where 1 = 1 ";

		#region SELECT keyfeature

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + ".dbo.spBankDeposit_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".dbo.spBankDeposit_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + "-1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".dbo.spBankDeposit_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + "-2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".dbo.spBankDeposit_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + "-3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".dbo.spBankDeposit_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + MyCode.Utils.valNull(search) + ", " + "-4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
		
		
		#endregion
		public string AccountNumber { get; set; }
		public int? BankAccountFK { get; set; }
		public int BankNameFK { get; set; }
		public string BsbCode { get; set; }
		public DateTime? CreatedDate { get; set; }
		public DateTime? DateClosed { get; set; }
		public DateTime? DateOpened { get; set; }
		public int FileImport_ErrorsFound { get; set; }
		public string FileImport_FileName { get; set; }
		public int FileImport_NoOfRowsCreated { get; set; }
		public int FileImport_NoOfRowsImported { get; set; }
		public int FileImport_NoOfRowsUpdated { get; set; }
		public int FoundRecordsToProcessNext { get; set; }
		public int IsImport { get; set; }
		public DateTime? MaturityDate { get; set; }
		public DateTime? ReceivedDate { get; set; }
		public string FileImport_ErrorReport { get; set; }
	}
}
