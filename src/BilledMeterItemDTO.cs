using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using MyCode=ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BilledMeterItem
    {

        #region Properties.Static (1) 

        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        #endregion Properties.Static 

		#region Methods.Static (5) 


        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @pEntryID=-1,@pUserFK=" +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				",@pSearch=" + MyCode.Utils.valNull(search) + ",@pPageNo=" +
                pageNo.ToString(CultureInfo.InvariantCulture) + ",@pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=-2,@pUserFK=" +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				",@pSearch=" + MyCode.Utils.valNull(search) + ",@pFilterID=" +
                id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=-3,@pUserFK=" +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				",@pSearch=" + MyCode.Utils.valNull(search) + ",@pFilterID=" +
                id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=-4,@pUserFK=" +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				",@pSearch=" + MyCode.Utils.valNull(search) + ",@pFilterID=" +
                id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


        #if REPEAT // built in BilledMeterItem.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @pEntryID=-5, @pUserFK=" +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				",@pSearch=" + MyCode.Utils.valNull(search) + ",@pFilterID=" +
                id.ToString(CultureInfo.InvariantCulture);
        }
        #endif


		#endregion Methods.Static 

	}
}
