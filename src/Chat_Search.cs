using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Instance to be initialized from request query 
    /// &#97;&#110;&#100; used to run Selects from Database and return results.
    /// Can also be used for json serialization.
    /// </summary>
    public partial class Chat_Search
    {
        string _SysDataSP = "sp_Chat_Search";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        private static string QuoteName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }
        #if REPEAT // built in Chat_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SentChatFK_1 { get; set; }
        public int? SentChatFK_2 { get; set; }
        public int? RecipientFK_1 { get; set; }
        public int? RecipientFK_2 { get; set; }
        public int? ChatGroupFK_1 { get; set; }
        public int? ChatGroupFK_2 { get; set; }
        public int? StaffReportIssuesFK_1 { get; set; }
        public int? StaffReportIssuesFK_2 { get; set; }
        public bool? IsRead_1 { get; set; }
        public bool? IsPinned_1 { get; set; }
        public bool? IsHidden_1 { get; set; }
        #endif


        #if REPEAT // built in Chat_Search.Criteria.cs
        public string Search()
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (!EntryID_1.HasValue  ?                  "" : ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true)                                    )+
                (!EntryID_2.HasValue  ?                  "" : ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true)                                    )+
                (!SentChatFK_1.HasValue  ?               "" : ",@SentChatFK_1="+Utils.valNull(SentChatFK_1.ToString(), true)                              )+
                (!SentChatFK_2.HasValue  ?               "" : ",@SentChatFK_2="+Utils.valNull(SentChatFK_2.ToString(), true)                              )+
                (!RecipientFK_1.HasValue  ?              "" : ",@RecipientFK_1="+Utils.valNull(RecipientFK_1.ToString(), true)                            )+
                (!RecipientFK_2.HasValue  ?              "" : ",@RecipientFK_2="+Utils.valNull(RecipientFK_2.ToString(), true)                            )+
                (!ChatGroupFK_1.HasValue  ?              "" : ",@ChatGroupFK_1="+Utils.valNull(ChatGroupFK_1.ToString(), true)                            )+
                (!ChatGroupFK_2.HasValue  ?              "" : ",@ChatGroupFK_2="+Utils.valNull(ChatGroupFK_2.ToString(), true)                            )+
                (!StaffReportIssuesFK_1.HasValue  ?      "" : ",@StaffReportIssuesFK_1="+Utils.valNull(StaffReportIssuesFK_1.ToString(), true)            )+
                (!StaffReportIssuesFK_2.HasValue  ?      "" : ",@StaffReportIssuesFK_2="+Utils.valNull(StaffReportIssuesFK_2.ToString(), true)            )+
                (!IsRead_1.HasValue  ?                   "" : ",@IsRead_1="+Utils.valNull(IsRead_1.ToString(), true)                                      )+
                (!IsPinned_1.HasValue  ?                 "" : ",@IsPinned_1="+Utils.valNull(IsPinned_1.ToString(), true)                                  )+
                (!IsHidden_1.HasValue  ?                 "" : ",@IsHidden_1="+Utils.valNull(IsHidden_1.ToString(), true)                                  );
        }
        #endif
    }
}
