/*
 * Holds one row of the tbTag table and turns it into text. ToStringUrlParameters builds the base
 * format, and ToString, ToStringUrl and ToStringJson strip or rewrite its punctuation.
 * ChatUserChatUserFK loads the parent ChatUser by ChatUserFK on first read and keeps it, and
 * ToStringUrlParameters embeds that parent's own text when withParents is true. The static
 * builders combine the shared SysDataSP value with the current session to form request text for
 * listing and row navigation.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbTag", Schema = "dbo")]
    public partial class Tag
    {
        public string _ModelName
        {
            get { return "Tag"; }
        }

        public string _TableName
        {
            get { return "tbTag"; }
        }

        /// <summary>
        /// The where 1&lt;&gt;0 clause is always true, so it filters nothing and further conditions
        /// can follow it with and.
        /// </summary>
        public string _SelectSQL
        {
            get { return "select * from vw_Tag where 1<>0"; }
        }
        public override string ToString()
        {
            // Example: EntryID 5, TagName red, no parent and nothing else set gives
            // EntryID=5TagName=redCreatedBy=0CreatedOn=01/01/1900 and so on, because every brace
            // and question mark is removed and each name runs straight on from the previous value.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, unlike ToStringUrlParameters, so a ChatUserFK of
            // 1 or more pulls in the parent's text. Braces and backslashes are dropped first, then
            // each colon becomes ":" and each comma becomes ",".
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\\","").Replace(":","\":\"").Replace(",", "\",\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value followed by ?, inside braces. Null or empty
            // values get fixed fill-ins: 0 for the By fields, 01/01/1900 for the On fields, none
            // for TagName and an empty value for SysRef. Dates use the current culture's ToString.
            // With withParents and a ChatUserFK of 1 or more, the ChatUserFK entry is replaced by
            // the parent's full text, which reads the navigation property and may run a query.
            return "{"
                   + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "?" : "EntryID=0?")
                   + (ChatUserFK < 1 ? "" : (withParents ? "[ChatUserChatUserFK]=" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "}" : "ChatUserFK=" + ChatUserFK.ToString() + "?"))
                   + (string.IsNullOrEmpty(TagName) ? "TagName=none?" : "TagName=" + TagName + "?" )
                   + (CreatedBy != null ? "CreatedBy=" + CreatedBy.ToString() + "?" : "CreatedBy=0?")
                   + (CreatedOn != null ? "CreatedOn=" + CreatedOn.ToString() + "?" : "CreatedOn=01/01/1900?")
                   + (UpdatedBy != null ? "UpdatedBy=" + UpdatedBy.ToString() + "?" : "UpdatedBy=0?")
                   + (UpdatedOn != null ? "UpdatedOn=" + UpdatedOn.ToString() + "?" : "UpdatedOn=01/01/1900?")
                   + "IsDeleted=" + IsDeleted.ToString() + "?" + "RowVersion=" + SysRowVersion.ToString() + "?"
                   + (string.IsNullOrEmpty(SysRef) ? "SysRef=?" : "SysRef=" + SysRef + "?" )
                   + "}";
        }

        public string ToStringUrl()
        {
            // Returns exactly the same text as ToString.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?", "");
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TodoTag>> TodoTagTagFKs(string sqlFilter = "")
        {
            // Passes the row's EntryID, the filter and the fixed values 1 and 100; callers can't
            // change the last two.
            return await TodoTag.TagTagFKsAsync(EntryID, sqlFilter,1,100);
        }

        #region Navigation Properties

        [InverseProperty("TagChatUserFKs")]
        [ForeignKey("ChatUserFK")]
        virtual public ChatUser ChatUserChatUserFK
        {
            // The first read with ChatUserFK of 1 or more runs a query and stores the first row in
            // _ChatUserChatUserFK, and later reads return that stored object even if ChatUserFK
            // has changed since. If no row is found, null is stored, so the next read queries
            // again. A ChatUserFK below 1 returns null without a query.
            get
            {
                if (ChatUserFK >= 1)
                    return _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ChatUserFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        #endregion
        #region Constructors
  
        #endregion
        #region Private Fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _ChatUserFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TagName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _RowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        private ChatUser _ChatUserChatUserFK;
        #endregion

        #region Statics

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers use the invariant culture, so their text doesn't vary with the thread
            // culture. UserEntryID and PageSize are written unquoted while the other values are
            // quoted, and the session values are read when the method runs.
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":\"" + Utils.valNull(search) + "\",\"PageNo\":\"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\",\"PageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build the same text from id and search;
            // which one is called doesn't change the result.
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":\"" + Utils.valNull(search) + "\",\"Key\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":\"" + Utils.valNull(search) + "\",\"Key\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":\"" + Utils.valNull(search) + "\",\"Key\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":\"" + Utils.valNull(search) + "\",\"Key\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static, so one value is shared by every Tag and all the builders above; setting
        /// SysDataSP changes it for every later call.
        /// </summary>
        private static string _SysDataSP = "MyERP";
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ChatUserFK { get { return _ChatUserFK; } set { _ChatUserFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// The RowVersion value that ToStringUrlParameters writes is read from this property.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TagName { get { return _TagName; } set { _TagName = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
