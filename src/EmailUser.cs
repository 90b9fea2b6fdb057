/*
 * Maps one row of dbo.tbEmailUser, an email address with a role, and builds text and SQL for it.
 * Properties hold the columns, and the ToString family renders them as query-string or comma text.
 * EmailReportListEmailUserFKs queries the link rows that point back at this user. The static
 * builders produce EXEC statements for the EmailUser_ procedures, prefixed by SysDataSP. There are
 * no parent lookups, so withParents changes nothing in the output.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table(@"tbEmailUser", Schema = @"dbo")]
    public partial class EmailUser
    {
        // Column names that the DTO readers look up (rdr[EmailUser.keyX]).
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyEmailAddress = "EmailAddress";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        public const string keyUserRole = "UserRole";
        public EmailUser()
        {

        }

		#region Variables Poperties Gets and Sets

		/// <summary>
		/// Backing fields are hidden from the debugger; the properties at the end of the class pass
		/// values straight through.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  string _EmailAddress;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  string _UserRole;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  long _SysRowVersion;

		/// <summary>
		/// Static procedure prefix shared by every EmailUser call in the process; it is separate
		/// from the prefix in EmailReportList.
		/// </summary>
		private static string sysDataSP = "SPs.";

        public string _ModelName { get { return "EmailUser"; } }
        public string _TableName { get { return "tbEmailUser"; } }
        public string _SelectSQL
        {
            get
            {
                return @"
   SELECT 
      [tbEmailUser].[EntryID]
    , [tbEmailUser].[EmailAddress]
    , [tbEmailUser].[UserRole]
    , [tbEmailUser].[CreatedBy]
    , [tbEmailUser].[CreatedOn]
    , [tbEmailUser].[UpdatedBy]
    , [tbEmailUser].[UpdatedOn]
    , [tbEmailUser].[IsDeleted]
    , [tbEmailUser].[SysRowVersion]
    FROM [dbo].[tbEmailUser] [tbEmailUser]";
        }
    }

		#endregion

		#region Standard Overrides

        /// <summary>
        /// Flattens the URL form into a comma list: EntryID 7, UserRole 'Admin', IsDeleted true and
        /// SysRowVersion 2 give ',id=7,UserRole=Admin,IsDeleted=True,SysRowVersion=2'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""",@"'").Replace(@"&",@",").Replace("?","");
        }
        
        /// <summary>
        /// withParents is passed on, but ToStringUrlParameters ignores it here; the result is
        /// ToString's text with '[' turned into 'None' and ']' into '^'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"""",@"'").Replace(@"&",@",").Replace(@"?",@"").Replace(@"[",@"None").Replace(@"]",@"^");
        }

        /// <summary>
        /// id appears when EntryID is 1 or more, otherwise new=true. EmailAddress and UserRole
        /// appear only when non-empty, and the nullable audit values only when set. IsDeleted and
        /// SysRowVersion always appear, and dates follow the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID >= 1 ? ("&id=" + EntryID + "") : "&new=true")
            + (String.IsNullOrEmpty(EmailAddress) ? "" : ("&EmailAddress=" + EmailAddress + ""))
            + (string.IsNullOrEmpty(UserRole) ? "" : ("&UserRole=" + UserRole + ""))
            + (!CreatedBy.HasValue ? "" : ("&CreatedBy=" + CreatedBy + ""))
            + (!CreatedOn.HasValue ? "" : ("&CreatedOn=" + CreatedOn + ""))
            + (!UpdatedBy.HasValue ? "" : ("&UpdatedBy=" + UpdatedBy + ""))
            + (!UpdatedOn.HasValue ? "" : ("&UpdatedOn=" + UpdatedOn + ""))
            + "&IsDeleted=" + IsDeleted + ""
            + "&SysRowVersion=" + SysRowVersion + ""
            + "";
        }

        /// <summary>
        /// Drops '?' and every '&amp;', so '?&amp;id=7&amp;IsDeleted=True' becomes
        /// 'id=7IsDeleted=True'.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&id=new",@"").Replace("&","");
        }

		#endregion

		#region Insert Update Delete Async

		#endregion

		#region Child
        /// <summary>
        /// Runs a fresh query on every call, with no caching, for link rows whose EmailUserFK
        /// equals this EntryID. 'WHERE 1 = 1 AND' lets sqlFilter follow after a newline as a
        /// fragment that continues the clause, such as 'AND x.IsDeleted = 0'. With the default
        /// empty filter, every matching row is returned whatever its IsDeleted value. An unsaved
        /// user with EntryID 0 asks for rows with EmailUserFK = 0.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<EmailReportList>> EmailReportListEmailUserFKs(string sqlFilter = "")
        {
         return await DTO.EmailReportList("SELECT x.* FROM [dbo].[tbEmailReportList] x WHERE 1 = 1 AND x.EmailUserFK = " + EntryID + "\n " + sqlFilter);
        }

        #endregion

		#region Statics

        /// <summary>
        /// The setter is public and the getter private, so callers can change the prefix but only
        /// this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @"EmailUser_QPL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
      , @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst (int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailUser_QP_First @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailUser_QP_Last @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailUser_QP_Previous @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailUser_QP_Next @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string EmailAddress { get { return _EmailAddress; } set { _EmailAddress = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string UserRole { get { return _UserRole; } set { _UserRole = value; } }
    }
}
