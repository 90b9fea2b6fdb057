using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Classification of a Vessel (Table: tbVesselClassification)
    /// </summary>
    public partial class VesselClassification_Search
    {
        public VesselClassification_Search() { }

        #if REPEAT // built in VesselClassification.Mapped.cs
        public string SysDataSP { private get; set; } = "usp_VesselClassification";
        #endif

        #region =============================== Filter functions example ==========================================

        #if REPEAT // built in VesselClassification.Mapped.cs
        public int? EntryID_1 { get; set; } /// Just EntryIDs greater than or equal to this value
        public int? EntryID_2 { get; set; } /// Just EntryIDs less than or equal to this value
        public int? VesselFK_1 { get; set; } /// Just VesselFKs greater than or equal to this value
        public int? VesselFK_2 { get; set; } /// Just VesselFKs less than or equal to this value
        public int? VesselClassFK_1 { get; set; } /// Just VesselClassFKs greater than or equal to this value
        public int? VesselClassFK_2 { get; set; } /// Just VesselClassFKs less than or equal to this value
        public DateTime? DateStarted_1 { get; set; } /// Just DateStarteds greater than or equal to this value
        public DateTime? DateStarted_2 { get; set; } /// Just DateStarteds less than or equal to this value
        public DateTime? DateStopped_1 { get; set; } /// Just DateStoppeds greater than or equal to this value
        public DateTime? DateStopped_2 { get; set; } /// Just DateStoppeds less than or equal to this value
        #endif

        /// <summary>
        /// Builds the search call with every filter that is set
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " @EntryNo='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VesselFK_1 == null ? "" : ", @VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true))
                + (VesselFK_2 == null ? "" : ", @VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true))
                + (VesselClassFK_1 == null ? "" : ", @VesselClassFK_1=" + Utils.valNull(VesselClassFK_1.ToString(), true))
                + (VesselClassFK_2 == null ? "" : ", @VesselClassFK_2=" + Utils.valNull(VesselClassFK_2.ToString(), true))
                + (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }

        #endregion

    }
}
