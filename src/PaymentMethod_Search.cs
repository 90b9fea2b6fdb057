/*
 * Builds an exec command for the stored procedure named in SysDataSP, passing action code 9, the
 * session's user entry ID and session ID, then any filter values that are set.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PaymentMethod_Search
	{
        #region sys

        private string _SysDataSP = "sysPaymentMethod";

		public string SysDataSP
		{
			// The getter is private, and the Bind attribute keeps model binding from setting this
			// property.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			// A null filter adds nothing, so later values move to earlier argument positions.
			var result = "exec " + SysDataSP + " 9"
			                     + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                     + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                     +(EntryID_1 == null ? "" : ", " + valNull(EntryID_1.ToString(), true))
			                     +(EntryID_2 == null ? "" : ", " + valNull(EntryID_2.ToString(), true))
			                     +(PaymentMethodName_1 == null ? "" : ", " + valNull(PaymentMethodName_1, false))
			;
			return result;
		}
        #endregion sys
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string PaymentMethodName_1 { get; set; }
	}
}
