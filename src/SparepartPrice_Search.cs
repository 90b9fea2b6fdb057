using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class SparepartPrice_Search {
        private string _SysDataSP = "eRAMS";//Sparepart price SP
        #if REPEAT // built in ErpWeb.Services.Models.SparepartPrice_Search.cs
        public SparepartPrice_Search() { }
        #endif

        #if REPEAT // built in ErpWeb.Services.Models.SparepartPrice_Search.cs
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        public string Search() {
            string queryString = "exec " + SysDataSP + " 'SparepartPrice_Search' "
                + "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (SparepartFK_1.HasValue ? ", @SparepartFK_1=" + Utils.valNull(SparepartFK_1.ToString(), true) : "")
                + (SparepartFK_2.HasValue ? ", @SparepartFK_2=" + Utils.valNull(SparepartFK_2.ToString(), true) : "")
                + (Price_1.HasValue ? ", @Price_1=" + Utils.valNull(Price_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Price_2.HasValue ? ", @Price_2=" + Utils.valNull(Price_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DateStarted_1.HasValue ? ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")
                + (DateStarted_2.HasValue ? ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")
                + (DateStopped_1.HasValue ? ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")
                + (DateStopped_2.HasValue ? ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")
                + (DiscountedPrice_1.HasValue ? ", @DiscountedPrice_1=" + Utils.valNull(DiscountedPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (DiscountedPrice_2.HasValue ? ", @DiscountedPrice_2=" + Utils.valNull(DiscountedPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (PromoCode_1 != null ? ", @PromoCode_1=" + Utils.valNull(PromoCode_1, false) : "")
                + (SellerFK_1.HasValue ? ", @SellerFK_1=" + Utils.valNull(SellerFK_1.ToString(), true) : "")
                + (SellerFK_2.HasValue ? ", @SellerFK_2=" + Utils.valNull(SellerFK_2.ToString(), true) : "")
                ;
            return queryString;
        }
    }
}
