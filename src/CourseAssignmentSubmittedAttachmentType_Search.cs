/*
 * Builds the text of an SQL EXEC command for a search procedure from optional filters set on the
 * model. Search always sends the user and session values read through GetSessionValue first, then
 * one named parameter for each filter that has a value.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind Exclude stops MVC model binding from setting SysDataSP from request data, so the
    /// procedure name keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseAssignmentSubmittedAttachmentType_Search
    {
        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "CourseAssignmentSubmittedAttachmentType_X";

        public int? EntryID_1 { get; set; }
        public string CourseAssignmentSubmittedAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CourseAssignmentSubmittedAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }

        public string Search()
        {
            // A null filter adds nothing; a set one adds ",@Name=" plus the valNull result. For
            // example, with only EntryID_1 = 5 the command ends in ",@EntryID_1=" and valNull of
            // "5". CourseAssignmentSubmittedAttachmentTypeName_2 and IsRequired_2 are never
            // appended.
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ""
               + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
               + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (CourseAssignmentSubmittedAttachmentTypeName_1 == null ? "" : ",@CourseAssignmentSubmittedAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CourseAssignmentSubmittedAttachmentTypeName_1))
               + (IsRequired_1 == null ? "" : ",@IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
                ;
        }
    }
}
