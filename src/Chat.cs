/*
 * Maps one row of dbo.tbChat onto an object and builds the text other code uses to find and show
 * chats. The four parent records are read lazily: the first access runs a SELECT through a DTO
 * helper and caches the result in a private field, so later reads reuse that object. The static
 * Sql methods run nothing themselves. They return EXEC command strings for the procedure named by
 * SysDataSP, stamped with the current session's user and session IDs. ToStringUrlParameters is the
 * base serializer; ToString, ToStringJson and ToStringUrl each post-process its output.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbChat", Schema = "dbo")]
    public partial class Chat
    {
        public Chat()
        {
        }

        #region [Private Variables]

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SentChatFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _RecipientFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRead;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ChatGroupFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _StaffReportIssuesFK;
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
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsPinned;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsHidden;
        /// <summary>
        /// Cache behind SentChatSentChatFK. Nothing resets it when SentChatFK is set, so a parent
        /// loaded once stays cached for the life of this object. The next three fields cache the
        /// other parents the same way.
        /// </summary>
        private SentChat _SentChatSentChatFK;
        private ChatUser _ChatUserRecipientFK;
        private ChatGroup _ChatGroupChatGroupFK;
        private StaffReportIssues _StaffReportIssuesStaffReportIssuesFK;
        #endregion

        #region [Public Properties]

        public string _ModelName
        {
            get { return "Chat"; }
        }

        public string _TableName
        {
            get { return "tbChat"; }
        }

        public string _SelectSQL
        {
            // Reads from the view vwChat rather than the table. The trailing space lets a caller
            // append a WHERE clause directly.
            get { return "SELECT * FROM [dbo].[vwChat] "; }
        }

        public override string ToString()
        {
            // Turns & and ? into numeric character references and strips the apostrophe field
            // terminators. "?&EntryID=5'" becomes "&#63;&#38;EntryID=5".
            return ToStringUrlParameters().Replace("&", "&#38;").Replace("?", "&#63;").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so every set foreign key is expanded into its
            // parent's own parameters, which can trigger the lazy parent queries. & is replaced
            // first so that the & inside the later references is not encoded a second time.
            // Apostrophes become &#39; instead of being removed.
            return ToStringUrlParameters(withParents).Replace("&", "&#38;").Replace("?", "&#63;").Replace("\"", "&#34;").Replace("\'", "&#39;").Replace("\\", "&#92;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "&Name=value" followed by an apostrophe, and one extra
            // apostrophe closes the string. Key fields below 1 and nullable fields that are null
            // are left out, while the booleans and SysRowVersion are always written. For example,
            // with only EntryID=5 set the result is
            // "?&EntryID=5'&IsRead=False'&IsDeleted=False'&SysRowVersion=0'&IsPinned=False'&IsHidden=False''".
            // Dates are concatenated, so they follow the current culture's format.
            return "?"
                 + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "'")
                 + (SentChatFK < 1 ? "" : (withParents ? "&SentChat=" + SentChatSentChatFK.ToStringUrlParameters(withParents) + "'" : "&SentChatFK=" + SentChatFK + "'"))
                 + (RecipientFK < 1 ? "" : (withParents ? "&ChatUser=" + ChatUserRecipientFK.ToStringUrlParameters(withParents) + "'" : "&RecipientFK=" + RecipientFK + "'"))
                 + (!ChatGroupFK.HasValue ? "" : (withParents ? "&ChatGroup=" + ChatGroupChatGroupFK.ToStringUrlParameters(withParents) + "'" : "&ChatGroupFK=" + ChatGroupFK + "'"))
                 + (!StaffReportIssuesFK.HasValue ? "" : (withParents ? "&StaffReportIssues=" + StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents) + "'" : "&StaffReportIssuesFK=" + StaffReportIssuesFK + "'"))
                 + "&IsRead=" + IsRead + "'"
                 + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "'")
                 + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "'")
                 + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "'")
                 + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "'")
                 + "&IsDeleted=" + IsDeleted + "'"
                 + "&SysRowVersion=" + SysRowVersion + "'"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "'")
                 + "&IsPinned=" + IsPinned + "'"
                 + "&IsHidden=" + IsHidden + "'"
                 + ""
                 + "'";
        }

        public string ToStringUrl()
        {
            // Drops the leading ? and every apostrophe, leaving "&EntryID=5&IsRead=False&...",
            // with the leading & kept.
            return ToStringUrlParameters().Replace("?", "").Replace("'", "").Replace("'", "");

        }

        #endregion


        #region [Navigation Properties]
        #region [Children Navigation Properties]

        /// <summary>
        /// Child table: tbChatNotes.ChatFK
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ChatNotes>> ChatNotesChatFKs(string sqlFilter = "")
        {
            // Queries on every call; unlike the parents, nothing is cached. EntryID goes in as a
            // SQL parameter, but sqlFilter is pasted in as raw SQL text. The parentheses keep an
            // OR in the filter inside the ChatFK condition: "Name='x' OR Name='y'" gives "WHERE
            // ChatFK=@EntryID AND (Name='x' OR Name='y')".
            return DTO.ChatNotes(await ErpWeb.Services.MyCode.Utils.V("SELECT EntryID, Name, ChatFK FROM [dbo].[tbChatNotes] WHERE ChatFK=@EntryID" + (String.IsNullOrEmpty(sqlFilter) ? "" : (" AND (" + sqlFilter +")")), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        #endregion
        #region [Parent Navigation Properties]

        /// <summary>
        /// Parent table: tbSentChat
        /// </summary>
        [ForeignKey("SentChatFK")]
        [InverseProperty("ChatSentChatFKs")]
        public virtual SentChat SentChatSentChatFK
        {
            // A SentChatFK below 1 returns null without querying. If no row matches,
            // FirstOrDefault gives null and the cache stays empty, so the query runs again on the
            // next read.
            get { return SentChatFK < 1 ? null : _SentChatSentChatFK ?? (_SentChatSentChatFK = DTO.SentChat_X("SELECT * FROM tbSentChat WHERE EntryID=" + SentChatFK).FirstOrDefault()); }
        }

        /// <summary>
        /// Parent table: tbChatUsers
        /// </summary>
        [ForeignKey("RecipientFK")]
        [InverseProperty("ChatRecipientFKs")]
        public virtual ChatUser ChatUserRecipientFK
        {
            // Same lazy-load-and-cache pattern, keyed on RecipientFK.
            get { return RecipientFK < 1 ? null : _ChatUserRecipientFK ?? (_ChatUserRecipientFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + RecipientFK).FirstOrDefault()); }
        }

        /// <summary>
        /// Parent table: tbChatGroup
        /// </summary>
        [ForeignKey("ChatGroupFK")]
        [InverseProperty("ChatChatGroupFKs")]
        public virtual ChatGroup ChatGroupChatGroupFK
        {
            // The key is nullable, so only null skips the query; a value of 0 still runs a lookup.
            get { return ChatGroupFK == null ? null : _ChatGroupChatGroupFK ?? (_ChatGroupChatGroupFK = DTO.ChatGroup_X("SELECT * FROM tbChatGroup WHERE EntryID=" + ChatGroupFK).FirstOrDefault()); }
        }

        /// <summary>
        /// Parent table: tbStaffReportIssues
        /// </summary>
        [ForeignKey("StaffReportIssuesFK")]
        [InverseProperty("ChatStaffReportIssuesFKs")]
        public virtual StaffReportIssues StaffReportIssuesStaffReportIssuesFK
        {
            // Same nullable pattern as ChatGroupChatGroupFK, keyed on StaffReportIssuesFK.
            get { return StaffReportIssuesFK == null ? null : _StaffReportIssuesStaffReportIssuesFK ?? (_StaffReportIssuesStaffReportIssuesFK = DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues WHERE EntryID=" + StaffReportIssuesFK).FirstOrDefault()); }
        }
        #endregion
        #endregion

        #region [Stored SP Name]
        /// <summary>
        /// Defaults to the view's name. Because the field is static, setting it changes the target
        /// for every Chat command built afterwards.
        /// </summary>
        static string _SysDataSP = "vwChat";
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion
        #region [Methods]

        #region [Sql Methods]

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @LastEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + ", @Search=" + Utils.valNull(search)
                + ", @NextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #endregion
        public int? ChatGroupFK { get { return _ChatGroupFK; } set { _ChatGroupFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters omits an EntryID below 1, and ChatNotesChatFKs uses this value to
        /// match child rows.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsHidden { get { return _IsHidden; } set { _IsHidden = value; } }
        public bool IsPinned { get { return _IsPinned; } set { _IsPinned = value; } }
        public bool IsRead { get { return _IsRead; } set { _IsRead = value; } }
        public int RecipientFK { get { return _RecipientFK; } set { _RecipientFK = value; } }
        public int SentChatFK { get { return _SentChatFK; } set { _SentChatFK = value; } }
        public int? StaffReportIssuesFK { get { return _StaffReportIssuesFK; } set { _StaffReportIssuesFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always serialized, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
