using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePromotionsProcessing_Search
    {
        #if REPEAT // built in EmployeePromotionsProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeePromotionsFK_1 { get; set; }
        public int? EmployeePromotionsFK_2 { get; set; }
        public int? EmployeePromotionsProcessingActionFK_1 { get; set; }
        public int? EmployeePromotionsProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        string _SysDataSP = "System.dbo.SP_";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EmployeePromotionsProcessing_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + "EmployeePromotionsProcessing_Search   @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
               (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(""+EntryID_1, true)) +
               (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(""+EntryID_2, true)) +
               (EmployeePromotionsFK_1 == null ? "" : ",@EmployeePromotionsFK_1 = " + Utils.valNull(""+EmployeePromotionsFK_1, true)) +
               (EmployeePromotionsFK_2 == null ? "" : ",@EmployeePromotionsFK_2 = " + Utils.valNull(""+EmployeePromotionsFK_2, true)) +
               (EmployeePromotionsProcessingActionFK_1 == null ? "" : ",@EmployeePromotionsProcessingActionFK_1 = " + Utils.valNull(""+EmployeePromotionsProcessingActionFK_1, true)) +
               (EmployeePromotionsProcessingActionFK_2 == null ? "" : ",@EmployeePromotionsProcessingActionFK_2 = " + Utils.valNull(""+EmployeePromotionsProcessingActionFK_2, true)) +
               (ActionBy_1 == null ? "" : ",@ActionBy_1 = " + Utils.valNull(""+ActionBy_1, true)) +
               (ActionBy_2 == null ? "" : ",@ActionBy_2 = " + Utils.valNull(""+ActionBy_2, true)) +
               (DateStarted_1 == null ? "" : ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
               (DateStarted_2 == null ? "" : ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
               (DateCompleted_1 == null ? "" : ",@DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
               (DateCompleted_2 == null ? "" : ",@DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
               (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(""+Notes_1, false));
        }
        #endif
    }
}
