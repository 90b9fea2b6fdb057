#pragma warning disable CS1591
#pragma warning disable 0162

using ErpWeb.Services.MyCode;

using A;

namespace ErpWeb.Services.Models
{
    public partial class PlotCoordinates_Search
    {
        private string _ModelName = A.OTWB.B(543994);

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
                (PlotSurveyFK_1 == null ? "" : A.OTWB.B(466813) + Utils.valNull(PlotSurveyFK_1.ToString(), true)) +
                (PlotSurveyFK_2 == null ? "" : A.OTWB.B(466854) + Utils.valNull(PlotSurveyFK_2.ToString(), true)) +
                (CoordNumber_1 == null ? "" : A.OTWB.B(544037) + Utils.valNull(CoordNumber_1.ToString(), true)) +
                (CoordNumber_2 == null ? "" : A.OTWB.B(544076) + Utils.valNull(CoordNumber_2.ToString(), true)) +
                (GoogleStreetName_1 == null ? "" : A.OTWB.B(210803) + Utils.valNull(GoogleStreetName_1 , false)) +
                (Lat_1 == null ? "" : A.OTWB.B(182827) + Utils.valNull(Lat_1.ToString(), true)) +
                (Lat_2 == null ? "" : A.OTWB.B(182850) + Utils.valNull(Lat_2.ToString(), true)) +
                (Lng_1 == null ? "" : A.OTWB.B(182873) + Utils.valNull(Lng_1.ToString(), true)) +
                (Lng_2 == null ? "" : A.OTWB.B(182896) + Utils.valNull(Lng_2.ToString(), true));
        }
        #endif
    }
}
