using System.Globalization;
namespace ErpWeb.Services.Models   
{   
    public partial class AddressBuilding_Search   
    {   
        #if REPEAT // built in AddressBuilding_Search.cs
        public string SysDataSP {private get; set;} = "ERPLIB.sp_AddressBuilding_Search";   
        #endif
        public string Search() {   
            return  $" EXEC { SysDataSP } @ActUserEntryID = { MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") }, @SessionID = { MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) }" +   
                    (   
                        EntryID_1 == null ? "" : $" ,@EntryID_1 = { MyCode.Utils.valNull(EntryID_1.ToString(), true) }"   
                    ) +   
                    (   
                        EntryID_2 == null ? "" : $" ,@EntryID_2 = { MyCode.Utils.valNull(EntryID_2.ToString(), true) }"   
                    ) +   
                    (   
                        AddressStreetFK_1 == null ? "" : $" ,@AddressStreetFK_1 = { MyCode.Utils.valNull(AddressStreetFK_1.ToString(), true) }"   
                    ) +   
                    (   
                        AddressStreetFK_2 == null ? "" : $" ,@AddressStreetFK_2 = { MyCode.Utils.valNull(AddressStreetFK_2.ToString(), true) }"   
                    ) +   
                    (   
                        StreetNumber_1 == null ? "" : $" ,@StreetNumber_1 = { MyCode.Utils.valNull(StreetNumber_1.ToString(), true) }"   
                    ) +   
                    (   
                        StreetNumber_2 == null ? "" : $" ,@StreetNumber_2 = { MyCode.Utils.valNull(StreetNumber_2.ToString(), true) }"   
                    ) +   
                    (   
                        LocationName_1 == null ? "" : $" ,@LocationName_1 = { MyCode.Utils.valNull(LocationName_1, false) }"   
                    ) +   
                    (   
                        GoogleStreetName_1 == null ? "" : $" ,@GoogleStreetName_1 = { MyCode.Utils.valNull(GoogleStreetName_1, false) }"   
                    ) +   
                    (   
                        Lat_1 == null ? "" : $" ,@Lat_1 = { MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        Lat_2 == null ? "" : $" ,@Lat_2 = { MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        Lng_1 == null ? "" : $" ,@Lng_1 = { MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        Lng_2 == null ? "" : $" ,@Lng_2 = { MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        BuildingNameOrNumber_1 == null ? "" : $" ,@BuildingNameOrNumber_1 = { MyCode.Utils.valNull(BuildingNameOrNumber_1, false) }"   
                    ) +   
                    (   
                        BuildingFootPrintSquareMeter_1 == null ? "" : $" ,@BuildingFootPrintSquareMeter_1 = { MyCode.Utils.valNull(BuildingFootPrintSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        BuildingFootPrintSquareMeter_2 == null ? "" : $" ,@BuildingFootPrintSquareMeter_2 = { MyCode.Utils.valNull(BuildingFootPrintSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) }"   
                    ) +   
                    (   
                        FloorCount_1 == null ? "" : $" ,@FloorCount_1 = { MyCode.Utils.valNull(FloorCount_1.ToString(), true) }"   
                    ) +   
                    (   
                        FloorCount_2 == null ? "" : $" ,@FloorCount_2 = { MyCode.Utils.valNull(FloorCount_2.ToString(), true) }"   
                    ) +   
                    (   
                        PlotFK_1 == null ? "" : $" ,@PlotFK_1 = { MyCode.Utils.valNull(PlotFK_1.ToString(), true) }"   
                    ) +   
                    (   
                        PlotFK_2 == null ? "" : $" ,@PlotFK_2 = { MyCode.Utils.valNull(PlotFK_2.ToString(), true) }"   
                    ); 
        }   
    }   
}   
