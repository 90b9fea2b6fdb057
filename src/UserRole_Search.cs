/*
 * Builds the text of a stored-procedure call that searches user-role rows, filtered by optional
 * bounds on three integer columns. Callers set the bound properties and SysDataSP, then call
 * Search, which also reads the current user's entry ID and session ID from session state.
 * SysDataSP is excluded from MVC model binding, so it must be set in code.
 */
using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UserRole_Search
    {
        String _TableName = "tbUserRole";

        /// <summary>
        /// The debugger hides the backing fields, so only the matching properties show up when
        /// debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDataFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDataFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ACLRoleFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ACLRoleFK_2;

        public UserRole_Search()
        {

        }

        /// <summary>
        /// Returns the command text only and runs nothing, so the caller must execute it.
        /// </summary>
        public String Search()
        {
            // Each bound with a value adds an inclusive AND clause to @search. For example,
            // EntryID_1=5 alone yields one ">=" clause on EntryID, and with no bounds set @search
            // is empty. SYS_NEG_ONE is passed as the default for the user entry ID.
            return "EXEC " + SysDataSP + " @WebMethod=N'ALL', @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, GlobalConfig.SYS_NEG_ONE)
                + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=N'"
                + (!EntryID_1.HasValue ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (!UserDataFK_1.HasValue ? "" : " AND UserDataFK >= " + Utils.valNull(UserDataFK_1.ToString(), true))
                + (!UserDataFK_2.HasValue ? "" : " AND UserDataFK <= " + Utils.valNull(UserDataFK_2.ToString(), true))
                + (!ACLRoleFK_1.HasValue ? "" : " AND ACLRoleFK >= " + Utils.valNull(ACLRoleFK_1.ToString(), true))
                + (!ACLRoleFK_2.HasValue ? "" : " AND ACLRoleFK <= " + Utils.valNull(ACLRoleFK_2.ToString(), true))
                + "'";
        }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ACLRoleFK_1 { get { return _ACLRoleFK_1; } set { _ACLRoleFK_1 = value; } }
        /// <summary>
        /// Each _1 property is a lower bound and each _2 property an upper bound, and either can be
        /// null on its own.
        /// </summary>
        public int? ACLRoleFK_2 { get { return _ACLRoleFK_2; } set { _ACLRoleFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? UserDataFK_1 { get { return _UserDataFK_1; } set { _UserDataFK_1 = value; } }
        public int? UserDataFK_2 { get { return _UserDataFK_2; } set { _UserDataFK_2 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
