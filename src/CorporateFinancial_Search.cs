/*
 * Builds the exec call to MyCode.Settings.SysDataSP for searching corporate financial header rows.
 * Filters are included only when their nullable _1/_2 value is set, in the same way as
 * CorporateFinancialDetails_Search.
 */
namespace ErpWeb.Services.Models
{
    public partial class CorporateFinancial_Search
    {
        /// <summary>
        /// Holds the schema-qualified name of tbCorporateFinancial, computed once per instance.
        /// </summary>
        string _sql_prefix = MyCode.Settings.dbSchema + ".tbCorporateFinancial";

        public string Search()
        {
            // The session user ID and session ID are always sent, and both default to "0". The
            // ReportDateAsAt values are first turned into text by ToDateString and are then passed
            // to valNull without isNumeric, unlike the numeric filters. If none of the filters has
            // a value, the call carries only the two session parameters.
            return
              "exec " + MyCode.Settings.SysDataSP + " " +
              "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n" +
              "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
              (!(EntryID_1.HasValue) ? "" : ",\r\n@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1).ToString(), isNumeric: true)) +
              (!(EntryID_2.HasValue) ? "" : ",\r\n@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2).ToString(), isNumeric: true)) +
              (!(CorporateFK_1.HasValue) ? "" : ",\r\n@CorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull((CorporateFK_1).ToString(), isNumeric: true)) +
              (!(CorporateFK_2.HasValue) ? "" : ",\r\n@CorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull((CorporateFK_2).ToString(), isNumeric: true)) +
              (!(ReportDateAsAt_1.HasValue) ? "" : ",\r\n@ReportDateAsAt_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportDateAsAt_1))) +
              (!(ReportDateAsAt_2.HasValue) ? "" : ",\r\n@ReportDateAsAt_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportDateAsAt_2))) +
              (!(PeriodCoveredInMonths_1.HasValue) ? "" : ",\r\n@PeriodCoveredInMonths_1 = " + ErpWeb.Services.MyCode.Utils.valNull((PeriodCoveredInMonths_1).ToString(), isNumeric: true)) +
              (!(PeriodCoveredInMonths_2.HasValue) ? "" : ",\r\n@PeriodCoveredInMonths_2 = " + ErpWeb.Services.MyCode.Utils.valNull((PeriodCoveredInMonths_2).ToString(), isNumeric: true)) +
              (!(StaffStrength_1.HasValue) ? "" : ",\r\n@StaffStrength_1 = " + ErpWeb.Services.MyCode.Utils.valNull((StaffStrength_1).ToString(), isNumeric: true)) +
              (!(StaffStrength_2.HasValue) ? "" : ",\r\n@StaffStrength_2 = " + ErpWeb.Services.MyCode.Utils.valNull((StaffStrength_2).ToString(), isNumeric: true));

        }


    }
}
