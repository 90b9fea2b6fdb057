using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;


using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in SentChatAttachment_Search.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSentChatAttachmentType", Schema = "dbo")]
    #endif
    public partial class SentChatAttachmentType
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int entryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string sentChatAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isRequired;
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

        #if REPEAT // built in SentChatAttachment_Search.cs
        public SentChatAttachmentType() { }
        #endif
        /// <summary>
        /// لیست نوع پیوست های پیام های ارسالی چت
        /// </summary>

        private static string strSysDataSP = "sp_Sys_Data";

        public string _ModelName { get { return "SentChatAttachmentType"; } }
        public string _TableName { get { return "tbSentChatAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbSentChatAttachmentType] where IsDeleted==false"; } }
        #if REPEAT // built in SentChatAttachment_Search.cs
        public override string ToString() { return this.ToStringUrlParameters().Replace("?", "&").Replace("/ModelAction.aspx", "&").Replace("Action=", ""); }
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "&").Replace("/ModelAction.aspx", "&").Replace("/SentChatAttachmentType.aspx?", ",").Replace("Action=", "\"Action\":").Replace("&", "\",\""); }
        public string ToStringUrlParameters(bool withParents = false) { return "/ModelAction.aspx?" + "SentChatAttachmentTypeEntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&" + "SentChatAttachmentTypeName=" + (!String.IsNullOrEmpty(SentChatAttachmentTypeName) ? SentChatAttachmentTypeName : "null") + "&" + "IsRequired=" + IsRequired + "&" + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&" + "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&" + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&" + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&" + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&Action=null"; }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("/ModelAction.aspx?", "").Replace("ModelAction.aspx?", "").Replace("Action=null", ""); }
        public virtual async Task<ICollection<SentChatAttachment>> SentChatAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await Task.Run(() =>
            {
                return DTO.SentChatAttachment_X(@"
                SELECT * FROM [tbSentChatAttachment] WHERE SentChatAttachmentTypeFK='" + this.EntryID.ToString() + "' " + sqlFilter);
            });
        }
        #endif

        public static string SysDataSP { private get { return strSysDataSP; } set { strSysDataSP = value; } }
        #if REPEAT // built in SentChatAttachment_Search.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + strSysDataSP + " 'SentChatAttachmentType_ALL','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",1," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + strSysDataSP + " 'SentChatAttachmentType_First','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + strSysDataSP + " 'SentChatAttachmentType_Last','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + strSysDataSP + " 'SentChatAttachmentType_Previous','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + strSysDataSP + " 'SentChatAttachmentType_Next','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SentChatAttachmentType_Search
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string sentChatAttachmentTypeName1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isRequired1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string sentChatAttachmentTypeName2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isRequired2;

        public SentChatAttachmentType_Search() { }
        /// <summary>
        /// لیست نوع پیوست های پیام های ارسالی چت
        /// </summary>
        private string strSysDataSP = "sp_Sys_Data";
        public string SysDataSP { private get { return strSysDataSP; } set { strSysDataSP = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'SentChatAttachmentType_Search','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true) + "," + ErpWeb.Services.MyCode.Utils.valNull(SentChatAttachmentTypeName_1, false) + "," + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1?.ToString(), true);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string SentChatAttachmentTypeName_1 { get; set; }
    }

}
