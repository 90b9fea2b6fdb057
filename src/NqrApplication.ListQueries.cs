// The NqrApplication members and view model that CRUD.NqrApplication-EtcCard.cs uses and no file held.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Dapper;

namespace ErpWeb.Services.Models
{
    public partial class NqrApplication
    {
        /// <summary>The condition value SELBYOTHER finds an application by (set by its caller).</summary>
        public string built_OtherCondition { get; set; }

        /// <summary>Sql for a page of limit applications from page pageNo that meet where, as ALL calls the data procedure.</summary>
        public static string OFFSET(int limit, int pageNo, string where)
        {
            return "{ exec " + SysDataSP + " 'NqrApplication.Offset', '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
                + ErpWeb.Services.MyCode.Utils.valNull(where) + ", "
                + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
                + limit.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Sql for a page of the applications of emailAddress that hold keyword, as ALL calls the data procedure.</summary>
        public static string KEYWORDALL(string emailAddress, int limit, int pageNo, string keyword)
        {
            return "{ exec " + SysDataSP + " 'NqrApplication.KeywordAll', '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
                + ErpWeb.Services.MyCode.Utils.valNull(emailAddress) + ", "
                + ErpWeb.Services.MyCode.Utils.valNull(keyword) + ", "
                + limit.ToString(CultureInfo.InvariantCulture) + ", "
                + pageNo.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>An application as its lists show it (CRUD.NqrApplication-EtcCard.cs SELALL, SELOFFSET, SELKEYWORD).</summary>
    public partial class NqrApplicationVm : NqrApplication
    {
    }

    public static partial class DTO
    {
        /// <summary>The rows of the reader as NqrApplicationVm, their columns by name.</summary>
        public static List<NqrApplicationVm> NqrApplicationVm(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                return rdr.Parse<NqrApplicationVm>().ToList();
            }
        }
    }
}
