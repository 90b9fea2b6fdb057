using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
	public partial class AccountTax_Search
	{
		#if REPEAT // built in AccountTax_Search.Criteria.cs
		private string _SysDataSP = "spSys_Data_UI_Extra";
		#endif

		public string SysDataSP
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

		#if REPEAT // built in AccountTax_Search.Criteria.cs
		public AccountTax_Search()
		{
		}
		#endif

		#if REPEAT // built in AccountTax_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" + (EntryID_1.HasValue ? "c.[EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? "c.[EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (TaxTypeFK_1.HasValue ? "c.[TaxTypeFK] >= " + Utils.valNull(TaxTypeFK_1.ToString(), true) : "") + (TaxTypeFK_2.HasValue ? "c.[TaxTypeFK] <= " + Utils.valNull(TaxTypeFK_2.ToString(), true) : "") + (TaxAuthorityFK_1.HasValue ? "c.[TaxAuthorityFK] >= " + Utils.valNull(TaxAuthorityFK_1.ToString(), true) : "") + (TaxAuthorityFK_2.HasValue ? "c.[TaxAuthorityFK] <= " + Utils.valNull(TaxAuthorityFK_2.ToString(), true) : "") + (AccountChartFK_1.HasValue ? "c.[AccountChartFK] >= " + Utils.valNull(AccountChartFK_1.ToString(), true) : "") + (AccountChartFK_2.HasValue ? "c.[AccountChartFK] <= " + Utils.valNull(AccountChartFK_2.ToString(), true) : "") + (IsDebitTax_1.HasValue ? "c.[IsDebitTax] = " + Utils.valNull(IsDebitTax_1.ToString(), true) : "") + (IsCreditTax_1.HasValue ? "c.[IsCreditTax] = " + Utils.valNull(IsCreditTax_1.ToString(), true) : "");
		}
		#endif
	}
}
