using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.CSharp.RuntimeBinder;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBillingServicePaymentInstruction", Schema = "dbo")]
	public partial class BillingServicePaymentInstruction
	{
		public BillingServicePaymentInstruction()
		{
		}
		/// <summary>
		/// Procedure name used until SysDataSP is set.
		/// </summary>
		private static string SysDataSPdefault = "spRetrieveModelData";
		public string _ModelName { get {return "BillingServicePaymentInstruction"; } }
		public string _TableName { get {return "tbBillingServicePaymentInstruction"; } }
		public string _SelectSQL { get {return "Select * From vwBillingServicePaymentInstruction"; } }
		
		
		//Converts the data of this instance to a string of parameters.
		public override string ToString()
		{
			// Slashes become "~" and "?" becomes "&" so the string can travel as one value without
			// splitting paths, and the type-name prefix is dropped from nested keys. With EntryID
			// 5 and every other field empty, "/&EntryID=5&/" becomes "~&EntryID=5&~".
			return ToStringUrlParameters().Replace("/", "~").Replace("?", "&").Replace("BillingServicePaymentInstruction.", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Parents are included by default here. Backslashes and CRLF pairs are swapped for
			// "&bkSlash;" and "&lf;" so they survive the text form; "&model." and
			// "&BillingServicePaymentInstruction." prefixes are cut back to a bare "&".
			return ToStringUrlParameters(withParents).Replace("/", "~").Replace("?", "&").Replace("&model.", "&").Replace("&BillingServicePaymentInstruction.", "&").Replace("BillingServicePaymentInstruction.", "").Replace("\\", "&bkSlash;").Replace("\r\n", "&lf;");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1 is written as "isNew=true" instead of an id. With withParents,
			// each key that is set writes the loaded parent's own parameter string, wrapped as
			// "&Prefix." + parent + ".", in place of the plain key. This loads each of those
			// parents. Values are joined with their default ToString, so dates and decimals follow
			// the current culture.
			return
				"/"+
				(EntryID < 1 ? "&isNew=true" : "&EntryID=" + EntryID + "&") +
				(BillerFK < 1 ? "" : withParents ? "&CustomerBillerFK." + CustomerBillerFK.ToStringUrlParameters(withParents) + "." : "&BillerFK=" + BillerFK + "&") +
				(BillingServiceFK == null ? "" : withParents ? "&BillingServiceBillingServiceFK." + BillingServiceBillingServiceFK.ToStringUrlParameters(withParents) + "." : "&BillingServiceFK=" + BillingServiceFK + "&") +
				(PayerBankFK == null ? "" : withParents ? "&BankPayerBankFK." + BankPayerBankFK.ToStringUrlParameters(withParents) + "." : "&PayerBankFK=" + PayerBankFK + "&") +
				(PayeeBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountPayeeBankAccountFK." + CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "." : "&PayeeBankAccountFK=" + PayeeBankAccountFK + "&") +
				(PaymentStartDate == null ? "" : "&PaymentStartDate=" + PaymentStartDate + "&") +
				(PaymentEndDate == null ? "" : "&PaymentEndDate=" + PaymentEndDate + "&") +
				(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "&") +
				(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "&") +
				(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "&") +
				(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "&") +
				(IsDeleted == null ? "" : "&IsDeleted=" + IsDeleted + "&") +
				(SysRowVersion == null ? "" : "&SysRowVersion=" + SysRowVersion + "&") +
				(InvoiceItemFK == null ? "" : withParents ? "&InvoiceItemInvoiceItemFK." + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "." : "&InvoiceItemFK=" + InvoiceItemFK + "&") +
				(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") +
				(ProcessingFeePercent == null ? "" : "&ProcessingFeePercent=" + ProcessingFeePercent + "&") +
				(ProcessingFeeMinAmount == null ? "" : "&ProcessingFeeMinAmount=" + ProcessingFeeMinAmount + "&") +
				(ProcessingFeeFixedAmount == null ? "" : "&ProcessingFeeFixedAmount=" + ProcessingFeeFixedAmount + "&") +
				(ProcessingFeeMaxAmount == null ? "" : "&ProcessingFeeMaxAmount=" + ProcessingFeeMaxAmount + "&") +
				(PayeeAmountPercent == null ? "" : "&PayeeAmountPercent=" + PayeeAmountPercent + "&") +
				(PayeeAmountFixed == null ? "" : "&PayeeAmountFixed=" + PayeeAmountFixed + "&") +
			"/";
		}
		public string ToStringUrl()
		{
			// Builds the same parameters as ToStringUrlParameters with slashes and "?" removed
			// rather than swapped.
			return ToStringUrlParameters().Replace("/", "").Replace("/", "").Replace("?", "");
		}
		
		private Customer fCustomerBillerFK;
		[InverseProperty("BillingServicePaymentInstructionBillerFKs")]
		[ForeignKey("BillerFK")]
		public virtual Customer CustomerBillerFK
		{
			get
			{
				// The parent is fetched once and then cached for the life of this instance. A
				// later change to BillerFK does not refresh it. No query runs when the key is
				// below 1. The lookup must return at least one row, since indexing an empty result
				// throws.
				return BillerFK == null || BillerFK<1 ? null : fCustomerBillerFK == null ? fCustomerBillerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BillerFK).FirstOrDefault() : fCustomerBillerFK;
			}
		}
		private BillingService fBillingServiceBillingServiceFK;
		[InverseProperty("BillingServicePaymentInstructionBillingServiceFKs")]
		[ForeignKey("BillingServiceFK")]
		public virtual BillingService BillingServiceBillingServiceFK
		{
			get
			{
				// Same lazy pattern as CustomerBillerFK, but a null key, not a value below 1,
				// means no parent.
				return BillingServiceFK==null ? null : fBillingServiceBillingServiceFK == null ? fBillingServiceBillingServiceFK = DTO.BillingService_X("SELECT * FROM tbBillingService WHERE EntryID = " + BillingServiceFK).FirstOrDefault() : fBillingServiceBillingServiceFK;
			}
		}
		private Bank fBankPayerBankFK;
		[InverseProperty("BillingServicePaymentInstructionPayerBankFKs")]
		[ForeignKey("PayerBankFK")]
		public virtual Bank BankPayerBankFK
		{
			get
			{
				return PayerBankFK==null ? null : fBankPayerBankFK == null ? fBankPayerBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + PayerBankFK).FirstOrDefault() : fBankPayerBankFK;
			}
		}
		private CustomerBankAccount fCustomerBankAccountPayeeBankAccountFK;
		[InverseProperty("BillingServicePaymentInstructionPayeeBankAccountFKs")]
		[ForeignKey("PayeeBankAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
		{
			get
			{
				// Same lazy pattern, with values below 1 meaning no parent.
				return PayeeBankAccountFK<1 ? null : fCustomerBankAccountPayeeBankAccountFK == null ? fCustomerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayeeBankAccountFK).FirstOrDefault() : fCustomerBankAccountPayeeBankAccountFK;
			}
		}
		private InvoiceItem fInvoiceItemInvoiceItemFK;
		[InverseProperty("BillingServicePaymentInstructionInvoiceItemFKs")]
		[ForeignKey("InvoiceItemFK")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK
		{
			get
			{
				return InvoiceItemFK==null ? null : fInvoiceItemInvoiceItemFK == null ? fInvoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + InvoiceItemFK).FirstOrDefault() : fInvoiceItemInvoiceItemFK;
			}
		}
		public virtual async Task<ICollection<ProcessingFeeBillingService>> ProcessingFeeBillingServiceBillingServicePaymentInstructionFKs(string sqlFilter = "")
		{
			// Children are queried anew on every call, off the calling thread, and are never
			// cached. A non-empty sqlFilter is joined to the key condition with " And ". An empty
			// one leaves just the key condition.
			return await Task.Run(()=>DTO.ProcessingFeeBillingService_X("SELECT * FROM tbProcessingFeeBillingService WHERE BillingServicePaymentInstructionFK = " + EntryID + (sqlFilter == "" ? "" : " And ")+ sqlFilter));
		}
		
		/// <summary>
		/// The setter is public but the getter is private. The value is static, so setting it
		/// changes the procedure name for every later string built by any caller of this type.
		/// </summary>
		public static string SysDataSP
		{
			private get {return SysDataSPdefault;}
			set {SysDataSPdefault = value;}
		}
		
		//Retrieve list of all available records [for this module].
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			// The current user's id and session id come from the session state of the request.
			// Page numbers are formatted with the invariant culture so the server always parses
			// plain digits. Defaults are page 1 of 25 rows.
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+"&"+
					"Search_ALL="+HttpUtility.UrlEncode(Utils.valNull(search))+"&"+
					"PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+"&"+
					"PageSize="+pageSize.ToString(CultureInfo.InvariantCulture)
			;
		}
		//Retrieve the first row
		public static string RowFirst(int id, string search="")
		{
			// Same shape as ALL without paging. The given id is sent as the RowFirst marker.
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+"&"+
					"Search_ALL="+HttpUtility.UrlEncode(Utils.valNull(search))+"&"+
					"RowFirst="+id.ToString(CultureInfo.InvariantCulture)
			;
		}
		//Retrieve the last row
		public static string RowLast(int id, string search="")
		{
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+"&"+
					"Search_ALL="+HttpUtility.UrlEncode(Utils.valNull(search))+"&"+
					"RowLast="+id.ToString(CultureInfo.InvariantCulture)
			;
		}
		//Retrieve list of before the row 
		public static string RowPrevious(int id, string search="")
		{
			// The given id is the current row, and the server side works out the row before it
			// within the same search.
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+"&"+
					"Search_ALL="+HttpUtility.UrlEncode(Utils.valNull(search))+"&"+
					"RowPrevious="+id.ToString(CultureInfo.InvariantCulture)
			;
		}
		//Retrieve the row after the given row
		public static string RowNext(int id, string search="")
		{
			// The given id is the current row, and the server side works out the row after it
			// within the same search.
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+"&"+
					"Search_ALL="+HttpUtility.UrlEncode(Utils.valNull(search))+"&"+
					"RowNext="+id.ToString(CultureInfo.InvariantCulture)
			;
		}
		public int? BillerFK { get; set; }
		public int? BillingServiceFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int? InvoiceItemFK { get; set; }
		public bool? IsDeleted { get; set; }
		public int PayeeBankAccountFK { get; set; }
		public int? PayerBankFK { get; set; }
		public DateTime? PaymentEndDate { get; set; }
		public DateTime? PaymentStartDate { get; set; }
		public decimal? ProcessingFeeFixedAmount { get; set; }
		public decimal? ProcessingFeeMaxAmount { get; set; }
		public decimal? ProcessingFeeMinAmount { get; set; }
		public decimal? ProcessingFeePercent { get; set; }
		public string SysRef { get; set; }
		public long? SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public decimal? PayeeAmountFixed { get; set; }
		public decimal? PayeeAmountPercent { get; set; }
	}
	public partial class BillingServicePaymentInstruction_Search
	{
		public BillingServicePaymentInstruction_Search()
		{
		}
		
		
		/// <summary>
		/// Unlike the model class, this name is held per instance, so changing it affects only this
		/// search object.
		/// </summary>
		private string SysDataSPdefault = "spRetrieveModelData";
		#if REPEAT // built in BillingServicePaymentInstruction_Search.cs
		public string SysDataSP { private get { return SysDataSPdefault; } set { SysDataSPdefault = value; } }
		public string Search()
		{
			// Only criteria that are set are sent, each as "&Name_n=value". Numeric criteria go
			// through valNull with true. Dates are first turned into text by ToDateString. With
			// nothing set, only the procedure name and session references are sent.
			return
				"/model."+
					//These are for sererside execution.
					"SysDataSP="+SysDataSP +"&"+
					"SysRef_User="+Utils.GetSessionValue(Sessions.UserEntryID)+"&"+
					"SysRef_Session="+Utils.GetSessionValue(Sessions.SessionID)+
					 (EntryID_1==null ? "" : "&EntryID_1="+Utils.valNull(EntryID_1.ToString(), true)) +
					 (EntryID_2==null ? "" : "&EntryID_2="+Utils.valNull(EntryID_2.ToString(), true)) +
					 (BillerFK_1==null ? "" : "&BillerFK_1="+Utils.valNull(BillerFK_1.ToString(), true)) +
					 (BillerFK_2==null ? "" : "&BillerFK_2="+Utils.valNull(BillerFK_2.ToString(), true)) +
					 (BillingServiceFK_1==null ? "" : "&BillingServiceFK_1="+Utils.valNull(BillingServiceFK_1.ToString(), true)) +
					 (BillingServiceFK_2==null ? "" : "&BillingServiceFK_2="+Utils.valNull(BillingServiceFK_2.ToString(), true)) +
					 (PayerBankFK_1==null ? "" : "&PayerBankFK_1="+Utils.valNull(PayerBankFK_1.ToString(), true)) +
					 (PayerBankFK_2==null ? "" : "&PayerBankFK_2="+Utils.valNull(PayerBankFK_2.ToString(), true)) +
					 (PayeeBankAccountFK_1==null ? "" : "&PayeeBankAccountFK_1="+Utils.valNull(PayeeBankAccountFK_1.ToString(), true)) +
					 (PayeeBankAccountFK_2==null ? "" : "&PayeeBankAccountFK_2="+Utils.valNull(PayeeBankAccountFK_2.ToString(), true)) +
					 (PaymentStartDate_1==null ? "" : "&PaymentStartDate_1="+Utils.valNull(Utils.ToDateString(PaymentStartDate_1))) +
					 (PaymentStartDate_2==null ? "" : "&PaymentStartDate_2="+Utils.valNull(Utils.ToDateString(PaymentStartDate_2))) +
					 (PaymentEndDate_1==null ? "" : "&PaymentEndDate_1="+Utils.valNull(Utils.ToDateString(PaymentEndDate_1))) +
					 (PaymentEndDate_2==null ? "" : "&PaymentEndDate_2="+Utils.valNull(Utils.ToDateString(PaymentEndDate_2))) +
					 (InvoiceItemFK_1==null ? "" : "&InvoiceItemFK_1="+Utils.valNull(InvoiceItemFK_1.ToString(), true)) +
					 (InvoiceItemFK_2==null ? "" : "&InvoiceItemFK_2="+Utils.valNull(InvoiceItemFK_2.ToString(), true)) +
					 (ProcessingFeePercent_1==null ? "" : "&ProcessingFeePercent_1="+Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeePercent_2==null ? "" : "&ProcessingFeePercent_2="+Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeMinAmount_1==null ? "" : "&ProcessingFeeMinAmount_1="+Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeMinAmount_2==null ? "" : "&ProcessingFeeMinAmount_2="+Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeFixedAmount_1==null ? "" : "&ProcessingFeeFixedAmount_1="+Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeFixedAmount_2==null ? "" : "&ProcessingFeeFixedAmount_2="+Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeMaxAmount_1==null ? "" : "&ProcessingFeeMaxAmount_1="+Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (ProcessingFeeMaxAmount_2==null ? "" : "&ProcessingFeeMaxAmount_2="+Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (PayeeAmountPercent_1==null ? "" : "&PayeeAmountPercent_1="+Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (PayeeAmountPercent_2==null ? "" : "&PayeeAmountPercent_2="+Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (PayeeAmountFixed_1==null ? "" : "&PayeeAmountFixed_1="+Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					 (PayeeAmountFixed_2==null ? "" : "&PayeeAmountFixed_2="+Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			;
		}
		#endif
	}
}
