/*
 * Maps one row of dbo.tbCourseAttachmentType and turns it into text for other layers.
 * ToStringUrlParameters writes every column as an "&name=value" pair, and ToString, ToStringJson
 * and ToStringUrl each rewrite that one string with text replacements. The static ALL and Row*
 * methods return "exec" statements for a stored procedure whose name starts with the static
 * SysDataSP prefix, and they pass the current session's user and session ids.
 * CourseAttachmentAttachmentTypes builds a SELECT from _SelectSQL and EntryID and hands it to
 * DTO.CourseAttachment_X to fetch linked rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseAttachmentType", Schema = "dbo")]
    public partial class CourseAttachmentType
    {
        public string _ModelName
        {
            get { return "CourseAttachmentType"; }
        }
        public string _TableName
        {
            get { return "tbCourseAttachmentType"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT A.* FROM dbo.tbCourseAttachmentType AS A"; }
        }

        /// <summary>
        /// Backing fields for the public properties below. An _EntryID of 0 marks a row with no key
        /// yet, which ToString and ToStringJson turn into UpdateType=1.
        /// </summary>
        private Int32 _EntryID;
        private string _CourseAttachmentTypeName;
        private Boolean _IsRequired;
        private Int32? _CreatedBy;
        private DateTime? _CreatedOn;
        private Int32? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private Boolean _IsDeleted;
        private Int64 _SysRowVersion;

        /// <summary>
        /// The isnull wrapper counts a NULL isdeleted as 0, so rows that have no flag are kept
        /// along with rows flagged 0.
        /// </summary>
        private static string SelectSt = "SELECT A.entryid, A.coursetypename, A.isrequired, A.createdby, A.createdon, A.updatedby, A.updatedon, " +
            "A.isdeleted, A.__sysrowversion " +
            "from dbo.tbcourseattachmenttype as A " +
            "where isnull(A.isdeleted, 0) = 0 ";
        /// <summary>
        /// For EntryID 0 the "&amp;entryid=0" pair becomes "&amp;UpdateType=1", and any "?&amp;" is
        /// removed. Example: EntryID 0, name "Pdf" and IsRequired true give a string starting
        /// "&amp;UpdateType=1&amp;coursetypename=Pdf&amp;isrequired=True".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("/DataRow?", "/InsertRow?")
                .Replace("&entryid=0", "&UpdateType=1")
                .Replace("?&", "");
        }
        /// <summary>
        /// Applies the same rewrites as ToString, except that "?&amp;" becomes "?" rather than
        /// being removed, and "/Read" and "/CRUDs?" are rewritten as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("/DataRow?", "/InsertRow?")
                .Replace("&entryid=0", "&UpdateType=1")
                .Replace("?&", "?")
                .Replace("/Read", "/Put")
                .Replace("/CRUDs?", "?");
        }
        /// <summary>
        /// Writes the pairs in a fixed column order, each starting with "&amp;", and ends the whole
        /// string with "&amp;". A null or empty name is written as the literal text "null", while a
        /// null CreatedBy, CreatedOn, UpdatedBy or UpdatedOn leaves the value empty
        /// ("&amp;createdby="). Values are interpolated without URL encoding, so a date follows the
        /// current culture and a bool prints as "True" or "False".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Parameters =
                $"&entryid={EntryID}"
                +(string.IsNullOrEmpty(CourseAttachmentTypeName)==false? $"&coursetypename={CourseAttachmentTypeName}": "&coursetypename=null")
                + $"&isrequired={IsRequired}"
                +(CreatedBy   !=  null ? $"&createdby={CreatedBy}" : "&createdby=")
                +(CreatedOn   !=  null ? $"&createdon={CreatedOn}" : "&createdon=")
                +(UpdatedBy   !=  null ? $"&updatedby={UpdatedBy}" : "&updatedby=")
                +(UpdatedOn   !=  null ? $"&updatedon={UpdatedOn}" : "&updatedon=")
                + $"&isdeleted={IsDeleted}"
                + $"&rowversion={SysRowVersion}"
                + "&"
            ;
            return Parameters;
        }

        /// <summary>
        /// Strips every "&amp;" and "?", so the pairs run together with no separator, as in
        /// "entryid=5coursetypename=Pdfisrequired=False...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("?", "");
        }
        /// <summary>
        /// The sqlFilter is wrapped in parentheses before it is ANDed on, so any OR terms inside it
        /// cannot widen the join condition on __sys_jointable__ and EntryID.
        /// </summary>
        public virtual async Task<ICollection<CourseAttachment>> CourseAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.CourseAttachment_X(_SelectSQL
                + " and __sys_jointable__ = 'CourseAttachmentTypes' and __sys_joinid__ = " + EntryID
                + (string.IsNullOrEmpty(sqlFilter) ? "" : " and (" + sqlFilter + ")"));
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "_GCourseAttachmentType_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttachmentType_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttachmentType_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttachmentType_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FilterEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttachmentType_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FilterEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public string CourseAttachmentTypeName { get { return _CourseAttachmentTypeName; } set { _CourseAttachmentTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// One prefix is shared by all instances and all the static builders. If it is null,
        /// concatenation treats it as empty, and the statement starts "exec
        /// _GCourseAttachmentType_ALL".
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        /// <summary>The column names of the table (CRUD.CourseAttachmentType.Create.cs, CRUD.CourseAttachmentType.UpdateCheckAndRead.cs, CRUD.CourseAttachmentType.Update.cs).</summary>
        public static class crefs
        {
            /// <summary>
            /// Each constant equals the matching property name, so callers can name a column
            /// without a string literal.
            /// </summary>
            public const string EntryID = "EntryID";
            public const string CourseAttachmentTypeName = "CourseAttachmentTypeName";
            public const string IsRequired = "IsRequired";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }
    }
}
