using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class TaxTransBillsPayments_Search
{
	private string _sysDataSP;

	public string SysDataSP
	{
		private get
		{
			return _sysDataSP;
		}
		set
		{
			_sysDataSP = value;
		}
	}

	public TaxTransBillsPayments_Search()
	{
		_sysDataSP = OTWB.B(952121);
	}

	#if REPEAT // built in TaxTransBillsPayments_Search.Criteria.cs
	public string Search()
	{
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + ((!EntryID_1.HasValue) ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((!TaxTransBillsFK_1.HasValue) ? "" : (OTWB.B(952176) + Utils.valNull(TaxTransBillsFK_1.ToString(), true))) + ((!TaxTransBillsFK_2.HasValue) ? "" : (OTWB.B(952223) + Utils.valNull(TaxTransBillsFK_2.ToString(), true))) + ((!PayerNuban_1.HasValue) ? "" : (OTWB.B(944838) + Utils.valNull(PayerNuban_1.ToString(), true))) + ((!PayerNuban_2.HasValue) ? "" : (OTWB.B(947646) + Utils.valNull(PayerNuban_2.ToString(), true))) + ((!PayeeNuban_1.HasValue) ? "" : (OTWB.B(944875) + Utils.valNull(PayeeNuban_1.ToString(), true))) + ((!PayeeNuban_2.HasValue) ? "" : (OTWB.B(947683) + Utils.valNull(PayeeNuban_2.ToString(), true))) + ((!AmountPaid_1.HasValue) ? "" : (OTWB.B(283334) + Utils.valNull(AmountPaid_1.ToString(), true))) + ((!AmountPaid_2.HasValue) ? "" : (OTWB.B(283371) + Utils.valNull(AmountPaid_2.ToString(), true))) + ((!DatePaid_1.HasValue) ? "" : (OTWB.B(449922) + Utils.valNull(Utils.ToDateString(DatePaid_1)))) + ((!DatePaid_2.HasValue) ? "" : (OTWB.B(449955) + Utils.valNull(Utils.ToDateString(DatePaid_2)))) + ((PmtRef_1 == null) ? "" : (OTWB.B(952270) + Utils.valNull(PmtRef_1)));
	}
	#endif
}
}
