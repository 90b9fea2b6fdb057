using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// BillItemDiscount_Search (class) added by extensions
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillItemDiscount_Search
    {
        public BillItemDiscount_Search()
        {
        }

        #if REPEAT // built in BillItemDiscount_Search.Criteria.cs
        private string _SysDataSP = "" + "v" + "wl" + "O" + "Up" + "li" + "n" + "k" + "Pri" + "n" + "t" + "Ca" + "" + "c" + "h" + "e";//View
        #endif

        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in BillItemDiscount_Search.Criteria.cs
        public string Search()
        {
            return @"SELECT * FROM " + SysDataSP + @"_X(N'" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"') t WHERE 1=1" + (!EntryID_1.HasValue ? "" : @" and t.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
        (!EntryID_2.HasValue ? "" : @" and t.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
        (!BillItemFK_1.HasValue ? "" : @" and t.BillItemFK >= " + Utils.valNull(BillItemFK_1.ToString(), true)) +
        (!BillItemFK_2.HasValue ? "" : @" and t.BillItemFK <= " + Utils.valNull(BillItemFK_2.ToString(), true)) +
        (!DaysBeforeDue_1.HasValue ? "" : @" and t.DaysBeforeDue >= " + Utils.valNull(DaysBeforeDue_1.ToString(), true)) +
        (!DaysBeforeDue_2.HasValue ? "" : @" and t.DaysBeforeDue <= " + Utils.valNull(DaysBeforeDue_2.ToString(), true)) +
        (!MonthsBeforeDue_1.HasValue ? "" : @" and t.MonthsBeforeDue >= " + Utils.valNull(MonthsBeforeDue_1.ToString(), true)) +
        (!MonthsBeforeDue_2.HasValue ? "" : @" and t.MonthsBeforeDue <= " + Utils.valNull(MonthsBeforeDue_2.ToString(), true)) +
        (!EarlyPaymentDiscountRate_1.HasValue ? "" : @" and t.EarlyPaymentDiscountRate >= " + Utils.valNull(EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!EarlyPaymentDiscountRate_2.HasValue ? "" : @" and t.EarlyPaymentDiscountRate <= " + Utils.valNull(EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!DaysAfterDue_1.HasValue ? "" : @" and t.DaysAfterDue >= " + Utils.valNull(DaysAfterDue_1.ToString(), true)) +
        (!DaysAfterDue_2.HasValue ? "" : @" and t.DaysAfterDue <= " + Utils.valNull(DaysAfterDue_2.ToString(), true)) +
        (!MonthsAfterDue_1.HasValue ? "" : @" and t.MonthsAfterDue >= " + Utils.valNull(MonthsAfterDue_1.ToString(), true)) +
        (!MonthsAfterDue_2.HasValue ? "" : @" and t.MonthsAfterDue <= " + Utils.valNull(MonthsAfterDue_2.ToString(), true)) +
        (!LatePaymentInterestRate_1.HasValue ? "" : @" and t.LatePaymentInterestRate >= " + Utils.valNull(LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!LatePaymentInterestRate_2.HasValue ? "" : @" and t.LatePaymentInterestRate <= " + Utils.valNull(LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!PostingChartFK_1.HasValue ? "" : @" and t.PostingChartFK >= " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
        (!PostingChartFK_2.HasValue ? "" : @" and t.PostingChartFK <= " + Utils.valNull(PostingChartFK_2.ToString(), true)) +
        (Notes_1 == null ? "" : @" and t.Notes = " + Utils.valNull(Notes_1, false)) + "";
    }
        #endif
}

}
