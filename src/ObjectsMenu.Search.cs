/*
 * Builds the text of an exec command that runs a stored procedure with SysAction 'Search', passing
 * the session's user entry and session values first and then one named parameter per filter
 * property that is set. Callers fill the nullable filters, then call Search and run the returned
 * string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ObjectsMenu_Search
    {
        /// <summary>
        /// The Bind exclusion stops MVC model binding from replacing this procedure name.
        /// </summary>
        private string  sysDataSP = "[spObjectsMenu_]";
        public ObjectsMenu_Search() { }

        /// <summary>
        /// The getter is private, so code outside the class can set the name but not read it back.
        /// </summary>
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public String Search() {

            // A null filter adds nothing, so the procedure uses its own default; with only
            // EntryID_1 and ParentFK_2 set, just those two clauses follow @SessionID, in this
            // fixed order.
            return "exec " + SysDataSP + " @SysAction = 'Search',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
                + (Roots_1 == null ? "" : (", @Roots_1 = " + Utils.valNull(Roots_1.ToString(), true)))
                + (Roots_2 == null ? "" : (", @Roots_2 = " + Utils.valNull(Roots_2.ToString(), true)))
                + (ParentFK_1 == null ? "" : (", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)))
                + (ParentFK_2 == null ? "" : (", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true)))
                + (ObjectsFK_1 == null ? "" : (", @ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true)))
                + (ObjectsFK_2 == null ? "" : (", @ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true)))
                + (MenuName_1 == null ? "" : (", @MenuName_1 = " + Utils.valNull(MenuName_1, false)))
                ;
        }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? EntryID_1 { get; set; }
    /// <summary>
    /// The _1 and _2 filters are passed as separate parameters, while MenuName has only a _1 form.
    /// </summary>
    public int? EntryID_2 { get; set; }
    public string MenuName_1 { get; set; }
    public int? ObjectsFK_1 { get; set; }
    public int? ObjectsFK_2 { get; set; }
    public int? ParentFK_1 { get; set; }
    public int? ParentFK_2 { get; set; }
    public int? Roots_1 { get; set; }
    public int? Roots_2 { get; set; }
}
}
