using System.Globalization;
#pragma warning disable

using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BilledCustomerItemSchedule_Search
	{	
		#if REPEAT // built in BilledCustomerItemSchedule_Search.OTWB.cs
		string SysDataSP = "BilledCustomerItemSchedule_Data";
		#endif

		#if REPEAT // built in BilledCustomerItemSchedule_Search.OTWB.cs
		public string Search()
		{
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + (EntryID_1 == null ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (BilledCustomerFK_1 == null ? "" : " , @BilledCustomerFK_1 = " + Utils.valNull(BilledCustomerFK_1.ToString(), true)) + (BilledCustomerFK_2 == null ? "" : " , @BilledCustomerFK_2 = " + Utils.valNull(BilledCustomerFK_2.ToString(), true)) + (BilledCustomerItemFK_1 == null ? "" : " , @BilledCustomerItemFK_1 = " + Utils.valNull(BilledCustomerItemFK_1.ToString(), true)) + (BilledCustomerItemFK_2 == null ? "" : " , @BilledCustomerItemFK_2 = " + Utils.valNull(BilledCustomerItemFK_2.ToString(), true)) + (Amount_1 == null ? "" : " , @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : " , @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (BillYear_1 == null ? "" : " , @BillYear_1 = " + Utils.valNull(BillYear_1.ToString(), true)) + (BillYear_2 == null ? "" : " , @BillYear_2 = " + Utils.valNull(BillYear_2.ToString(), true)) + (BillMonth_1 == null ? "" : " , @BillMonth_1 = " + Utils.valNull(BillMonth_1.ToString(), true)) + (BillMonth_2 == null ? "" : " , @BillMonth_2 = " + Utils.valNull(BillMonth_2.ToString(), true)) + (PostingChartFK_1 == null ? "" : " , @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) + (PostingChartFK_2 == null ? "" : " , @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) + (Notes_1 == null ? "" : " , @Notes_1 = " + Utils.valNull(Notes_1, false)) + "";
		}
		#endif
	}
}
