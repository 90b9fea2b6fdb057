/*
 * Maps one tbClassAssignmentResult row, which records MarksAwarded against a submitted assignment
 * and a class registration, and builds text and statements from it in the same way as the details
 * model. ToStringUrlParameters serializes the row. When withParents is true it nests the linked
 * submission and registration, which the two parent properties load on first read and cache. The
 * static builders return "execute" strings for the procedure in SysDataSP, using the session's
 * user and session IDs.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

// TableName:ClassAssignmentResult
namespace ErpWeb.Services.Models
{
    [Table("tbClassAssignmentResult", Schema = "dbo")]
    public partial class ClassAssignmentResult
    {
        #region Initialization
        //********* Initialize ****************

        public ClassAssignmentResult()
        {

        }

        /// <summary>
        /// Every instance and the static builders share this value; it can be set from outside but
        /// read only inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "API_GetClassAssignmentResult";
        public string _ModelName { get => "Class Assignment Result"; }
        public string _TableName { get => "tbClassAssignmentResult"; }
        public string _SelectSQL { get => "Select * From ClassAssignmentResult_DT"; }

        /// <summary>
        /// Both "?" and "&amp;" become "&lt;br&gt;", giving one field per HTML line; parents are
        /// not expanded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(Environment.NewLine, "<br/>")
                .Replace("?", "&").Replace("&", "<br>");
        }
        /// <summary>
        /// Expands parents by default, and the replacements apply in the order written.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(Environment.NewLine, "<br/>")
                .Replace("?", "&")
                .Replace("%", "percent")
                .Replace("#", "number")
                .Replace("20%3A%20", ":");
        }
        /// <summary>
        /// Keys below 1 and null or empty optional values give a blank value; other values are
        /// written as "Name=Name:value". MarksAwarded also counts as unset below 1, so 0 marks
        /// print as "MarksAwarded=". StudentFK is expanded as
        /// "ClassRegistration&lt;&lt;...&gt;&gt;" because it points at a tbClassRegistration row.
        /// ClassAssignmentFK, ClassTeacherFK, SchoolClassFK, SchoolCourseFK, MaxScore and
        /// QuestionCount are never written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "&" +
                "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" +
                "ClassAssignmentSubmittedFK=" + (this.ClassAssignmentSubmittedFK < 1 ? "&" : withParents ? "ClassAssignmentSubmitted<<" + this.ClassAssignmentSubmittedClassAssignmentSubmittedFK.ToStringUrlParameters(withParents) + ">>&" : this.ClassAssignmentSubmittedFK.ToString() + "&") +
                "StudentFK=" + (this.StudentFK < 1 ? "&" : withParents ? "ClassRegistration<<" + this.ClassRegistrationStudentFK.ToStringUrlParameters(withParents) + ">>&" : this.StudentFK.ToString() + "&") +
                "MarksAwarded=" + (this.MarksAwarded < 1 ? "" : "MarksAwarded:" + this.MarksAwarded.ToString()) + "&" +
                "CreatedBy=" + (this.CreatedBy == null ? "" : "CreatedBy:" + this.CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (this.CreatedOn == null ? "" : "CreatedOn:" + this.CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (this.UpdatedBy == null ? "" : "UpdatedBy:" + this.UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (this.UpdatedOn == null ? "" : "UpdatedOn:" + this.UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + 
                "SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef:'" + this.SysRef + "'&") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "&").Replace("&", "");
        }
        #endregion

        #region "SubModels"


        [InverseProperty("ClassAssignmentResultClassAssignmentSubmittedFKs")]
        [ForeignKey("ClassAssignmentSubmittedFK")]
        public virtual ClassAssignmentSubmitted ClassAssignmentSubmittedClassAssignmentSubmittedFK
        {
            // Returns null when ClassAssignmentSubmittedFK is below 1. Otherwise it caches the
            // first tbClassAssignmentSubmitted row with that EntryID. A row that was found stays
            // cached even if the key changes; a missing row is queried again on every read.
            get { if (this.ClassAssignmentSubmittedFK < 1) return null; if (_ClassAssignmentSubmittedClassAssignmentSubmittedFK == null) { _ClassAssignmentSubmittedClassAssignmentSubmittedFK = DTO.ClassAssignmentSubmitted_X("SELECT * FROM tbClassAssignmentSubmitted WHERE EntryID = " + this.ClassAssignmentSubmittedFK.ToString()).FirstOrDefault(); } return _ClassAssignmentSubmittedClassAssignmentSubmittedFK; }
        }
        private ClassAssignmentSubmitted _ClassAssignmentSubmittedClassAssignmentSubmittedFK;

        [InverseProperty("ClassAssignmentResultStudentFKs")]
        [ForeignKey("StudentFK")]
        public virtual ClassRegistration ClassRegistrationStudentFK
        {
            // StudentFK is matched against EntryID in tbClassRegistration, so it holds a
            // registration key: StudentFK 12 loads the registration row with EntryID 12.
            get { if (this.StudentFK < 1) return null; if (_ClassRegistrationStudentFK == null) { _ClassRegistrationStudentFK = DTO.ClassRegistration_X("SELECT * FROM tbClassRegistration WHERE EntryID = " + this.StudentFK.ToString()).FirstOrDefault(); } return _ClassRegistrationStudentFK; }
        }
        private ClassRegistration _ClassRegistrationStudentFK;

        #endregion

        #region "Json"

        public static string ALL(string  search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and session IDs fall back to "0" when the session lacks them. Paging values use
            // the invariant culture, so the defaults end in ",@pageNumber=1,@pageSize=25".
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search="+MyCode.Utils.valNull(search)+",@pageNumber="+ pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // Each Row builder repeats ALL's prefix and search, then adds one positioning
            // parameter, here @first=id.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Adds @last=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@last=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
        {
            // Adds @previous=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@previous=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
        {
            // Adds @next=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@next=" + id.ToString(CultureInfo.InvariantCulture);
    }
        #endregion
        public int ClassAssignmentFK { get; set; }
        public int ClassAssignmentResultId { get; set; }
        public int ClassAssignmentSubmittedFK { get; set; }
        public int ClassTeacherFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// This is not nullable, so a missing mark reads as 0, which the serializer treats as
        /// unset.
        /// </summary>
        public int MarksAwarded { get; set; }
        /// <summary>
        /// As short? and byte?, MaxScore and QuestionCount are capped at 32,767 and 255, and null
        /// means not set.
        /// </summary>
        public short? MaxScore { get; set; }
        public byte? QuestionCount { get; set; }
        public int SchoolClassFK { get; set; }
        public int SchoolCourseFK { get; set; }
        public int StudentFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
