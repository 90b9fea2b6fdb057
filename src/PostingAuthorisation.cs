/*
 * Represents a posting authorisation row that links to an Objects row and to reviewer and approver
 * Noncorporate rows, and turns it into text. Each parent loads lazily through its navigation
 * property and is cached on first use. ToStringUrlParameters embeds parents by recursion when
 * withParents is set, which ToStringJson does by default, so that output can trigger database
 * reads. Static builders share a settable prefix and return exec statements for paged listing and
 * row navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Globalization;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Description;
using System.Linq;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbPostingAuthorisation", Schema = "dbo")]
    public partial class PostingAuthorisation
    {
        private Objects _ObjectsObjectsFK;
        private Noncorporate _NoncorporateReviewedBy;
        private Noncorporate _NoncorporateApprovedBy;

        public PostingAuthorisation() { }
        private static string _SysDataSP = "ERP";

        public string _ModelName => "PostingAuthorisation";
        public string _TableName => "tbPostingAuthorisation";
        public string _SelectSQL => "select * from tbPostingAuthorisation ";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&','", "/").Replace("?','", "?").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, unlike ToString. Nested parent sections keep their
            // &!',' markers because the &',' replacement does not match them.
            return ToStringUrlParameters(withParents).Replace("&','", "/").Replace("?','", "?'").Replace("\", \"", "\": \"").Replace("\", '", "\": \"").Replace("'\"", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A missing parent key writes nothing rather than the &' placeholder, and ExpiryDate
            // is always written through DateTime.ToString in the current culture. With withParents
            // set, each present key becomes &!','Objects= or &!','Noncorporate= followed by the
            // parent's own parameter string; without it, a ReviewedBy of 7 writes
            // &','ReviewedBy=7'.
            return $"?'" +
            $"{(EntryID >= 1 ? "&','EntryID=" + EntryID + "'" : "&'")}" +
            $"{(string.IsNullOrEmpty(AuthorisationId) ? "&'" : "&','AuthorisationId=" + AuthorisationId + "'")}" +
            $"{(ExpectedRowCount < 1 ? "&'" : "&','ExpectedRowCount=" + ExpectedRowCount + "'")}" +
            $"{(ObjectsFK < 1 ? "" : withParents ? "&!','Objects=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "'" : "&','ObjectsFK=" + ObjectsFK + "'")}" +
            $"&','ExpiryDate=" + ExpiryDate.ToString() + "'" +
            $"{(string.IsNullOrEmpty(Notes) ? "&'" : "&','Notes=" + Notes + "'")}" +
            $"{(ReviewedBy == null ? "" : withParents ? "&!','Noncorporate=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "'" : "&','ReviewedBy=" + ReviewedBy + "'")}" +
            $"{(ApprovedBy == null ? "" : withParents ? "&!','Noncorporate=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "'" : "&','ApprovedBy=" + ApprovedBy + "'")}" +
            $"{(RunningRowCount == null ? "&'" : "&','RunningRowCount=" + RunningRowCount + "'")}" +
            $"{(CreatedBy != null ? "&','CreatedBy=" + CreatedBy + "'" : "&'")}" +
            $"{(CreatedOn != null ? "&','CreatedOn=" + CreatedOn + "'" : "&'")}" +
            $"{(UpdatedBy != null ? "&','UpdatedBy=" + UpdatedBy + "'" : "&'")}" +
            $"{(UpdatedOn != null ? "&','UpdatedOn=" + UpdatedOn + "'" : "&'")}" +
            $"&','IsDeleted={IsDeleted.ToString()}" +
            $"'&','SysRowVersion=" + SysRowVersion + "'" +
            $"{(string.IsNullOrEmpty(SysRef) ? "&'" : "&','SysRef=" + SysRef + "'")}" +
            $"'";
        }
        public string ToStringUrl()
        {
            // No &! marker appears here because ToStringUrlParameters runs with withParents false.
            return ToStringUrlParameters().Replace("?'", "").Replace("','", "").Replace("'", "");
        }

        [ForeignKey("ObjectsFK")]
        [InverseProperty("PostingAuthorisationObjectsFKs")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                // Returns null without a query when ObjectsFK is below 1; otherwise the first read
                // selects tbObjects by EntryID and caches the first match. A miss stores null, so
                // the ?? retries on the next read. A cached object is kept even if ObjectsFK later
                // changes.
                return (ObjectsFK < 1) ? null : _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("select * from [tbObjects] where EntryID=" + ObjectsFK).FirstOrDefault());
            }
        }

        [ForeignKey("ReviewedBy")]
        [InverseProperty("PostingAuthorisationReviewedBys")]
        public virtual Noncorporate NoncorporateReviewedBy
        {
            get
            {
                // This uses a null check instead of the below-1 test, so a ReviewedBy of 0 still
                // queries tbNoncorporate. Caching and retry work as for Objects.
                return (ReviewedBy == null) ? null : _NoncorporateReviewedBy ?? (_NoncorporateReviewedBy = DTO.Noncorporate_X("select * from [tbNoncorporate] where EntryID=" + ReviewedBy).FirstOrDefault());
            }
        }

        [ForeignKey("ApprovedBy")]
        [InverseProperty("PostingAuthorisationApprovedBys")]
        public virtual Noncorporate NoncorporateApprovedBy
        {
            get
            {
                // The approver has its own cache field, so reviewer and approver never share a
                // loaded row even when their IDs are equal.
                return (ApprovedBy == null) ? null : _NoncorporateApprovedBy ?? (_NoncorporateApprovedBy = DTO.Noncorporate_X("select * from [tbNoncorporate] where EntryID=" + ApprovedBy).FirstOrDefault());
            }
        }

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Passes the quoted session values, then search through valNull, then the
            // invariant-culture page number and size, with page 1 of 25 by default.
            return $"exec {SysDataSP}__PostingAuthorisation_ALL '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The four navigation builders differ only in direction and comparison: first uses
            // EntryID=id, last adds DESC with =, previous adds DESC with <, and next uses >.
            return $"exec {SysDataSP}__PostingAuthorisation_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{nameof(EntryID)}={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP}__PostingAuthorisation_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},OrderByDirection='DESC',{nameof(EntryID)}={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP}__PostingAuthorisation_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},OrderByDirection='DESC',{nameof(EntryID)}<{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP}__PostingAuthorisation_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{nameof(EntryID)}>{id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy { get; set; }
        public string AuthorisationId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int ExpectedRowCount { get; set; }
        /// <summary>
        /// Non-nullable, so it is always written, even at DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int ObjectsFK { get; set; }
        public int? ReviewedBy { get; set; }
        /// <summary>
        /// A null value here writes the &amp;' placeholder, whereas a null ReviewedBy or ApprovedBy
        /// writes nothing.
        /// </summary>
        public int? RunningRowCount { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
