using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PayRollProcessProcessing_Search
    {
        #if REPEAT // built in PayRollProcessProcessing_Search.Criteria.cs
        private string _SysDataSP = "[dbo].[psmSysGridData]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in PayRollProcessProcessing_Search.Criteria.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(""
                + (EntryID_1 == null ? "" : " and t.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " and t.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (PayRollProcessFK_1 == null ? "" : " and t.PayRollProcessFK >= " + Utils.valNull(PayRollProcessFK_1.ToString(), true))
                + (PayRollProcessFK_2 == null ? "" : " and t.PayRollProcessFK <= " + Utils.valNull(PayRollProcessFK_2.ToString(), true))
                + (PayRollProcessProcessingActionFK_1 == null ? "" : " and t.PayRollProcessProcessingActionFK >= " + Utils.valNull(PayRollProcessProcessingActionFK_1.ToString(), true))
                + (PayRollProcessProcessingActionFK_2 == null ? "" : " and t.PayRollProcessProcessingActionFK <= " + Utils.valNull(PayRollProcessProcessingActionFK_2.ToString(), true))
                + (ActionBy_1 == null ? "" : " and t.ActionBy >= " + Utils.valNull(ActionBy_1.ToString(), true))
                + (ActionBy_2 == null ? "" : " and t.ActionBy <= " + Utils.valNull(ActionBy_2.ToString(), true))
                + (DateStarted_1 == null ? "" : " and t.DateStarted >= " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : " and t.DateStarted <= " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateCompleted_1 == null ? "" : " and t.DateCompleted >= " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (DateCompleted_2 == null ? "" : " and t.DateCompleted <= " + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                + (Notes_1 == null ? "" : " and t.Notes >= " + Utils.valNull(Notes_1, false))
            );
        }
        #endif

        #if REPEAT // built in PayRollProcessProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PayRollProcessFK_1 { get; set; }
        public int? PayRollProcessFK_2 { get; set; }
        public int? PayRollProcessProcessingActionFK_1 { get; set; }
        public int? PayRollProcessProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
    }
}
