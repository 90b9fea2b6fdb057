using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxableItem_Search
    {
        private string _Description = "";
        public TaxableItem_Search()
        {
        }
        public string Search()
        {
            return "exec " + SysDataSP 
				+ " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
				+ (!(EntryID_1 == null) ? ", @EntryID_1=" + valNull(EntryID_1.ToString(), true) : "") 
				+ (!(EntryID_2 == null) ? ", @EntryID_2=" + valNull(EntryID_2.ToString(), true) : "") 
				+ (TaxableItemName_1 == null ? "" : ", @TaxableItemName_1=" + valNull(TaxableItemName_1)) 
				+ (!(RevenueFK_1 == null) ? ", @RevenueFK_1=" + valNull(RevenueFK_1.ToString(), true) : "") 
				+ (!(RevenueFK_2 == null) ? ", @RevenueFK_2=" + valNull(RevenueFK_2.ToString(), true) : ""  );
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? RevenueFK_1 { get; set; }
        public int? RevenueFK_2 { get; set; }
        public string TaxableItemName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
