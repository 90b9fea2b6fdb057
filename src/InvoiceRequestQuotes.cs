using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
[Table("tbInvoiceRequestQuotes", Schema="dbo")]
#endif
public partial class InvoiceRequestQuotes	// InvoiceRequestQuotes
{
	private int _EntryID;
	private int _InvoiceRequestFK;
	private int _FromCustomerFK;
	private string _QuoteRef = null;
	private System.DateTime _QuoteDate = System.DateTime.Now;
	private decimal _QuoteAmount = 0.00M;
	private int? _CurrencyFK = null;
	private string _Notes = null;
	private decimal? _ApprovedAmount = null;
	private int? _ApprovedBy = null;
	private System.DateTime? _DateApproved = null;
	private bool _IsApprovalComplete = false;
	private int? _CreatedBy = null;
	private System.DateTime? _CreatedOn = null;
	private int? _UpdatedBy = null;
	private System.DateTime? _UpdatedOn = null;
	private bool _IsDeleted = false;
	private long _SysRowVersion = 0;
	private string _SysRef = null;
	private static string Search_Table = "tbInvoiceRequestQuotes";

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public string _ModelName => "InvoiceRequestQuotes";
	public string _TableName => "tbInvoiceRequestQuotes";
	public string _SelectSQL => "SELECT * FROM dbo.tbInvoiceRequestQuotes";
	#endif

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public override string ToString()
	{
		return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
	}
	#endif

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?", "").Replace("=", ":").Replace("&", ",");
	}
	#endif

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public string ToStringUrlParameters(bool withParents = false)
	{
    	return "{" +
    		(EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
			(InvoiceRequestFK < 1 ? "" : withParents ? "InvoiceRequest=" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestFK=" + InvoiceRequestFK.ToString() + "&") +
			(FromCustomerFK < 1 ? "" : withParents ? "FromCustomer=" + CustomerFromCustomerFK.ToStringUrlParameters(withParents) + "&" : "FromCustomerFK=" + FromCustomerFK.ToString() + "&") +
			(string.IsNullOrEmpty(QuoteRef) ? "QuoteRef=&" : "QuoteRef=" + QuoteRef + "&") +
			"QuoteDate=" + QuoteDate.ToString() + "&" +
			(QuoteAmount == 0 ? "QuoteAmount=&" : "QuoteAmount=" + QuoteAmount.ToString() + "&") +
			(CurrencyFK == null ? "" : withParents ? "Currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&") +
			(string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
			(ApprovedAmount == null ? "ApprovedAmount=&" : "ApprovedAmount=" + ApprovedAmount.ToString() + "&") +
			(ApprovedBy == null ? "" : withParents ? "Employee=" + EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() + "&") +
			(DateApproved == null ? "DateApproved=&" : "DateApproved=" + DateApproved.ToString() + "&") +
			"IsApprovalComplete=" + IsApprovalComplete.ToString() + "&" +
			(CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
			(CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
			(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
			(UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
			"IsDeleted=" + IsDeleted.ToString() + "&" +
			"SysRowVersion=" + SysRowVersion.ToString() + "&" +
			(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
			"}";
	}
	#endif

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public string ToStringUrl()
	{
		return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
	}
	#endif

	// Child Tables

	// tbInvoiceRequestLpo - InvoiceRequestLpoInvoiceRequestQuotesFKs
	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public virtual async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoInvoiceRequestQuotesFKs(string sqlFilter = "")
	{
		return await DTO.InvoiceRequestLpo_X($@"SELECT * FROM dbo.tbInvoiceRequestLpo WHERE InvoiceRequestQuotesFK = {EntryID.ToString()} {sqlFilter}");
    }
	#endif

	// tbInvoiceRequestQuotesAttachment - InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs
	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public virtual async Task<ICollection<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs(string sqlFilter = "")
	{
		return await DTO.InvoiceRequestQuotesAttachment_X($@"SELECT * FROM dbo.tbInvoiceRequestQuotesAttachment WHERE InvoiceRequestQuotesFK = {EntryID.ToString()} {sqlFilter}");
    }
	#endif

	// tbInvoiceRequestQuotesDetails - InvoiceRequestQuotesDetailsInvoiceRequestQuotesFKs
	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsInvoiceRequestQuotesFKs(string sqlFilter = "")
	{
		return await DTO.InvoiceRequestQuotesDetails_X($@"SELECT * FROM dbo.tbInvoiceRequestQuotesDetails WHERE InvoiceRequestQuotesFK = {EntryID.ToString()} {sqlFilter}");
    }
	#endif

	// tbInvoiceRequestQuotesProcessing - InvoiceRequestQuotesProcessingInvoiceRequestQuotesFKs
	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public virtual async Task<ICollection<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessingInvoiceRequestQuotesFKs(string sqlFilter = "")
	{
		return await DTO.InvoiceRequestQuotesProcessing_X($@"SELECT * FROM dbo.tbInvoiceRequestQuotesProcessing WHERE InvoiceRequestQuotesFK = {EntryID.ToString()} {sqlFilter}");
    }
	#endif

	// tbInvoiceRequestQuotesRanking - InvoiceRequestQuotesRankingInvoiceRequestQuotesFKs
	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public virtual async Task<ICollection<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRankingInvoiceRequestQuotesFKs(string sqlFilter = "")
	{
		return await DTO.InvoiceRequestQuotesRanking_X($@"SELECT * FROM dbo.tbInvoiceRequestQuotesRanking WHERE InvoiceRequestQuotesFK = {EntryID.ToString()} {sqlFilter}");
    }
	#endif

	// Master Tables

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	private InvoiceRequest _InvoiceRequestInvoiceRequestFK;
	[ForeignKey("InvoiceRequestFK"), InverseProperty("InvoiceRequestQuotesInvoiceRequestFKs")]
	public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
	{
		get
		{
			return (InvoiceRequestFK < 1) ? null : _InvoiceRequestInvoiceRequestFK ?? (_InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X($"SELECT * FROM dbo.tbInvoiceRequest WHERE EntryID = {InvoiceRequestFK.ToString()}").FirstOrDefault());
		}
	}
	private Customer _CustomerFromCustomerFK;
	[ForeignKey("FromCustomerFK"), InverseProperty("InvoiceRequestQuotesFromCustomerFKs")]
	public virtual Customer CustomerFromCustomerFK
	{
		get
		{
			return (FromCustomerFK < 1) ? null : _CustomerFromCustomerFK ?? (_CustomerFromCustomerFK = DTO.Customer_X($"SELECT * FROM dbo.tbCustomer WHERE EntryID = {FromCustomerFK.ToString()}").FirstOrDefault());
		}
	}
	private Currency _CurrencyCurrencyFK;
	[ForeignKey("CurrencyFK"), InverseProperty("InvoiceRequestQuotesCurrencyFKs")]
	public virtual Currency CurrencyCurrencyFK
	{
		get
		{
			return (CurrencyFK == null) ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X($"SELECT * FROM dbo.tbCurrency WHERE EntryID = {CurrencyFK.ToString()}").FirstOrDefault());
		}
	}
	private Employee _EmployeeApprovedBy;
	[ForeignKey("ApprovedBy"), InverseProperty("InvoiceRequestQuotesApprovedBys")]
	public virtual Employee EmployeeApprovedBy
	{
		get
		{
			return (ApprovedBy == null) ? null : _EmployeeApprovedBy ?? (_EmployeeApprovedBy = DTO.Employee_X($"SELECT * FROM dbo.tbEmployee WHERE EntryID = {ApprovedBy.ToString()}").FirstOrDefault());
		}
	}
	#endif

	// DTO Methods: ALL, RowFirst, RowLast, RowPrevious, RowNext

	#if REPEAT // built in InvoiceRequestQuotes.Mapped.cs
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		return $@"SELECT * FROM {SysDataSP}.{ Utils.GetSessionValue(Sessions.UserEntryID, "1")}.{ Utils.GetSessionValue(Sessions.SessionID, "1")}.{Utils.valNull(search)}.tbInvoiceRequestQuotes ORDER BY EntryID DESC OFFSET {((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture)} ROWS FETCH NEXT {pageSize.ToString(CultureInfo.InvariantCulture)} ROWS ONLY";
	}
	public static string RowFirst(int id, string search = "")
	{
		return $"SELECT * FROM {SysDataSP}.{ Utils.GetSessionValue(Sessions.UserEntryID, "1")}.{ Utils.GetSessionValue(Sessions.SessionID, "1")}.{Utils.valNull(search)}.tbInvoiceRequestQuotes  WHERE EntryID < {id.ToString(CultureInfo.InvariantCulture)}";
    }
	public static string RowLast(int id, string search = "")
	{
		return $"SELECT * FROM {SysDataSP}.{ Utils.GetSessionValue(Sessions.UserEntryID, "1")}.{ Utils.GetSessionValue(Sessions.SessionID, "1")}.{Utils.valNull(search)}.tbInvoiceRequestQuotes WHERE EntryID > {id.ToString(CultureInfo.InvariantCulture)}";
    }
	public static string RowPrevious(int id, string search = "")
	{
		return $"SELECT * FROM {SysDataSP}.{ Utils.GetSessionValue(Sessions.UserEntryID, "1")}.{ Utils.GetSessionValue(Sessions.SessionID, "1")}.{Utils.valNull(search)}.tbInvoiceRequestQuotes  WHERE EntryID < {id.ToString(CultureInfo.InvariantCulture)}";
    }
	public static string RowNext(int id, string search = "")
	{
		return $"SELECT * FROM {SysDataSP}.{ Utils.GetSessionValue(Sessions.UserEntryID, "1")}.{ Utils.GetSessionValue(Sessions.SessionID, "1")}.{Utils.valNull(search)}.tbInvoiceRequestQuotes WHERE EntryID > {id.ToString(CultureInfo.InvariantCulture)}";
    }
	#endif
}
}
