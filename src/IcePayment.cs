/*
 * Maps one row of the dbo.tbIcePayment table to an object and lets code reach related rows, list
 * them, and print the object. Each column is an auto-property. Each foreign key has a read-only
 * navigation property that loads the referenced row through a DTO query on first read and keeps it
 * in a private cache field. The collection methods query child tables by this row's EntryID, with
 * an optional extra filter. ToStringUrlParameters builds an ampersand-separated field list, which
 * ToString, ToStringJson and ToStringUrl then rewrite. The static ALL and Row* builders produce
 * EXEC statements for the procedure named in SysDataSP, together with the current session values.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Database table <b>IcePayment</b>.
	/// </summary>
	[Table("tbIcePayment", Schema = "dbo")]
	public partial class IcePayment 
	{
		#region Generated Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="IcePayment"/> class.
		/// </summary>
		public IcePayment()
		{
		}
		
		/// <summary>
		/// Default name of the stored procedure used by ALL and the Row* builders. It is static, so
		/// it is shared by every instance. A value assigned through SysDataSP replaces it for every
		/// later query in the process, not just for one object.
		/// </summary>
		static string sysDataSP = "IcePayment_ALL";
		#endregion Generated Constructor
		#region Generated Properties
		/// <summary>
		/// IcePayment Primary Key.
		/// Database column <c>EntryID int </c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int entryID;

		/// <summary>
		/// Database column <c>IceCheckFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int iceCheckFK;

		/// <summary>
		/// Database column <c>AmountPaid decimal(25,4) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal amountPaid;

		/// <summary>
		/// Database column <c>PaymentBeneficiary int(10) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int paymentBeneficiary;

		/// <summary>
		/// Database column <c>PaymentTo int(10) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int paymentTo;

		/// <summary>
		/// Database column <c>PaymentCount int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? paymentCount;

		/// <summary>
		/// Database column <c>AssessmentAmount decimal(25,4) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? assessmentAmount;

		/// <summary>
		/// Database column <c>AssessmentCurrencyFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? assessmentCurrencyFK;

		/// <summary>
		/// Database column <c>AssessmentReference nvarchar(20) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string assessmentReference;

		/// <summary>
		/// Database column <c>AssessmentTypeFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? assessmentTypeFK;

		/// <summary>
		/// Database column <c>AssessmentPeriodStart datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? assessmentPeriodStart;

		/// <summary>
		/// Database column <c>AssessmentPeriodEnd datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? assessmentPeriodEnd;

		/// <summary>
		/// Database column <c>BeneficiaryTaxID nvarchar(50) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string beneficiaryTaxID;

		/// <summary>
		/// Database column <c>FirsTin nvarchar(50) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string firsTin;

		/// <summary>
		/// Database column <c>JtbTin nvarchar(50) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string jtbTin;

		/// <summary>
		/// Database column <c>AssessmentLocationFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? assessmentLocationFK;

		/// <summary>
		/// Database column <c>WhtContractTypeFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? whtContractTypeFK;

		/// <summary>
		/// Database column <c>WhtContractAmount decimal(25,10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? whtContractAmount;

		/// <summary>
		/// Database column <c>WhtRatePercent decimal(5,2) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? whtRatePercent;

		/// <summary>
		/// Database column <c>Notes nvarchar(-1) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string notes;

		/// <summary>
		/// Database column <c>CreatedBy int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? createdBy;

		/// <summary>
		/// Database column <c>CreatedOn datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? createdOn;

		/// <summary>
		/// Database column <c>UpdatedBy int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? updatedBy;

		/// <summary>
		/// Database column <c>UpdatedOn datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? updatedOn;

		/// <summary>
		/// Database column <c>IsDeleted bit(1) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isDeleted;

		/// <summary>
		/// Database column <c>SysRowVersion rowversion(8,0) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long sysRowVersion;

		/// <summary>
		/// Database column <c>SysRef nchar(62) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string sysRef;

		/// <summary>
		/// Database column <c>IceReference nvarchar(25) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string iceReference;

		/// <summary>
		/// Database column <c>EmailSentDate datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? emailSentDate;

		/// <summary>
		/// Database column <c>SweepAccountFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? sweepAccountFK;

		/// <summary>
		/// Database column <c>DateSwept datetime(10,0) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? dateSwept;

		/// <summary>
		/// Database column <c>SweepReference nvarchar(75) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string sweepReference;

		/// <summary>
		/// Database column <c>ApiMessage nvarchar(100) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string apiMessage;

		/// <summary>
		/// Database column <c>ApiResponse nvarchar(1000) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string apiResponse;

		/// <summary>
		/// Database column <c>ApiStatus bit(1) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool apiStatus;

		/// <summary>
		/// Database column <c>ReceiptUrl nvarchar(1000) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string receiptUrl;

		/// <summary>
		/// Database column <c>EbsEntryID int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? ebsEntryID;

		/// <summary>
		/// Database column <c>IsReversal bit(1) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isReversal;

		/// <summary>
		/// Database column <c>InvoiceItemFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? invoiceItemFK;

		/// <summary>
		/// Database column <c>PayItemFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? payItemFK;

		/// <summary>
		/// Database column <c>WsWrittenPaymentTransFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? wsWrittenPaymentTransFK;

		/// <summary>
		/// Database column <c>BillDetailsFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? billDetailsFK;

		/// <summary>
		/// Database column <c>ProcessingFee decimal(25,4) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? processingFee;

		/// <summary>
		/// Database column <c>PaymentDate datetime(10,0) not null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime paymentDate;

		/// <summary>
		/// Database column <c>SelectionPurposeFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? selectionPurposeFK;

		/// <summary>
		/// Database column <c>IceCheckMandateFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? iceCheckMandateFK;

		/// <summary>
		/// Database column <c>IppFundingAccountFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? ippFundingAccountFK;

		/// <summary>
		/// Database column <c>ObjectsFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? objectsFK;

		/// <summary>
		/// Database column <c>Eid int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? eid;

		/// <summary>
		/// Database column <c>PostedBy int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? postedBy;

		/// <summary>
		/// Database column <c>JobFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? jobFK;

		/// <summary>
		/// Database column <c>PayHistoryRemittanceFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? payHistoryRemittanceFK;

		/// <summary>
		/// Database column <c>InvoiceFK int(10) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? invoiceFK;

		/// <summary>
		/// Database column <c>Clientname nvarchar(100) null</c>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string clientname;

		#endregion Generated Properties
		
		#region Generated Relationships		
		/// <summary>
		/// Holds the IceCheck loaded by IceCheckIceCheckFK so that repeated reads do not query
		/// again. It starts null and only that getter fills it.
		/// </summary>
		private IceCheck cachedIceCheck;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Check</b>.
		/// </summary>
		[ForeignKey(@"IceCheckFK")]
		[InverseProperty("IcePaymentIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get
			{
				// Returns null without any query when IceCheckFK is null or below 1, so a missing
				// key and 0 both mean no check. Otherwise the ?? returns the cached object, or
				// runs the DTO query with the key appended and stores the first result; for
				// example, IceCheckFK 7 makes the text end in EntryID=7. When the query finds
				// nothing the cache stays null, so the next read queries again.
				return IceCheckFK == null || IceCheckFK < 1 ? null : cachedIceCheck ?? (cachedIceCheck = DTO.IceCheck_X(@"0dbeb5b54d54ef388611d1964e70501d_IceCheck_ICE_Check_Local EntryID=" + IceCheckFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the beneficiary customer. It is kept apart from cachedPaymentTo because both
		/// columns point at the Customer type.
		/// </summary>
		private Customer cachedPaymentBeneficiary;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Customer</b>.
		/// </summary>
		[InverseProperty("IcePaymentPaymentBeneficiarys")]
		[ForeignKey(@"PaymentBeneficiary")]
		public virtual Customer CustomerPaymentBeneficiary
		{
			get
			{
				// PaymentBeneficiary is a non-nullable int, so the below-1 test is its only guard;
				// a new instance holds 0 and gets null here. A positive key loads the first
				// matching Customer once and reuses it on later reads.
				return PaymentBeneficiary < 1 ? null : cachedPaymentBeneficiary ?? (cachedPaymentBeneficiary = DTO.Customer_X(@"0dbeb5b54d54ef388611d1964e70501d_Customer_ICE_Customer_Local EntryID=" + PaymentBeneficiary.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the PaymentTo customer. It is filled independently of
		/// cachedPaymentBeneficiary, even when both keys hold the same number, so that case costs
		/// two queries.
		/// </summary>
		private Customer cachedPaymentTo;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Customer_2</b>.
		/// </summary>
		[InverseProperty("IcePaymentPaymentTos")]
		[ForeignKey(@"PaymentTo")]
		public virtual Customer CustomerPaymentTo
		{
			get
			{
				// Follows the beneficiary pattern: 0 or a negative key gives null, and a positive
				// key queries the customer source once and caches the first match.
				return PaymentTo < 1 ? null : cachedPaymentTo ?? (cachedPaymentTo = DTO.Customer_X(@"0dbeb5b54d54ef388611d1964e70501d_Customer_ICE_Customer_Local EntryID=" + PaymentTo.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the currency named by AssessmentCurrencyFK.
		/// </summary>
		private Currency cachedAssessmentCurrency;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Currency</b>.
		/// </summary>
		[InverseProperty("IcePaymentAssessmentCurrencyFKs")]
		[ForeignKey(@"AssessmentCurrencyFK")]
		public virtual Currency CurrencyAssessmentCurrencyFK
		{
			get
			{
				// Unlike the IceCheck getter, this one tests only for null. A key of 0 or a
				// negative number still runs a lookup, and the result is whatever FirstOrDefault
				// returns for that key.
				return AssessmentCurrencyFK == null ? null : cachedAssessmentCurrency ?? (cachedAssessmentCurrency = DTO.Currency_X(@"0dbeb5b54d54ef388611d1964e70501d_Currency_ICE_Currency_Local EntryID=" + AssessmentCurrencyFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for AssessmentTypeFK, which refers to a BillItem row rather than to a table of its
		/// own.
		/// </summary>
		private BillItem cachedAssessmentType;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Bill_Item</b>.
		/// </summary>
		[ForeignKey(@"AssessmentTypeFK")]
		[InverseProperty("IcePaymentAssessmentTypeFKs")]
		public virtual BillItem BillItemAssessmentTypeFK
		{
			get
			{
				// The assessment type is resolved through BillItem_X, so the object returned is a
				// bill item. A null key returns null with no query.
				return AssessmentTypeFK == null ? null : cachedAssessmentType ?? (cachedAssessmentType = DTO.BillItem_X(@"0dbeb5b54d54ef388611d1964e70501d_Bill_Item_ICE_Bill_Item_Local EntryID=" + AssessmentTypeFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the AddressLocation referenced by AssessmentLocationFK.
		/// </summary>
		private AddressLocation cachedAssessmentLocation;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Address_Location</b>.
		/// </summary>
		[InverseProperty("IcePaymentAssessmentLocationFKs")]
		[ForeignKey(@"AssessmentLocationFK")]
		public virtual AddressLocation AddressLocationAssessmentLocationFK
		{
			get
			{
				// Only null skips the query. Any other value, including 0, is appended to the
				// lookup text and the first match is cached.
				return AssessmentLocationFK == null ? null : cachedAssessmentLocation ?? (cachedAssessmentLocation = DTO.AddressLocation_X(@"0dbeb5b54d54ef388611d1964e70501d_Address_Location_ICE_Address_Location_Local EntryID=" + AssessmentLocationFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the withholding contract type, which is a TransType row.
		/// </summary>
		private TransType cachedWhtContractType;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_TransType</b>.
		/// </summary>
		[InverseProperty("IcePaymentWhtContractTypeFKs")]
		[ForeignKey(@"WhtContractTypeFK")]
		public virtual TransType TransTypeWhtContractTypeFK
		{
			get
			{
				// Loads the TransType on first read. Because of the ?? the lookup repeats on each
				// read while it keeps returning nothing.
				return WhtContractTypeFK == null ? null : cachedWhtContractType ?? (cachedWhtContractType = DTO.TransType_X(@"0dbeb5b54d54ef388611d1964e70501d_TransType_ICE_TransType_Local EntryID=" + WhtContractTypeFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the sweep account, which is a customer bank account.
		/// </summary>
		private CustomerBankAccount cachedSweepAccount;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Customer_Bank_Account</b>.
		/// </summary>
		[ForeignKey(@"SweepAccountFK")]
		[InverseProperty("IcePaymentSweepAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSweepAccountFK
		{
			get
			{
				// Resolves SweepAccountFK to a CustomerBankAccount once and serves the cached copy
				// afterwards. A null key returns null without a query.
				return SweepAccountFK == null ? null : cachedSweepAccount ?? (cachedSweepAccount = DTO.CustomerBankAccount_X(@"0dbeb5b54d54ef388611d1964e70501d_Customer_Bank_Account_ICE_Customer_Bank_Account_Local EntryID=" + SweepAccountFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the linked invoice line.
		/// </summary>
		private InvoiceItem cachedInvoiceItem;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Invoice_Item</b>.
		/// </summary>
		[ForeignKey(@"InvoiceItemFK")]
		[InverseProperty("IcePaymentInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK
		{
			get
			{
				// Loads the InvoiceItem named by InvoiceItemFK. This is separate from
				// InvoiceInvoiceFK, which follows the InvoiceFK column to the invoice itself.
				return InvoiceItemFK == null ? null : cachedInvoiceItem ?? (cachedInvoiceItem = DTO.InvoiceItem_X(@"0dbeb5b54d54ef388611d1964e70501d_Invoice_Item_ICE_Invoice_Item_Local EntryID=" + InvoiceItemFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the linked pay item.
		/// </summary>
		private PayItem cachedPayItem;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Pay_Item</b>.
		/// </summary>
		[InverseProperty("IcePaymentPayItemFKs")]
		[ForeignKey(@"PayItemFK")]
		public virtual PayItem PayItemPayItemFK
		{
			get
			{
				// Lazy lookup of PayItemFK through PayItem_X, with the same null-key shortcut as
				// the other nullable keys.
				return PayItemFK == null ? null : cachedPayItem ?? (cachedPayItem = DTO.PayItem_X(@"0dbeb5b54d54ef388611d1964e70501d_Pay_Item_ICE_Pay_Item_Local EntryID=" + PayItemFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the WsWrittenPaymentTrans this payment points to.
		/// </summary>
		private WsWrittenPaymentTrans cachedWsWrittenPaymentTrans;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_WS_Written_Payment_Trans</b>.
		/// </summary>
		[ForeignKey(@"WsWrittenPaymentTransFK")]
		[InverseProperty("IcePaymentWsWrittenPaymentTransFKs")]
		public virtual WsWrittenPaymentTrans WsWrittenPaymentTransWsWrittenPaymentTransFK
		{
			get
			{
				// Follows this row's WsWrittenPaymentTransFK to one record.
				// WsWrittenPaymentTransIcePaymentFKs goes the other way and returns the records
				// that point at this payment.
				return WsWrittenPaymentTransFK == null ? null : cachedWsWrittenPaymentTrans ?? (cachedWsWrittenPaymentTrans = DTO.WsWrittenPaymentTrans_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Written_Payment_Trans_ICE_WS_Written_Payment_Trans_Local EntryID=" + WsWrittenPaymentTransFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the BillDetails row.
		/// </summary>
		private BillDetails cachedBillDetails;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Bill_Details</b>.
		/// </summary>
		[InverseProperty("IcePaymentBillDetailsFKs")]
		[ForeignKey(@"BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				// Loads the BillDetails for BillDetailsFK once. A null key returns null and leaves
				// the cache untouched.
				return BillDetailsFK == null ? null : cachedBillDetails ?? (cachedBillDetails = DTO.BillDetails_X(@"0dbeb5b54d54ef388611d1964e70501d_Bill_Details_ICE_Bill_Details_Local EntryID=" + BillDetailsFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the selection purpose.
		/// </summary>
		private SelectionPurpose cachedSelectionPurpose;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_SelectionPurpose</b>.
		/// </summary>
		[InverseProperty("IcePaymentSelectionPurposeFKs")]
		[ForeignKey(@"SelectionPurposeFK")]
		public virtual SelectionPurpose SelectionPurposeSelectionPurposeFK
		{
			get
			{
				// Same lazy-load pattern for SelectionPurposeFK.
				return SelectionPurposeFK == null ? null : cachedSelectionPurpose ?? (cachedSelectionPurpose = DTO.SelectionPurpose_X(@"0dbeb5b54d54ef388611d1964e70501d_SelectionPurpose_ICE_SelectionPurpose_Local EntryID=" + SelectionPurposeFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the check mandate.
		/// </summary>
		private IceCheckMandate cachedIceCheckMandate;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Check_Mandate</b>.
		/// </summary>
		[ForeignKey(@"IceCheckMandateFK")]
		[InverseProperty("IcePaymentIceCheckMandateFKs")]
		public virtual IceCheckMandate IceCheckMandateIceCheckMandateFK
		{
			get
			{
				// Resolves IceCheckMandateFK on first read. This is independent of IceCheckFK, and
				// each has its own cache.
				return IceCheckMandateFK == null ? null : cachedIceCheckMandate ?? (cachedIceCheckMandate = DTO.IceCheckMandate_X(@"0dbeb5b54d54ef388611d1964e70501d_Check_Mandate_ICE_Check_Mandate_Local EntryID=" + IceCheckMandateFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the funding account.
		/// </summary>
		private IppFundingAccount cachedIppFundingAccount;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_IPP_Funding_Account</b>.
		/// </summary>
		[ForeignKey(@"IppFundingAccountFK")]
		[InverseProperty("IcePaymentIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				// Lazy lookup of IppFundingAccountFK, which returns null when the key is null.
				return IppFundingAccountFK == null ? null : cachedIppFundingAccount ?? (cachedIppFundingAccount = DTO.IppFundingAccount_X(@"0dbeb5b54d54ef388611d1964e70501d_IPP_Funding_Account_ICE_IPP_Funding_Account_Local EntryID=" + IppFundingAccountFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the Objects row.
		/// </summary>
		private Objects cachedObjects;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Objects</b>.
		/// </summary>
		[ForeignKey(@"ObjectsFK")]
		[InverseProperty("IcePaymentObjectsFKs")]
		public virtual Objects ObjectsObjectsFK
		{
			get
			{
				// Loads the Objects row for ObjectsFK once and keeps it for later reads.
				return ObjectsFK == null ? null : cachedObjects ?? (cachedObjects = DTO.Objects_X(@"0dbeb5b54d54ef388611d1964e70501d_Objects_ICE_Objects_Local EntryID=" + ObjectsFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the poster, which is held as a Noncorporate row.
		/// </summary>
		private Noncorporate cachedPostedBy;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_NonCorporate</b>.
		/// </summary>
		[InverseProperty("IcePaymentPostedBys")]
		[ForeignKey(@"PostedBy")]
		public virtual Noncorporate NoncorporatePostedBy
		{
			get
			{
				// PostedBy has no FK suffix, but it is still a key, resolved here against the
				// Noncorporate source. The PostedByName property below is a separate value that
				// this getter does not fill.
				return PostedBy == null ? null : cachedPostedBy ?? (cachedPostedBy = DTO.Noncorporate_X(@"0dbeb5b54d54ef388611d1964e70501d_NonCorporate_ICE_NonCorporate_Local EntryID=" + PostedBy.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the linked job.
		/// </summary>
		private Job cachedJob;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Job</b>.
		/// </summary>
		[InverseProperty("IcePaymentJobFKs")]
		[ForeignKey(@"JobFK")]
		public virtual Job JobJobFK
		{
			get
			{
				// Lazy lookup of JobFK, which returns null for a null key.
				return JobFK == null ? null : cachedJob ?? (cachedJob = DTO.Job_X(@"0dbeb5b54d54ef388611d1964e70501d_Job_ICE_Job_Local EntryID=" + JobFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the single remittance referenced by PayHistoryRemittanceFK.
		/// </summary>
		private PayHistoryRemittance cachedPayHistoryRemittance;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Pay_History_Remittance</b>.
		/// </summary>
		[InverseProperty("IcePaymentPayHistoryRemittanceFKs")]
		[ForeignKey(@"PayHistoryRemittanceFK")]
		public virtual PayHistoryRemittance PayHistoryRemittancePayHistoryRemittanceFK
		{
			get
			{
				// Follows this row's PayHistoryRemittanceFK. PayHistoryRemittanceIcePaymentFKs
				// instead lists remittances that point back at this payment, so the two can
				// differ.
				return PayHistoryRemittanceFK == null ? null : cachedPayHistoryRemittance ?? (cachedPayHistoryRemittance = DTO.PayHistoryRemittance_X(@"0dbeb5b54d54ef388611d1964e70501d_Pay_History_Remittance_ICE_Pay_History_Remittance_Local EntryID=" + PayHistoryRemittanceFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Cache for the invoice.
		/// </summary>
		private Invoice cachedInvoice;

		/// <summary>
		/// Relationship <b>IcePayment_ICE_Invoice</b>.
		/// </summary>
		[InverseProperty("IcePaymentInvoiceFKs")]
		[ForeignKey(@"InvoiceFK")]
		public virtual Invoice InvoiceInvoiceFK
		{
			get
			{
				// Loads the Invoice for InvoiceFK once and reuses it afterwards.
				return InvoiceFK == null ? null : cachedInvoice ?? (cachedInvoice = DTO.Invoice_X(@"0dbeb5b54d54ef388611d1964e70501d_Invoice_ICE_Invoice_Local EntryID=" + InvoiceFK.ToString()).FirstOrDefault());
			}
		}

		#endregion Generated Relationships
		
		#region Relationship Properties

		/// <summary>
		/// Returns the AgentBankingTransactions rows whose IcePayment column holds this EntryID.
		/// sqlFilter is appended directly after the number with no separator, so it must start with
		/// its own delimiter; with the default empty filter the text ends in
		/// IcePayment=&lt;EntryID&gt;. The body has no await, so the lookup runs synchronously and
		/// its result is wrapped in the returned task.
		/// </summary>
		public virtual async Task<ICollection<AgentBankingTransactions>> AgentBankingTransactionsIcePaymentFKs(string sqlFilter="")
		{
			return DTO.AgentBankingTransactions_X(@"0dbeb5b54d54ef388611d1964e70501d_AgentBankingTransactions_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Reads the same table as the method above but matches through the CommissionPayment
		/// column. A payment can therefore be the main payment of some transactions and the
		/// commission payment of others.
		/// </summary>
		public virtual async Task<ICollection<AgentBankingTransactions>> AgentBankingTransactionsCommissionPaymentFKs(string sqlFilter="")
		{
			return DTO.AgentBankingTransactions_X(@"0dbeb5b54d54ef388611d1964e70501d_AgentBankingTransactions_ICE_IcePayment_FKs_2_Local CommissionPayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Loan requests whose Disbursement column points at this payment. The filter is appended
		/// in the same way as above.
		/// </summary>
		public virtual async Task<ICollection<DirectLoanRequest>> DirectLoanRequestDisbursementFKs(string sqlFilter="")
		{
			return DTO.DirectLoanRequest_X(@"0dbeb5b54d54ef388611d1964e70501d_DirectLoanRequest_ICE_IcePayment_FKs_Local Disbursement=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// IceCheck rows that point back at this payment. This is the reverse of
		/// IceCheckIceCheckFK, which follows this row's own IceCheckFK.
		/// </summary>
		public virtual async Task<ICollection<IceCheck>> IceCheckIcePaymentFKs(string sqlFilter="")
		{
			return DTO.IceCheck_X(@"0dbeb5b54d54ef388611d1964e70501d_IceCheck_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Escrow rows for this payment. An unsaved object with EntryID 0 queries for IcePayment=0.
		/// </summary>
		public virtual async Task<ICollection<IcePaymentEscrow>> IcePaymentEscrowIcePaymentFKs(string sqlFilter="")
		{
			return DTO.IcePaymentEscrow_X(@"0dbeb5b54d54ef388611d1964e70501d_IcePaymentEscrow_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Online job report rows linked by their IcePayment column.
		/// </summary>
		public virtual async Task<ICollection<OnlineJobReport>> OnlineJobReportIcePaymentFKs(string sqlFilter="")
		{
			return DTO.OnlineJobReport_X(@"0dbeb5b54d54ef388611d1964e70501d_OnlineJobReport_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Payer-payee transactions linked to this EntryID.
		/// </summary>
		public virtual async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransIcePaymentFKs(string sqlFilter="")
		{
			return DTO.PayerPayeeTrans_X(@"0dbeb5b54d54ef388611d1964e70501d_PayerPayeeTrans_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Remittances that reference this payment, as opposed to the single remittance this
		/// payment references.
		/// </summary>
		public virtual async Task<ICollection<PayHistoryRemittance>> PayHistoryRemittanceIcePaymentFKs(string sqlFilter="")
		{
			return DTO.PayHistoryRemittance_X(@"0dbeb5b54d54ef388611d1964e70501d_PayHistoryRemittance_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// VatOut rows linked to this payment.
		/// </summary>
		public virtual async Task<ICollection<VatOut>> VatOutIcePaymentFKs(string sqlFilter="")
		{
			return DTO.VatOut_X(@"0dbeb5b54d54ef388611d1964e70501d_VatOut_ICE_IcePayment_FKs_Local IcePayment=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestIcePaymentFKs(string sqlFilter="")
		{
			// From here on the child tables are matched by a column named IcePaymentFK rather than
			// IcePayment. The calling convention is unchanged: EntryID first, then the raw filter
			// text.
			return DTO.WsBraberexPmtRequest_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_BrabeRex_PmtRequest_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransIcePaymentFKs(string sqlFilter="")
		{
			// Transaction rows of the same request family as the method above, also matched by
			// IcePaymentFK.
			return DTO.WsBraberexPmtRequestTrans_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_BrabeRex_PmtRequest_Trans_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsCalrariaBulkTransfer>> WsCalrariaBulkTransferIcePaymentFKs(string sqlFilter="")
		{
			// Bulk transfer rows that carry this payment's EntryID.
			return DTO.WsCalrariaBulkTransfer_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_CALRARIA_BulkTransfer_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsGlobalPayMerchant>> WsGlobalPayMerchantIcePaymentFKs(string sqlFilter="")
		{
			// Merchant rows tied to this payment.
			return DTO.WsGlobalPayMerchant_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_GlobalPay_Merchant_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileIcePaymentFKs(string sqlFilter="")
		{
			// Upload-file rows tied to this payment.
			return DTO.WsElvedorApiUploadFile_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_API_UploadFile_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorPayMerchant>> WsElvedorPayMerchantIcePaymentFKs(string sqlFilter="")
		{
			// Merchant payment rows tied to this payment.
			return DTO.WsElvedorPayMerchant_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_PayMerchant_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonIcePaymentFKs(string sqlFilter="")
		{
			// JSON upload rows for this payment, separate from the XML rows returned further down.
			return DTO.WsElvedorUploadFileJson_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_UploadFile_JSON_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorUploadFileToken>> WsElvedorUploadFileTokenIcePaymentFKs(string sqlFilter="")
		{
			// Token rows for uploads of this payment.
			return DTO.WsElvedorUploadFileToken_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_UploadFileToken_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlIcePaymentFKs(string sqlFilter="")
		{
			// XML upload rows for this payment.
			return DTO.WsElvedorUploadFileXml_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_UploadFileXML_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsElvedorValidateToken>> WsElvedorValidateTokenIcePaymentFKs(string sqlFilter="")
		{
			// Token validation rows for this payment.
			return DTO.WsElvedorValidateToken_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_ELVEDOR_ValidateToken_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsSynenexCppMerchant>> WsSynenexCppMerchantIcePaymentFKs(string sqlFilter="")
		{
			// Merchant rows of another service, matched by IcePaymentFK.
			return DTO.WsSynenexCppMerchant_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_SYNENEX_CppMerchant_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferIcePaymentFKs(string sqlFilter="")
		{
			// Fund transfer rows for this payment.
			return DTO.WsSynenexFundTransfer_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_SYNENEX_FundTransfer_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdrIcePaymentFKs(string sqlFilter="")
		{
			// Document upload header rows linked by IcePaymentFK.
			return DTO.WsSynenexUploadDocumentHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_LITE_WS_SYNENEX_UploadDocument_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrIcePaymentFKs(string sqlFilter="")
		{
			// Payment schedule upload headers for this payment.
			return DTO.WsSynenexUploadPmtSchHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_SYNENEX_UploadPmtSch_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInIcePaymentFKs(string sqlFilter="")
		{
			// Incoming payment schedule rows for this payment.
			return DTO.WsSynenexUploadPmtSchIn_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_SYNENEX_UploadPmtSch_In_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsRechargeTrans>> WsRechargeTransIcePaymentFKs(string sqlFilter="")
		{
			// Recharge transaction rows for this payment.
			return DTO.WsRechargeTrans_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Recharge_Trans_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqHdr>> WsRmtBulkSendPaymentReqHdrIcePaymentFKs(string sqlFilter="")
		{
			// Bulk send request headers for this payment.
			return DTO.WsRmtBulkSendPaymentReqHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_RMT_BulkSendPaymentReq_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdrIcePaymentFKs(string sqlFilter="")
		{
			// Status headers for those bulk requests, kept in a table of their own.
			return DTO.WsRmtBulkSendPaymentReqStatusHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_RMT_BulkSendPaymentReqStatus_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdrIcePaymentFKs(string sqlFilter="")
		{
			// Payment headers linked to this payment.
			return DTO.WsRmtFirsPmtHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_RMT_FirsPmt_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdrIcePaymentFKs(string sqlFilter="")
		{
			// Single payment request headers. This is the one-item counterpart of the bulk headers
			// above.
			return DTO.WsRmtSinglePaymentReqHdr_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_RMT_SinglePaymentReq_Hdr_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequestIcePaymentFKs(string sqlFilter="")
		{
			// API payment request rows for this payment.
			return DTO.WsBrarerexApiPaymentRequest_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_BRAREREX_API_PaymentRequest_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsTsaRcRequest>> WsTsaRcRequestIcePaymentFKs(string sqlFilter="")
		{
			// Request rows linked by IcePaymentFK.
			return DTO.WsTsaRcRequest_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_TSA_RC_Request_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentIcePaymentFKs(string sqlFilter="")
		{
			// Written payment rows for this payment.
			return DTO.WsWrittenPayment_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Written_Payment_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsWrittenPaymentTrans>> WsWrittenPaymentTransIcePaymentFKs(string sqlFilter="")
		{
			// Written payment transaction rows that point at this payment. This is the reverse of
			// WsWrittenPaymentTransWsWrittenPaymentTransFK.
			return DTO.WsWrittenPaymentTrans_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Written_Payment_Trans_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsZbCibUploadService>> WsZbCibUploadServiceIcePaymentFKs(string sqlFilter="")
		{
			// Upload service rows for this payment.
			return DTO.WsZbCibUploadService_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Zb_CIBUploadService_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		public virtual async Task<ICollection<WsZbSendRequestUser>> WsZbSendRequestUserIcePaymentFKs(string sqlFilter="")
		{
			// Send-request user rows for this payment.
			return DTO.WsZbSendRequestUser_X(@"0dbeb5b54d54ef388611d1964e70501d_WS_Zb_SendRequestUser_ICE_IcePayment_FKs_Local IcePaymentFK=" + EntryID.ToString() + sqlFilter);

		}

		/// <summary>
		/// Unlike the methods above, this one awaits its query and builds plain SQL against
		/// tbTopupGloTrans instead of using a DTO lookup text.
		/// </summary>
		public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransIcepaymentFKs(string sqlFilter="")
		{
			// EntryID is passed as the SqlParameter @EntryID. A non-empty filter is wrapped in
			// parentheses and joined with AND, so sqlFilter "Status=1" gives "WHERE
			// IcepaymentFK=@EntryID AND (Status=1)". An empty filter leaves only the key
			// condition.
			return DTO.TopupGloTrans(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM [dbo].[tbTopupGloTrans] WHERE IcepaymentFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

		}
		#endregion Relationship Properties
		
		#region Generated ToString
		/// <summary>
		/// Model name used to identify this type by name.
		/// </summary>
		public string            _ModelName           { get { return @"IcePayment"; } }
		/// <summary>
		/// Physical table name; it matches the Table attribute on the class.
		/// </summary>
		public string            _TableName           { get { return @"tbIcePayment"; } }
		/// <summary>
		/// Selects every column plus SysRowVersion+0. In SQL Server, adding 0 turns the 8-byte
		/// rowversion into a number, which fits the long SysRowVersion property.
		/// </summary>
		public string                            _SelectSQL           { get { return @"SELECT *,SysRowVersion+0 FROM tbIcePayment "; } }
		
		/// <summary>
		/// Default string representation of an object instance.
		/// </summary> 
		public override string ToString()
		{
			// Turns the encoded separators into plain ampersands. For EntryID 5 the result starts
			// "&EntryID=5&". Because the last field and the closing marker both add a separator,
			// it ends in "&&empty=1". Related rows are not expanded, since withParents stays
			// false.
			return ToStringUrlParameters().Replace(@"&amp;",@"&").Replace(@"&lt;",@"<").Replace(@"&rt;",@"");
		}
		
		/// <summary>
		/// JSON safe string representation of an object instance.
		/// </summary> 
		/// <param name="withParents">Option to include the parents within the Json. If true, parents are included.</param>
		public string ToStringJson(bool withParents=true)
		{
			// withParents defaults to true here, so each set foreign key is replaced by the
			// related object's own field list. This can trigger the lazy database reads of the
			// navigation getters. Double quotes are escaped as \" and &nbsp; becomes a space, so
			// the text can sit inside a JSON string.
			return ToStringUrlParameters(withParents).Replace(@"&amp;",@"&").Replace(@"&lt;",@"<").Replace(@"&rt;",@">").Replace(@"""",@"\""").Replace(@"&nbsp;",@" ");
		}
		
		/// <summary>
		/// URL parameters string representation of an object instance.
		/// </summary> 
		/// <param name="withParents">Option to include the parents within this. If true, parents are included.</param>
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Builds one flat list of name=value pairs, each followed by "&amp;". EntryID is left
			// out when below 1. Nullable scalars are written as "=null", and empty strings are
			// also written as null. A foreign key is left out when null (or below 1 for the int
			// keys); otherwise it is written as XFK=n, or, with withParents, as the parent's own
			// list, whose pairs then join this list flat. withParents needs each referenced row to
			// exist, because a missing one makes the getter return null before the nested call.
			// Dates and decimals use the current culture's ToString.
			return 
				 @"&amp;"  
				+(EntryID < 1 ? @"" : "EntryID=" + EntryID.ToString() + @"&amp;") 
				+(IceCheckFK < 1 ? @"" : withParents ? "IceCheck=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + @"&amp;" : "IceCheckFK=" + IceCheckFK.ToString() + @"&amp;")
				+(AmountPaid == 0 ? @"AmountPaid=0&amp;" : "AmountPaid=" + AmountPaid.ToString() + @"&amp;")
				+(PaymentBeneficiary < 1 ? @"" : withParents ? "PaymentBeneficiary=" + CustomerPaymentBeneficiary.ToStringUrlParameters(withParents) + @"&amp;" : "PaymentBeneficiaryFK=" + PaymentBeneficiary.ToString() + @"&amp;")
				+(PaymentTo < 1 ? @"" : withParents ? "PaymentTo=" + CustomerPaymentTo.ToStringUrlParameters(withParents) + @"&amp;" : "PaymentToFK=" + PaymentTo.ToString() + @"&amp;")
				+(PaymentCount == null ? @"PaymentCount=null&amp;" : "PaymentCount=" + PaymentCount.ToString() + @"&amp;")
				+(AssessmentAmount == null ? @"AssessmentAmount=null&amp;" : "AssessmentAmount=" + AssessmentAmount.ToString() + @"&amp;")
				+(AssessmentCurrencyFK == null ? @"" : withParents ? "AssessmentCurrency=" + CurrencyAssessmentCurrencyFK.ToStringUrlParameters(withParents) + @"&amp;" : "AssessmentCurrencyFK=" + AssessmentCurrencyFK.ToString() + @"&amp;")
				+(String.IsNullOrEmpty(AssessmentReference) ? @"AssessmentReference=null&amp;" : "AssessmentReference=" + AssessmentReference + @"&amp;")
				+(AssessmentTypeFK == null ? @"" : withParents ? "AssessmentType=" + BillItemAssessmentTypeFK.ToStringUrlParameters(withParents) + @"&amp;" : "AssessmentTypeFK=" + AssessmentTypeFK.ToString() + @"&amp;")
				+(AssessmentPeriodStart == null ? @"AssessmentPeriodStart=null&amp;" : "AssessmentPeriodStart=" + AssessmentPeriodStart.ToString() + @"&amp;")
				+(AssessmentPeriodEnd == null ? @"AssessmentPeriodEnd=null&amp;" : "AssessmentPeriodEnd=" + AssessmentPeriodEnd.ToString() + @"&amp;")
				+(String.IsNullOrEmpty(BeneficiaryTaxID) ? @"BeneficiaryTaxID=null&amp;" : "BeneficiaryTaxID=" + BeneficiaryTaxID + @"&amp;")
				+(String.IsNullOrEmpty(FirsTin) ? @"FirsTin=null&amp;" : "FirsTin=" + FirsTin + @"&amp;")
				+(String.IsNullOrEmpty(JtbTin) ? @"JtbTin=null&amp;" : "JtbTin=" + JtbTin + @"&amp;")
				+(AssessmentLocationFK == null ? @"" : withParents ? "AssessmentLocation=" + AddressLocationAssessmentLocationFK.ToStringUrlParameters(withParents) + @"&amp;" : "AssessmentLocationFK=" + AssessmentLocationFK.ToString() + @"&amp;")
				+(WhtContractTypeFK == null ? @"" : withParents ? "WhtContractType=" + TransTypeWhtContractTypeFK.ToStringUrlParameters(withParents) + @"&amp;" : "WhtContractTypeFK=" + WhtContractTypeFK.ToString() + @"&amp;")
				+(WhtContractAmount == null ? @"WhtContractAmount=null&amp;" : "WhtContractAmount=" + WhtContractAmount.ToString() + @"&amp;")
				+(WhtRatePercent == null ? @"WhtRatePercent=null&amp;" : "WhtRatePercent=" + WhtRatePercent.ToString() + @"&amp;")
				+(String.IsNullOrEmpty(Notes) ? @"Notes=null&amp;" : "Notes=" + Notes + @"&amp;")
				+(CreatedBy == null ? @"CreatedBy=null&amp;" : "CreatedBy=" + CreatedBy.ToString() + @"&amp;")
				+(CreatedOn == null ? @"CreatedOn=null&amp;" : "CreatedOn=" + CreatedOn.ToString() + @"&amp;")
				+(UpdatedBy == null ? @"UpdatedBy=null&amp;" : "UpdatedBy=" + UpdatedBy.ToString() + @"&amp;")
				+(UpdatedOn == null ? @"UpdatedOn=null&amp;" : "UpdatedOn=" + UpdatedOn.ToString() + @"&amp;")
				 + @"IsDeleted=" + IsDeleted.ToString() + @"&amp;" 
				 + @"SysRowVersion=" + SysRowVersion.ToString() + @"&amp;" 
				+(String.IsNullOrEmpty(SysRef) ? @"SysRef=null&amp;" : "SysRef=" + SysRef + @"&amp;")
				+(String.IsNullOrEmpty(IceReference) ? @"IceReference=null&amp;" : "IceReference=" + IceReference + @"&amp;")
				+(EmailSentDate == null ? @"EmailSentDate=null&amp;" : "EmailSentDate=" + EmailSentDate.ToString() + @"&amp;")
				+(SweepAccountFK == null ? @"" : withParents ? "SweepAccount=" + CustomerBankAccountSweepAccountFK.ToStringUrlParameters(withParents) + @"&amp;" : "SweepAccountFK=" + SweepAccountFK.ToString() + @"&amp;")
				+(DateSwept == null ? @"DateSwept=null&amp;" : "DateSwept=" + DateSwept.ToString() + @"&amp;")
				+(String.IsNullOrEmpty(SweepReference) ? @"SweepReference=null&amp;" : "SweepReference=" + SweepReference + @"&amp;")
				+(String.IsNullOrEmpty(ApiMessage) ? @"ApiMessage=null&amp;" : "ApiMessage=" + ApiMessage + @"&amp;")
				+(String.IsNullOrEmpty(ApiResponse) ? @"ApiResponse=null&amp;" : "ApiResponse=" + ApiResponse + @"&amp;")
				 + @"ApiStatus=" + ApiStatus.ToString() + @"&amp;" 
				+(String.IsNullOrEmpty(ReceiptUrl) ? @"ReceiptUrl=null&amp;" : "ReceiptUrl=" + ReceiptUrl + @"&amp;")
				+(EbsEntryID == null ? @"EbsEntryID=null&amp;" : "EbsEntryID=" + EbsEntryID.ToString() + @"&amp;")
				 + @"IsReversal=" + IsReversal.ToString() + @"&amp;" 
				+(InvoiceItemFK == null ? @"" : withParents ? "InvoiceItem=" + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + @"&amp;" : "InvoiceItemFK=" + InvoiceItemFK.ToString() + @"&amp;")
				+(PayItemFK == null ? @"" : withParents ? "PayItem=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + @"&amp;" : "PayItemFK=" + PayItemFK.ToString() + @"&amp;")
				+(WsWrittenPaymentTransFK == null ? @"" : withParents ? "WsWrittenPaymentTrans=" + WsWrittenPaymentTransWsWrittenPaymentTransFK.ToStringUrlParameters(withParents) + @"&amp;" : "WsWrittenPaymentTransFK=" + WsWrittenPaymentTransFK.ToString() + @"&amp;")
				+(BillDetailsFK == null ? @"" : withParents ? "BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + @"&amp;" : "BillDetailsFK=" + BillDetailsFK.ToString() + @"&amp;")
				+(ProcessingFee == null ? @"ProcessingFee=null&amp;" : "ProcessingFee=" + ProcessingFee.ToString() + @"&amp;")
				 + @"PaymentDate=" + PaymentDate.ToString() + @"&amp;" 
				+(SelectionPurposeFK == null ? @"" : withParents ? "SelectionPurpose=" + SelectionPurposeSelectionPurposeFK.ToStringUrlParameters(withParents) + @"&amp;" : "SelectionPurposeFK=" + SelectionPurposeFK.ToString() + @"&amp;")
				+(IceCheckMandateFK == null ? @"" : withParents ? "IceCheckMandate=" + IceCheckMandateIceCheckMandateFK.ToStringUrlParameters(withParents) + @"&amp;" : "IceCheckMandateFK=" + IceCheckMandateFK.ToString() + @"&amp;")
				+(IppFundingAccountFK == null ? @"" : withParents ? "IppFundingAccount=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + @"&amp;" : "IppFundingAccountFK=" + IppFundingAccountFK.ToString() + @"&amp;")
				+(ObjectsFK == null ? @"" : withParents ? "Objects=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + @"&amp;" : "ObjectsFK=" + ObjectsFK.ToString() + @"&amp;")
				+(Eid == null ? @"Eid=null&amp;" : "Eid=" + Eid.ToString() + @"&amp;")
				+(PostedBy == null ? @"" : withParents ? "PostedBy=" + NoncorporatePostedBy.ToStringUrlParameters(withParents) + @"&amp;" : "PostedByFK=" + PostedBy.ToString() + @"&amp;")
				+(JobFK == null ? @"" : withParents ? "Job=" + JobJobFK.ToStringUrlParameters(withParents) + @"&amp;" : "JobFK=" + JobFK.ToString() + @"&amp;")
				+(PayHistoryRemittanceFK == null ? @"" : withParents ? "PayHistoryRemittance=" + PayHistoryRemittancePayHistoryRemittanceFK.ToStringUrlParameters(withParents) + @"&amp;" : "PayHistoryRemittanceFK=" + PayHistoryRemittanceFK.ToString() + @"&amp;")
				+(InvoiceFK == null ? @"" : withParents ? "Invoice=" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + @"&amp;" : "InvoiceFK=" + InvoiceFK.ToString() + @"&amp;")
				+(String.IsNullOrEmpty(Clientname) ? @"Clientname=null&amp;" : "Clientname=" + Clientname + @"&amp;")
				 + @"&amp;empty=1";
		}
		
		/// <summary>
		/// Filename friendly string representation of an object instance.
		/// </summary> 
		public string ToStringUrl()
		{
			// The first Replace removes every "&amp;", so the later two find nothing left to
			// replace. Fields are therefore run together with no separators, ending in "empty=1",
			// for use as a filename-friendly token.
			return ToStringUrlParameters().Replace(@"&amp;",@"").Replace(@"&amp;empty=1",@"").Replace(@"&amp;",@"");
		}
		#endregion Generated ToString
		
		#region Data Source
		/// <summary>
		/// Data source stored procedure for all "ALL" queries. It is intended for 
		/// users of software built with ICE to modify the SQL used.  
		/// </summary> 
		public static string SysDataSP {
		    // The getter is private, so only this class reads the procedure name. The public
		    // setter lets other code redirect every ALL and Row* query for all instances.
		    private get { return sysDataSP; } 
		    set { sysDataSP = value; } 
		}
		
		/// <summary>
		/// Returns a query of all objects of this type in a paged and filtered datasource.
		/// </summary> 
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			// Builds an EXEC call for the procedure rather than running it. User and session ids
			// come from the session, with the literal text null passed as the fallback. The paging
			// numbers use the invariant culture, so pageNo 2 and pageSize 25 give "@pageno = 2,
			// @pagesize = 25" on any server locale.
			return @"EXEC [" + SysDataSP + "] "
				+ @"@entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,@"null")
				+ @", @sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,@"null")
				+ @", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ @", @pageno = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ @", @pagesize = " +  pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Returns a query of the first object of this type in a paged and filtered datasource.
		/// </summary> 
		public static string RowFirst(int id, string search="")
		{
			// Shares the same first three parameters as ALL but swaps paging for @rowid. The
			// procedure receives the id and returns the first row of the filtered set.
			return @"EXEC [" + SysDataSP + "] "
				+ @"@entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,@"null")
				+ @", @sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,@"null")
				+ @", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ @", @rowid = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Returns a query of the last object of this type in a paged and filtered datasource.
		/// </summary> 
		public static string RowLast(int id, string search="")
		{
			// Identical to RowFirst except that the id goes in @rowidlast.
			return @"EXEC [" + SysDataSP + "] "
				+ @"@entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,@"null")
				+ @", @sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,@"null")
				+ @", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ @", @rowidlast = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns a query of the previous object of this type in a paged and filtered datasource.
		/// </summary> 
		public static string RowPrevious(int id, string search="")
		{
			// Passes the current row's id as @rowidprevious, so the procedure can step back one
			// row within the same search.
			return @"EXEC [" + SysDataSP + "] "
				+ @"@entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,@"null")
				+ @", @sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,@"null")
				+ @", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ @", @rowidprevious = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns a query of the next object of this type in a paged and filtered datasource.
		/// </summary> 
		public static string RowNext(int id, string search="")
		{
			// Passes the current row's id as @rowidnext, for stepping forward one row within the
			// same search.
			return @"EXEC [" + SysDataSP + "] "
				+ @"@entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,@"null")
				+ @", @sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,@"null")
				+ @", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ @", @rowidnext = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);  
		}
		#endregion Data Source
		/// <summary>
		/// Not nullable, so an unset amount reads as 0. ToStringUrlParameters always writes it, as
		/// AmountPaid=0 in that case.
		/// </summary>
		public decimal AmountPaid { get; set; }
		public string ApiMessage { get; set; }
		public string ApiResponse { get; set; }
		public bool ApiStatus { get; set; }
		public decimal? AssessmentAmount { get; set; }
		public int? AssessmentCurrencyFK { get; set; }
		public int? AssessmentLocationFK { get; set; }
		public DateTime? AssessmentPeriodEnd { get; set; }
		public DateTime? AssessmentPeriodStart { get; set; }
		public string AssessmentReference { get; set; }
		public int? AssessmentTypeFK { get; set; }
		public string BeneficiaryTaxID { get; set; }
		public int? BillDetailsFK { get; set; }
		public string Clientname { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// This property, CustomerPaymentToName and the other *Name properties below are not among
		/// the documented table columns. They are not written by ToStringUrlParameters, and the
		/// navigation getters do not set them.
		/// </summary>
		public string CustomerPaymentBeneficiaryName { get; set; }
		public string CustomerPaymentToName { get; set; }
		public DateTime? DateSwept { get; set; }
		public int? EbsEntryID { get; set; }
		public int? Eid { get; set; }
		public DateTime? EmailSentDate { get; set; }
		/// <summary>
		/// Key of this row. Values below 1 are left out of the string forms, and every collection
		/// method above uses this value to find child rows.
		/// </summary>
		public int EntryID { get; set; }
		public string FirsTin { get; set; }
		/// <summary>
		/// Nullable, yet the IceCheck getter also treats values below 1 as no reference.
		/// </summary>
		public int? IceCheckFK { get; set; }
		public int? IceCheckMandateFK { get; set; }
		public string IceReference { get; set; }
		public int? InvoiceFK { get; set; }
		public int? InvoiceItemFK { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsReversal { get; set; }
		public int? JobFK { get; set; }
		public string JtbTin { get; set; }
		public string NoncorporatePostedByName { get; set; }
		public string Notes { get; set; }
		public int? ObjectsFK { get; set; }
		public int? PayHistoryRemittanceFK { get; set; }
		public int? PayItemFK { get; set; }
		/// <summary>
		/// Non-nullable key, so 0 stands for no beneficiary in both the getter and the string
		/// builder, where it appears as PaymentBeneficiaryFK.
		/// </summary>
		public int PaymentBeneficiary { get; set; }
		public int? PaymentCount { get; set; }
		/// <summary>
		/// Non-nullable date, so an unset value is DateTime.MinValue. ToStringUrlParameters always
		/// writes it without a null check.
		/// </summary>
		public DateTime PaymentDate { get; set; }
		/// <summary>
		/// Non-nullable key handled like PaymentBeneficiary. In the string form it appears as
		/// PaymentToFK.
		/// </summary>
		public int PaymentTo { get; set; }
		/// <summary>
		/// Key into the Noncorporate source, resolved by NoncorporatePostedBy and written as
		/// PostedByFK.
		/// </summary>
		public int? PostedBy { get; set; }
		public string PostedByName { get; set; }
		public decimal? ProcessingFee { get; set; }
		public string ReceiptUrl { get; set; }
		public int? SelectionPurposeFK { get; set; }
		public int? SweepAccountFK { get; set; }
		public string SweepReference { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Numeric form of the table's rowversion, matching the SysRowVersion+0 column in
		/// _SelectSQL. It is always written in the string forms.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public decimal? WhtContractAmount { get; set; }
		public int? WhtContractTypeFK { get; set; }
		public decimal? WhtRatePercent { get; set; }
		public int? WsWrittenPaymentTransFK { get; set; }
		/// <summary>
		/// AdditionalID1 and AdditionalID2 are not documented table columns, and no member in this
		/// class reads or writes them.
		/// </summary>
		public string AdditionalID1 { get; set; }
		public string AdditionalID2 { get; set; }
	}
}
