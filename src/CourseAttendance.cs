/*
 * Maps one row of dbo.tbCourseAttendance, which links a CourseProceedings row and a Noncorporate
 * row through CourseProceedingsFK and NoncorporateFK. The two navigation getters load the linked
 * object through DTO on first read and keep it in a private field. When withParents is true,
 * ToStringUrlParameters inlines the parents' own parameter strings, so serialising can cause
 * database reads. ToString, ToStringJson and ToStringUrl rewrite that string, and the static ALL
 * and Row* methods build exec statements from the static SysDataSP prefix and the session ids.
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
    [Table("tbCourseAttendance", Schema = "dbo")]
    public partial class CourseAttendance
    {
        public string _ModelName
        {
            get { return "CourseAttendance"; }
        }
        public string _TableName
        {
            get { return "tbCourseAttendance"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT A.* FROM dbo.tbCourseAttendance AS A"; }
        }

        private Int32 _EntryID;
        private Int32 _CourseProceedingsFK;
        private Int32 _NoncorporateFK;
        private Int32? _CreatedBy;
        private DateTime? _CreatedOn;
        private Int32? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private Boolean _IsDeleted;
        private Int64 _SysRowVersion;
        private string _SysRef;
        private Boolean _IsLecturer;

        /// <summary>
        /// Caches for the two navigation getters. Each stays null until its getter first finds a
        /// row.
        /// </summary>
        private CourseProceedings _CourseProceedingsCourseProceedingsFK;
        private Noncorporate _NoncorporateNoncorporateFK;
        
        /// <summary>
        /// The isnull wrapper counts a NULL isdeleted as not deleted.
        /// </summary>
        private static string SelectSt = "SELECT A.entryid, A.courseproceedingsfk, A.noncorporatefk, A.createdby, A.createdon, A.updatedby, A.updatedon, " +
            "A.isdeleted, A.__sysrowversion, A.sysref, A.islecturer " +
            "from dbo.tbcourseattendance as A " +
            "where isnull(A.isdeleted, 0) = 0 ";
        /// <summary>
        /// Passes withParents as false, so no parent row is ever read here. For EntryID 0 the
        /// "&amp;entryid=0" pair becomes "&amp;UpdateType=1", and "?&amp;" is dropped.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("/DataRow?", "/InsertRow?")
                .Replace("&entryid=0", "&UpdateType=1")
                .Replace("?&", "");
        }
        /// <summary>
        /// withParents defaults to true, so for each foreign key above 0 this reads the parent
        /// through its navigation getter before the string is built.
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
        /// A foreign key of 0 or less leaves its pair out entirely, whereas a null audit field
        /// still emits an empty pair, and a null or empty SysRef is written as "null". Example:
        /// with withParents false, CourseProceedingsFK 7 and NoncorporateFK 0 give
        /// "...&amp;courseproceedingsfk=7&amp;createdby=..." with no noncorporatefk key. With
        /// withParents true, the parent's own "&amp;...&amp;" string follows "courseproceedingsfk="
        /// and an extra "&amp;" comes after it, giving "&amp;&amp;". That path needs the parent row
        /// to exist, because the getter returns null when no row matches.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Parameters =
                $"&entryid={EntryID}"
                +(CourseProceedingsFK > 0 ? ( withParents? $"&courseproceedingsfk={CourseProceedingsCourseProceedingsFK.ToStringUrlParameters(withParents)}&" : $"&courseproceedingsfk={CourseProceedingsFK}") : "")
                +(NoncorporateFK > 0 ? ( withParents? $"&noncorporatefk={NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)}&" : $"&noncorporatefk={NoncorporateFK}") : "")
                +(CreatedBy   !=  null ? $"&createdby={CreatedBy}" : "&createdby=")
                +(CreatedOn   !=  null ? $"&createdon={CreatedOn}" : "&createdon=")
                +(UpdatedBy   !=  null ? $"&updatedby={UpdatedBy}" : "&updatedby=")
                +(UpdatedOn   !=  null ? $"&updatedon={UpdatedOn}" : "&updatedon=")
                + $"&isdeleted={IsDeleted}"
                + $"&rowversion={SysRowVersion}"
                + (string.IsNullOrEmpty(SysRef)==false? $"&sysref={SysRef}": "&sysref=null")
                + $"&islecturer={IsLecturer}"
                + "&"
            ;
            return Parameters;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("?", "");
        }
        /// <summary>
        /// The sqlFilter is parenthesised so its OR terms stay inside the added condition on
        /// __sys_jointable__ 'CourseAttendanceFKs' and this EntryID.
        /// </summary>
        public virtual async Task<ICollection<CourseAttendanceAttachment>> CourseAttendanceAttachmentCourseAttendanceFKs(string sqlFilter = "")
        {
            return DTO.CourseAttendanceAttachment_X(_SelectSQL
                + " and __sys_jointable__ = 'CourseAttendanceFKs' and __sys_joinid__ = " + EntryID
                + (string.IsNullOrEmpty(sqlFilter) ? "" : " and (" + sqlFilter + ")"));
        }
        [ForeignKey("CourseProceedingsFK")]
        [InverseProperty("CourseAttendanceCourseProceedingsFKs")]
        public virtual CourseProceedings CourseProceedingsCourseProceedingsFK 
        {
            get
            {
                // A key below 1 means there is no linked row, so null is returned without a query.
                if (CourseProceedingsFK < 1)
                    return null;
                // If no row matches, FirstOrDefault yields null and the field stays null, so the
                // query runs again on the next read. Once a row is cached, it is returned without
                // checking CourseProceedingsFK again.
                return _CourseProceedingsCourseProceedingsFK ?? (_CourseProceedingsCourseProceedingsFK = DTO.CourseProceedings_X("SELECT * FROM tbCourseProceedings WHERE EntryID = " + CourseProceedingsFK).FirstOrDefault());
            }      
        }
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("CourseAttendanceNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK 
        {
            get
            {
                // Follows the same pattern as CourseProceedingsCourseProceedingsFK: no query for a
                // key below 1, and at most one successful lookup per instance.
                if (NoncorporateFK < 1)
                    return null;
                return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault());
            }      
        }
        /// <summary>
        /// Uses the same statement layout as CourseAttachmentType.ALL, but for the
        /// _GCourseAttendance_ALL procedure, with page values in the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "_GCourseAttendance_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttendance_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttendance_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttendance_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FilterEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "_GCourseAttendance_ALL"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FilterEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// CourseFK, CustomerFK, EntryDate, Rating, StatusFK and StatusTypeStatusFK are
        /// auto-properties, and ToStringUrlParameters does not write them.
        /// </summary>
        public int? CourseFK { get; set; }
        public int CourseProceedingsFK { get { return _CourseProceedingsFK; } set { _CourseProceedingsFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CustomerFK { get; set; }
        public DateTime? EntryDate { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsLecturer { get { return _IsLecturer; } set { _IsLecturer = value; } }
        public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
        public int? Rating { get; set; }
        public int? StatusFK { get; set; }
        public int? StatusTypeStatusFK { get; set; }
        /// <summary>
        /// One prefix is shared by every CourseAttendance query builder, and a null value
        /// concatenates as empty.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
