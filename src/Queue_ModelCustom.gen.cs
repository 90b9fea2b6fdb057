using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Queue.cs
    [Table("tbQueue", Schema = "dbo")]
    #endif
    public partial class Queue
    {

        public Queue()
        {

            
        }

        private static string _SysDataSP = "dx_v10";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in Queue.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'All',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Queue.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'RowFirst',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@DataID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Queue.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'RowLast',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@DataID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Queue.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'RowPrevious',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@DataID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Queue.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'RowNext',@LoggedInUserName='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@LoggedInSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@DataID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
