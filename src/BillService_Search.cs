using System.Data.Common;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	#region Search Facility-----------------

	/// <summary>
	/// "BillService" table basic search fields. Builds the call of the search stored procedure 
	/// from the fields that have been set. Please note that as you add more fields to 
	/// filter your results, the overall search will become more restrictive 
	/// and might produce fewer results. The opposite is also true.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillService_Search
	{
		private string SysDataSP_ = "sysDataSP_BillService_Search";

		public BillService_Search() { }

		public string SysDataSP
		{
			private get { return SysDataSP_; }
			set { SysDataSP_ = value; }
		}

		public string Search()
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1 == null ? "" : ", @entryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) //range of values between two numbers [different]
				+ (EntryID_2 == null ? "" : ", @entryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (BillProviderFK_1 == null ? "" : ", @billProviderFK_1 = " + Utils.valNull(BillProviderFK_1.ToString(), true)) //range of values between two numbers [different]
				+ (BillProviderFK_2 == null ? "" : ", @billProviderFK_2 = " + Utils.valNull(BillProviderFK_2.ToString(), true))
				+ (ServiceName_1 == null ? "" : ", @serviceName = N" + Utils.valNull(ServiceName_1,false)); //string chars [same] - varchar normal search						
		}
		public int? BillProviderFK_1 { get; set; }
		public int? BillProviderFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string ServiceName_1 { get; set; }
	}

	#endregion
}
