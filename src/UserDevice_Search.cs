/*
 * Builds the text of a T-SQL exec call to sp_UserDevice_Search from whichever filter properties of
 * the search object are set. The procedure name is prefixed with SysDataSP, and the call always
 * carries @Option_FK = 0 plus the current session's user entry id and session id, read when
 * Search() runs. Each filter is added as a named argument only when its property is non-null, so
 * an unset filter is left out of the call instead of being sent as NULL.
 */
using System.Globalization;
using System;
using System.Web;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;
namespace ErpWeb.Services.Models
{
	public partial class UserDevice_Search
	{
		/// <summary>
		/// Takes no arguments; the filters are set through the properties before Search() is
		/// called.
		/// </summary>
		public UserDevice_Search(){}

		public String Search()
		{
			// Coordinates and balances are formatted with the invariant culture, so the decimal
			// separator is always a period. 12.5 stays "12.5" even under a culture that writes
			// "12,5", whose comma would otherwise read as an argument separator in the exec list.
			// Dates go through ToDateString before valNull.
			return
			" exec " + SysDataSP + ".sp_UserDevice_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				  + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				  + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
				  + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
				  + (DeviceID_1 == null ? "" : ", @DeviceID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DeviceID_1))
				  + (StartDate_1 == null ? "" : ", @StartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))
				  + (StartDate_2 == null ? "" : ", @StartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))
				  + (EndDate_1 == null ? "" : ", @EndDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)))
				  + (EndDate_2 == null ? "" : ", @EndDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)))
				  + (MobileNo_1 == null ? "" : ", @MobileNo_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MobileNo_1))
				  + (GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1))
				  + (Lat_1 == null ? "" : ", @Lat_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (Lat_2 == null ? "" : ", @Lat_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (Lng_1 == null ? "" : ", @Lng_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (Lng_2 == null ? "" : ", @Lng_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (Balance_1 == null ? "" : ", @Balance_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (Balance_2 == null ? "" : ", @Balance_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				  + (DefaultNfcCardFK_1 == null ? "" : ", @DefaultNfcCardFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DefaultNfcCardFK_1.ToString(), true))
				  + (DefaultNfcCardFK_2 == null ? "" : ", @DefaultNfcCardFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DefaultNfcCardFK_2.ToString(), true))
				  + (IsApproved_1 == null ? "" : ", @IsApproved_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsApproved_1.ToString(), true))
				  + (IsSuspended_1 == null ? "" : ", @IsSuspended_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsSuspended_1.ToString(), true))
				  + (IsGovt_1 == null ? "" : ", @IsGovt_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsGovt_1.ToString(), true))
				  + (OsVersion_1 == null ? "" : ", @OsVersion_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OsVersion_1))
				  + (CustomerPhoneFK_1 == null ? "" : ", @CustomerPhoneFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerPhoneFK_1.ToString(), true))
				  + (CustomerPhoneFK_2 == null ? "" : ", @CustomerPhoneFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerPhoneFK_2.ToString(), true))
			;
		}
	}
}
