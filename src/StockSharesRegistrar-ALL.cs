/*
 * Returns EXEC text for the StockSharesRegistrar data procedure, with the session user, session
 * ID, search and paging values; the caller is the one that runs it.
 */
namespace ErpWeb.Services.Models
{
    public partial class StockSharesRegistrar
    {
        public static string ALL(string search = "", int pageNo=1, int pageSize = 25)
        {
            // Example: pageNo 2 and pageSize 25 end the text with @PageNo= 2, @PageSize=25,
            // formatted in invariant culture.
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesRegistrar\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
            ", @Search=\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", @PageNo= " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
