using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class ApplicationSubmittedProcessingException_Search
    {
        #if REPEAT // built in ApplicationSubmittedProcessingException_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ApplicationSubmittedFK_1 { get; set; }
        public int? ApplicationSubmittedFK_2 { get; set; }
        public int? ExceptionTypeFK_1 { get; set; }
        public int? ExceptionTypeFK_2 { get; set; }
        public DateTime? DateRaised_1 { get; set; }
        public DateTime? DateRaised_2 { get; set; }
        public DateTime? DateResolved_1 { get; set; }
        public DateTime? DateResolved_2 { get; set; }
        public string ExceptionNotes_1 { get; set; }
        public string ResolutionNotes_1 { get; set; }
        public string ExceptionNotes_2 { get; set; }
        public string ResolutionNotes_2 { get; set; }
        #endif

        #if REPEAT // built in ApplicationSubmittedProcessingException_Search.Criteria.cs
        private string SysDataSP = "";
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP + " @Ope='ALL'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                                            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                                            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                                            (ApplicationSubmittedFK_1 == null ? "" : ",@ApplicationSubmittedFK_1=" + Utils.valNull(ApplicationSubmittedFK_1.ToString(), true)) +
                                            (ApplicationSubmittedFK_2 == null ? "" : ",@ApplicationSubmittedFK_2=" + Utils.valNull(ApplicationSubmittedFK_2.ToString(), true)) +
                                            (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
                                            (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
                                            (DateRaised_1 == null ? "" : ",@DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
                                            (DateRaised_2 == null ? "" : ",@DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
                                            (DateResolved_1 == null ? "" : ",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
                                            (DateResolved_2 == null ? "" : ",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
                                            (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false)) +
                                            (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false)) +
                                            "";
        }
    }

}
