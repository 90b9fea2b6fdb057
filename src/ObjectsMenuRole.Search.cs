/*
 * Builds an exec command string for a Search on the menu-role procedure, starting with the
 * session's user entry and session values and then adding only the filter parameters whose
 * properties are non-null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ObjectsMenuRole_Search
    {
        /// <summary>
        /// The Bind exclusion keeps model binding from overwriting this procedure name.
        /// </summary>
        private string  sysDataSP = "[spObjectsMenuRole_]";
        public ObjectsMenuRole_Search() { }

        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public String Search() {

            // Parameters always appear in this order, each as ", @Name = value", so with only
            // ACLRoleFK_1 set the string ends right after the @ACLRoleFK_1 clause.
            return "exec " + SysDataSP + " @SysAction = 'Search',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
                + (ObjectsMenuFK_1 == null ? "" : (", @ObjectsMenuFK_1 = " + Utils.valNull(ObjectsMenuFK_1.ToString(), true)))
                + (ObjectsMenuFK_2 == null ? "" : (", @ObjectsMenuFK_2 = " + Utils.valNull(ObjectsMenuFK_2.ToString(), true)))
                + (ACLRoleFK_1 == null ? "" : (", @ACLRoleFK_1 = " + Utils.valNull(ACLRoleFK_1.ToString(), true)))
                + (ACLRoleFK_2 == null ? "" : (", @ACLRoleFK_2 = " + Utils.valNull(ACLRoleFK_2.ToString(), true)))
                ;
        }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? ACLRoleFK_1 { get; set; }
    /// <summary>
    /// All six filters are nullable ints, and each is passed through valNull with true.
    /// </summary>
    public int? ACLRoleFK_2 { get; set; }
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
    public int? ObjectsMenuFK_1 { get; set; }
    public int? ObjectsMenuFK_2 { get; set; }
}
}
