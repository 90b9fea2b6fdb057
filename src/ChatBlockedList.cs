/*
 * Represents one row of tbChatBlockedList, which links a sender to the chat user who blocked them,
 * together with a flag for being unblocked and audit columns. Instances serialise themselves into
 * URL-style or quoted strings through ToStringUrlParameters, which every other string method
 * post-processes. The two ChatUser properties load their parent rows on first read and keep them
 * in private caches. The static ALL and Row* methods only build EXEC text for the procedure named
 * in a static field shared by every caller. ChatBlockedList_Search collects filter values and
 * builds a matching search EXEC.
 */
using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbChatBlockedList", Schema = "dbo")]
    public partial class ChatBlockedList
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int entryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int senderFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int blockedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isUnBlocked;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> createdBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> createdOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> updatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> updatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string sysRef;

        /// <summary>
        /// Cache for ChatUserSenderFK; filled on the first read that finds a row and kept for the
        /// life of the instance.
        /// </summary>
        private ChatUser chatUserSenderFK;
        /// <summary>
        /// Cache for ChatUserBlockedBy, filled the same way as the sender cache.
        /// </summary>
        private ChatUser chatUserBlockedBy;
        public ChatBlockedList() { }
        /// <summary>
        /// لیست مسدودی های چت
        /// </summary>

        private static string recSysDataSP = "sp_Sys_Data";
        public string _ModelName { get { return "ChatBlockedList"; } }
        public string _TableName { get { return "tbChatBlockedList"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbChatBlockedList] where IsDeleted==false"; } }
        /// <summary>
        /// Rewrites the non-nested URL form, e.g. "/ModelAction.aspx?ChatBlockedListEntryID=5&amp;"
        /// becomes "&amp;&amp;ChatBlockedListEntryID=5&amp;", and the trailing "&amp;Action=null"
        /// becomes "&amp;null".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("?", "&").Replace("/ModelAction.aspx", "&").Replace("Action=", ""); }
        /// <summary>
        /// withParents defaults to true here, so each parent with a key of 1 or more is embedded
        /// and read through its lazy property, which can run a query; every "&amp;", including
        /// those inside nested parents, becomes the "\",\"" separator.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "&").Replace("/ModelAction.aspx", "&").Replace("/ChatBlockedList.aspx?", ",").Replace("Action=", "\"Action\":").Replace("&", "\",\""); }
        /// <summary>
        /// Builds the canonical string the other serialisers derive from; key order here fixes
        /// field order in every derived form.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A SenderFK or BlockedBy below 1 drops that segment entirely, while other null or
            // unset values print the word null; dates use the current culture and booleans print
            // True or False.
            return "/ModelAction.aspx?"
            + "ChatBlockedListEntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
            + (SenderFK < 1 ? "" : withParents ? "SenderFK={" + ChatUserSenderFK.ToStringUrlParameters(withParents) + "}&" : "SenderFK=" + SenderFK.ToString() + "&")
+ (BlockedBy < 1 ? "" : withParents ? "BlockedBy={" + ChatUserBlockedBy.ToStringUrlParameters(withParents) + "}&" : "BlockedBy=" + BlockedBy.ToString() + "&")
            + "IsUnBlocked=" + IsUnBlocked + "&"
            + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&"
            + "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&"
            + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&"
            + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&"
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "&Action=null";
        }
        /// <summary>
        /// Strips the page prefix and the Action=null text, leaving only the field pairs with a
        /// trailing "&amp;", e.g. "ChatBlockedListEntryID=5&amp;...&amp;SysRef=null&amp;".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("/ModelAction.aspx?", "").Replace("ModelAction.aspx?", "").Replace("Action=null", ""); }

        [ForeignKey("SenderFK")]
        [InverseProperty("ChatBlockedListSenderFKs")]
        public virtual ChatUser ChatUserSenderFK
        {
            get
            {
                // Keys below 1 return null without touching the database.
                if (SenderFK < 1) return null;
                // Queries only while the cache is empty; a missing row leaves it null, so the
                // query repeats on later reads, and a SenderFK changed after a successful load
                // still returns the earlier user.
                if (chatUserSenderFK == null) chatUserSenderFK = DTO.ChatUser_X("SELECT * FROM [tbChatUser] WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault();
                return chatUserSenderFK;
            }
        }
        [ForeignKey("BlockedBy")]
        [InverseProperty("ChatBlockedListBlockedBys")]
        public virtual ChatUser ChatUserBlockedBy
        {
            get
            {
                // Same rule as the sender: no query for keys below 1, and the first row found is
                // cached and not refreshed if BlockedBy changes.
                if (BlockedBy < 1) return null;
                if (chatUserBlockedBy == null) chatUserBlockedBy = DTO.ChatUser_X("SELECT * FROM [tbChatUser] WHERE EntryID=" + BlockedBy.ToString()).FirstOrDefault();
                return chatUserBlockedBy;
            }
        }

        /// <summary>
        /// Static, so setting it changes the procedure name for all later ALL and Row* calls from
        /// any instance or thread; the private getter leaves only the class able to read it.
        /// </summary>
        public static string SysDataSP { private get { return recSysDataSP; } set { recSysDataSP = value; } }
        /// <summary>
        /// Produces positional arguments: operation name, quoted session user ID and session ID
        /// read at call time, the search value via Utils.valNull, a literal 1, then page number and
        /// size; pageNo 2 with pageSize 25 ends the text with ",1,2,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + recSysDataSP + " 'ChatBlockedList_ALL','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",1," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// First, Last, Previous and Next differ only in the operation name; each passes the id
        /// after the search value, formatted with the invariant culture so the digits do not depend
        /// on the server culture.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + recSysDataSP + " 'ChatBlockedList_First','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + recSysDataSP + " 'ChatBlockedList_Last','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + recSysDataSP + " 'ChatBlockedList_Previous','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + recSysDataSP + " 'ChatBlockedList_Next','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// These auto-properties hold the row values read by every serialiser and builder; a
        /// SenderFK or BlockedBy of 0 is treated as unset.
        /// </summary>
        public int BlockedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsUnBlocked { get; set; }
        public int SenderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatBlockedList_Search
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> senderFK1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> blockedBy1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isUnBlocked1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> senderFK2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> blockedBy2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isUnBlocked2;

        public ChatBlockedList_Search() { }
        /// <summary>
        /// لیست مسدودی های چت
        /// </summary>
        private string recSysDataSP = "sp_Sys_Data";
        /// <summary>
        /// Per instance, unlike the static name on ChatBlockedList; the Bind Exclude on the class
        /// keeps MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return recSysDataSP; } set { recSysDataSP = value; } }
        public string Search()
        {
            // Arguments are positional, so this order (EntryID pair, SenderFK pair, BlockedBy
            // pair, then IsUnBlocked_1) has to match the procedure's parameter list; an unset
            // property passes null to Utils.valNull through the ?. operator, and a bool passes
            // True or False.
            return "EXEC " + SysDataSP + " 'ChatBlockedList_Search','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(BlockedBy_1?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(BlockedBy_2?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(IsUnBlocked_1?.ToString(), true);
        }
        /// <summary>
        /// Filter values, typically filled by model binding before Search is called; only
        /// IsUnBlocked_1 has a single value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsUnBlocked_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public int? SenderFK_2 { get; set; }
        public int? BlockedBy_1 { get; set; }
        public int? BlockedBy_2 { get; set; }
    }

}
