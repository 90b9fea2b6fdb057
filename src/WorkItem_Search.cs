/*
 * Builds the text of a T-SQL exec call to a stored procedure, passing the current session's user
 * entry ID and session ID first and then a named parameter for each search filter that has a
 * value.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WorkItem_Search
    {
        /// <summary>
        /// Spliced straight into the statement; the Bind attribute stops the MVC model binder from
        /// filling it from a request, and the private getter leaves Search as its only reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_Sys_Read_Data";

        public string Search()
        {
            // Null filters are skipped, in this fixed order; numeric filters pass true to valNull
            // and the name filter passes false.
            return
                "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (WorkItemName_1 == null ? "" : ", @WorkItemName_1 = " + Utils.valNull(WorkItemName_1, false))
                + (ParentFK_1 == null ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true))
                + (BelongsTo_1 == null ? "" : ", @BelongsTo_1 = " + Utils.valNull(BelongsTo_1.ToString(), true))
                + (BelongsTo_2 == null ? "" : ", @BelongsTo_2 = " + Utils.valNull(BelongsTo_2.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Each property maps to the procedure parameter of the same name prefixed with @.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public string WorkItemName_1 { get; set; }
        public int? BelongsTo_1 { get; set; }
        public int? BelongsTo_2 { get; set; }
    }
}
