using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class LicensedActivity_Search
    {
        #region Defaults
		string defaultOrder = "EntryID";
            
        #endregion
        
        #region Constructors
        
        #endregion

        #region Methods
        public string Search()
        {
            // Builds the LicensedActivity-Search command from the session's user id and quoted
            // session id, then one parameter per set filter: the EntryID, LicensedActivityTypeFK
            // and LicensedCustomerFK pairs and ActivitySummary_1. Null filters add nothing, and
            // SysDataSP must be set first. Only ActivitySummary_1 passes false to Utils.valNull;
            // the key filters pass true.
            return " exec "+ SysDataSP + " @cmd='LicensedActivity-Search'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) + 
			(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)) + 
			(LicensedActivityTypeFK_1 == null ? "" : ",@LicensedActivityTypeFK_1=" + Utils.valNull(LicensedActivityTypeFK_1.ToString(),true)) + 
			(LicensedActivityTypeFK_2 == null ? "" : ",@LicensedActivityTypeFK_2=" + Utils.valNull(LicensedActivityTypeFK_2.ToString(),true)) + 
			(LicensedCustomerFK_1 == null ? "" : ",@LicensedCustomerFK_1=" + Utils.valNull(LicensedCustomerFK_1.ToString(),true)) + 
			(LicensedCustomerFK_2 == null ? "" : ",@LicensedCustomerFK_2=" + Utils.valNull(LicensedCustomerFK_2.ToString(),true)) + 
			(ActivitySummary_1 == null ? "" : ",@ActivitySummary_1=" + Utils.valNull(ActivitySummary_1,false)) ;
        }
        #endregion
    }
}
