using System;
using System.Diagnostics;
using System.Web;


using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class Interview_Search
    {
        // *Search*Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EmploymentApplicationFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EmploymentApplicationFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _Interviewer_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _Interviewer_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _InterviewDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _InterviewDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HODNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HRNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MDNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HODNotes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HRNotes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MDNotes_2;
        private string ignoreWarnings = "";

        public Interview_Search() {
        }

        #if REPEAT // built in Interview_Search.Criteria.cs
        public string Search() {

            return "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
         ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
         (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
          (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
          (!EmploymentApplicationFK_1.HasValue ? "" : ",@EmploymentApplicationFK_1=" + Utils.valNull(EmploymentApplicationFK_1.ToString(), true)) +
          (!EmploymentApplicationFK_2.HasValue ? "" : ",@EmploymentApplicationFK_2=" + Utils.valNull(EmploymentApplicationFK_2.ToString(), true)) +
          (!Interviewer_1.HasValue ? "" : ",@Interviewer_1=" + Utils.valNull(Interviewer_1.ToString(), true)) +
          (!Interviewer_2.HasValue ? "" : ",@Interviewer_2=" + Utils.valNull(Interviewer_2.ToString(), true)) +
          (!InterviewDate_1.HasValue ? "" : ",@InterviewDate_1=" + Utils.valNull(Utils.ToDateString(InterviewDate_1))) +
          (!InterviewDate_2.HasValue ? "" : ",@InterviewDate_2=" + Utils.valNull(Utils.ToDateString(InterviewDate_2))) +
          (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
          (HODNotes_1 == null ? "" : ",@HODNotes_1=" + Utils.valNull(HODNotes_1, false)) +
          (HRNotes_1 == null ? "" : ",@HRNotes_1=" + Utils.valNull(HRNotes_1, false)) +
          (MDNotes_1 == null ? "" : ",@MDNotes_1=" + Utils.valNull(MDNotes_1, false)) + "";
        }//Search()
        #endif
    }//Class
}
