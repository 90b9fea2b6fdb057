using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class TaxTransBills_Search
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

	public TaxTransBills_Search()
	{
		_sysDataSP = OTWB.B(951586);
	}

	#if REPEAT // built in TaxTransBills_Search.Criteria.cs
	public string Search()
	{
		return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + ((!EntryID_1.HasValue) ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((!TaxTransPayeeFK_1.HasValue) ? "" : (OTWB.B(941443) + Utils.valNull(TaxTransPayeeFK_1.ToString(), true))) + ((!TaxTransPayeeFK_2.HasValue) ? "" : (OTWB.B(941490) + Utils.valNull(TaxTransPayeeFK_2.ToString(), true))) + ((!CustomerEmailFK_1.HasValue) ? "" : (OTWB.B(200711) + Utils.valNull(CustomerEmailFK_1.ToString(), true))) + ((!CustomerEmailFK_2.HasValue) ? "" : (OTWB.B(200758) + Utils.valNull(CustomerEmailFK_2.ToString(), true))) + ((!InvoiceDate_1.HasValue) ? "" : (OTWB.B(447989) + Utils.valNull(Utils.ToDateString(InvoiceDate_1)))) + ((!InvoiceDate_2.HasValue) ? "" : (OTWB.B(448028) + Utils.valNull(Utils.ToDateString(InvoiceDate_2)))) + ((!InvoiceAmount_1.HasValue) ? "" : (OTWB.B(951625) + Utils.valNull(InvoiceAmount_1.ToString(), true))) + ((!InvoiceAmount_2.HasValue) ? "" : (OTWB.B(951668) + Utils.valNull(InvoiceAmount_2.ToString(), true))) + ((InvoiceRef_1 == null) ? "" : (OTWB.B(447952) + Utils.valNull(InvoiceRef_1))) + ((Notes_1 == null) ? "" : (OTWB.B(17503) + Utils.valNull(Notes_1)));
	}
	#endif
}
}
