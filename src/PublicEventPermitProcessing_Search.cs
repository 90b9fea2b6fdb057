using System;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using ErpWeb;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PublicEventPermitProcessing_Search
    {
        #region Parameters
        #if REPEAT // built in PublicEventPermitProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PublicEventPermitFK_1 { get; set; }
        public int? PublicEventPermitFK_2 { get; set; }
        public int? PublicEventPermitProcessingActionFK_1 { get; set; }
        public int? PublicEventPermitProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        #endif
        private string _sysDataSP = "sp_PublicEvent";
        #if REPEAT // built in PublicEventPermitProcessing_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endif
        #endregion
        #if REPEAT // built in PublicEventPermitProcessing_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'Search'" +
                                       ", @xUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
(PublicEventPermitFK_1 == null ? "" : ", @PublicEventPermitFK_1=" + Utils.valNull(PublicEventPermitFK_1.ToString(), true)) + 
(PublicEventPermitFK_2 == null ? "" : ", @PublicEventPermitFK_2=" + Utils.valNull(PublicEventPermitFK_2.ToString(), true)) + 
(PublicEventPermitProcessingActionFK_1 == null ? "" : ", @PublicEventPermitProcessingActionFK_1=" + Utils.valNull(PublicEventPermitProcessingActionFK_1.ToString(), true)) + 
(PublicEventPermitProcessingActionFK_2 == null ? "" : ", @PublicEventPermitProcessingActionFK_2=" + Utils.valNull(PublicEventPermitProcessingActionFK_2.ToString(), true)) + 
(ActionBy_1 == null ? "" : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) + 
(ActionBy_2 == null ? "" : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) + 
(DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + 
(DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) + 
(DateCompleted_1 == null ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + 
(DateCompleted_2 == null ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) + 
(Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false) + "");
        }
        #endif
      }
}
