using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CustomerMandate_Search
	{
		public CustomerMandate_Search()
		{
		}

		#if REPEAT // built in CustomerMandate_Search.Criteria.cs
		public string SysDataSP
		{
			private get
			{
				return this._sysDataSP;
			}
			set
			{
				this._sysDataSP = value;
			}
		}
		#endif

		#if REPEAT // built in CustomerMandate_Search.Criteria.cs
		public string Search()
		{
			return "spSelect" + this.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ((this.EntryID_1.HasValue) ? ("," + Utils.valNull(this.EntryID_1.ToString(), true)) : "") + ((this.EntryID_2.HasValue) ? ("," + Utils.valNull(this.EntryID_2.ToString(), true)) : "") + ((this.CustomerFK_1.HasValue) ? ("," + Utils.valNull(this.CustomerFK_1.ToString(), true)) : "") + ((this.CustomerFK_2.HasValue) ? ("," + Utils.valNull(this.CustomerFK_2.ToString(), true)) : "") + ((this.CustomerBankAccountFK_1.HasValue) ? ("," + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) : "") + ((this.CustomerBankAccountFK_2.HasValue) ? ("," + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) : "") + ((this.CustomerMandateName_1 != null) ? ("," + Utils.valNull(this.CustomerMandateName_1, false)) : "");
		}
		#endif

		#if REPEAT // built in CustomerMandate_Search.Criteria.cs
		private string _sysDataSP = "tbCustomerMandate_Sel";
		#endif
	}
}
