/*
 * Collects optional Tag filters and turns them into request text through Search, which writes
 * SysDataSP and the current session's user and session IDs before any filters that are set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Tag_Search
    {
        #region Primitive Properties
        /// <summary>
        /// สำหรับกำหนด stored procudure ที่จะใช้งาน (เช่น getIngredientBrand จะให้ใช้ในการ customize ข้อมูล ได้ )
        /// </summary>
        private string _SysdatasP = "MyERP";
        /// <summary>
        /// Bind(Exclude = "SysDataSP") keeps MVC model binding from filling this from request data,
        /// and the private getter means only Search reads it; it stays MyERP until code sets it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysdatasP; }
            set { _SysdatasP = value; }
        }

        /// <summary>
        /// Example: with only EntryID_1 set to 3, the text holds SysDataSP, UserEntryID, SessionID
        /// and one EntryID_1 entry whose quoted value is what Utils.valNull returns for "3"; each
        /// unset filter adds nothing.
        /// </summary>
        public string Search()
        {
            StringBuilder qcbuilder = new StringBuilder();
            qcbuilder.Append("{ ");
            qcbuilder.Append(" \"SysDataSP\":\"" + SysDataSP + "\"");
            // Session values are read each time Search runs, so the same filters give different
            // text in different sessions. UserEntryID is written unquoted.
            qcbuilder.Append(",  \"UserEntryID\": " + Utils.GetSessionValue(Sessions.UserEntryID));
            qcbuilder.Append(", \"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID) + "\"");
            // Each member of a _1/_2 pair is tested on its own, so setting only one sends only
            // that one.
            qcbuilder.Append(EntryID_1.HasValue ? ", \"EntryID_1\": \"" + Utils.valNull(EntryID_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(EntryID_2.HasValue ? ", \"EntryID_2\": \"" + Utils.valNull(EntryID_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(ChatUserFK_1.HasValue ? ", \"ChatUserFK_1\": \"" + Utils.valNull(ChatUserFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(ChatUserFK_2.HasValue ? ", \"ChatUserFK_2\": \"" + Utils.valNull(ChatUserFK_2.ToString(), true) + "\"" : "");
            // TagName_1 is tested only against null, so an empty string is still sent as a filter.
            qcbuilder.Append(TagName_1    != null ? ", \"TagName_1\": \"" + Utils.valNull(TagName_1) + "\"" : "");
            qcbuilder.Append("}");
            return qcbuilder.ToString();
        }
        #endregion
        #region Associations                
        #endregion

        #region Statics    	        
        #endregion
        #region Constructors
        /// <summary>
        /// Every filter starts null, so a new object's Search output holds only the three fixed
        /// entries.
        /// </summary>
        public Tag_Search()
        { }
        #endregion
        #region Private Fields                                     
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ChatUserFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ChatUserFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TagName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TagName_2;
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ChatUserFK_1 { get { return _ChatUserFK_1; } set { _ChatUserFK_1 = value; } }
        public int? ChatUserFK_2 { get { return _ChatUserFK_2; } set { _ChatUserFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string TagName_1 { get { return _TagName_1; } set { _TagName_1 = value; } }
    }
}
