/*
 * Builds the text of a SQL query for searching download folders: a fixed prefix with the procedure
 * name, a deleted-flag check and a session access check, then one "and" clause for each search
 * field that has a value. Unset fields add nothing, so an empty model yields only the fixed
 * prefix.
 */
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DownloadFolder_Search
    {
        private string _SysDataSPName = "";

        public string Search()
        {
            // The session user entry ID and session ID are read at call time and fall back to an
            // empty string when missing.
            return "exec " + SysDataSP + " * from "
                + " where IsDeleted = '0'"
                + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + (!EntryID_1.HasValue ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (FolderName_1 == null ? "" : " and FolderName like " + Utils.valNull(FolderName_1, false))
                + (!ParentFK_1.HasValue ? "" : " and ParentFK >= " + Utils.valNull(ParentFK_1.ToString(), true))
                + (!ParentFK_2.HasValue ? "" : " and ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), true))
                + (!IsPublic_1.HasValue ? "" : " and IsPublic = " + Utils.valNull(IsPublic_1.ToString(), true))
                + (!IsEmployee_1.HasValue ? "" : " and IsEmployee = " + Utils.valNull(IsEmployee_1.ToString(), true))
                + (!IsCustomer_1.HasValue ? "" : " and IsCustomer = " + Utils.valNull(IsCustomer_1.ToString(), true))
                + "";
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FolderName_1 { get; set; }
        public bool? IsCustomer_1 { get; set; }
        public bool? IsEmployee_1 { get; set; }
        public bool? IsPublic_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        /// <summary>
        /// The Bind attribute keeps MVC model binding from filling this from request data, so code
        /// must set it before Search runs.
        /// </summary>
        public string SysDataSP { get; set; }
    }

}
