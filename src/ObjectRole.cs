/*
 * Maps one tbObjectRole row, which ties an ACLRoleFK to an ObjectsFK with six permission flags,
 * audit columns and a row version. ToStringUrlParameters is the single serializer; ToString,
 * ToStringJson and ToStringUrl only rewrite its output. The parent properties load the linked
 * ACLRole and Objects rows through DTO queries on first use and keep them in private fields. The
 * static methods build EXEC strings for the stored procedure named by SysDataSP, always sending
 * the session user and session ID. ObjectRole_Search builds the same kind of call, but only with
 * the filter values that are set.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbObjectRole", Schema = "dbo")]
    public partial class ObjectRole
    {
        #region Properties

        public string _ModelName { get { return "ObjectRole"; } }
        public string _TableName { get { return "tbObjectRole"; } }
        /// <summary>
        /// The select statement reads LCV_ObjectRole, not the tbObjectRole table named by
        /// _TableName and the Table attribute.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM LCV_ObjectRole"; } }

        /// <summary>
        /// The fields from here to sysRef are hidden from the debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int aCLRoleFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int objectsFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canRead;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canReadAll;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canInsert;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canUpdate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canDelete;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool canExecute;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private string notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int? createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private DateTime? createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int? updatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private DateTime? updatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool isDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private long sysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private string sysRef;

        #endregion

        #region Presenters

        /// <summary>
        /// Uses the parameter string without parents and turns %3a into ":" and %27 into "'". It
        /// then drops every "&amp;", so the pairs run together, as in
        /// "?EntryID=5ACLRoleFK=2CanRead=True...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("%3a", ":").
                                           Replace("%27", "'").
                                           Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each parent's own parameter string is embedded.
        /// The "//" that ends each parent segment becomes "{", "=" becomes ":" and "&amp;" becomes
        /// ",".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("%3a", ":").
                                           Replace("%27", "'").
                                           Replace("//", "{").
                                           Replace("=", ":").
                                           Replace("&", ",");
        }

        /// <summary>
        /// Emits "Name=value&amp;" pairs in a fixed column order with a trailing "&amp;". EntryID
        /// appears only when it is at least 1, and each FK is left out when it is below 1. Nullable
        /// columns and empty strings are left out, but the flags, IsDeleted and SysRowVersion are
        /// always written. With withParents, an FK is replaced by its parent's string plus
        /// "//&amp;", which triggers the parent load. Example: EntryID 5, ACLRoleFK 2, no parents,
        /// all flags false gives
        /// "?EntryID=5&amp;ACLRoleFK=2&amp;CanRead=False&amp;...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                   (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "")+
                   (this.ACLRoleFK < 1 ? "" : (withParents ? "ACLRoleACLRoleFK=" + this.ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "//&" : "ACLRoleFK=" + this.ACLRoleFK.ToString() + "&")) +
                   (this.ObjectsFK < 1 ? "" : (withParents ? "ObjectsObjectsFK=" + this.ObjectsObjectsFK.ToStringUrlParameters(withParents) + "//&" : "ObjectsFK=" + this.ObjectsFK.ToString() + "&")) +
                   "CanRead=" + this.CanRead.ToString() + "&" + 
                   "CanReadAll=" + this.CanReadAll.ToString() + "&" + 
                   "CanInsert=" + this.CanInsert.ToString() + "&" + 
                   "CanUpdate=" + this.CanUpdate.ToString() + "&" + 
                   "CanDelete=" + this.CanDelete.ToString() + "&" + 
                   "CanExecute=" + this.CanExecute.ToString() + "&" + 
                   (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                   (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                   (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                   (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                   (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + this.IsDeleted.ToString() + "&" + 
                   "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + 
                   (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                   "";
        }

        /// <summary>
        /// Removes every "?" and "&amp;", including any that occur inside Notes or SysRef values.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Parents

        /// <summary>
        /// Returns null when ACLRoleFK is below 1. Otherwise the first read runs the DTO query and
        /// caches the first row in aCLRole. If no row matches, the cache stays null and every read
        /// queries again. Changing ACLRoleFK after a load keeps returning the cached parent.
        /// </summary>
        [ForeignKey("ACLRoleFK")]
        [InverseProperty("ObjectRoleACLRoleFKs")]
        public virtual ACLRole ACLRoleACLRoleFK { get { return this.ACLRoleFK<1 ? null : this.aCLRole ?? (this.aCLRole = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID = "+this.ACLRoleFK.ToString()).FirstOrDefault()); } } 
        private ACLRole aCLRole;

        /// <summary>
        /// Follows the same lazy-load and caching rules as ACLRoleACLRoleFK, keyed by ObjectsFK and
        /// cached in objects.
        /// </summary>
        [ForeignKey("ObjectsFK")]
        [InverseProperty("ObjectRoleObjectsFKs")]
        public virtual Objects ObjectsObjectsFK { get { return this.ObjectsFK<1 ? null : this.objects ?? (this.objects = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = "+this.ObjectsFK.ToString()).FirstOrDefault()); } } 
        private Objects objects;

        #endregion

        #region SPs

        /// <summary>
        /// This is static, so setting SysDataSP changes the procedure for every later ALL and Row
        /// call in the process.
        /// </summary>
        private static string sysDataSP = "ObjectRole_SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + Models.ObjectRole.SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" +  Utils.GetSessionValue(Sessions.SessionID) + "'," +
                @" @Search=" +  Utils.valNull(search) + "," +
                @" @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                @" @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + 
                "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + Models.ObjectRole.SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" +  Utils.GetSessionValue(Sessions.SessionID) + "'," +
                @" @Search=" +  Utils.valNull(search) + "," +
                @" @EntryID=" + id.ToString(CultureInfo.InvariantCulture) + 
                "";
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + Models.ObjectRole.SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" +  Utils.GetSessionValue(Sessions.SessionID) + "'," +
                @" @Search=" +  Utils.valNull(search) + "," +
                @" @EntryIDlast=" + id.ToString(CultureInfo.InvariantCulture) + 
                "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + Models.ObjectRole.SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" +  Utils.GetSessionValue(Sessions.SessionID) + "'," +
                @" @Search=" +  Utils.valNull(search) + "," +
                @" @EntryIDpre=" + id.ToString(CultureInfo.InvariantCulture) + 
                "";
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + Models.ObjectRole.SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" +  Utils.GetSessionValue(Sessions.SessionID) + "'," +
                @" @Search=" +  Utils.valNull(search) + "," +
                @" @EntryIDnext=" + id.ToString(CultureInfo.InvariantCulture) + 
                "";
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ACLRoleFK { get; set; }
        public bool CanDelete { get; set; }
        public bool CanExecute { get; set; }
        public bool CanInsert { get; set; }
        public bool CanRead { get; set; }
        public bool CanReadAll { get; set; }
        public bool CanUpdate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as having no key when the parameter string is built.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Values below 1 make ObjectsObjectsFK return null without querying.
        /// </summary>
        public int ObjectsFK { get; set; }
        /// <summary>
        /// This static wrapper reads and writes the shared sysDataSP field.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public string SysRef { get; set; }
        /// <summary>
        /// This is always written to the parameter string, even when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    #region SearchClass

    public partial class ObjectRole_Search
    {
        /// <summary>
        /// Fields ending in _1 and _2 hold two bounds per column, and a null means the column is
        /// not filtered.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? aCLRoleFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? objectsFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canRead_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canReadAll_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canInsert_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canUpdate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canDelete_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canExecute_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? aCLRoleFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? objectsFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canRead_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canReadAll_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canInsert_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canUpdate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canDelete_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? canExecute_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_2;

        /// <summary>
        /// This instance default names the same procedure as the static one on ObjectRole.
        /// </summary>
        private string sysDataSP = "ObjectRole_SysData";

        public ObjectRole_Search()
        {
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + 
                @" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @" @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (!this.EntryID_1.HasValue ? "" : "," + 
                @" @EntryID_1="+ Utils.valNull(this.EntryID_1.ToString(), true))+
                (!this.EntryID_2.HasValue ? "" : "," + 
                @" @EntryID_2="+ Utils.valNull(this.EntryID_2.ToString(), true))+

                (!this.ACLRoleFK_1.HasValue ? "" : "," + 
                @" @ACLRoleFK_1="+ Utils.valNull(this.ACLRoleFK_1.ToString(), true))+
                (!this.ACLRoleFK_2.HasValue ? "" : "," + 
                @" @ACLRoleFK_2="+ Utils.valNull(this.ACLRoleFK_2.ToString(), true))+

                (!this.ObjectsFK_1.HasValue ? "" : "," + 
                @" @ObjectsFK_1="+ Utils.valNull(this.ObjectsFK_1.ToString(), true))+
                (!this.ObjectsFK_2.HasValue ? "" : "," + 
                @" @ObjectsFK_2="+ Utils.valNull(this.ObjectsFK_2.ToString(), true))+

                (!this.CanRead_1.HasValue ? "" : "," + 
                @" @CanRead_1="+ Utils.valNull(this.CanRead_1.ToString(), true))+

                (!this.CanReadAll_1.HasValue ? "" : "," + 
                @" @CanReadAll_1="+ Utils.valNull(this.CanReadAll_1.ToString(), true))+

                (!this.CanInsert_1.HasValue ? "" : "," + 
                @" @CanInsert_1="+ Utils.valNull(this.CanInsert_1.ToString(), true))+

                (!this.CanUpdate_1.HasValue ? "" : "," + 
                @" @CanUpdate_1="+ Utils.valNull(this.CanUpdate_1.ToString(), true))+

                (!this.CanDelete_1.HasValue ? "" : "," + 
                @" @CanDelete_1="+ Utils.valNull(this.CanDelete_1.ToString(), true))+

                (!this.CanExecute_1.HasValue ? "" : "," + 
                @" @CanExecute_1="+ Utils.valNull(this.CanExecute_1.ToString(), true))+

                (this.Notes_1 == null ? "" : "," + 
                @" @Notes_1="+ Utils.valNull(this.Notes_1, false))+
                "";
        }
    }

    #endregion

}
