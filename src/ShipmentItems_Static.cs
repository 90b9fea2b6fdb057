/*
 * Builds command strings that page through shipment items or move from one row to another. Each
 * string starts with the static SysDataSP, then adds the session user and session id, the search
 * text through Utils.valNull, and one paging or navigation parameter. Callers execute the string
 * themselves. Numbers are formatted with the invariant culture, so no group separators appear.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class ShipmentItems
    {
        /// <summary>
        /// Because the field is static, it is built once when the type is first used, with whatever
        /// session values are current at that moment.
        /// </summary>
        static string _SearchSQL = "exec dbo.[A_ShipmentItems_Tree_Search] @SysUserFK='"
    + Utils.GetSessionValue(Sessions.UserEntryID)
    + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID)
    + "'";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP
            + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ",@pSearch=" + Utils.valNull(search)
            + ",@pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ",@pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP
            + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ",@pSearch=" + Utils.valNull(search)
            + ",@pRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP
            + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ",@pSearch=" + Utils.valNull(search)
            + ",@pLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP
            + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ",@pSearch=" + Utils.valNull(search)
            + ",@pRowID_Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP
            + ",@pSysUserFK='" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "',@SysSessionEntryFK='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ",@pSearch=" + Utils.valNull(search)
            + ",@pRowID_Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
