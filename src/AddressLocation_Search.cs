using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocation_Search
    {
        /// <summary>The select list and FROM of tbAddressLocation, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbAddressLocation";

	   private string sysDataSP = "";
	   #if REPEAT // built in AddressLocation_Search.Criteria.cs
	   public string SysDataSP
	   {
		  private get { return sysDataSP; }
		  set { sysDataSP = value; }
	   }
	   public AddressLocation_Search()
	   {
	   }
	   public string Search()
	   {
		  return
			   "exec " + SysDataSP + " @UserEntryID = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
			   +", @SessionID = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                  + (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull (EntryID_1.ToString(), true))
                  + (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull (EntryID_2.ToString(), true))
                  + (GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1 = " + MyCode.Utils.valNull(GoogleStreetName_1, false))
                  + (StreetNumber_1 == null ? "" : ", @StreetNumber_1 = " + MyCode.Utils.valNull (StreetNumber_1.ToString(), true))
                  + (StreetNumber_2 == null ? "" : ", @StreetNumber_2 = " + MyCode.Utils.valNull (StreetNumber_2.ToString(), true))
                  + (LocationName_1 == null ? "" : ", @LocationName_1 = " + MyCode.Utils.valNull(LocationName_1, false))
                  + (Lat_1 == null ? "" : ", @Lat_1 = " + MyCode.Utils.valNull (Lat_1.ToString(), true))
                  + (Lat_2 == null ? "" : ", @Lat_2 = " + MyCode.Utils.valNull (Lat_2.ToString(), true))
                  + (Lng_1 == null ? "" : ", @Lng_1 = " + MyCode.Utils.valNull (Lng_1.ToString(), true))
                  + (Lng_2 == null ? "" : ", @Lng_2 = " + MyCode.Utils.valNull (Lng_2.ToString(), true))
                  + (AddressCountryFK_1 == null ? "" : ", @AddressCountryFK_1 = " + MyCode.Utils.valNull (AddressCountryFK_1.ToString(), true))
                  + (AddressCountryFK_2 == null ? "" : ", @AddressCountryFK_2 = " + MyCode.Utils.valNull (AddressCountryFK_2.ToString(), true))
                  + (AddressStateFK_1 == null ? "" : ", @AddressStateFK_1 = " + MyCode.Utils.valNull (AddressStateFK_1.ToString(), true))
                  + (AddressStateFK_2 == null ? "" : ", @AddressStateFK_2 = " + MyCode.Utils.valNull (AddressStateFK_2.ToString(), true))
                  + (AddressTownFK_1 == null ? "" : ", @AddressTownFK_1 = " + MyCode.Utils.valNull (AddressTownFK_1.ToString(), true))
                  + (AddressTownFK_2 == null ? "" : ", @AddressTownFK_2 = " + MyCode.Utils.valNull (AddressTownFK_2.ToString(), true))
                  + (AddressStreetFK_1 == null ? "" : ", @AddressStreetFK_1 = " + MyCode.Utils.valNull (AddressStreetFK_1.ToString(), true))
                  + (AddressStreetFK_2 == null ? "" : ", @AddressStreetFK_2 = " + MyCode.Utils.valNull (AddressStreetFK_2.ToString(), true))
                  + (AddressBuildingFK_1 == null ? "" : ", @AddressBuildingFK_1 = " + MyCode.Utils.valNull (AddressBuildingFK_1.ToString(), true))
                  + (AddressBuildingFK_2 == null ? "" : ", @AddressBuildingFK_2 = " + MyCode.Utils.valNull (AddressBuildingFK_2.ToString(), true))
                  + (PlotFK_1 == null ? "" : ", @PlotFK_1 = " + MyCode.Utils.valNull (PlotFK_1.ToString(), true))
                  + (PlotFK_2 == null ? "" : ", @PlotFK_2 = " + MyCode.Utils.valNull (PlotFK_2.ToString(), true))
                  + (FloorAreaSquareMeter_1 == null ? "" : ", @FloorAreaSquareMeter_1 = " + MyCode.Utils.valNull (FloorAreaSquareMeter_1.ToString(), true))
                  + (FloorAreaSquareMeter_2 == null ? "" : ", @FloorAreaSquareMeter_2 = " + MyCode.Utils.valNull (FloorAreaSquareMeter_2.ToString(), true))
                  + (MainUsage_1 == null ? "" : ", @MainUsage_1 = " + MyCode.Utils.valNull (MainUsage_1.ToString(), true))
                  + (MainUsage_2 == null ? "" : ", @MainUsage_2 = " + MyCode.Utils.valNull (MainUsage_2.ToString(), true))
                  + (PropertyValuationCodeFK_1 == null ? "" : ", @PropertyValuationCodeFK_1 = " + MyCode.Utils.valNull (PropertyValuationCodeFK_1.ToString(), true))
                  + (PropertyValuationCodeFK_2 == null ? "" : ", @PropertyValuationCodeFK_2 = " + MyCode.Utils.valNull (PropertyValuationCodeFK_2.ToString(), true))
                  + (AddressGroupFK_1 == null ? "" : ", @AddressGroupFK_1 = " + MyCode.Utils.valNull (AddressGroupFK_1.ToString(), true))
                  + (AddressGroupFK_2 == null ? "" : ", @AddressGroupFK_2 = " + MyCode.Utils.valNull (AddressGroupFK_2.ToString(), true))
                  + (FileRef_1 == null ? "" : ", @FileRef_1 = " + MyCode.Utils.valNull(FileRef_1, false))
                  + (AddressLgaFK_1 == null ? "" : ", @AddressLgaFK_1 = " + MyCode.Utils.valNull (AddressLgaFK_1.ToString(), true))
                  + (AddressLgaFK_2 == null ? "" : ", @AddressLgaFK_2 = " + MyCode.Utils.valNull (AddressLgaFK_2.ToString(), true))
                  + (AddressWardFK_1 == null ? "" : ", @AddressWardFK_1 = " + MyCode.Utils.valNull (AddressWardFK_1.ToString(), true))
                  + (AddressWardFK_2 == null ? "" : ", @AddressWardFK_2 = " + MyCode.Utils.valNull (AddressWardFK_2.ToString(), true));
	   }
	   #endif
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? entryID_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string googleStreetName_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? streetNumber_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string locationName_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? lat_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? lng_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressCountryFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressStateFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressTownFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressStreetFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressBuildingFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? plotFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? floorAreaSquareMeter_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? mainUsage_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? propertyValuationCodeFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressGroupFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string fileRef_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressLgaFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressWardFK_1;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? entryID_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string googleStreetName_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? streetNumber_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string locationName_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? lat_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? lng_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressCountryFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressStateFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressTownFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressStreetFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressBuildingFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? plotFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private decimal? floorAreaSquareMeter_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? mainUsage_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? propertyValuationCodeFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressGroupFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private string fileRef_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressLgaFK_2;
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   private int? addressWardFK_2;
    }
}
