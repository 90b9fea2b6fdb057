/*
 * Builds, without running it, the text of a call to the R_Search_BillBoardRates function from the
 * filter properties of a search object. The first three arguments are always SysDataSP and the
 * user and session IDs read from the session. Each set filter property then adds one argument in a
 * fixed order, and a closing parenthesis ends the call.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class BillBoardRate_Search
    {
        /// <summary>
        /// Builds the search statement, 
        /// adding a filter value for each property of the object that is set.
        /// </summary>
        public string Search()
        {
            // The user and session values are wrapped in single quotes, while SysDataSP is
            // inserted as it stands.
            string r = $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                            '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                            '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'";
            // Unset filters add nothing, not even a placeholder, so a value's position depends on
            // which earlier filters are set; e.g. with only BillBoardSizeFK_1 = 3 set, the fourth
            // argument is the converted 3. Each _1/_2 pair is appended one after the other.
            if (EntryID_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(EntryID_1.ToString(), true)}";
            if (EntryID_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(EntryID_2.ToString(), true)}";
            if (BillBoardSizeFK_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(BillBoardSizeFK_1.ToString(), true)}";
            if (BillBoardSizeFK_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(BillBoardSizeFK_2.ToString(), true)}";
            if (LocationTypeFK_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(LocationTypeFK_1.ToString(), true)}";
            if (LocationTypeFK_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(LocationTypeFK_2.ToString(), true)}";
            if (ContentTypeFK_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(ContentTypeFK_1.ToString(), true)}";
            if (ContentTypeFK_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(ContentTypeFK_2.ToString(), true)}";
            if (BillTypeFK_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(BillTypeFK_1.ToString(), true)}";
            if (BillTypeFK_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(BillTypeFK_2.ToString(), true)}";
            if (Duration_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(Duration_1.ToString(), true)}";
            if (Duration_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(Duration_2.ToString(), true)}";
            // Dates pass through ToDateString before valNull, and the true flag used for the
            // numeric filters is not passed here.
            if (RateStartDate_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(MyCode.Utils.ToDateString(RateStartDate_1))}";
            if (RateStartDate_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(MyCode.Utils.ToDateString(RateStartDate_2))}";
            if (RateEndDate_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(MyCode.Utils.ToDateString(RateEndDate_1))}";
            if (RateEndDate_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(MyCode.Utils.ToDateString(RateEndDate_2))}";
            // Invariant culture keeps a dot as the decimal point, e.g. 12.5 is written as 12.5
            // whatever the server culture is.
            if (RatePerDayPerUnit_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(RatePerDayPerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}";
            if (RatePerDayPerUnit_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(RatePerDayPerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}";
            if (CurrencyFK_1.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)}";
            if (CurrencyFK_2.HasValue)
                r += $"{Delim} {MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)}";
            // Every argument puts Delim before itself, so the call closes without a trailing
            // delimiter.
            r += ")";
            return r;
        }
    }
}
