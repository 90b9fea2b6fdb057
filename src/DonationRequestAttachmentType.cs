/*
 * Describes the tbDonationRequestAttachmentType table as a model whose values render as a
 * brace-wrapped key=value string, from which plain, JSON-style and URL forms are made by text
 * replacement. None of the methods run SQL themselves except the attachments lookup, which hands a
 * SELECT to DTO.DonationRequestAttachment_X. The others return EXEC text for a search stored
 * procedure, carrying the session user and session IDs, for paging, row navigation or filtered
 * search. The procedure name lives in SysDataSP, which is static on the model and per instance on
 * the companion _Search class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    [Table("tbDonationRequestAttachmentType", Schema = "dbo")]
    public partial class DonationRequestAttachmentType
    {
        public DonationRequestAttachmentType()
        {
        }

        public string _ModelName { get { return "DonationRequestAttachmentType"; } }
        public string _TableName { get { return "tbDonationRequestAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbDonationRequestAttachmentType x"; } }
        /// <summary>
        /// Turns each = into ": " and each &amp; into ", ", so
        /// {EntryID=5&amp;IsRequired=False&amp;} becomes {EntryID: 5, IsRequired: False, }.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("=", ": ").Replace("&", ", ").Replace("{, ", ""); }
        /// <summary>
        /// The trailing "&amp;}" is removed first, so the last pair gets no empty key after &amp;
        /// becomes a quote separator. Tracing {EntryID=5&amp;IsDeleted=False&amp;} gives
        /// {"EntryID": "5", "IsDeleted": "False"}. This class has no parent links, so withParents
        /// does not change the result.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&}", "}").Replace("=", "\": \"").Replace("&", "\", \"").Replace("{", "{\"").Replace("}", "\"}"); }
        /// <summary>
        /// Null or empty fields are left out, and EntryID is left out below 1, as on an unsaved row
        /// with 0. IsRequired, IsDeleted and SysRowVersion are always written. Every pair ends with
        /// &amp;, including the last, and the other formats depend on that trailing separator.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                            (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
                            (string.IsNullOrEmpty(DonationRequestAttachmentTypeName) ? "" : "DonationRequestAttachmentTypeName=" + DonationRequestAttachmentTypeName + "&") +
                            "IsRequired=" + IsRequired + "&" +
                            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                            "IsDeleted=" + IsDeleted + "&" +
                            "SysRowVersion=" + SysRowVersion + "&" +
                        "}";
        }
        /// <summary>
        /// Removes the braces and every &amp;, so {EntryID=5&amp;IsDeleted=False&amp;} becomes
        /// EntryID=5IsDeleted=False.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// The caller's filter must pass CRUD.IsFilterCondition, or an Exception with "Invalid
        /// filter" is thrown. An accepted filter is joined with AND after the match on this row's
        /// EntryID, and an empty filter returns every attachment of this type.
        /// </summary>
        public virtual async Task<ICollection<DonationRequestAttachment>> DonationRequestAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.DonationRequestAttachment_X("SELECT * FROM tbDonationRequestAttachment WHERE AttachmentType=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        /// <summary>
        /// This field is static, so assigning SysDataSP redirects every later ALL and Row call in
        /// the process. The getter is private, so only this class reads it.
        /// </summary>
        private static string _SysDataSP = "sp_DonationRequestAttachmentType_Search";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @PrevRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @EntryID=" + Utils.valNull(search) + ", @NextRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DonationRequestAttachmentTypeName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DonationRequestAttachmentType_Search
    {
        public DonationRequestAttachmentType_Search()
        {
        }

        /// <summary>
        /// Unlike the model's static copy, this name belongs to each search instance. The Bind
        /// Exclude on the class stops model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "sp_DonationRequestAttachmentType_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                    " @UID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                    (!EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ", @EntryIDTo=" + Utils.valNull(EntryID_2.ToString(), true)) +
                    (DonationRequestAttachmentTypeName_1 == null ? "" : ", @DonationRequestAttachmentTypeName=" + Utils.valNull(DonationRequestAttachmentTypeName_1, false)) +
                    (!IsRequired_1.HasValue ? "" : ", @IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        public string DonationRequestAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
#pragma warning restore 1591
