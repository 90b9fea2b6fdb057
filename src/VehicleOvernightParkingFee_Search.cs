using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class VehicleOvernightParkingFee_Search
	{
		/// <summary>
		/// Map properties/filters to db and builds the search command string.
		/// </summary>
		/// <returns>string with the search command to be executed.</returns>
		public string Search()
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTable " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' ,'dbo.tbVehicleOvernightParkingFee', '*' , '" + Utils.valNull(EntryID_1.ToString(), true) + "' ,'" + Utils.valNull(EntryID_2.ToString(), true) + "','" + Utils.valNull(VehicleOvernightParkingFK_1.ToString(), true) + "' ,'" + Utils.valNull(VehicleOvernightParkingFK_2.ToString(), true) + "','" + Utils.valNull(CustomerFK_1.ToString(), true) + "' ,'" + Utils.valNull(CustomerFK_2.ToString(), true) + "','" + Utils.valNull(AmountDue_1.ToString(), true) + "' ,'" + Utils.valNull(AmountDue_2.ToString(), true) + "','" + Utils.valNull(Utils.ToDateString(DueDate_1)) + "','" + Utils.valNull(Utils.ToDateString(DueDate_2)) + "','" + Utils.valNull(WebGUID_1, false) + "','" + Utils.valNull(IsFullyPaid_1.ToString(), true);
		}
		private string SysDataSP = "sysData.";
	}
}
