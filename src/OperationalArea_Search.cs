using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class OperationalArea_Search
    {

        #if REPEAT // built in OperationalArea_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in OperationalArea_Search.Criteria.cs
        public string OperationalAreaName_1 { get; set; }
        #endif

        #if REPEAT // built in OperationalArea_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in OperationalArea_Search.Criteria.cs
        public string OperationalAreaName_2 { get; set; }
        #endif
        
        private string _SPName = "sp00_OperationalAreaAction";
        #if REPEAT // built in OperationalArea_Search.Criteria.cs
        public string SysDataSP { private get { return _SPName; } set { _SPName = value; } }
        #endif
        public string Search()
        {
            string search = "";
            search +=
@"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
@ActionType = 'ALL'
,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
@"  ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
(OperationalAreaName_1 != null ? ",@OperationalAreaName_1=" + Utils.valNull(OperationalAreaName_1) : "") +
(OperationalAreaName_2 != null ? ",@OperationalAreaName_2=" + Utils.valNull(OperationalAreaName_2) : "");
            return search;
        }
    }

}
