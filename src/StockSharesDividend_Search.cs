/*
 * Builds the exec text for the procedure named in SysDataSP, but does not run it. The text carries
 * the Search action, the user and session values from the session, and one named parameter for
 * each filter property that is set.
 */
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class StockSharesDividend_Search
    {
        public string Search()
        {
            // A null property adds nothing, so the procedure receives only the filters the caller
            // set. For example, with only StockSharesFK_1 = 5 the text ends with ,
            // @StockSharesFK_1 = followed by Utils.valNull of 5. Decimals are formatted with the
            // invariant culture, so they always use a dot.
            string Results = $@"
exec {SysDataSP} 'Search',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
+ (EntryID_1 == null ? "" : " , @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : " , @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
+ (StockSharesFK_1 == null ? "" : " , @StockSharesFK_1 =" + Utils.valNull(StockSharesFK_1.ToString(), true))
+ (StockSharesFK_2 == null ? "" : " , @StockSharesFK_2 =" + Utils.valNull(StockSharesFK_2.ToString(), true))
+ (DividendPerShare_1 == null ? "" : " , @DividendPerShare_1 =" + Utils.valNull(DividendPerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DividendPerShare_2 == null ? "" : " , @DividendPerShare_2 =" + Utils.valNull(DividendPerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (DividendDate_1 == null ? "" : " , @DividendDate_1 =" + Utils.valNull(Utils.ToDateString(DividendDate_1)))
+ (DividendDate_2 == null ? "" : " , @DividendDate_2 =" + Utils.valNull(Utils.ToDateString(DividendDate_2)))
+ (Notes_1 == null ? "" : " , @Notes_1 =" + Utils.valNull(Notes_1, false));

            return Results;
        }
    }

}
