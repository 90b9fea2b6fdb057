using System;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Filter model for job items. Each field with a _1 or _2 suffix is sent under its own key.
    /// </summary>
    public partial class OnlineJobItem_Search
    {
        /// <summary>
        /// Default procedure name sent as the "Search" value. It is stored per instance, so setting
        /// it changes only this filter object.
        /// </summary>
        private string _SysDataSP = "spMyData";
        public OnlineJobItem_Search() { }

        /// <summary>
        /// Callers can set this but not read it back. Only Search() reads it.
        /// </summary>
        #if REPEAT // built in OnlineJobItem_Search.Criteria.cs
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif


        /// <summary>
        /// A null field is left out of the text entirely rather than sent as empty. For example,
        /// with EntryID_1 = 5 and every other field null, the only keys are Search, CompanyCRID,
        /// SessionID and EntryID_1. Session values are read at call time, so each call reflects the
        /// current session.
        /// </summary>
        #if REPEAT // built in OnlineJobItem_Search.Criteria.cs
        public string Search()
        {
            return "{\"Search\": \"" + SysDataSP + "\"" +
                    ",\"CompanyCRID\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\"" +
                    ",\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\""

                    + (EntryID_1 == null ? "" : ",\"EntryID_1\" : \"" + Utils.valNull(EntryID_1.ToString(), true) + "\"")
                    + (EntryID_2 == null ? "" : ",\"EntryID_2\" : \"" + Utils.valNull(EntryID_2.ToString(), true) + "\"")
                    + (OnlineJobFK_1 == null ? "" : ",\"OnlineJobFK_1\": \"" + Utils.valNull(OnlineJobFK_1.ToString(), true) + "\"")
                    + (OnlineJobFK_2 == null ? "" : ",\"OnlineJobFK_2\": \"" + Utils.valNull(OnlineJobFK_2.ToString(), true) + "\"")
                    + (WorkItemFK_1 == null ? "" : ",\"WorkItemFK_1\": \"" + Utils.valNull(WorkItemFK_1.ToString(), true) + "\"")
                    + (WorkItemFK_2 == null ? "" : ",\"WorkItemFK_2\": \"" + Utils.valNull(WorkItemFK_2.ToString(), true) + "\"")
                    + (ExpectedDurationHours_1 == null ? "" : ",\"ExpectedDurationHours_1\": \"" + Utils.valNull(ExpectedDurationHours_1.ToString(), true) + "\"")
                    + (ExpectedDurationHours_2 == null ? "" : ",\"ExpectedDurationHours_2\": \"" + Utils.valNull(ExpectedDurationHours_2.ToString(), true) + "\"")
                    + (ActualDurationHours_1 == null ? "" : ",\"ActualDurationHours_1\": \"" + Utils.valNull(ActualDurationHours_1.ToString(), true) + "\"")
                    + (ActualDurationHours_2 == null ? "" : ",\"ActualDurationHours_2\": \"" + Utils.valNull(ActualDurationHours_2.ToString(), true) + "\"")
                    + (Notes_1 == null ? "" : ",\"Notes_1\": \"" + Utils.valNull(Notes_1, false) + "\"")
                    + (DateStarted_1 == null ? "" : ",\"DateStarted_1\": \"" + Utils.valNull(Utils.ToDateString(DateStarted_1)) + "\"")
                    + (DateStarted_2 == null ? "" : ",\"DateStarted_2\": \"" + Utils.valNull(Utils.ToDateString(DateStarted_2)) + "\"")
                    + (DateCompleted_1 == null ? "" : ",\"DateCompleted_1\": \"" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) + "\"")
                    + (DateCompleted_2 == null ? "" : ",\"DateCompleted_2\": \"" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) + "\"")
                    + (ParentFK_1 == null ? "" : ",\"ParentFK_1\": \"" + Utils.valNull(ParentFK_1.ToString(), true) + "\"")
                    + (ParentFK_2 == null ? "" : ",\"ParentFK_2\": \"" + Utils.valNull(ParentFK_2.ToString(), true) + "\"") + "}";
        }
        #endif

        #if REPEAT // built in OnlineJobItem_Search.Criteria.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> OnlineJobFK_1 { get; set; }
        public Nullable<int> OnlineJobFK_2 { get; set; }
        public Nullable<int> WorkItemFK_1 { get; set; }
        public Nullable<int> WorkItemFK_2 { get; set; }
        public Nullable<int> ExpectedDurationHours_1 { get; set; }
        public Nullable<int> ExpectedDurationHours_2 { get; set; }
        public Nullable<int> ActualDurationHours_1 { get; set; }
        public Nullable<int> ActualDurationHours_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public Nullable<System.DateTime> DateStarted_1 { get; set; }
        public Nullable<System.DateTime> DateStarted_2 { get; set; }
        public Nullable<System.DateTime> DateCompleted_1 { get; set; }
        public Nullable<System.DateTime> DateCompleted_2 { get; set; }
        public Nullable<int> ParentFK_1 { get; set; }
        public Nullable<int> ParentFK_2 { get; set; }
        #endif



    }
}
