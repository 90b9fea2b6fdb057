using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
	public partial class StockSharesPricingHistory_Search
	{
        #region Properties
        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? StockSharesFK_1 { get; set; }
        public int? StockSharesFK_2 { get; set; }
        public decimal? QuotedPrice_1 { get; set; }
        public decimal? QuotedPrice_2 { get; set; }
        public DateTime? QuoteDate_1 { get; set; }
        public DateTime? QuoteDate_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        #endregion

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public StockSharesPricingHistory_Search() { }
        #endif

        #if REPEAT // built in StockSharesPricingHistory.Mapped.cs
        public string Search()
        {
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesPricingHistory\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
						(EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(StockSharesFK_1 == null ? "" : ", @StockSharesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_1.ToString(), true)) +
						(StockSharesFK_2 == null ? "" : ", @StockSharesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_2.ToString(), true)) +
						(QuotedPrice_1 == null ? "" : ", @QuotedPrice_1=" + ErpWeb.Services.MyCode.Utils.valNull(QuotedPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(QuotedPrice_2 == null ? "" : ", @QuotedPrice_2=" + ErpWeb.Services.MyCode.Utils.valNull(QuotedPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(QuoteDate_1 == null ? "" : ", @QuoteDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(QuoteDate_1))) +
						(QuoteDate_2 == null ? "" : ", @QuoteDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(QuoteDate_2))) +
						(Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) + "");
        }
        #endif
	}
}
