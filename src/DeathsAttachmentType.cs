using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class DeathsAttachmentType
	{
        #region ::  SQL Functions  ::
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + $@", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
		#endregion
    }

}
