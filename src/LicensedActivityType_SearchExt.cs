/*
 * Builds a T-SQL exec command string for the stored procedure whose name is held in SysDataSP,
 * with the command fixed to LicensedActivityType-Search. The user and session ids are read from
 * session state, and each filter property is appended as a named parameter only when it is
 * non-null.
 */
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicensedActivityType_Search
    {
        #region Defaults
		string defaultOrder = "EntryID";
            
        #endregion
        
        #region Constructors
        
        #endregion

        #region Methods
        public string Search()
        {
            // Only SessionID is wrapped in quotes here. The numeric filters go through valNull
            // with true and the name filter with false. With all filters null, the command ends
            // after the quoted session id.
            return " exec "+ SysDataSP + " @cmd='LicensedActivityType-Search'" +
			",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
			",@Sessionid='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +"'"+
			(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) + 
			(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)) + 
			(LicensedActivityTypeName_1 == null ? "" : ",@LicensedActivityTypeName_1=" + Utils.valNull(LicensedActivityTypeName_1,false)) + 
			(ParentFK_1 == null ? "" : ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(),true)) + 
			(ParentFK_2 == null ? "" : ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(),true)) ;
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// This is the only string filter, so an empty string still counts as set and is appended.
        /// </summary>
        public string LicensedActivityTypeName_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
