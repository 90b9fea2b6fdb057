/*
 * Defines an attachment-type record and its search filter and turns each into strings. The record
 * renders its fields through ToStringUrlParameters, and ToString, ToStringJson and ToStringUrl
 * rewrite that output with chained Replace calls. The static paging and row-navigation methods and
 * the filter's Search each build one string. Each starts with SysDataSP and two session values,
 * then appends its own arguments. Related attachments are fetched asynchronously by this record's
 * EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateIdentificationAttachmentType", Schema = "dbo")]
    public class NoncorporateIdentificationAttachmentType
    {
        /// <summary>
        /// Static, so it is initialised once per type and shared by ALL and the four Row methods.
        /// </summary>
        private static string SysDataSP = A.OTWB.B(509876);

        public string _ModelName { get { return A.OTWB.B(509387); } }
        public string _TableName { get { return A.OTWB.B(509468); } }
        public string _SelectSQL { get { return A.OTWB.B(509553); } }
        /// <summary>
        /// Each Replace runs on the previous one's result, so reordering the calls can change the
        /// output.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        /// <summary>
        /// Nullable or empty fields write a fixed alternative piece; set fields write their value
        /// between fixed pieces. For example, EntryID 0 writes the alternative rather than "0".
        /// IsRequired, IsDeleted and SysRowVersion are always written. Dates use the current thread
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return A.OTWB.B(8419) + (EntryID >= 1 ? A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) + (string.IsNullOrEmpty(this.NoncorporateIdentificationAttachmentTypeName) ? A.OTWB.B(509775) : A.OTWB.B(509676) + NoncorporateIdentificationAttachmentTypeName + A.OTWB.B(6461)) + A.OTWB.B(24846) + IsRequired.ToString() + A.OTWB.B(6461) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(24877); }
        /// <summary>
        /// Strips three fixed pieces completely from the builder output.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        public int EntryID { get; set; }
        public string NoncorporateIdentificationAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Appends EntryID and then sqlFilter, with a null sqlFilter treated as empty. The catch
        /// rethrows with the original stack, so callers see the exception unchanged.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachmentAttachmentTypes(string sqlFilter = "") { try { return await DTO.NoncorporateIdentificationAttachment(EncodedStrings.Get(0x095f) + EntryID.ToString() + (sqlFilter ?? "")); } catch (Exception) { throw; } }

        /// <summary>
        /// Both session reads pass a fallback value. The page numbers are formatted with the
        /// invariant culture so the digits never depend on server settings. For example, pageNo 2
        /// and pageSize 25 append "2" and "25" after their fixed pieces.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The Row methods match ALL up to the search text and differ only in the piece placed
        /// before id.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Each nullable property is an optional filter; an unset one adds nothing to Search.
    /// </summary>
    public class NoncorporateIdentificationAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string NoncorporateIdentificationAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// An instance field with the same initialiser as the record's static field, so both build
        /// on the same prefix.
        /// </summary>
        private string SysDataSP = A.OTWB.B(509876);

        /// <summary>
        /// A string filter is skipped only when null, so an empty string is still appended. Numbers
        /// and booleans pass true to valNull and text passes false. IsRequired_1 = true appends
        /// "True" after its piece.
        /// </summary>
        public string Search() { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (NoncorporateIdentificationAttachmentTypeName_1 == null ? "" : A.OTWB.B(509969) + Utils.valNull(NoncorporateIdentificationAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : A.OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true)); }
    }
}
