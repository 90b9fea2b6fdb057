/*
 * Builds EXEC text for the StockSharesRegistrar procedure relative to id, sending the quoted
 * search filter and @Pos=1.
 */
namespace ErpWeb.Services.Models
{
    public partial class StockSharesRegistrar
    {
        public static string RowFirst(int id, string search = "")
        {
            // Only the @Pos value differs between this and the other Row methods.
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesRegistrar\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
               ", @Search=\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", @Pos=1,  @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
