/*
 * Builds a text command that runs a stored procedure with the session's user entry ID and session
 * ID, adding a named parameter for each search filter that is set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ResourceType_Search
    {


        public ResourceType_Search()
        {
        }

        /// <summary>
        /// The class-level Bind attribute keeps this out of MVC model binding, and its private
        /// getter leaves Search as its only reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSysData";

        public string Search()
        {
            // Unset filters add nothing; with only EntryID_1 = 5, the text ends with ",@EntryID_1
            // = " plus Utils.valNull's result for "5".
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
             + ((EntryID_1.HasValue) ? (",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "")
             + ((EntryID_2.HasValue) ? (",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "")
             + ((ResourceTypeName_1 == null) ? "" : (",@ResourceTypeName_1 = " + Utils.valNull(ResourceTypeName_1, false)))
             + "";
        }





        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ResourceTypeName_1 { get; set; }
    }
}
