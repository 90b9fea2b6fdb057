using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class ParkingLocationSplit_Search
    {
		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public int? EntryID_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public int? EntryID_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public int? ParkingLocationFK_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public int? ParkingLocationFK_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentAttendant_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentAttendant_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentOwner_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentOwner_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentPlatform_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentPlatform_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentOthers_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public decimal? PercentOthers_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public DateTime? StartDate_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public DateTime? StartDate_2 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public DateTime? EndDate_1 {set; get; }
		#endif

		#if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
		public DateTime? EndDate_2 {set; get; }
		#endif

        #if REPEAT // built in ParkingLocationSplit_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "";
        #endif



        public String Search()
        {
			return "exec "+ SysDataSP + "Pag_ParkingLocationSplit_SEARCH @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ""
			 + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(),true))
			 + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(),true))
			 + (!ParkingLocationFK_1.HasValue ? "" : ", @ParkingLocationFK1=" + Utils.valNull(ParkingLocationFK_1.ToString(),true))
			 + (!ParkingLocationFK_2.HasValue ? "" : ", @ParkingLocationFK2=" + Utils.valNull(ParkingLocationFK_2.ToString(),true))
			 + (!PercentAttendant_1.HasValue ? "" : ", @PercentAttendant1=" + Utils.valNull(PercentAttendant_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentAttendant_2.HasValue ? "" : ", @PercentAttendant2=" + Utils.valNull(PercentAttendant_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentOwner_1.HasValue ? "" : ", @PercentOwner1=" + Utils.valNull(PercentOwner_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentOwner_2.HasValue ? "" : ", @PercentOwner2=" + Utils.valNull(PercentOwner_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentPlatform_1.HasValue ? "" : ", @PercentPlatform1=" + Utils.valNull(PercentPlatform_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentPlatform_2.HasValue ? "" : ", @PercentPlatform2=" + Utils.valNull(PercentPlatform_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentOthers_1.HasValue ? "" : ", @PercentOthers1=" + Utils.valNull(PercentOthers_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!PercentOthers_2.HasValue ? "" : ", @PercentOthers2=" + Utils.valNull(PercentOthers_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
			 + (!StartDate_1.HasValue ? "" : ", @StartDate1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
			 + (!StartDate_2.HasValue ? "" : ", @StartDate2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
			 + (!EndDate_1.HasValue ? "" : ", @EndDate1=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
			 + (!EndDate_2.HasValue ? "" : ", @EndDate2=" + Utils.valNull(Utils.ToDateString(EndDate_2)))			
			;
		}
    }
}
