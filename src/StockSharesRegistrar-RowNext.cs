/*
 * Builds EXEC text for the StockSharesRegistrar procedure carrying @Pos=2 and id, with the search
 * text passed through valNull inside double quotes.
 */
namespace ErpWeb.Services.Models
{
    public partial class StockSharesRegistrar
    {
        public static string RowNext(int id, string search = "")
        {
            // For id 7 the text ends with @Pos=2, @ID=7.
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesRegistrar\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
               ", @Search=\"" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", @Pos=2, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
