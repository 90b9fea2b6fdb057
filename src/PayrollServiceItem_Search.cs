/*
 * Holds optional search filters for payroll service items and turns the ones that are set into a
 * command text string. Search starts from SysDataSP and the session user and session IDs. It then
 * appends a named parameter for each filter that has a value and skips the rest.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Exclude keeps MVC model binding from filling SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PayrollServiceItem_Search
    {
        public PayrollServiceItem_Search() { }
        public string SysDataSP { private get; set; } = "ErpWeb.DTO";

        public string Search()
        {
            // Decimals use invariant culture, so 12.5 is sent as "12.5" whatever the thread
            // culture. If only PayItemFK_1 is 7, only @PayItemFK_1 is appended, from
            // Utils.valNull("7", true).
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!PayrollServiceFK_1.HasValue ? "" : ", @PayrollServiceFK_1=" + Utils.valNull(PayrollServiceFK_1.ToString(), true))
            + (!PayrollServiceFK_2.HasValue ? "" : ", @PayrollServiceFK_2=" + Utils.valNull(PayrollServiceFK_2.ToString(), true))
            + (!PayItemFK_1.HasValue ? "" : ", @PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true))
            + (!PayItemFK_2.HasValue ? "" : ", @PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true))
            + (!ItemAmount_1.HasValue ? "" : ", @ItemAmount_1=" + Utils.valNull(ItemAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!ItemAmount_2.HasValue ? "" : ", @ItemAmount_2=" + Utils.valNull(ItemAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            ;
        }

        public int? EntryID_1 { get; set; }
        public int? PayrollServiceFK_1 { get; set; }
        public int? PayItemFK_1 { get; set; }
        public decimal? ItemAmount_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PayrollServiceFK_2 { get; set; }
        public int? PayItemFK_2 { get; set; }
        public decimal? ItemAmount_2 { get; set; }
    }
}
