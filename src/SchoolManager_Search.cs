/*
 * Builds a SQL EXEC command string for a stored procedure named from SysDataSP plus "_Search",
 * passing the current user and session from session state and whichever of six optional integer
 * filters are set. Unset filters are left out of the parameter list. SysDataSP can be set from
 * outside but read only inside the class, and MVC binding skips it.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /* Search */
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolManager_Search
    {
        public SchoolManager_Search() { }
        /// <summary>
        /// nameof yields the member's name as text, so by default Search calls
        /// "dbo.tbSchoolManager_PERI_Search".
        /// </summary>
        private string _SysDataSP = nameof(Sys.System.tbSchoolManager_PERI); 
        /// <summary>
        /// Callers can redirect the prefix but never read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    
        public string Search()
        {
            // Each optional piece starts with ", ", so the list stays well formed for any mix of
            // set filters; with only SchoolFK_1 = 5, the string ends "@SessionID=…, @SchoolFK_1="
            // plus valNull's result for "5".
            return "EXEC dbo." + SysDataSP + "_Search" +
                " @UserFK="      + Utils.GetSessionValue(Sessions.UserEntryID     ) +
                ", @SessionID="  + Utils.GetSessionValue(Sessions.SessionID       ) +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1="   + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2="   + Utils.valNull(EntryID_2.ToString(), true)) +
                (!SchoolFK_1.HasValue ? "" : ", @SchoolFK_1="   + Utils.valNull(SchoolFK_1.ToString(), true)) +
                (!SchoolFK_2.HasValue ? "" : ", @SchoolFK_2="   + Utils.valNull(SchoolFK_2.ToString(), true)) +
                (!NoncorporateFK_1.HasValue ? "" : ", @NoncorporateFK_1="   + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (!NoncorporateFK_2.HasValue ? "" : ", @NoncorporateFK_2="   + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
            "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Each _1/_2 pair goes to the procedure as two separate named parameters.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? SchoolFK_1 { get; set; }
        public int? SchoolFK_2 { get; set; }
    }
}
