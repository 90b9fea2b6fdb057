/*
 * Builds EXEC command strings for a stored procedure that pages through and navigates VAT
 * collection rows. Each builder starts with the same head: the fixed 'tb46' code, the user id and
 * quoted session id read from the session, and the search text passed through Utils.valNull. ALL
 * then adds the page number and size. The four Row methods each add the current id under a
 * different parameter.
 */
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class VatCollection
    {
        /// <summary>
        /// This is static, so setting SysDataSP changes the procedure named by every builder in the
        /// process. The getter is private, so outside code can assign the name but not read it
        /// back.
        /// </summary>
        private static string _SysDataSP = "dbo.Sys_Data";
        public static string SysDataSP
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

        /// <summary>
        /// pageNo and pageSize are formatted with InvariantCulture, so they go into the command as
        /// plain digits whatever the current culture. With the defaults, page 1 of 25 rows is
        /// requested.
        /// </summary>
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
            " @A0199       = 'tb46',"
            + "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ",@A0022       = " + Utils.valNull(search) + 
            ",@A0036       = " + pageNo.ToString(CultureInfo.InvariantCulture) +
            ",@A0035       = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id,string search = "")
        {
            return "EXEC " + SysDataSP +
            " @A0199       = 'tb46',"
            + "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@A0022       = " + Utils.valNull(search) + 
            ",@A9003       = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id,string search = "")
        {
            return "EXEC " + SysDataSP +
            " @A0199       = 'tb46',"
            + "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@A0022       = " + Utils.valNull(search) + 
            ",@A9004       = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id,string search = "")
        {
            return "EXEC " + SysDataSP +
            " @A0199       = 'tb46',"
            + "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@A0022       = " + Utils.valNull(search) +
            ",@A9009       = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id,string search = "")
        {
            return "EXEC " + SysDataSP +
            " @A0199       = 'tb46',"
            + "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ",@A0022       = " + Utils.valNull(search) +
            ",@A9008       = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
