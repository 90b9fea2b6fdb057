using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class MeetingResource_Search
    {
        #region Constructors
        #if REPEAT // built in MeetingResource_Search.Criteria.cs
        public MeetingResource_Search() { }
        #endif
        #endregion

        #region Search Specifics
        private string _SysDataSP = Constants.SP_KEYWORD_PREFIX + "SysData";
        #if REPEAT // built in MeetingResource_Search.Criteria.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {
            return Constants.JSON_HEADVARIABLE
                + this.SysDataSP
                + Constants.SP_WHERE_USERID
                + Utils.GetSessionValue(Sessions.UserEntryID, Constants.ONE)
                + Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_SESSIONID 
                + Utils.GetSessionValue(Sessions.SessionID, Constants.ONE)
                + (!EntryID_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ENTRYID_1  + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_ENTRYID_2  + Utils.valNull(EntryID_2.ToString(), true))
                + (!MeetingFK_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_MEETING_1  + Utils.valNull(MeetingFK_1.ToString(), true))
                + (!MeetingFK_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_MEETING_2  + Utils.valNull(MeetingFK_2.ToString(), true))
                + (!ResourceTypeFK_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_RESOURCETYPE_1  + Utils.valNull(ResourceTypeFK_1.ToString(), true))
                + (!ResourceTypeFK_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_RESOURCETYPE_2  + Utils.valNull(ResourceTypeFK_2.ToString(), true))
                + (!Quantity_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_QUANTITY_1  + Utils.valNull(Quantity_1.ToString(), true))
                + (!Quantity_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_QUANTITY_2  + Utils.valNull(Quantity_2.ToString(), true))
                + (!UnitsOfMeasureFK_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_UNITSOFMEASURE_1  + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + (!UnitsOfMeasureFK_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_UNITSOFMEASURE_2  + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + (!PriorReservationHours_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PRIORRESERVATIONHOURS_1  + Utils.valNull(PriorReservationHours_1.ToString(), true))
                + (!PriorReservationHours_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PRIORRESERVATIONHOURS_2  + Utils.valNull(PriorReservationHours_2.ToString(), true))
                + (!PriorArrivalHours_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PRIORARRIVALHOURS_1  + Utils.valNull(PriorArrivalHours_1.ToString(), true))
                + (!PriorArrivalHours_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PRIORARRIVALHOURS_2  + Utils.valNull(PriorArrivalHours_2.ToString(), true))
                + (!ProvidedBy_1.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PROVIDEDBY_1  + Utils.valNull(ProvidedBy_1.ToString(), true))
                + (!ProvidedBy_2.HasValue ? "" :  Constants.SP_PARAMETER_SEPARATOR + Constants.SP_WHERE_PROVIDEDBY_2  + Utils.valNull(ProvidedBy_2.ToString(), true))
                ;
        }
        #endregion

        #region GettersAndSetters
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeetingFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeetingFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ResourceTypeFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ResourceTypeFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _Quantity_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _Quantity_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UnitsOfMeasureFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UnitsOfMeasureFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorReservationHours_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorReservationHours_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorArrivalHours_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _PriorArrivalHours_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProvidedBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProvidedBy_2;

        #endregion
    }
}
