using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //------------------------------------------------------  
    //! <summary>
    //! StockSharesBonus_Search  
    //! </summary>
    //--------------------------------------------------
    public partial class StockSharesBonus_Search
    {
        #if REPEAT // built in StockSharesBonus.cs
        private string SysDataSP = "dbo.fun_StockSharesBonus_Search";
        #endif

        /// <summary>
        /// Builds the search query from the filter values
        /// </summary>
        #if REPEAT // built in StockSharesBonus.cs
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ',' + Utils.valNull(EntryID_1.ToString(), true)) +
                                                                                                          (!EntryID_2.HasValue ? "" : ',' + Utils.valNull(EntryID_2.ToString(), true)) +
                                                                                                          (!StockSharesFK_1.HasValue ? "" : ',' + Utils.valNull(StockSharesFK_1.ToString(), true)) +
                                                                                                          (!StockSharesFK_2.HasValue ? "" : ',' + Utils.valNull(StockSharesFK_2.ToString(), true)) +
                                                                                                          (!BonusFactor_1.HasValue ? "" : ',' + Utils.valNull(BonusFactor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                                                                                          (!BonusFactor_2.HasValue ? "" : ',' + Utils.valNull(BonusFactor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                                                                                          (!BonusDate_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(BonusDate_1))) +
                                                                                                          (!BonusDate_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(BonusDate_2))) +
                                                                                                          (Notes_1 == null ? "" : "," + Utils.valNull(Notes_1, false)) + ")";
        } // Search
        #endif

        #if REPEAT // built in StockSharesBonus.cs
        public int? EntryID_1 { set; get; }
        public int? EntryID_2 { set; get; }
        public int? StockSharesFK_1 { set; get; }
        public int? StockSharesFK_2 { set; get; }
        public decimal? BonusFactor_1 { set; get; }
        public decimal? BonusFactor_2 { set; get; }
        public DateTime? BonusDate_1 { set; get; }
        public DateTime? BonusDate_2 { set; get; }
        public string Notes_1 { set; get; }
        #endif
    } // StockSharesBonus_Search

} // ErpWeb.Services.Models
