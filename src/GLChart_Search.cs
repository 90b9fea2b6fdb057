using ErpWeb.Services.MyCode;
using System.Web;


namespace ErpWeb.Services.Models
{
    // Service dynamic-search class for GLChart
    public partial class GLChart_Search
    {
        #if REPEAT // built in GLChart_Search.Criteria.cs
        private string SysDataSP = "";
        #endif
        // Method SEARCH builds full search string for a view called: B_GLCharts
        public string Search()
        {
            return
                "SELECT * FROM B_GLCharts(" +
                SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(EntryID_1?.ToString(), true) + 
                ", " + Utils.valNull(EntryID_2?.ToString(), true) + 
                ", " + Utils.valNull(ParentFK_1?.ToString(), true) + 
                ", " + Utils.valNull(ParentFK_2?.ToString(), true) + 
                ", " + Utils.valNull(AccountCode_1, false) + 
                ", " + Utils.valNull(AccountName_1, false) + 
                ", " + Utils.valNull(Utils.ToDateString(ClosedDate_1)) + 
                ", " + Utils.valNull(Utils.ToDateString(ClosedDate_2)) + 
                ", " + Utils.valNull(DetailsTable_1, false) + 
                ", " + Utils.valNull(IsPostingAllowed_1?.ToString(), true) + 
                ", " + Utils.valNull(IsExpense_1?.ToString(), true) + 
                ", " + Utils.valNull(IsRevenue_1?.ToString(), true) + 
                ", " + Utils.valNull(IsAsset_1?.ToString(), true) + 
                ", " + Utils.valNull(IsLiability_1?.ToString(), true) + ")";
        }
    } // GLChart_Search Service Class
} // namespace 
