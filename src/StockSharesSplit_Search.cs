using System.Globalization;
#region using

using ErpWeb.Services.MyCode;
using System;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class StockSharesSplit_Search
    {
        //Table:tbStockSharesSplit StockSharesSplit_Search.cs

        #region Properties

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? StockSharesFK_1 { get; set; }
        public int? StockSharesFK_2 { get; set; }
        public decimal? SplitFactor_1 { get; set; }
        public decimal? SplitFactor_2 { get; set; }
        public DateTime? SplitDate_1 { get; set; }
        public DateTime? SplitDate_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #endregion Properties

        #region Search

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public string Search()
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{(EntryID_1 == null ? "" : ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2 == null ? "" : ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))}{(StockSharesFK_1 == null ? "" : ", @pStockSharesFK_1 = " + Utils.valNull(StockSharesFK_1.ToString(), true))}{(StockSharesFK_2 == null ? "" : ", @pStockSharesFK_2 = " + Utils.valNull(StockSharesFK_2.ToString(), true))}{(SplitFactor_1 == null ? "" : ", @pSplitFactor_1 = " + Utils.valNull(SplitFactor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(SplitFactor_2 == null ? "" : ", @pSplitFactor_2 = " + Utils.valNull(SplitFactor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(SplitDate_1 == null ? "" : ", @pSplitDate_1 = " + Utils.valNull(Utils.ToDateString(SplitDate_1)))}{(SplitDate_2 == null ? "" : ", @pSplitDate_2 = " + Utils.valNull(Utils.ToDateString(SplitDate_2)))}{(Notes_1 == null ? "" : ", @pNotes_1 = " + Utils.valNull(Notes_1))}"
                ;
        }
        #endif

        #endregion Search
    }
}
