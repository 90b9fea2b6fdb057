/*
 * Represents one row of the non-corporate passport attachment type lookup and builds the command
 * strings that the data layer runs to read such rows. The static ALL and Row* methods join
 * fragments from OTWB.B, the shared static SysDataSP, the current session's user and session
 * identifiers, a search term passed through valNull, and a page or row id. ToStringUrlParameters
 * is the base serializer, and ToString, ToStringJson and ToStringUrl each rewrite its output with
 * string replacements. The search class builds a similar command from optional filters.
 */
using A;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporatePassportAttachmentType", Schema = "dbo")]
    public partial class NoncorporatePassportAttachmentType
    {
        public NoncorporatePassportAttachmentType() { }
        /// <summary>
        /// Because this field is static, a value assigned through SysDataSP changes the commands
        /// built by every later ALL or Row* call in the process, not just one instance's.
        /// </summary>
        private static string _SysDataSP = OTWB.B(925724);
        public string _ModelName { get { return OTWB.B(925295); } }
        public string _TableName { get { return OTWB.B(925364); } }
        /// <summary>
        /// Used as the prefix of the child query in NoncorporatePassportAttachmentAttachmentTypes.
        /// </summary>
        public string _SelectSQL { get { return OTWB.B(925437); } }

        #region VirtualCollection
        /// <summary>
        /// Appends this row's EntryID and then sqlFilter to the prefix unchanged, so sqlFilter must
        /// be text that can follow that id in the query. Each call queries again with nothing
        /// cached, and the DTO call runs on a thread-pool thread through Task.Run.
        /// </summary>
        public virtual async Task<ICollection<NoncorporatePassportAttachment>> NoncorporatePassportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            var items = await Task.Run(() => DTO.NoncorporatePassportAttachment_X(_SelectSQL + OTWB.B(925078) + EntryID.ToString()
            + sqlFilter));
            return items;
        }
        #endregion

        /// <summary>
        /// The replacements run left to right on the previous result, so reordering them can change
        /// the output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604))
                .Replace(OTWB.B(15074), OTWB.B(15079));
        }

        /// <summary>
        /// An EntryID below 1, such as 0 for an unsaved row, writes a fragment without the number.
        /// A null or empty field writes its own fragment instead of being skipped. withParents has
        /// no effect here because this type has no parent reference to expand.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(NoncorporatePassportAttachmentTypeName) ? OTWB.B(925635) : OTWB.B(925548) + NoncorporatePassportAttachmentTypeName + OTWB.B(6461))
                + OTWB.B(24846) + IsRequired.ToString() + OTWB.B(6461)
                + (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
                + (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
                + (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
                + (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(24877);
        }

        /// <summary>
        /// String.Replace removes every occurrence of each fragment, including any inside field
        /// values such as the type name.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(OTWB.B(8419), "")
                .Replace(OTWB.B(16224), "")
                .Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the
        /// procedure while only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        /// <summary>
        /// The page numbers are formatted with InvariantCulture so the digits do not depend on the
        /// server culture. For example, ALL("x", 3, 10) appends "3" and "10" after their fragments.
        /// Zero or negative values are passed through without checks.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
            + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from ALL only in the fragment placed before id, as do RowLast, RowPrevious and
        /// RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Key used by the child query and by the below-1 check in the serializer.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string NoncorporatePassportAttachmentTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporatePassportAttachmentType_Search
    {
        public NoncorporatePassportAttachmentType_Search() { }
        /// <summary>
        /// Unlike the static field in the entity class, this field is per instance, so changing it
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = OTWB.B(925724);
        /// <summary>
        /// The Bind attribute on the class excludes this property, so MVC model binding does not
        /// fill it from request data.
        /// </summary>
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// Each filter is appended only when it is non-null, so with no filters set the result is
        /// just the prefix and the session ids. Numeric and boolean values go through valNull with
        /// true as the second argument, and the name goes through without it.
        /// </summary>
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + (EntryID_1 == null ? "" : OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (NoncorporatePassportAttachmentTypeName_1 == null ? "" : OTWB.B(925805) + MyCode.Utils.valNull(NoncorporatePassportAttachmentTypeName_1))
            + (IsRequired_1 == null ? "" : OTWB.B(25044) + MyCode.Utils.valNull(IsRequired_1.ToString(), true));

        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Paired with EntryID_1, and each of the two adds its own separate fragment.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string NoncorporatePassportAttachmentTypeName_1 { get; set; }
    }
}
