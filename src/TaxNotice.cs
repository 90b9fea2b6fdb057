/*
 * Model for dbo.tbTaxNotice rows. It lazily loads and caches the referenced CustomerTaxAuthority
 * and NoticeType rows through DTO, and queries child attachment and delivery rows on every call.
 * It builds exec statements against the shared dbo.tbTaxNotice procedure for paging and row
 * navigation. It also serializes itself as a "name__value&" string, which ToString, ToStringJson
 * and ToStringUrl then rewrite. A key below 1 counts as absent, both when loading a parent and
 * when serializing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>.Net Class obj for [dbo].[tbTaxNotice]</summary>
    [Table("tbTaxNotice", Schema = "dbo")]
    public partial class TaxNotice
    {
        /// <summary>
        /// Filled on the first successful read and kept after that; changing CustomerTaxAuthorityFK
        /// later does not reload it.
        /// </summary>
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
        private NoticeType _NoticeTypeNoticeTypeFK;
        /// <summary>
        /// Static, so one procedure name is shared by every TaxNotice; the SysDataSP setter changes
        /// it for all of them.
        /// </summary>
        private static string _SysDataSP = "dbo.tbTaxNotice";

        public string _ModelName { get { return "TaxNotice"; } }
        public string _TableName { get { return "tbTaxNotice"; } }
        public string _SelectSQL { get { return "select * from dbo.tbTaxNotice"; } }

        /// <summary>Source: tbTaxNotice.CustomerTaxAuthorityFK (nullable:False)</summary>
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxNoticeCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            get
            {
                // A key below 1 returns null with no query. Key 7 runs "SELECT * FROM
                // tbCustomerTaxAuthority WHERE EntryID = 7". If no row matches, FirstOrDefault
                // gives null, nothing is cached, and the next read queries again.
                if (CustomerTaxAuthorityFK < 1) { return null; } else { return _CustomerTaxAuthorityCustomerTaxAuthorityFK == null ? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault()) : _CustomerTaxAuthorityCustomerTaxAuthorityFK; }
            }
        }

        /// <summary>Source: tbTaxNotice.NoticeTypeFK (nullable:False)</summary>
        [ForeignKey("NoticeTypeFK")]
        [InverseProperty("TaxNoticeNoticeTypeFKs")]
        public virtual NoticeType NoticeTypeNoticeTypeFK
        {
            get
            {
                // Same rule as the authority lookup: a key below 1 gives null, and a null result
                // is not cached.
                if (NoticeTypeFK < 1) { return null; } else { return _NoticeTypeNoticeTypeFK == null ? (_NoticeTypeNoticeTypeFK = DTO.NoticeType_X("SELECT * FROM tbNoticeType WHERE EntryID = " + NoticeTypeFK.ToString()).FirstOrDefault()) : _NoticeTypeNoticeTypeFK; }
            }
        }

        public virtual async Task<ICollection<TaxNoticeAttachment>> TaxNoticeAttachmentTaxNoticeFKs(string sqlFilter = "")
        {
            // Runs a fresh query on every call, with no caching. A non-empty sqlFilter is appended
            // after "and": for EntryID 12 and "IsDeleted = 0" this gives "... WHERE TaxNoticeFK =
            // 12 and IsDeleted = 0".
            return DTO.TaxNoticeAttachment_X("SELECT * FROM tbTaxNoticeAttachment WHERE TaxNoticeFK = " + EntryID.ToString() + $" {(String.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}")}");
        }

        public virtual async Task<ICollection<TaxNoticeDelivery>> TaxNoticeDeliveryTaxNoticeFKs(string sqlFilter = "")
        {
            // Same filter rule as the attachment query, against tbTaxNoticeDelivery.
            return DTO.TaxNoticeDelivery_X("SELECT * FROM tbTaxNoticeDelivery WHERE TaxNoticeFK = " + EntryID.ToString() + $" {(String.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}")}");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page and size are written in invariant format, with defaults 1 and 25. The session
            // user id is inserted unquoted, and the session id goes through
            // SingleQuotesExceptNull.
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the final parameter name. That
        /// parameter carries the id of the current row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every segment ends in "&amp;", so the output keeps a trailing ", ". For example:
        /// "_EntryID__5, CustomerTaxAuthorityFK__3, ...".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("__null", ""); }
        /// <summary>
        /// withParents defaults to true here, so each parent's own parameter string is embedded in
        /// place of its key. The "__1", "__0" and "__d" markers are then replaced with true, false
        /// and "\/Date(".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("__1", "true").Replace("__0", "false").Replace("__d", "\\/Date("); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // DateIssued, IsDeleted and SysRowVersion are always written. Keys below 1, empty
            // strings and nullable values without a value are skipped. Dates carry the "__d"
            // marker and use the current culture's DateTime.ToString. Values are concatenated as
            // they are. With withParents and a key of 1 or more, the parent's string is called on
            // the loaded object, so that row must exist.
            return "?" + 
                (EntryID < 1 ? "" : "_EntryID__" + EntryID.ToString() + "&") + 
                (CustomerTaxAuthorityFK < 1 ? "" : (withParents ? "CustomerTaxAuthorityFK__" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "CustomerTaxAuthorityFK__" + CustomerTaxAuthorityFK.ToString() + "&")) + 
                (NoticeTypeFK < 1 ? "" : (withParents ? "NoticeTypeFK__" + NoticeTypeNoticeTypeFK.ToStringUrlParameters(withParents) + "&" : "NoticeTypeFK__" + NoticeTypeFK.ToString() + "&")) + 
                "DateIssued__d" + DateIssued.ToString() + "&" + 
                (string.IsNullOrEmpty(Notes) ? "" : "Notes__" + Notes + "&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy__" + CreatedBy.ToString() + "&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn__d" + CreatedOn.ToString() + "&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy__" + UpdatedBy.ToString() + "&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn__d" + UpdatedOn.ToString() + "&") + 
                "IsDeleted__" + IsDeleted.ToString() + "&" + 
                "SysRowVersion__" + SysRowVersion.ToString() + "&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef__" + SysRef + "&") + 
                "";
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so the segments run together with no separator.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 mean no authority: the navigation property returns null and serialization
        /// omits the key.
        /// </summary>
        public int CustomerTaxAuthorityFK { get; set; }
        public DateTime DateIssued { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Serialized as "True" or "False" through bool.ToString.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A value below 1 is treated as absent, the same as CustomerTaxAuthorityFK.
        /// </summary>
        public int NoticeTypeFK { get; set; }
        /// <summary>
        /// Static accessor over _SysDataSP. Setting it redirects the exec statements built for
        /// every instance.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
