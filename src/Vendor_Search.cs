/*
 * Builds the EXEC text for a filtered Vendor search, adding a named parameter for each _1 or _2
 * bound that has a value and leaving the rest out. The procedure therefore sees only the filters
 * the caller set, with dates passed first through ToDateString and then valNull.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Vendor_Search
	{
		private string _SysQueryName = "Vendor";

		public Vendor_Search()
		{

		}
		/// <summary>
		/// Unlike the ID bounds, the date bounds call valNull without the true flag, so they get
		/// valNull's default handling instead of the one the IDs request. SysDataSP must be set
		/// before this is called.
		/// </summary>
		public string Search()
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) +
				(!CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) +
				(!DateApproved_1.HasValue ? "" : ",@DateApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_1))) +
				(!DateApproved_2.HasValue ? "" : ",@DateApproved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_2))) +
				(!DateSuspended_1.HasValue ? "" : ",@DateSuspended_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSuspended_1))) +
				(!DateSuspended_2.HasValue ? "" : ",@DateSuspended_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSuspended_2)));
		}
	}
}
