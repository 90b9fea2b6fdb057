/*
 * Maps a row of tbObjectsMenuRole linking one object menu to one ACL role, and builds the text of
 * stored-procedure calls that list and step through such rows. The static methods share one
 * procedure name, sysDataSP, and stamp each call with the session's user entry id and session id.
 * ToStringUrlParameters is the single serializer; ToString, ToStringJson and ToStringUrl only
 * rewrite its output with character replacements. The parent properties load their ObjectsMenu or
 * ACLRole through DTO on first use and keep it, so serializing with parents can trigger those
 * lookups.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbObjectsMenuRole", Schema = "dbo")]
    public partial class ObjectsMenuRole
    {
        public ObjectsMenuRole() { }
        /// <summary>
        /// These return fixed strings that never depend on the row's values.
        /// </summary>
        public String _ModelName { get => "ObjectsMenuRole"; }
        public String _TableName { get => "tbObjectsMenuRole"; }
        public String _SelectSQL { get => "select * from xObjectsMenuRole_"; }
        /// <summary>
        /// Because the field is static, one procedure name is shared by every call the static
        /// methods below build, and changing it through SysDataSP affects them all.
        /// </summary>
        private static string sysDataSP = "[spObjectsMenuRole_]";
        /// <summary>
        /// Uses the shallow form without parents. For example, "{entryID=5&amp;aCLRoleFK=3&amp;}"
        /// becomes "^entryID=5&amp;aCLRoleFK=3&amp;}", then "^entryID=5&amp;aCLRoleFK=3&amp;{",
        /// then "^entryID=5aCLRoleFK=3{" once every ampersand is dropped, including any inside
        /// values.
        /// </summary>
        public override String ToString() { return ToStringUrlParameters()
    .Replace("{", "^")
    .Replace("}", "{")
    .Replace("&", ""); }
        
        /// <summary>
        /// Unlike ToString, this defaults to including parents, so the parents' serializations are
        /// nested inside. Braces are swapped the same way, and any comma or colon anywhere in the
        /// text becomes "&amp;&amp;" or "==".
        /// </summary>
        public String ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents)
    .Replace("{", "^")
    .Replace("}", "{")
    .Replace(",", "&&")
    .Replace(":", "==")
    .Replace("}\"", "!")
    ; }
        
        /// <summary>
        /// Produces a brace-wrapped list of name=value pairs, each ending in '&amp;'. EntryID and
        /// either key below 1 are left out. With withParents true, a key is replaced by the
        /// parent's own serialization, read through the lazy parent property, so the output nests.
        /// Null nullable columns and a null or empty SysRef are written as the word null rather
        /// than omitted.
        /// </summary>
        public String ToStringUrlParameters(bool withParents=false)
        {
            return @"{"
                + (EntryID < 1 ? ("") : ("entryID=" + EntryID.ToString() + @"&"))
 //.. many to one       
+ (ObjectsMenuFK < 1 ? ("") : (withParents?("objectsMenuObjectsMenuFK=" + ObjectsMenuObjectsMenuFK.ToStringUrlParameters(withParents) + @"&"):("objectsMenuFK=" + ObjectsMenuFK.ToString() + @"&")))
//.. many to one       
+ (ACLRoleFK < 1 ? ("") : (withParents?("aCLRoleACLRoleFK=" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + @"&"):("aCLRoleFK=" + ACLRoleFK.ToString() + @"&")))

                + (CreatedBy == null ? ("createdBy=null&") : ("createdBy=" + CreatedBy.ToString() + @"&"))
                + (CreatedOn == null ? ("createdOn=null&") : ("createdOn=" + CreatedOn.ToString() + @"&"))
                + (UpdatedBy == null ? ("updatedBy=null&") : ("updatedBy=" + UpdatedBy.ToString() + @"&"))
                + (UpdatedOn == null ? ("updatedOn=null&") : ("updatedOn=" + UpdatedOn.ToString() + @"&"))
                + "isDeleted=" + IsDeleted.ToString() + @"&"
                + "sysRowVersion=" + SysRowVersion.ToString() + @"&"
                + (String.IsNullOrEmpty(SysRef) ? ("sysRef=null&") : ("sysRef=" + SysRef + @"&"))
                + "}";
        }
        
        /// <summary>
        /// Strips braces and ampersands and leaves no separator, so
        /// "{entryID=5&amp;aCLRoleFK=3&amp;}" becomes "entryID=5aCLRoleFK=3".
        /// </summary>
        public String ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");}
        /// <summary>
        /// Outside code can redirect every generated call to another procedure, but only this class
        /// reads the name.
        /// </summary>
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value;}
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) {

            return "exec " + SysDataSP + " @SysAction = 'All',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "@Search = " + Utils.valNull(search) + ","
            + "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +","
            + "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +""
            ;}
        
        public static String RowFirst(int id, String search = "") {

            return "exec " + SysDataSP + " @SysAction = 'Row/first',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "@Search = " + Utils.valNull(search) + ","
                + "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;}
        
        public static String RowLast(int id, String search = "") {

            return "exec " + SysDataSP + " @SysAction = 'Row/last',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "@Search = " + Utils.valNull(search) + ","
                + "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;}
        
        public static String RowPrevious(int id, String search = "") {

            return "exec " + SysDataSP + " @SysAction = 'Row/previous',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "@Search = " + Utils.valNull(search) + ","
                + "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;}
        
        public static String RowNext(int id, String search = "") {

            return "exec " + SysDataSP + " @SysAction = 'Row/next',@EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "@Search = " + Utils.valNull(search) + ","
                + "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;}


        /// <summary>
        /// These caches for the parent objects are filled on the first read of the matching
        /// property and are never cleared in this class.
        /// </summary>
        private ObjectsMenu objectsMenuObjectsMenuFK;
        private ACLRole aCLRoleACLRoleFK;

        /// <summary>
        /// Returns null without a lookup when ObjectsMenuFK is below 1. Otherwise the first read
        /// asks DTO.ObjectsMenu_X for "xObjectsMenu_" plus the key, e.g. "xObjectsMenu_12", and
        /// keeps the first result. A null result is not kept, so the next read asks again. A cached
        /// object is returned even if ObjectsMenuFK has changed since.
        /// </summary>
        [InverseProperty("ObjectsMenuRoleObjectsMenuFKs")]
        [ForeignKey("ObjectsMenuFK")]
        public virtual ObjectsMenu ObjectsMenuObjectsMenuFK {get { return ObjectsMenuFK >= 1 ? (objectsMenuObjectsMenuFK ?? (objectsMenuObjectsMenuFK = DTO.ObjectsMenu_X("xObjectsMenu_" + (ObjectsMenuFK).ToString()).FirstOrDefault())): null;} }
        
        /// <summary>
        /// Follows the same lazy pattern for the role, keyed as "xACLRole_" plus ACLRoleFK.
        /// </summary>
        [InverseProperty("ObjectsMenuRoleACLRoleFKs")]
        [ForeignKey("ACLRoleFK")]
        public virtual ACLRole ACLRoleACLRoleFK {get { return ACLRoleFK >= 1 ? (aCLRoleACLRoleFK ?? (aCLRoleACLRoleFK = DTO.ACLRole_X("xACLRole_" + (ACLRoleFK).ToString()).FirstOrDefault())): null;} }
        
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int ACLRoleFK { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public int EntryID { get; set; }
	    /// <summary>
	    /// IsDeleted and SysRowVersion are not nullable, so ToStringUrlParameters always writes
	    /// their values.
	    /// </summary>
	    public bool IsDeleted { get; set; }
	    public int ObjectsMenuFK { get; set; }
	    public string SysRef { get; set; }
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	}
}
