using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class Notification_Search
    {
        #if REPEAT // built in Notification_Search.Criteria.cs
        string _SysDataSP = $@"{{# data sp #}}";
        #endif

        public Notification_Search()
        {
        }

        public string Search()
        {
            return $@"SELECT * FROM [dbo].[{SysDataSP}]({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") }, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) }"
                + ", " + MyCode.Utils.valNull(this.EntryID_1?.ToString(), true)
                + ", " + MyCode.Utils.valNull(this.EntryID_2?.ToString(), true)
                + ", " + MyCode.Utils.valNull(this.UserDataFK_1?.ToString(), true)
                + ", " + MyCode.Utils.valNull(this.UserDataFK_2?.ToString(), true)
                + ", " + MyCode.Utils.valNull(this.Notice_1, false)
                + ", " + MyCode.Utils.valNull(this.DateRead_1.ToDateString())
                + ", " + MyCode.Utils.valNull(this.DateRead_2.ToDateString())
                + ", " + MyCode.Utils.valNull(this.DateIssued_1.ToDateString())
                + ", " + MyCode.Utils.valNull(this.DateIssued_2.ToDateString()) + ")";
        }
    }
}
