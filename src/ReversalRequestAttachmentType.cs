using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ReversalRequestAttachment_Search-ReversalRequestAttachmentType.cs
    [Table("tbReversalRequestAttachmentType", Schema = "dbo")]
    #endif
    public partial class ReversalRequestAttachmentType
    {
        static string _tableName = "ReversalRequestAttachmentType";
        #if REPEAT // built in ReversalRequestAttachment_Search-ReversalRequestAttachmentType.cs
        public string _ModelName
        {
            get { return "ReversalRequestAttachmentType"; }
        }
        public string _TableName
        {
            get { return "ReversalRequestAttachmentType"; }
        }
        #endif
        public string _SelectSQL
        {
            get
            {
                return
                    "select tt.EntryID,tt.ReversalRequestAttachmentTypeName,tt.IsRequired,tt.CreatedBy,tt.CreatedOn,tt.UpdatedBy,tt.UpdatedOn" +
                    ",tt.IsDeleted" +
                    ",tt.SysRowVersion" +
                    " from [dbo].[tbReversalRequestAttachmentType] tt";
            }
        }
        public override string ToString()
        {
            return
                ToStringUrlParameters(withParents: false).Replace("&", "⊡⊶⊷⊶").Replace("?", "de-qm").Replace("tbErpWeb.Services.Models.", "");
        }
        #if REPEAT // built in ReversalRequestAttachment_Search-ReversalRequestAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents: withParents).Replace("&", "⊡⊶⊷⊶").Replace("?", "de-qm").Replace("⊡⊶⊷⊶", ",\r\n\"").Replace("=", "\":\"").Replace("\"qvnullqv\"", "null");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "_Id=qvnullqv&" : "_Id=" + EntryID + "&") +
                (string.IsNullOrEmpty(ReversalRequestAttachmentTypeName) ? "ReversalRequestAttachmentTypeName=qvnullqv&" : "ReversalRequestAttachmentTypeName=" + ReversalRequestAttachmentTypeName + "&") +
                "IsRequired=" + IsRequired + "&" +
                (!CreatedBy.HasValue ? "CreatedBy=qvnullqv&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=qvnullqv&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=qvnullqv&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=qvnullqv&" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&}";

        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("_Id=", "").Replace("&_Descr", "").Replace("qvnullqv", "");
        }
        #endif

        #region Inverse References
        #if REPEAT // built in ReversalRequestAttachment_Search-ReversalRequestAttachmentType.cs
        public virtual async Task<ICollection<ReversalRequestAttachment>> ReversalRequestAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.ReversalRequestAttachment_X($"{sqlFilter} AttachmentType={EntryID}");
        }
        #endif
        #endregion
        #if REPEAT // built in ReversalRequestAttachment_Search-ReversalRequestAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@_PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_Id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdGreaterThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdSmallerThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdGreaterThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReversalRequestAttachmentType_Search
    {
        string _FilterC64 = "";
        // Suffix of the search procedure's name: exec <SysDataSP>_Search @SessionUserFK=...
        private const string _SearchSP = "_Search ";

        public ReversalRequestAttachmentType_Search() { }

        public string Search()
        {
            return
                "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ReversalRequestAttachmentTypeName_1 == null ? "" : ",@ReversalRequestAttachmentTypeName_1=" + Utils.valNull(ReversalRequestAttachmentTypeName_1, false)) +
                (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string ReversalRequestAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
