using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{        
    [Table("tbNoticeType", Schema = "dbo")]
    public partial class NoticeType
    {
        #region Generated Scripts
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoticeTypeName;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
                            
        #if REPEAT // built in NoticeType.Properties.cs
        public string _ModelName { get { return "NoticeType"; } }
        public string _TableName { get { return "tbNoticeType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbNoticeType]"; } }
        #endif

        private static string _StaticModelName = "NoticeType";
        
        #if REPEAT // built in NoticeType.Properties.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&quot;", "\"").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&quot;", "\"").Replace("\\", "/").Replace("\"", "'").Replace("\t", " ");
        }
        #endif

        /// <summary>
        /// Export class object to URL query parameter string
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        #if REPEAT // built in NoticeType.Properties.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;") +
                            (string.IsNullOrEmpty(NoticeTypeName) ? "" : "NoticeTypeName=" + NoticeTypeName + "&amp;") +
                            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&amp;") +
                            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&amp;") +
                            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&amp;") +
                            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&amp;") +
                            "IsDeleted=" + IsDeleted + "&amp;" +
                            "SysRowVersion=" + SysRowVersion + "&amp;" +
                            "";
        }
        #endif
        /// <summary>
        /// Only dispay as url
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in NoticeType.Properties.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("EntryID=&", "").Replace("&amp;", "");
        }
        #endif
        #endregion

        #region Navigation Scripts
        #if REPEAT // built in NoticeType.Relations.cs
        public virtual async Task<System.Collections.Generic.ICollection<TaxNotice>> TaxNoticeNoticeTypeFKs(string sqlFilter = "")
        {
            var TaxNoticeNoticeTypeFKs = DTO.TaxNotice_X("SELECT * FROM [dbo].[tbTaxNotice] WHERE NoticeTypeFK = " + EntryID + sqlFilter);
            return TaxNoticeNoticeTypeFKs;
        }
        #endif
        #endregion

        #if REPEAT // built in NoticeType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @search = " + Utils.valNull(search) + ", @rowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
        
    public partial class NoticeType_Search
    {
        #region Generated Scripts
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoticeTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoticeTypeName_2;
                            
        private string _ModelName = "NoticeType";

        #if REPEAT // built in NoticeType_Search.cs
        public string Search()
        {
            return "exec dbo.[" + SysDataSP + "App_Json] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
                (NoticeTypeName_1 == null ? "" : ", @NoticeTypeName_1 = " + Utils.valNull(NoticeTypeName_1, false)) +
                ""; 
        }
        #endif
        #endregion
    }
}
