using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search parameters
    /// All fields are optional, only the inclued fields will be included in the search
    /// NOTE: Blank strings only match blank strings
    /// </summary>
    public partial class CourseAssignmentResult_Search
    {
        #if REPEAT // built in CourseAssignmentResult_Search.Criteria.cs
        public int? EntryID_1 { set; private get; }
        public int? EntryID_2 { set; private get; }
        public int? CourseAssignmentSubmittedFK_1 { set; private get; }
        public int? CourseAssignmentSubmittedFK_2 { set; private get; }
        public int? StudentFK_1 { set; private get; }
        public int? StudentFK_2 { set; private get; }
        public int? MarksAwarded_1 { set; private get; }
        public int? MarksAwarded_2 { set; private get; }
        public string SysDataSP { set; private get; } = ExtendCourseAssignmentResult.SysDataSP;
        #endif

        /// <summary>
        /// Searches the entities using the provided field values
        /// </summary>
        /// <returns>SQL string containing the where clause</returns>
        #if REPEAT // built in CourseAssignmentResult_Search.Criteria.cs
        public string Search()
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) + ")" +
                (!EntryID_1.HasValue ? "" : " AND TB.Entry_ID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : " AND TB.Entry_ID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!CourseAssignmentSubmittedFK_1.HasValue ? "" : " AND TB.CourseAssignmentSubmittedFK >= " + Utils.valNull(CourseAssignmentSubmittedFK_1.ToString(), true)) +
                (!CourseAssignmentSubmittedFK_2.HasValue ? "" : " AND TB.CourseAssignmentSubmittedFK <= " + Utils.valNull(CourseAssignmentSubmittedFK_2.ToString(), true)) +
                (!StudentFK_1.HasValue ? "" : " AND TB.StudentFK >= " + Utils.valNull(StudentFK_1.ToString(), true)) +
                (!StudentFK_2.HasValue ? "" : " AND TB.StudentFK <= " + Utils.valNull(StudentFK_2.ToString(), true)) +
                (!MarksAwarded_1.HasValue ? "" : " AND TB.MarksAwarded >= " + Utils.valNull(MarksAwarded_1.ToString(), true)) +
                (!MarksAwarded_2.HasValue ? "" : " AND TB.MarksAwarded <= " + Utils.valNull(MarksAwarded_2.ToString(), true));
        }
        #endif
    }
}
