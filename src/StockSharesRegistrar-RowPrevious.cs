/*
 * Builds EXEC text for the StockSharesRegistrar procedure with @Pos=0 and id, reusing the session
 * user and session ID prefix shared by every call here.
 */
namespace ErpWeb.Services.Models
{
    public partial class StockSharesRegistrar
    {
        public static string RowPrevious(int id, string search = "")
        {
            // For id 12 the text ends with @Pos=0, @ID=12.
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesRegistrar\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
               ", @Search=\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", @Pos=0, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
