/*
 * Maps one tbUserRole row, which pairs a UserDataFK with an ACLRoleFK, and turns it into text in
 * two ways. Instance members write the column values as a parameter string. ToString, ToStringJson
 * and ToStringUrl reshape that string, and it can embed parent rows that the two navigation
 * properties load on first read. Static members build EXEC text for the procedure named in
 * SysDataSP: paging through rows, or moving to the first, last, previous or next one. Each command
 * carries the session user, the session id and an escaped search value.
 */
using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbUserRole", Schema = "dbo")]

    public partial class UserRole
    {
        public string _ModelName { get { return "UserRole"; } }
        public string _TableName { get { return "tbUserRole"; } }
        public string _SelectSQL { get { return "SYS_UserRole"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _UserDataFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ACLRoleFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        private static String _SearchTableName = "tbUserRole";

        /// <summary>The primary key column of tbUserRole.</summary>
        private const String PK = "EntryID";

        /// <summary>
        /// Starts from the parameter string without parents and deletes every '&amp;', so the
        /// name=value pairs end up directly joined after the leading '?'.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters().Replace(PK, "EntryID").Replace("?EntryID=", "?").Replace("&", "");

        }
        /// <summary>
        /// Unlike ToStringUrlParameters, this includes parent rows by default. It keeps the '&amp;'
        /// separators and turns every '=' into ':', so "&amp;EntryID=5&amp;" becomes
        /// "&amp;EntryID:5&amp;" and the final "=" becomes ":".
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(PK, "EntryID").Replace("?EntryID=", "?")
              .Replace("=", ":").Replace("UserRoleUserDataFK", "UserDataUserDataFK").Replace("ACLRoleACLRoleFK", "ACLRoleACLRoleFK");
        }

        /// <summary>
        /// Each column becomes an "&amp;name=value&amp;" fragment after a leading "?", and the
        /// string ends with "=", so neighbouring fragments meet as "&amp;&amp;". Some columns are
        /// dropped: EntryID and the foreign keys below 1, nullable columns without a value, and an
        /// empty SysRef. IsDeleted and SysRowVersion are always written. For EntryID 5, no keys,
        /// IsDeleted false and SysRowVersion 3 the result is
        /// "?&amp;EntryID=5&amp;&amp;IsDeleted=False&amp;&amp;SysRowVersion=3&amp;=". Dates use the
        /// current culture's ToString.
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        {
            // With withParents, a foreign key of 1 or more is replaced by the parent's own
            // parameter string, which loads the parent. That parent row must exist, because the
            // method is called on the loaded object.
            return "?"
            + (EntryID >= 1 ? (EntryID >= 0 ? "&EntryID=" + EntryID.ToString() + "&" : "") : "")
            + (UserDataFK < 1 ? "" : (!withParents ? "&UserDataFK=" + UserDataFK.ToString() + "&" : "&" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "&"))
            + (ACLRoleFK < 1 ? "" : (!withParents ? "&ACLRoleFK=" + ACLRoleFK.ToString() + "&" : "&" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "&"))
            + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "&IsDeleted=" + IsDeleted.ToString() + "&"
            + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
            + "=";

        }
        /// <summary>
        /// Removes the '?' and every '&amp;', leaving the pairs joined with the trailing "=" kept.
        /// </summary>
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");

        }
        private UserData _UserDataUserDataFK;

        [InverseProperty("UserRoleUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                // A key below 1 means no parent, so no lookup is made.
                if (UserDataFK < 1)
                    return null;

                // Returns the cached parent if there is one. Otherwise it passes a SELECT by
                // EntryID to DTO.UserData_X and caches the first result. A null result leaves the
                // field null, so the next read queries again.
                return _UserDataUserDataFK ??
                (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK.ToString()).FirstOrDefault());
            }
        }


        private ACLRole _ACLRoleACLRoleFK;

        [InverseProperty("UserRoleACLRoleFKs")]
        [ForeignKey("ACLRoleFK")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get
            {
                // Same guard, cache and lookup steps as UserDataUserDataFK, against tbACLRole.
                if (ACLRoleFK < 1)
                    return null;

                return _ACLRoleACLRoleFK ??
                (_ACLRoleACLRoleFK = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID = " + ACLRoleFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Null becomes empty and each single quote is doubled so the value stays inside its N'...'
        /// literal, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static String SqlText(String value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @WebMethod=N'ALL', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
            + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ", @search=N'" + SqlText(search) + "'"
            + ", @Pageno=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @WebMethod=N'FIRST', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
                + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @search=N'" + SqlText(search) + "'"
                + ", @WebMethodEntryId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @WebMethod=N'LAST', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
                + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @search=N'" + SqlText(search) + "'"
                + ", @WebMethodEntryId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @WebMethod=N'PREV', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
                + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @search=N'" + SqlText(search) + "'"
                + ", @WebMethodEntryId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, String search = "")
        {
            return "EXEC " + SysDataSP + " @WebMethod=N'NEXT', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
                + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @search=N'" + SqlText(search) + "'"
                + ", @WebMethodEntryId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ACLRoleFK { get { return _ACLRoleFK; } set { _ACLRoleFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Setting a new UserDataFK does not clear a parent already cached by UserDataUserDataFK.
        /// </summary>
        public int UserDataFK { get { return _UserDataFK; } set { _UserDataFK = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
