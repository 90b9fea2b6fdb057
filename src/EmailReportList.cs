/*
 * Maps one row of dbo.tbEmailReportList, which links an EmailReport to an EmailUser through two
 * foreign-key integers, and builds text and SQL for that row. Plain properties hold the column
 * values. The two parent properties load and cache the referenced rows on first read. The ToString
 * family renders the values as query-string or comma text. The static builders produce EXEC
 * statements for procedures named with the shared SysDataSP prefix, and read the user and session
 * IDs through Utils.GetSessionValue on every call.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table(@"tbEmailReportList", Schema = @"dbo")]
    public partial class EmailReportList
    {
        // Column names that the DTO readers look up (rdr[EmailReportList.keyX]).
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyEmailReportFK = "EmailReportFK";
        public const string keyEmailUserFK = "EmailUserFK";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keySysRef = "SysRef";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        public EmailReportList()
        {

        }

		#region Variables Poperties Gets and Sets

		/// <summary>
		/// Backing fields are hidden from the debugger, so only the public properties show when an
		/// instance is inspected; the properties at the end of the class pass values straight
		/// through with no checks.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int _EmailReportFK;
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private  int _EmailUserFK;

		/// <summary>
		/// Prefix placed before every procedure name in the static builders; being static, a change
		/// made through SysDataSP affects every later call for this type in the process.
		/// </summary>
		private static string sysDataSP = "SPs.";

        /// <summary>
        /// Cache for EmailReportEmailReportFK; stays null until that property is read while
        /// EmailReportFK is 1 or more.
        /// </summary>
        private EmailReport emailReportEmailReportFK;

        private EmailUser emailUserEmailUserFK;

        public string _ModelName { get { return "EmailReportList"; } }
        public string _TableName { get { return "tbEmailReportList"; } }
        /// <summary>
        /// The column list matches the key constants above, with the table aliased by its own name
        /// so each column is qualified.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"
   SELECT 
      [tbEmailReportList].[EntryID]
    , [tbEmailReportList].[EmailReportFK]
    , [tbEmailReportList].[CreatedBy]
    , [tbEmailReportList].[CreatedOn]
    , [tbEmailReportList].[UpdatedBy]
    , [tbEmailReportList].[UpdatedOn]
    , [tbEmailReportList].[IsDeleted]
    , [tbEmailReportList].[SysRowVersion]
    , [tbEmailReportList].[SysRef]
    , [tbEmailReportList].[EmailUserFK]
    FROM [dbo].[tbEmailReportList] [tbEmailReportList]";
        }
    }

		#endregion

		#region Standard Overrides

        /// <summary>
        /// Flattens the URL form into a comma list: EntryID 5, EmailReportFK 3, IsDeleted false and
        /// SysRowVersion 0 give
        /// '?&amp;id=5&amp;EmailReportFK=3&amp;IsDeleted=False&amp;SysRowVersion=0', which becomes
        /// ',id=5,EmailReportFK=3,IsDeleted=False,SysRowVersion=0', keeping the leading comma.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""",@"'").Replace(@"&",@",").Replace("?","");
        }
        
        /// <summary>
        /// Unlike ToString, withParents defaults to true, so each set foreign key is replaced by
        /// the parent's own parameter string, read through the lazy properties and so possibly
        /// queried. The replacements also flatten the nested '?' and '&amp;', and turn '[' into
        /// 'None' and ']' into '^'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"""",@"'").Replace(@"&",@",").Replace(@"?",@"").Replace(@"[",@"None").Replace(@"]",@"^");
        }

        /// <summary>
        /// Emits '?' plus one '&amp;name=value' pair per field. id appears when EntryID is 1 or
        /// more, otherwise new=true. Foreign keys appear only when 1 or more, as the number or,
        /// with withParents, as the parent's whole string. Nullable values appear only when set and
        /// SysRef only when non-empty; IsDeleted and SysRowVersion always appear. Values are
        /// concatenated using the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID >= 1 ? ("&id=" + EntryID + "") : "&new=true")
            + (EmailReportFK < 1 ? "" : withParents ? ("&EmailReportEmailReportFK=" + EmailReportEmailReportFK.ToStringUrlParameters(withParents) + "") : ("&EmailReportFK=" + EmailReportFK + ""))
            + (!CreatedBy.HasValue ? "" : ("&CreatedBy=" + CreatedBy + ""))
            + (!CreatedOn.HasValue ? "" : ("&CreatedOn=" + CreatedOn + ""))
            + (!UpdatedBy.HasValue ? "" : ("&UpdatedBy=" + UpdatedBy + ""))
            + (!UpdatedOn.HasValue ? "" : ("&UpdatedOn=" + UpdatedOn + ""))
            + "&IsDeleted=" + IsDeleted + ""
            + "&SysRowVersion=" + SysRowVersion + ""
            + (!String.IsNullOrEmpty(SysRef) ? ("&SysRef=" + SysRef + "") : "")
            + (EmailUserFK < 1 ? "" : withParents ? ("&EmailUserEmailUserFK=" + EmailUserEmailUserFK.ToStringUrlParameters(withParents) + "") : ("&EmailUserFK=" + EmailUserFK + ""))
            + "";
        }

        /// <summary>
        /// Strips '?' and then every '&amp;', so '?&amp;id=5&amp;IsDeleted=False' becomes
        /// 'id=5IsDeleted=False' with no separator between pairs.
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
        /// Returns null without a query when EmailReportFK is below 1. Otherwise it queries by
        /// EntryID on first read and keeps the first result. The cache is refilled only while it is
        /// null, so a missing row is queried again on each read. A later change to EmailReportFK
        /// still returns the earlier cached parent.
        /// </summary>
        [ForeignKey("EmailReportFK"), InverseProperty("EmailReportListEmailReportFKs")]
        public virtual EmailReport EmailReportEmailReportFK
        {
            get {
              if (EmailReportFK < 1) return null;

              if (emailReportEmailReportFK == null)
              {
               emailReportEmailReportFK = DTO.EmailReport_X("SELECT * FROM tbEmailReport WHERE EntryID = " + EmailReportFK).FirstOrDefault();
              }

              return emailReportEmailReportFK;
            }
        }

        /// <summary>
        /// Same lazy load as EmailReportEmailReportFK, run against tbEmailUser by EmailUserFK, with
        /// its own cache field.
        /// </summary>
        [ForeignKey("EmailUserFK"), InverseProperty("EmailReportListEmailUserFKs")]
        public virtual EmailUser EmailUserEmailUserFK
        {
            get {
              if (EmailUserFK < 1) return null;

              if (emailUserEmailUserFK == null)
              {
               emailUserEmailUserFK = DTO.EmailUser_X("SELECT * FROM tbEmailUser WHERE EntryID = " + EmailUserFK).FirstOrDefault();
              }

              return emailUserEmailUserFK;
            }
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
            return @"EXEC " + SysDataSP + @"EmailReportList_QPL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
      , @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst (int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailReportList_QP_First @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailReportList_QP_Last @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailReportList_QP_Previous @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"EmailReportList_QP_Next @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      , @Search = " + Utils.valNull(search) + @"
      , @PK_ID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EmailReportFK { get { return _EmailReportFK; } set { _EmailReportFK = value; } }
        public int EmailUserFK { get { return _EmailUserFK; } set { _EmailUserFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
