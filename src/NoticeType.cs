namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NoticeType.Fields.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbNoticeType", Schema="dbo")]
    #endif
    public partial class NoticeType
    {

        private static string sysDataSP = "sysDataGetAll";
        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @"," +
                @" @WhereString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
                @" @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"," +
                @" @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        public static string RowFirst(int id, string search = "")
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @"," +
                @" @WhereString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
                @" @IdFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        public static string RowLast(int id, string search = "")
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @"," +
                @" @WhereString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
                @" @IdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        public static string RowPrevious(int id, string search = "")
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @"," +
                @" @WhereString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
                @" @IdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
        public static string RowNext(int id, string search = "")
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @"," +
                @" @WhereString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
                @" @IdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
    }
}
