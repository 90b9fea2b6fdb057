using System.Globalization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class VehicleOvernightParking_Search
	{
		/// <summary>
		/// Map properties/filters to db and builds the search command string.
		/// </summary>
		/// <returns>string with the search command to be executed.</returns>
		#if REPEAT // built in VehicleOvernightParking_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTable " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "' ,'dbo.tbVehicleOvernightParking', '*' , '" + Utils.valNull(EntryID_1.ToString(), true) + "' ,'" + Utils.valNull(EntryID_2.ToString(), true) + "','" + Utils.valNull(VehicleClassFK_1.ToString(), true) + "' ,'" + Utils.valNull(VehicleClassFK_2.ToString(), true) + "','" + Utils.valNull(AddressLocationFK_1.ToString(), true) + "' ,'" + Utils.valNull(AddressLocationFK_2.ToString(), true) + "','" + Utils.valNull(ParkingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' ,'" + Utils.valNull(ParkingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "','" + Utils.valNull(CurrencyFK_1.ToString(), true) + "' ,'" + Utils.valNull(CurrencyFK_2.ToString(), true) + "','" + Utils.valNull(FeeFrequencyFK_1.ToString(), true) + "' ,'" + Utils.valNull(FeeFrequencyFK_2.ToString(), true) + "'," + Utils.valNull(Utils.ToDateString(EffectiveDate_1)) + "," + Utils.valNull(Utils.ToDateString(EffectiveDate_2));
		}
		private string SysDataSP = "sysData.";
		#endif
	}
}
