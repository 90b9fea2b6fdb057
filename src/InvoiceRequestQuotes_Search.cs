using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public partial class InvoiceRequestQuotes_Search // InvoiceRequestQuotes
{
	private int? _EntryID_1 = null;
	private int? _EntryID_2 = null;
	private int? _InvoiceRequestFK_1 = null;
	private int? _InvoiceRequestFK_2 = null;
	private int? _FromCustomerFK_1 = null;
	private int? _FromCustomerFK_2 = null;
	private string _QuoteRef_1 = null;
	private string _QuoteRef_2 = null;
	private System.DateTime? _QuoteDate_1 = null;
	private System.DateTime? _QuoteDate_2 = null;
	private decimal? _QuoteAmount_1 = null;
	private decimal? _QuoteAmount_2 = null;
	private int? _CurrencyFK_1 = null;
	private int? _CurrencyFK_2 = null;
	private string _Notes_1 = null;
	private string _Notes_2 = null;
	private decimal? _ApprovedAmount_1 = null;
	private decimal? _ApprovedAmount_2 = null;
	private int? _ApprovedBy_1 = null;
	private int? _ApprovedBy_2 = null;
	private System.DateTime? _DateApproved_1 = null;
	private System.DateTime? _DateApproved_2 = null;
	private bool? _IsApprovalComplete_1 = null;
	private bool? _IsApprovalComplete_2 = null;
	private string Search_Table = "tbInvoiceRequestQuotes";

	#if REPEAT // built in InvoiceRequestQuotes_Search.Criteria.cs
	public string Search()
	{
		return $@"SELECT * FROM { SysDataSP }.{ Utils.GetSessionValue(Sessions.UserEntryID, "1") }.{ Utils.GetSessionValue(Sessions.SessionID, "1") }{(EntryID_1.HasValue? "." + Utils.valNull(EntryID_1.ToString(), true) : "")}"
			+ (EntryID_2==null? "" : $"{Utils.valNull(EntryID_2.ToString(), true)}")
			+ (InvoiceRequestFK_1==null? "" : $"{Utils.valNull(InvoiceRequestFK_1.ToString(), true)}")
			+ (InvoiceRequestFK_2==null? "" : $"{Utils.valNull(InvoiceRequestFK_2.ToString(), true)}")
			+ (FromCustomerFK_1==null? "" : $"{Utils.valNull(FromCustomerFK_1.ToString(), true)}")
			+ (FromCustomerFK_2==null? "" : $"{Utils.valNull(FromCustomerFK_2.ToString(), true)}")
			+ (QuoteRef_1==null? "" : $"{Utils.valNull(QuoteRef_1)}")
			+ (QuoteDate_1==null? "" : $"{Utils.valNull(Utils.ToDateString(QuoteDate_1))}")
			+ (QuoteDate_2==null? "" : $"{Utils.valNull(Utils.ToDateString(QuoteDate_2))}")
			+ (QuoteAmount_1==null? "" : $"{Utils.valNull(QuoteAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
			+ (QuoteAmount_2==null? "" : $"{Utils.valNull(QuoteAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
			+ (CurrencyFK_1==null? "" : $"{Utils.valNull(CurrencyFK_1.ToString(), true)}")
			+ (CurrencyFK_2==null? "" : $"{Utils.valNull(CurrencyFK_2.ToString(), true)}")
			+ (Notes_1==null? "" : $"{Utils.valNull(Notes_1)}")
			+ (ApprovedAmount_1==null? "" : $"{Utils.valNull(ApprovedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
			+ (ApprovedAmount_2==null? "" : $"{Utils.valNull(ApprovedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
			+ (ApprovedBy_1==null? "" : $"{Utils.valNull(ApprovedBy_1.ToString(), true)}")
			+ (ApprovedBy_2==null? "" : $"{Utils.valNull(ApprovedBy_2.ToString(), true)}")
			+ (DateApproved_1==null? "" : $"{Utils.valNull(Utils.ToDateString(DateApproved_1))}")
			+ (DateApproved_2==null? "" : $"{Utils.valNull(Utils.ToDateString(DateApproved_2))}")
			+ (IsApprovalComplete_1==null? "" : $"{Utils.valNull(IsApprovalComplete_1.ToString(), true)}");
	}
	#endif
}
}
