/*
 * Holds one row of the attachment-type table, renders it as text in several formats and builds
 * command strings for paging and row navigation that carry the current user and session. ToString,
 * ToStringJson and ToStringUrl all start from the text that ToStringUrlParameters builds and only
 * swap or strip fragments in it, so a change to the field layout there changes all three. The
 * attachment list method filters the in-memory StaffActivityReportAttachments collection and only
 * calls DTO when a filter text is given.
 */
using ErpWeb.Services.MyCode;using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffActivityReportAttachmentType", Schema = "dbo")]
    public partial class StaffActivityReportAttachmentType
    {
        /// <summary>
        /// Uses the same B index as _SelectSQL in StaffActivityReportAttachmentType_Search, so both
        /// hold the same text.
        /// </summary>
        private static string _SearchSQL = global::A.OTWB.B(595094);
        public string _ModelName { get { return global::A.OTWB.B(594675); } }
        public string _TableName { get { return global::A.OTWB.B(594742); } }
        public string _SelectSQL { get { return global::A.OTWB.B(594813); } }
        /// <summary>
        /// Calls ToStringUrlParameters with its default withParents of false, then applies three
        /// replacements, the last of which removes a fragment entirely.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Here withParents defaults to true. The five replacements run left to right, each on the
        /// output of the one before, so reordering them can change the result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Each optional field picks one of two pieces: a fixed piece when the value is missing, or
        /// a label, the value and the closing piece B(6461). For example, EntryID 7 gives B(15084)
        /// + "7" + B(6461), while 0 or any negative id gives B(15109). IsRequired, IsDeleted and
        /// SysRowVersion are always written. No parent object is expanded here, so withParents does
        /// not change the output. Dates use ToString without a culture, so their format follows the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) + (EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.StaffActivityReportAttachmentTypeName) ? global::A.OTWB.B(595007) : global::A.OTWB.B(594922) + StaffActivityReportAttachmentTypeName + global::A.OTWB.B(6461)) + global::A.OTWB.B(24846) + IsRequired.ToString() + global::A.OTWB.B(6461) + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(24877);
        }
        /// <summary>
        /// Removes every B(8419), B(16224) and B(6461) piece from the plain parameter text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// The predicate does not read x, so the collection comes back whole when sqlFilter is
        /// empty. Otherwise the same DTO query runs once per item, and either all items are kept
        /// (if the query returns any row) or none are. An empty collection never reaches DTO.
        /// </summary>
        public virtual async Task<ICollection<StaffActivityReportAttachment>> StaffActivityReportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return StaffActivityReportAttachments.Where(x => string.IsNullOrEmpty(sqlFilter) ? true : 0 < DTO.StaffActivityReportAttachment_X(global::A.OTWB.B(25076) + sqlFilter).Count).ToList();
        }
        #region DB
        /// <summary>
        /// Reads the user and session values from Utils.GetSessionValue, with B(1525) as the
        /// fallback, and passes the search text through Utils.valNull. Page numbers use the
        /// invariant culture, so the digits never take local formatting. The defaults are page 1
        /// with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the prefix that ALL builds. They differ
        /// only in the piece placed before the id: B(16506), B(16535), B(16562) or B(16597).
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are written as missing in the text forms.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string StaffActivityReportAttachmentTypeName { get; set; }
        /// <summary>
        /// Always written into the text forms, even when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // The attachments of this type, which StaffActivityReportAttachmentAttachmentTypes filters.
        public virtual ICollection<StaffActivityReportAttachment> StaffActivityReportAttachments { get; set; } = new List<StaffActivityReportAttachment>();
    }
}
