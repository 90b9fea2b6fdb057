using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class PaymentMethod_Search
	{
        #region sys

        private string _SysDataSP = "sysPaymentMethod";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			var result = "exec " + SysDataSP + " 9"
			                     + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                     + ", " + GetSessionValue(Sessions.SessionID, "0")
			                     +(EntryID_1 == null ? "" : ", " + valNull(EntryID_1.ToString(), true))
			                     +(EntryID_2 == null ? "" : ", " + valNull(EntryID_2.ToString(), true))
			                     +(PaymentMethodName_1 == null ? "" : ", " + valNull(PaymentMethodName_1, false))
			;
			return result;
		}
        #endregion sys
	}
}
