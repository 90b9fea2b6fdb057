/*
 * Builds the T-SQL text that runs [dbo].[SelectVehicleParkingRate] with @ActionID 'SEARCH' for
 * vehicle parking rates. Search first writes the fixed parameters, which are the data name, the
 * session user and the session ID. It then appends one named parameter for each filter property
 * that is not null, so the procedure receives only the filters the caller set. Most filters come
 * in _1/_2 pairs that are passed through side by side. The string is only built here; running it
 * is left to whoever receives the returned text.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    public partial class VehicleParkingRate_Search
    {
        private string _sysDataSP = "VehicleParkingRate";

        /// <summary>
        /// Sets nothing, so whatever filters are null at call time are simply left out of the
        /// generated parameter list.
        /// </summary>
        public VehicleParkingRate_Search() { }









        public string Search()
        {
            // The head always ends at @SessionID, and every optional fragment starts with its own
            // comma, so any mix of filters, including none, still gives a valid comma-separated
            // list. The rate filters are formatted with CultureInfo.InvariantCulture so that a
            // decimal such as 2.5 is always written as "2.5". Under a culture that writes "2,5",
            // the extra comma would split the value into a separate argument.
            return


        @"EXEC [dbo].[SelectVehicleParkingRate] @ActionID = 'SEARCH',"


        + "@SysDataSP ='" + SysDataSP + "'"
        + ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
        + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"




        + (EntryID_1==null ? "" : ",@EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2==null ? "" : ",@EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))



        + (VehicleClassFK_1==null ? "" : ",@VehicleClassFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_1.ToString(), true))
        + (VehicleClassFK_2==null ? "" : ",@VehicleClassFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_2.ToString(), true))



        + (ParkingLocationFK_1==null ? "" : ",@ParkingLocationFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_1.ToString(), true))
        + (ParkingLocationFK_2==null ? "" : ",@ParkingLocationFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_2.ToString(), true))



        + (EffectiveDate_1==null ? "" : ",@EffectiveDate_1 =" + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_1)))
        + (EffectiveDate_2==null ? "" : ",@EffectiveDate_2 =" + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_2)))



        + (DaysOfWeekFK_1==null ? "" : ",@DaysOfWeekFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(DaysOfWeekFK_1.ToString(), true))
        + (DaysOfWeekFK_2==null ? "" : ",@DaysOfWeekFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(DaysOfWeekFK_2.ToString(), true))



        + (SpecificDate_1==null ? "" : ",@SpecificDate_1 =" + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(SpecificDate_1)))
        + (SpecificDate_2==null ? "" : ",@SpecificDate_2 =" + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(SpecificDate_2)))



        + (StartHour_1==null ? "" : ",@StartHour_1 =" + ErpWeb.Services.MyCode.Utils.valNull(StartHour_1.ToString(), true))
        + (StartHour_2==null ? "" : ",@StartHour_2 =" + ErpWeb.Services.MyCode.Utils.valNull(StartHour_2.ToString(), true))



        + (EndHour_1==null ? "" : ",@EndHour_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EndHour_1.ToString(), true))
        + (EndHour_2==null ? "" : ",@EndHour_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EndHour_2.ToString(), true))



        + (CurrencyFK_1==null ? "" : ",@CurrencyFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
        + (CurrencyFK_2==null ? "" : ",@CurrencyFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))



        + (ParkingRateHalfHour_1==null ? "" : ",@ParkingRateHalfHour_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRateHalfHour_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRateHalfHour_2==null ? "" : ",@ParkingRateHalfHour_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRateHalfHour_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate1Hour_1==null ? "" : ",@ParkingRate1Hour_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Hour_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate1Hour_2==null ? "" : ",@ParkingRate1Hour_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Hour_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate3Hours_1==null ? "" : ",@ParkingRate3Hours_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate3Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate3Hours_2==null ? "" : ",@ParkingRate3Hours_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate3Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate6Hours_1==null ? "" : ",@ParkingRate6Hours_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate6Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate6Hours_2==null ? "" : ",@ParkingRate6Hours_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate6Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate12Hours_1==null ? "" : ",@ParkingRate12Hours_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate12Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate12Hours_2==null ? "" : ",@ParkingRate12Hours_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate12Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate24Hours_1==null ? "" : ",@ParkingRate24Hours_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate24Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate24Hours_2==null ? "" : ",@ParkingRate24Hours_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate24Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate1Week_1==null ? "" : ",@ParkingRate1Week_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Week_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate1Week_2==null ? "" : ",@ParkingRate1Week_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Week_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate2Weeks_1==null ? "" : ",@ParkingRate2Weeks_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate2Weeks_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate2Weeks_2==null ? "" : ",@ParkingRate2Weeks_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate2Weeks_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate1Month_1==null ? "" : ",@ParkingRate1Month_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Month_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate1Month_2==null ? "" : ",@ParkingRate1Month_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate1Month_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (ParkingRate3Months_1==null ? "" : ",@ParkingRate3Months_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate3Months_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (ParkingRate3Months_2==null ? "" : ",@ParkingRate3Months_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParkingRate3Months_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))



        + (PostingChartFK_1==null ? "" : ",@PostingChartFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
        + (PostingChartFK_2==null ? "" : ",@PostingChartFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))



        + (IsFreeParking_1==null ? "" : ",@IsFreeParking_1 =" + ErpWeb.Services.MyCode.Utils.valNull(IsFreeParking_1.ToString(), true))



        + (FreeParkingMinutes_1==null ? "" : ",@FreeParkingMinutes_1 =" + ErpWeb.Services.MyCode.Utils.valNull(FreeParkingMinutes_1.ToString(), true))
        + (FreeParkingMinutes_2==null ? "" : ",@FreeParkingMinutes_2 =" + ErpWeb.Services.MyCode.Utils.valNull(FreeParkingMinutes_2.ToString(), true))
        ;
        }//Method





    }//Class

}//Namespace
