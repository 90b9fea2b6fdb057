namespace ErpWeb.Services.Models {
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SentChat_Search {
        private string _sysDataSP = "sp_tbSentChat";

        #if REPEAT // built in SentChat_Search.Criteria.cs
        public SentChat_Search() {
        }
        #endif

        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in SentChat_Search.Criteria.cs
        public string Search() {
            return "exec " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (SenderFK_1 == null ? "" : ", @SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true))
                    + (SenderFK_2 == null ? "" : ", @SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true))
                    + (TimeSent_1 == null ? "" : ", @TimeSent_1=" + Utils.valNull(Utils.ToDateString(TimeSent_1)))
                    + (TimeSent_2 == null ? "" : ", @TimeSent_2=" + Utils.valNull(Utils.ToDateString(TimeSent_2)))
                    + (ParentFK_1 == null ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
                    + (ParentFK_2 == null ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))
                    + (IsBroadcast_1 == null ? "" : ", @IsBroadcast_1=" + Utils.valNull(IsBroadcast_1.ToString(), true))
;
        }
        #endif
    }
}
