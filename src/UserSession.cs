/*
 * Holds one tbUserSession row: address, user link, login and last-action times, password count,
 * session id, role and state flags, and an optional ACLRoleFK. It renders that row as text or as
 * stored-procedure command text. As in UserRole, ToStringUrlParameters writes the backed columns,
 * and ToString, ToStringJson and ToStringUrl reshape that output. The UserData and ACLRole parents
 * load on first read and are embedded when parents are requested. Static methods build EXEC text
 * for this class's own static SysDataSP, for paging and first, last, previous or next navigation.
 */
using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbUserSession", Schema = "dbo")]

    public partial class UserSession
    {
        public string _ModelName { get { return "UserSession"; } }
        public string _TableName { get { return "tbUserSession"; } }
        public string _SelectSQL { get { return "SYS_UserSession"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ipAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _UserDataFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _Logindate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PwdCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _LastDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _LastAction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SessionID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsReadOnly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsSMS;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsVoid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsAdminRole;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsEmployeeRole;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ACLRoleFK;

        private static String _SearchTableName = "";
        // name of the primary key column in the url parameters
        private static String PK = "EntryID";

        /// <summary>
        /// Removes every '&amp;' from the parameter string without parents, so the pairs run
        /// together after the '?'.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters().Replace(PK, "EntryID").Replace("?EntryID=", "?").Replace("&", "");

        }
        /// <summary>
        /// Includes parents by default and changes each '=' to ':' while keeping the '&amp;'
        /// separators.
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(PK, "EntryID").Replace("?EntryID=", "?")
              .Replace("=", ":").Replace("UserSessionUserDataFK", "UserDataUserDataFK").Replace("ACLRoleACLRoleFK", "ACLRoleACLRoleFK");
        }

        /// <summary>
        /// Logindate and LastDate are non-nullable, so they are always written, as the default
        /// DateTime text when never set. ipAddress, LastAction, SessionID and SysRef are dropped
        /// when empty. The five flags, IsDeleted and SysRowVersion always appear.
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        {
            // ACLRoleFK is nullable and tested only with HasValue, so a set value of 0 is still
            // written. With withParents it is looked up, and that ACLRole row must exist.
            return "?"
            + (EntryID >= 1 ? (EntryID >= 0 ? "&EntryID=" + EntryID.ToString() + "&" : "") : "")
            + (string.IsNullOrEmpty(ipAddress) ? "" : "&ipAddress=" + ipAddress + "&")
            + (UserDataFK < 1 ? "" : (!withParents ? "&UserDataFK=" + UserDataFK.ToString() + "&" : "&" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "&"))
            + "&Logindate=" + Logindate.ToString() + "&"
            + (!PwdCount.HasValue ? "" : "&PwdCount=" + PwdCount.ToString() + "&")
            + "&LastDate=" + LastDate.ToString() + "&"
            + (string.IsNullOrEmpty(LastAction) ? "" : "&LastAction=" + LastAction + "&")
            + (string.IsNullOrEmpty(SessionID) ? "" : "&SessionID=" + SessionID + "&")
            + "&IsReadOnly=" + IsReadOnly.ToString() + "&"
            + "&IsSMS=" + IsSMS.ToString() + "&"
            + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "&IsDeleted=" + IsDeleted.ToString() + "&"
            + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
            + "&IsVoid=" + IsVoid.ToString() + "&"
            + "&IsAdminRole=" + IsAdminRole.ToString() + "&"
            + "&IsEmployeeRole=" + IsEmployeeRole.ToString() + "&"
            + (!ACLRoleFK.HasValue ? "" : (!withParents ? "&ACLRoleFK=" + ACLRoleFK.ToString() + "&" : "&" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "&"))
            + "=";

        }
        /// <summary>
        /// Drops the '?' and every '&amp;', leaving directly joined pairs and the trailing "=".
        /// </summary>
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");

        }
        private UserData _UserDataUserDataFK;

        [InverseProperty("UserSessionUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                // UserDataFK follows the below-1 rule: no parent and no lookup.
                if (UserDataFK < 1)
                    return null;

                // Returns the cached parent or caches the first result that DTO.UserData_X gives
                // for the SELECT. A null result is not cached.
                return _UserDataUserDataFK ??
                (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK.ToString()).FirstOrDefault());
            }
        }


        private ACLRole _ACLRoleACLRoleFK;

        [InverseProperty("UserSessionACLRoleFKs")]
        [ForeignKey("ACLRoleFK")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get
            {
                // The only test is HasValue, so any set key, including 0 or a negative number,
                // triggers a lookup.
                if (!ACLRoleFK.HasValue)
                    return null;

                return _ACLRoleACLRoleFK ??
                (_ACLRoleACLRoleFK = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID = " + ACLRoleFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Null becomes empty and single quotes are doubled, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static String SqlText(String value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Passes GlobalConfig.SYS_NEG_ONE as the fallback for the user entry lookup and formats
        /// paging numbers in the invariant culture. SysDataSP must be set first, since a null name
        /// concatenates as empty.
        /// </summary>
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
        public int? ACLRoleFK { get { return _ACLRoleFK; } set { _ACLRoleFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Bookmark, Encrypt, DeviceToken and the last-location members have no backing field and
        /// are left out of ToStringUrlParameters, so no text form carries them.
        /// </summary>
        public string Bookmark { get; set; }
        public string Encrypt { get; set; }
        public string DeviceToken { get; set; }
        public decimal LastLatitude { get; set; }
        public decimal LastLongitude { get; set; }
        public DateTime LastLocationDateTime { get; set; }
        public bool IsAdminRole { get { return _IsAdminRole; } set { _IsAdminRole = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsEmployeeRole { get { return _IsEmployeeRole; } set { _IsEmployeeRole = value; } }
        public bool IsReadOnly { get { return _IsReadOnly; } set { _IsReadOnly = value; } }
        public bool IsSMS { get { return _IsSMS; } set { _IsSMS = value; } }
        public bool IsVoid { get { return _IsVoid; } set { _IsVoid = value; } }
        public String LastAction { get { return _LastAction; } set { _LastAction = value; } }
        public DateTime LastDate { get { return _LastDate; } set { _LastDate = value; } }
        /// <summary>
        /// Logindate and LastDate are never null, which is why the parameter string always includes
        /// them.
        /// </summary>
        public DateTime Logindate { get { return _Logindate; } set { _Logindate = value; } }
        public int? PwdCount { get { return _PwdCount; } set { _PwdCount = value; } }
        public String SessionID { get { return _SessionID; } set { _SessionID = value; } }
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int UserDataFK { get { return _UserDataFK; } set { _UserDataFK = value; } }
        public String ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
        /// <summary>
        /// CustomerPhoneFK, Mobile and Mail are likewise absent from every text form this class
        /// builds.
        /// </summary>
        public int? CustomerPhoneFK { get; set; }
        public string Mobile { get; set; }
        public string Mail { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
