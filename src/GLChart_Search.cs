using ErpWeb.Services.MyCode;
using System.Web;


namespace ErpWeb.Services.Models
{
    // Service dynamic-search class for GLChart
    public partial class GLChart_Search
    {
        #if REPEAT // built in GLChart_Search.2.cs
        private string SysDataSP = "";
        #endif
        // Method SEARCH builds full search string for a view called: B_GLCharts
        public string Search()
        {
            return
                "SELECT * FROM B_GLCharts(" +
                SysDataSP +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) + 
                (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) + 
                (ParentFK_1 == null ? "" : ", " + Utils.valNull(ParentFK_1.ToString(), true)) + 
                (ParentFK_2 == null ? "" : ", " + Utils.valNull(ParentFK_2.ToString(), true)) + 
                (AccountCode_1 == null ? "" : ", " + Utils.valNull(AccountCode_1, false)) + 
                (AccountName_1 == null ? "" : ", " + Utils.valNull(AccountName_1, false)) + 
                (ClosedDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(ClosedDate_1))) + 
                (ClosedDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(ClosedDate_2))) + 
                (DetailsTable_1 == null ? "" : ", " + Utils.valNull(DetailsTable_1, false)) + 
                (IsPostingAllowed_1 == null ? "" : ", " + Utils.valNull(IsPostingAllowed_1.ToString(), true)) + 
                (IsExpense_1 == null ? "" : ", " + Utils.valNull(IsExpense_1.ToString(), true)) + 
                (IsRevenue_1 == null ? "" : ", " + Utils.valNull(IsRevenue_1.ToString(), true)) + 
                (IsAsset_1 == null ? "" : ", " + Utils.valNull(IsAsset_1.ToString(), true)) + 
                (IsLiability_1 == null ? "" : ", " + Utils.valNull(IsLiability_1.ToString(), true)) + ")";
        }
    } // GLChart_Search Service Class
} // namespace 
