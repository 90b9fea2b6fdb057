/*
 * Holds optional filter values for course attachments and builds from them one exec statement for
 * the "_GCourseAttachment" procedure. A named argument is added after the session user and session
 * ids only for each filter that is set.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class CourseAttachment_Search
    {
        public CourseAttachment_Search()
        {
        }

        private string _SqlTextSearch = "";

        /// <summary>
        /// A null field means no filter on that column, and the _1 and _2 suffixes give a column
        /// two filter slots.
        /// </summary>
        private Int32? _EntryID_1;
        private Int32? _EntryID_2;
        private Int32? _CourseFK_1;
        private int? _CourseFK_2;
        private string _Filename_1;
        private string _Filename_2;
        private Int32? _FileSize_1;
        private Int32? _FileSize_2;
        private string _MimeType_1;
        private string _MimeType_2;
        private string _Notes_1;
        private string _Notes_2;
        private Int32? _AttachmentType_1;
        private Int32? _AttachmentType_2;

        public string Search()
        {
            string textSearch = "exec  " + SysDataSP + "_GCourseAttachment"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (CourseFK_1.HasValue ? ", @CourseFK_1 = " + MyCode.Utils.valNull(CourseFK_1.ToString(), true) : "")
                + (CourseFK_2.HasValue ? ", @CourseFK_2 = " + MyCode.Utils.valNull(CourseFK_2.ToString(), true) : "")
                + (Filename_1 != null ? ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1) : "")
                + (FileSize_1.HasValue ? ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
                + (FileSize_2.HasValue ? ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                + (MimeType_1 != null ? ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1) : "")
                + (Notes_1 != null ? ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1) : "")
                + (AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
                + (AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
            ;
            return textSearch;
        }
    
    }
}
