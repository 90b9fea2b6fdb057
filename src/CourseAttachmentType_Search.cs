/*
 * Builds, without running it, the text of a SQL exec command for a stored procedure whose name is
 * SysDataSP followed by "_GCourseAttachmentType". The caller sets SysDataSP and any filter
 * properties, then calls Search to get the command string. The user and session IDs always come
 * from session state.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourseAttachmentType_Search
    {
        public CourseAttachmentType_Search()
        {
        }

        private string _SqlTextSearch = "";

        private Int32? _EntryID_1;
        private Int32? _EntryID_2;
        private string _CourseAttachmentTypeName_1;
        private string _CourseAttachmentTypeName_2;
        private Boolean? _IsRequired_1;
        private Boolean? _IsRequired_2;

        public string Search()
        {
            string textSearch = "exec  " + SysDataSP + "_GCourseAttachmentType"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (CourseAttachmentTypeName_1 != null ? ", @CourseAttachmentTypeName_1 = " + MyCode.Utils.valNull(CourseAttachmentTypeName_1) : "")
                + (IsRequired_1.HasValue ? ", @IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "")
            ;
            return textSearch;
        }
    
        public string CourseAttachmentTypeName_1 { get { return _CourseAttachmentTypeName_1; } set { _CourseAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Model binding excludes this property, so code must set it before Search. If it is null,
        /// the procedure name is just "_GCourseAttachmentType".
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
