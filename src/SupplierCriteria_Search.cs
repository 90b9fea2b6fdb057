/*
 * Collects optional filters for a supplier-criteria search and builds an exec command for the
 * procedure named by SysDataSP plus "_List"; SysDataSP is excluded from MVC binding, so code must
 * set it before calling Search.
 */
#region using

using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SupplierCriteria_Search
    {
        #region Properties

        //Table:tbSupplierCriteria SupplierCriteria_Search.cs

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CriteriaName_1 { get; set; }
        public string CriteriaName_2 { get; set; }

        #endregion Properties

        #region Search

        public string Search()
        {
            // User and session IDs are always passed, falling back to "0"; each filter is appended
            // only when non-null, so with just EntryID_1 = 5 the command ends with ", @pEntryID_1
            // = " plus Utils.valNull's result for "5".
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{(EntryID_1 == null ? "" : ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2 == null ? "" : ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))}{(CriteriaName_1 == null ? "" : ", @pCriteriaName_1 = " + Utils.valNull(CriteriaName_1))}";
        }

        #endregion Search
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
