/*
 * Builds the EXEC text for a filtered VendorCard search from paired _1 and _2 values, one pair per
 * column. Each bound is added as a named parameter only when it has a value, so an object with
 * nothing set sends just the session's user and session IDs. Decimal limits are formatted with
 * invariant culture so the decimal separator does not depend on the server's culture.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class VendorCard_Search
	{
		private string _SysQueryName = "VendorCard";

		public VendorCard_Search()
		{

		}
		public string Search()
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!NfcCardFK_1.HasValue ? "" : ",@NfcCardFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NfcCardFK_1.ToString(), true)) +
				(!NfcCardFK_2.HasValue ? "" : ",@NfcCardFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NfcCardFK_2.ToString(), true)) +
				(!VendorFK_1.HasValue ? "" : ",@VendorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_1.ToString(), true)) +
				(!VendorFK_2.HasValue ? "" : ",@VendorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_2.ToString(), true)) +
				(!TransactionLimitDr_1.HasValue ? "" : ",@TransactionLimitDr_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransactionLimitDr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!TransactionLimitDr_2.HasValue ? "" : ",@TransactionLimitDr_2=" + ErpWeb.Services.MyCode.Utils.valNull(TransactionLimitDr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!TransactionLimitCr_1.HasValue ? "" : ",@TransactionLimitCr_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransactionLimitCr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!TransactionLimitCr_2.HasValue ? "" : ",@TransactionLimitCr_2=" + ErpWeb.Services.MyCode.Utils.valNull(TransactionLimitCr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!DailyLimitDr_1.HasValue ? "" : ",@DailyLimitDr_1=" + ErpWeb.Services.MyCode.Utils.valNull(DailyLimitDr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!DailyLimitDr_2.HasValue ? "" : ",@DailyLimitDr_2=" + ErpWeb.Services.MyCode.Utils.valNull(DailyLimitDr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!DailyLimitCr_1.HasValue ? "" : ",@DailyLimitCr_1=" + ErpWeb.Services.MyCode.Utils.valNull(DailyLimitCr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!DailyLimitCr_2.HasValue ? "" : ",@DailyLimitCr_2=" + ErpWeb.Services.MyCode.Utils.valNull(DailyLimitCr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
	}
}
