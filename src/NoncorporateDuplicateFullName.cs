/*
 * Holds one row of tbNoncorporateDuplicateFullName, meaning an entry ID, a full name and audit
 * columns, and renders it as text. The text is made by building a marked-up parameter string and
 * then stripping or rewriting its markers in different ways. Static methods build exec command
 * strings for paged listing and first/last/previous/next row navigation, all prefixed by a shared
 * SysDataSP value. Related NoncorporateDuplicateAllowed rows are loaded through DTO with a select
 * on their foreign key. A separate search class builds a filtered search command from optional
 * criteria.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Threading.Tasks;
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
    [Table("tbNoncorporateDuplicateFullName", Schema = "dbo")]
    public partial class NoncorporateDuplicateFullName
    {
        public NoncorporateDuplicateFullName() { }
        /// <summary>
        /// Static, so one prefix is shared by every instance and every call to ALL and the Row
        /// methods; setting SysDataSP changes it for all of them.
        /// </summary>
        private static string _SysDataSP = "ERP";

        public string _ModelName => "NoncorporateDuplicateFullName";
        public string _TableName => "tbNoncorporateDuplicateFullName";
        public string _SelectSQL => "select * from tbNoncorporateDuplicateFullName ";
        public override string ToString()
        {
            // With EntryID=5, no name, null audit fields, IsDeleted false and SysRowVersion 0,
            // this yields "?/EntryID=5&&&&&/IsDeleted=False/SysRowVersion=0". Each empty field
            // leaves a bare "&".
            return ToStringUrlParameters().Replace("&','", "/").Replace("?','", "?").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Works on the same marked-up string as ToString, but rewrites marker pairs into quote
            // and colon sequences instead of deleting them. The replacements run in the order
            // written, so reordering them changes the output.
            return ToStringUrlParameters(withParents).Replace("&','", "/").Replace("?','", "?'").Replace("\", \"", "\": \"").Replace("\", '", "\": \"").Replace("'\"", "\"");
        }
        /// <summary>
        /// Each field becomes either "&amp;','Name=value'" or a bare "&amp;'" placeholder. EntryID
        /// appears only when it is at least 1, the name only when it is non-empty, and the nullable
        /// fields only when they are non-null. IsDeleted and SysRowVersion always appear. The
        /// callers depend on these exact marker sequences.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?'" +
            $"{(EntryID >= 1 ? "&','EntryID=" + EntryID + "'" : "&'")}" +
            $"{(string.IsNullOrEmpty(NoncorporateFullName) ? "&'" : "&','NoncorporateFullName=" + NoncorporateFullName + "'")}" +
            $"{(CreatedBy != null ? "&','CreatedBy=" + CreatedBy + "'" : "&'")}" +
            $"{(CreatedOn != null ? "&','CreatedOn=" + CreatedOn + "'" : "&'")}" +
            $"{(UpdatedBy != null ? "&','UpdatedBy=" + UpdatedBy + "'" : "&'")}" +
            $"{(UpdatedOn != null ? "&','UpdatedOn=" + UpdatedOn + "'" : "&'")}" +
            $"&','IsDeleted={IsDeleted.ToString()}" +
            $"'&','SysRowVersion=" + SysRowVersion + "'" +
            $"'";
        }
        public string ToStringUrl()
        {
            // For the row traced at ToString, this gives
            // "&EntryID=5&&&&&&IsDeleted=False&SysRowVersion=0", with no leading "?".
            return ToStringUrlParameters().Replace("?'", "").Replace("','", "").Replace("'", "");
        }

        /// <summary>
        /// A non-empty sqlFilter replaces the whole where clause rather than being added to the
        /// foreign-key match. With such a filter, the rows returned need not belong to this
        /// EntryID.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowedNoncorporateDuplicateFullNameFKs(string sqlFilter = "")
        {
            return DTO.NoncorporateDuplicateAllowed_X($"select * from tbNoncorporateDuplicateAllowed where {(string.IsNullOrEmpty(sqlFilter) ? "NoncorporateDuplicateFullNameFK=" + EntryID : sqlFilter)}");
        }
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Page number and size are formatted with the invariant culture so their digits do not
        /// depend on the server's culture; the defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP}__NoncorporateDuplicateFullName_ALL '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// RowFirst and RowLast pass an equality condition on the given id; RowLast adds
        /// OrderByDirection='DESC'.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP}__NoncorporateDuplicateFullName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{nameof(EntryID)}={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP}__NoncorporateDuplicateFullName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},OrderByDirection='DESC',{nameof(EntryID)}={id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// For id 7 the command ends ",OrderByDirection='DESC',EntryID&lt;7", so lower IDs are
        /// listed in descending order.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP}__NoncorporateDuplicateFullName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},OrderByDirection='DESC',{nameof(EntryID)}<{id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// For id 7 the command ends ",EntryID&gt;7" with no direction argument.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP}__NoncorporateDuplicateFullName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',{ErpWeb.Services.MyCode.Utils.valNull(search)},{nameof(EntryID)}>{id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string NoncorporateFullName { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateDuplicateFullName_Search
    {
        /// <summary>
        /// An instance field, unlike the static one in NoncorporateDuplicateFullName, so each
        /// search object carries its own prefix.
        /// </summary>
        private string _SysDataSP = "ERP";
        public NoncorporateDuplicateFullName_Search()
        {
        }
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // This uses a single underscore before tb in the procedure name, while ALL and the Row
            // methods use a double underscore and no tb. The three criteria are appended in a
            // fixed positional order.
            return $"exec {SysDataSP}_tbNoncorporateDuplicateFullName_Search '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}','{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), isNumeric: true)}{", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), isNumeric: true)}{", " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFullName_1)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string NoncorporateFullName_1 { get; set; }
    }
}
