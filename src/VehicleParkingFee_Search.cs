/*
 * Builds the text of a System_SearchQuery call in detail-search, any-match mode for vehicle
 * parking fees. The current user's entry ID and session ID are read from the session. Each
 * criterion is then sent as a pair of values suffixed 1 and 2, and every value passes through
 * Utils.valNull.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
	public partial class VehicleParkingFee_Search
	{
		private string permissionResources = "";

		public VehicleParkingFee_Search()
		{
		}

		/// <summary>
		/// Identifier criteria call valNull with its second argument set to true, and dates are
		/// formatted by Utils.ToDateString first.
		/// </summary>
		public string Search()
		{
			// Fees use the invariant culture so the decimal separator does not follow the server's
			// culture, and a null fee becomes an empty string before valNull.
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SearchQuery 'Mode=DETAIL_SEARCH&ModeSearch=ANY_MATCH&SQLCommand=",
				"SearchCriteria='",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"' , SessionID='",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"' , EntryID1=",
				Utils.valNull(this.EntryID_1.ToString(), true),
				" , EntryID2=",
				Utils.valNull(this.EntryID_2.ToString(), true),
				" , VehicleClassFK1=",
				Utils.valNull(this.VehicleClassFK_1.ToString(), true),
				" , VehicleClassFK2=",
				Utils.valNull(this.VehicleClassFK_2.ToString(), true),
				" , ParkingLocationFK1=",
				Utils.valNull(this.ParkingLocationFK_1.ToString(), true),
				" , ParkingLocationFK2=",
				Utils.valNull(this.ParkingLocationFK_2.ToString(), true),
				" , ParkingFee1=",
				Utils.valNull(this.ParkingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true),
				" , ParkingFee2=",
				Utils.valNull(this.ParkingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true),
				" , CurrencyFK1=",
				Utils.valNull(this.CurrencyFK_1.ToString(), true),
				" , CurrencyFK2=",
				Utils.valNull(this.CurrencyFK_2.ToString(), true),
				" , FeeFrequencyFK1=",
				Utils.valNull(this.FeeFrequencyFK_1.ToString(), true),
				" , FeeFrequencyFK2=",
				Utils.valNull(this.FeeFrequencyFK_2.ToString(), true),
				" , EffectiveDate1=",
				Utils.valNull(Utils.ToDateString(this.EffectiveDate_1)),
				" , EffectiveDate2=",
				Utils.valNull(Utils.ToDateString(this.EffectiveDate_2))
			});
		}
	}
}
