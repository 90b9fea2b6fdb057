using System;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // Entity Model class

    #if REPEAT // built in CourseAttachment.Mapped.cs
    [Table("tbCourseAttachment", Schema="dbo")]
    #endif
    public partial class CourseAttachment
    {
        #if REPEAT // built in CourseAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int CourseFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in CourseAttachment.Mapped.cs
        private Course _CourseCourseFK;
        private CourseAttachmentType _CourseAttachmentTypeAttachmentType;
        #endif
        
		private static string _ModelEndpointEnv = "";

        /// <summary>
        ///  The name of this model class, which can be used for accessing class attributes from its name.
        /// </summary>
        #if REPEAT // built in CourseAttachment.Mapped.cs
        public string _ModelName { get { return "CourseAttachment"; } }
        #endif


        /// <summary>
        ///  The MS SQL Server database source table name
        /// </summary>
        #if REPEAT // built in CourseAttachment.Mapped.cs
        public string _TableName { get { return "tbCourseAttachment"; } }
        #endif

        /// <summary>
        /// Select statement to gain access to this data in Microsoft SQL Server, when combined with conditional query
        /// </summary>
        #if REPEAT // built in CourseAttachment.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCourseAttachment]"; } }
        #endif

        #if REPEAT // built in CourseAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'").Replace("\\", "\\\\").Replace("\r\n", "");
        }
        #endif

        #if REPEAT // built in CourseAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("\\", "\\\\")
                .Replace("\r\n", "")// text
                .Replace("+", "%2b") // plus sign
                .Replace("&", "%26"); // ampersand
        }
        #endif

        /// <summary>
        ///
        ///   CourseAttachment ToStringJson/ToString
        ///
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  "{" +  
               (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",") +
               (CourseFK < 1 ? "" : withParents ? "\"CourseCourseFK\":" + CourseCourseFK.ToStringUrlParameters(withParents) + "," : "\"CourseFK\":" + CourseFK.ToString() + ",") +
               (string.IsNullOrEmpty(Filename) ? "" : "\"Filename\":" + "\"" + Filename + "\",") +
               (!FileSize.HasValue ? "" : "\"FileSize\":" + FileSize.ToString() + ",") +
               (string.IsNullOrEmpty(MimeType) ? "" : "\"MimeType\":" + "\"" + MimeType + "\",") +
               (string.IsNullOrEmpty(Notes) ? "" : "\"Notes\":" + "\"" + Notes + "\",") +
               (!AttachmentType.HasValue ? "" : withParents ? "\"CourseAttachmentTypeAttachmentType\":" + CourseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "," : "\"AttachmentType\":" + AttachmentType.ToString() + ",") +
               (!CreatedBy.HasValue ? "\"CreatedBy\":0," : "\"CreatedBy\":" + CreatedBy.ToString() + ",") +
               (!CreatedOn.HasValue ? "\"CreatedOn\":0," : "\"CreatedOn\":" + CreatedOn.ToString() + ",") +
               (!UpdatedBy.HasValue ? "\"UpdatedBy\":0," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",") +
               (!UpdatedOn.HasValue ? "\"UpdatedOn\":0," : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",") +
               ("\"IsDeleted\":") + IsDeleted.ToString() + "," +
               ("\"SysRowVersion\":") + SysRowVersion.ToString() + "," +
               (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":0" : "\"SysRef\":" + "\"" + SysRef + "\"") +
               "}";
        }

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "")
                .Replace("}", "")
                .Replace("\"", "");
        }

        // Navigation properties

        /// <summary>
        /// DTO CourseAttachment_X WebAPI
        /// </summary>
        [InverseProperty("CourseAttachmentCourseFKs")]
        [ForeignKey("CourseFK")]
        public virtual Course CourseCourseFK
        {
            get
            {
				if (CourseFK >= 1 )
				{
					return _CourseCourseFK ?? (_CourseCourseFK = DTO.Course_X("SELECT * FROM tbCourse WHERE EntryID = " + CourseFK.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
            } 
        }

        /// <summary>
        /// DTO CourseAttachment_X WebAPI
        /// </summary>
        [InverseProperty("CourseAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual CourseAttachmentType CourseAttachmentTypeAttachmentType
        {
            get
            {
				if (AttachmentType.HasValue)
				{
            	    return _CourseAttachmentTypeAttachmentType ?? (_CourseAttachmentTypeAttachmentType = DTO.CourseAttachmentType_X("SELECT * FROM tbCourseAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
				}
				else
				{
					return null;
				}
            } 
        }

        /// <summary>
        /// AspCore MVC Controller ALL query string
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'FETCH', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@PageNo*/
                    pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + /*@PageSize*/
                    pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowFirst query string
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'FIRST', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowLast query string
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'LAST', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowPrevious query string
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'PREVIOUS', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// AspCore MVC Controller RowNext query string
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + /*@SQL*/
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + /*@SessionID*/
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + /*@Action*/
                    "'NEXT', " + /*@Search*/
                    ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + /*@Id*/
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        


    }

}
