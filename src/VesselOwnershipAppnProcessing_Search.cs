namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAppnProcessing_Search
    {
        private string sysDataSP = "SysDataSP";

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public VesselOwnershipAppnProcessing_Search()
        {
        }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? VesselOwnershipAppnFK_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? VesselOwnershipAppnProcessingActionFK_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? ActionBy_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public DateTime? DateStarted_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public DateTime? DateCompleted_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? VesselOwnershipAppnFK_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? VesselOwnershipAppnProcessingActionFK_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public int? ActionBy_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public DateTime? DateStarted_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public DateTime? DateCompleted_2 { get; set; }
        #endif

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public string Notes_2 { get; set; }
        #endif

        public string SysDataSP
        {
            private get => 
                this.sysDataSP;
            set => 
                this.sysDataSP = value;
        }

        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.Criteria.cs
        public string Search()
        {
            string[] parts = new string[] { $"EXEC {this.SysDataSP} N`VesselOwnershipAppnProcessing`,`{Utils.GetSessionValue(Sessions.UserEntryID, "1")}`,`{Utils.GetSessionValue(Sessions.SessionID, "1")}",
                !this.EntryID_1.HasValue ? "" : "+N`" + Utils.valNull(this.EntryID_1.ToString(), true),
                !this.EntryID_2.HasValue ? "" : "`" + Utils.valNull(this.EntryID_2.ToString(), true),
                !this.VesselOwnershipAppnFK_1.HasValue ? "" : "+N`" + Utils.valNull(this.VesselOwnershipAppnFK_1.ToString(), true),
                !this.VesselOwnershipAppnFK_2.HasValue ? "" : "`" + Utils.valNull(this.VesselOwnershipAppnFK_2.ToString(), true),
                !this.VesselOwnershipAppnProcessingActionFK_1.HasValue ? "" : "+N`" + Utils.valNull(this.VesselOwnershipAppnProcessingActionFK_1.ToString(), true),
                !this.VesselOwnershipAppnProcessingActionFK_2.HasValue ? "" : "`" + Utils.valNull(this.VesselOwnershipAppnProcessingActionFK_2.ToString(), true),
                !this.ActionBy_1.HasValue ? "" : "+N`" + Utils.valNull(this.ActionBy_1.ToString(), true),
                !this.ActionBy_2.HasValue ? "" : "`" + Utils.valNull(this.ActionBy_2.ToString(), true),
                !this.DateStarted_1.HasValue ? "" : "+N`" + Utils.valNull(Utils.ToDateString(this.DateStarted_1)),
                !this.DateStarted_2.HasValue ? "" : "`" + Utils.valNull(Utils.ToDateString(this.DateStarted_2)),
                !this.DateCompleted_1.HasValue ? "" : "+N`" + Utils.valNull(Utils.ToDateString(this.DateCompleted_1)),
                !this.DateCompleted_2.HasValue ? "" : "`" + Utils.valNull(Utils.ToDateString(this.DateCompleted_2)),
                this.Notes_1 == null ? "" : "+N`" + Utils.valNull(this.Notes_1, false)
             };
            return string.Concat(parts);
        }
        #endif
    }
}
