/*
 * Builds the exec call to MyCode.Settings.SysDataSP for searching corporate financial detail rows.
 * Each search field is nullable and comes in a _1/_2 pair, and only the fields that hold a value
 * become parameters.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CorporateFinancialDetails_Search
    {
        /// <summary>
        /// Set per instance when the object is created, from the schema at that moment.
        /// </summary>
        string _sql_prefix = MyCode.Settings.dbSchema + ".tbCorporateFinancialDetails";

        public string Search()
        {
            // Every optional parameter brings its own leading ",\r\n", so the text never ends with
            // a stray comma, whichever filters are set. Numeric filters go through valNull with
            // isNumeric set. Amounts use the invariant culture, so 1234.5 is rendered as "1234.5"
            // under any locale before valNull sees it. When only EntryID_1 is set, just one filter
            // parameter follows @SessionID.
            return
              "exec " + MyCode.Settings.SysDataSP + " " +
              "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\r\n" +
              "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
              (!(EntryID_1.HasValue) ? "" : ",\r\n@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1).ToString(), isNumeric: true)) +
              (!(EntryID_2.HasValue) ? "" : ",\r\n@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2).ToString(), isNumeric: true)) +
              (!(CorporateFinancialFK_1.HasValue) ? "" : ",\r\n@CorporateFinancialFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull((CorporateFinancialFK_1).ToString(), isNumeric: true)) +
              (!(CorporateFinancialFK_2.HasValue) ? "" : ",\r\n@CorporateFinancialFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull((CorporateFinancialFK_2).ToString(), isNumeric: true)) +
              (!(FinancialItemFK_1.HasValue) ? "" : ",\r\n@FinancialItemFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull((FinancialItemFK_1).ToString(), isNumeric: true)) +
              (!(FinancialItemFK_2.HasValue) ? "" : ",\r\n@FinancialItemFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull((FinancialItemFK_2).ToString(), isNumeric: true)) +
              (!(Amount_1.HasValue) ? "" : ",\r\n@Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull((Amount_1)?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
              (!(Amount_2.HasValue) ? "" : ",\r\n@Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull((Amount_2)?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
              (!(CurrencyFK_1.HasValue) ? "" : ",\r\n@CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull((CurrencyFK_1).ToString(), isNumeric: true)) +
              (!(CurrencyFK_2.HasValue) ? "" : ",\r\n@CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull((CurrencyFK_2).ToString(), isNumeric: true));

        }

        /// <summary>
        /// The _1 and _2 members are separate parameters, and either one may be set alone.
        /// </summary>
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CorporateFinancialFK_1 { get; set; }
        public int? CorporateFinancialFK_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FinancialItemFK_1 { get; set; }
        public int? FinancialItemFK_2 { get; set; }
    }
}
