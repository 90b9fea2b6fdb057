using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public class OperationalArea_Search
    {

        public int? EntryID_1 { get; set; }

        public string OperationalAreaName_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public string OperationalAreaName_2 { get; set; }
        
        private string _SPName = "sp00_OperationalAreaAction";
        public string SysDataSP { private get { return _SPName; } set { _SPName = value; } }
        public string Search()
        {
            string search = "";
            search +=
@"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
@ActionType = 'ALL'
,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
@"  ,@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
(EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "") +
(OperationalAreaName_1 != null ? ",@OperationalAreaName_1=" + Utils.valNull(OperationalAreaName_1) : "");
            return search;
        }
    }

}
