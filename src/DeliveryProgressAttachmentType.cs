/*
 * Models one row of the attachment type table with its audit fields, renders that row as text, and
 * composes query strings for listing, paging and searching rows. Every query string starts from
 * the same prefix, SysDataSP, and the current user and session values read from the session.
 * ToString, ToStringJson and ToStringUrl all derive from ToStringUrlParameters. The search class
 * keeps its own SysDataSP copy, so it does not follow changes to the static one.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbDeliveryProgressAttachmentType", Schema = "dbo")]
    public partial class DeliveryProgressAttachmentType
    {
        /// <summary>
        /// Static, so a value set through SysDataSP applies to every instance and to every later
        /// ALL, Row and child-attachment call, not to one request.
        /// </summary>
        static string _SysDataSP = A.OTWB.B(211909);

        public string _ModelName { get { return A.OTWB.B(211520); } }
        public string _TableName { get { return A.OTWB.B(211581); } }
        public string _SelectSQL { get { return A.OTWB.B(211646); } }
        /// <summary>
        /// Uses ToStringUrlParameters with withParents false, then runs three text replacements in
        /// order. Each later Replace acts on the output of the earlier ones, so reordering them can
        /// change the result.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        /// <summary>
        /// A null, zero or negative EntryID takes the same alternate fragment. A null or empty type
        /// name, and each null audit field, also takes its own alternate fragment instead of a
        /// value. IsRequired, IsDeleted and SysRowVersion are always written. Name and Uid never
        /// appear.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return A.OTWB.B(8419) + (EntryID >= 1 ? A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) + (string.IsNullOrEmpty(DeliveryProgressAttachmentTypeName) ? A.OTWB.B(211828) : A.OTWB.B(211749) + DeliveryProgressAttachmentTypeName + A.OTWB.B(6461)) + A.OTWB.B(24846) + this.IsRequired + A.OTWB.B(6461) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + this.IsDeleted + A.OTWB.B(16137) + this.SysRowVersion + A.OTWB.B(24877); }
        /// <summary>
        /// Deletes three fragments outright, using the same fragment values that the other
        /// renderers replace.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }

        /// <summary>
        /// Builds the filter as a fragment, then EntryID, then sqlFilter, with sqlFilter appended
        /// unchanged. A null EntryID becomes empty text, because ToString on an empty nullable
        /// returns "".
        /// </summary>
        public virtual async Task<ICollection<DeliveryProgressAttachment>> DeliveryProgressAttachmentAttachmentTypes(string sqlFilter = "") { return await DeliveryProgressAttachment.Entities(SysDataSP, A.OTWB.B(85), A.OTWB.B(211964) + this.EntryID.ToString() + sqlFilter).ConfigureAwait(true); }

        /// <summary>
        /// Page values are formatted with the invariant culture, so the digits are never localized.
        /// For example, ALL("", 2, 50) ends with the page fragment, then "2", then the size
        /// fragment, then "50".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        // The form CRUD.DeliveryProgressAttachment.cs calls (search, page number, page size as text, then a condition of its own): hands on to ALL.
        public static string ALL(string search, string pageNo, string pageSize, string where) { int no, size; return ALL((search == null || search == "null" ? "" : search) + where, int.TryParse(pageNo, out no) ? no : Utils.PageNumberDefault, int.TryParse(pageSize, out size) ? size : Utils.PageSizeDefault); }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this prefix and search handling. They
        /// differ only in the fragment placed before the invariant-formatted id.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }


        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DeliveryProgressAttachmentTypeName { get; set; }
        public int? EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Both the getter and the setter act on the shared static field, so a change here is seen
        /// by all callers.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int Uid { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DeliveryProgressAttachmentType_Search
    {
        /// <summary>
        /// The Bind Exclude on the class stops model binding from setting this property. The getter
        /// is private, so only Search reads it.
        /// </summary>
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }  string _SysDataSP = A.OTWB.B(211909);
        /// <summary>
        /// Each criterion is added only when it is non-null; otherwise the A.OTWB.B(85) value is
        /// appended in its place. For example, setting only IsRequired_1 to true gives the prefix,
        /// three of those values, then the IsRequired fragment with "True" passed to valNull with
        /// true.
        /// </summary>
        public string Search() { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1 != null ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : A.OTWB.B(85)) + (EntryID_2 == null ? A.OTWB.B(85) : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (DeliveryProgressAttachmentTypeName_1 == null ? A.OTWB.B(85) : A.OTWB.B(211982) + Utils.valNull(DeliveryProgressAttachmentTypeName_1)) + (IsRequired_1 == null ? A.OTWB.B(85) : A.OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true)); }
        public string DeliveryProgressAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
