#pragma warning disable CS1591
#pragma warning disable 1998

using System.Linq;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

using A;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PlotCoordinates.Mapped.cs
    [Table("tbPlotCoordinates", Schema = "dbo")]
    #endif
    public partial class PlotCoordinates
    {
        private PlotSurvey __PlotSurveyPlotSurveyFK;
        private static string _StaticModelName = A.OTWB.B(543994);

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public string _ModelName { get { return A.OTWB.B(543787); } }
        public string _TableName { get { return A.OTWB.B(543818); } }
        public string _SelectSQL { get { return A.OTWB.B(543853); } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) +
                (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                ((PlotSurveyFK >= 1) ? (!withParents ? A.OTWB.B(466479) + PlotSurveyFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(466514) + PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "") +
                (CoordNumber < 1 ? A.OTWB.B(543959) : A.OTWB.B(543926) + CoordNumber.ToString() + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(GoogleStreetName) ? A.OTWB.B(210018) : A.OTWB.B(209975) + GoogleStreetName + A.OTWB.B(6461)) +
                (Lat < 1 ? A.OTWB.B(182714) : A.OTWB.B(182697) + Lat.ToString() + A.OTWB.B(6461)) +
                (Lng < 1 ? A.OTWB.B(182750) : A.OTWB.B(182733) + Lng.ToString() + A.OTWB.B(6461)) +
                (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
                (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
                (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
                (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
                A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
                (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                A.OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #region Foreign Keys

        [InverseProperty("PlotCoordinatesPlotSurveyFKs")]
        [ForeignKey("PlotSurveyFK")]
        public virtual PlotSurvey PlotSurveyPlotSurveyFK
        {
            get
            {
                return this.PlotSurveyFK >= 1 ? this.__PlotSurveyPlotSurveyFK ?? (this.__PlotSurveyPlotSurveyFK = DTO.PlotSurvey_X(A.OTWB.B(466675) + PlotSurveyFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endregion

        #region Queries

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + Utils.valNull(search) +
                A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) +
                A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + Utils.valNull(search) +
                A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + Utils.valNull(search) +
                A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + Utils.valNull(search) +
                A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PlotCoordinates.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                A.OTWB.B(16427) + Utils.valNull(search) +
                A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
