/*
 * Maps the tbSchoolAdmissionsAttachmentType table in the dbo schema and builds strings from it.
 * ToStringUrlParameters joins every field into one string, and ToString, ToStringJson and
 * ToStringUrl each rewrite that string by replacing fragments. The static ALL and Row methods
 * build command strings from the SysDataSP value, the session user and session ids, the search
 * text and either paging or a row id. SchoolAdmissionsAttachmentType_Search builds the same
 * prefix, then appends only the filters that have a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  School Admissions Attachment Type Entity Model
    /// </summary>
    [Table("tbSchoolAdmissionsAttachmentType", Schema = "dbo")]
    public partial class SchoolAdmissionsAttachmentType
    {
        /// <summary>
        /// Static, so one value is shared by every instance and by the static ALL and Row methods;
        /// setting SysDataSP changes every later call.
        /// </summary>
        private static string _sysDataSP = A.OTWB.B(581456);

        /// <summary>
        /// These compute on each read, calling A.OTWB.B every time rather than caching a value.
        /// </summary>
        public string _ModelName => A.OTWB.B(581067);
        public string _TableName => A.OTWB.B(581128);
        public string _SelectSQL => A.OTWB.B(581193);

        public override string ToString()
        {
            // The three replacements run in order, each on the previous result, so a fragment
            // inserted by one replacement can be matched by a later one.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Five chained replacements run left to right, each on the output of the one before
            // it.
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each optional field picks one of two fragments. An EntryID of 0 or below takes the
            // 15109 fragment with no number, while 7 gives the 15084 fragment, "7" and the 6461
            // fragment. Nullable fields pick by HasValue and the name by null-or-empty.
            // IsRequired, IsDeleted and SysRowVersion are always written, and dates use the
            // current culture's format.
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
(string.IsNullOrEmpty(SchoolAdmissionsAttachmentTypeName) ? A.OTWB.B(581375) : A.OTWB.B(581296) + SchoolAdmissionsAttachmentTypeName + A.OTWB.B(6461)) +
A.OTWB.B(24846) + IsRequired.ToString() + A.OTWB.B(6461) +
            (CreatedBy.HasValue == false ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
            (CreatedOn.HasValue == false ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
            (UpdatedBy.HasValue == false ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
            (UpdatedOn.HasValue == false ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
            A.OTWB.B(16108) + IsDeleted.ToString() +
            A.OTWB.B(16137) + SysRowVersion.ToString() +
            A.OTWB.B(24877);
        }
        public string ToStringUrl()
        {
            // Starts from the default, withParents false, output and removes three fragments.
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page numbers use the invariant culture, so the digits don't depend on the server's
            // culture settings. The search text goes through Utils.valNull before being joined.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix. They drop paging and
        /// differ only in the fragment placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are written as absent by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string SchoolAdmissionsAttachmentTypeName { get; set; }
        /// <summary>
        /// Static wrapper over the shared _sysDataSP field.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns read by BusinessLogic.ScheduledTaskHistory-SchoolAdmissionsAttachmentType.cs that no file declared.
        public string TypeName { get; set; }
        /// <summary>
        /// TypeDescr, DisplayOrder and SysRef are not written by any string builder in this class.
        /// </summary>
        public string TypeDescr { get; set; }
        public int DisplayOrder { get; set; }
        public string SysRef { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolAdmissionsAttachmentType_Search
    {
        /// <summary>
        /// Starts with the same value as the entity's static field, but each instance holds its own
        /// copy. The Bind attribute stops MVC model binding from setting SysDataSP from request
        /// data.
        /// </summary>
        private string _sysDataSP = A.OTWB.B(581456);

        /// <summary>
        /// Each of the pair is appended only when it has a value.
        /// </summary>
        public int? EntryID_1{get;set;}
        public int? EntryID_2{get;set;}
        public string SchoolAdmissionsAttachmentTypeName_1{get;set;}
        public bool? IsRequired_1{get;set;}
        public string Search()
        {
            // The name filter checks only for null, so an empty string is still appended. Numeric
            // and boolean filters pass true to Utils.valNull, while the name passes false.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) +
            (EntryID_1.HasValue == false ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2.HasValue == false ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (SchoolAdmissionsAttachmentTypeName_1 == null ? "" : A.OTWB.B(581529) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsAttachmentTypeName_1, false)) +
            (IsRequired_1.HasValue == false ? "" : A.OTWB.B(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
    }
}
