using System.Linq;
namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCourseProceedings", Schema = "dbo")]
    public partial class CourseProceedings
    {
        private CourseScheduling _courseSchedulingCourseSchedulingFK;

        public CourseProceedings()
        {
        }

        private static string _SysDataSP = "dbo.pCourseProceedings_SEL";

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; } = 0;

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Course Scheduling")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourseSchedulingCourseSchedulingFK")]
        public int CourseSchedulingFK { get; set; } = 0;

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Topic Name")]
        public string TopicName { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Summary")]
        public string Summary { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public System.DateTime? CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        public System.DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Proceeding Date")]
        public System.DateTime? ProceedingDate { get; set; }

        public string _ModelName
        {
            get
            {
                return "CourseProceedings";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCourseProceedings";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.vwCourseProceedings WHERE (@EntryID = 0 OR @EntryID = EntryID)";
            }
        }

        #if REPEAT // built in CourseProceedings.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "-").Replace("?", "").Replace("=", "");
        }
        #endif

        #if REPEAT // built in CourseProceedings.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "-").Replace("?", "").Replace("ó", "&oacute;").Replace("á", "&aacute;").Replace("é", "&eacute;");
        }
        #endif

        #if REPEAT // built in CourseProceedings.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID<1?"":"EntryID=" + EntryID.ToString()+"&") + ((CourseSchedulingFK<1)?"":(!withParents?("CourseSchedulingFK=" + CourseSchedulingFK.ToString() + "&"): ("&" + (CourseSchedulingCourseSchedulingFK.ToStringUrlParameters(withParents) + "&")))) + (string.IsNullOrEmpty(TopicName)?"":"TopicName=" + TopicName+"&") + (string.IsNullOrEmpty(Summary) ? "" : "Summary=" + Summary + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion="+SysRowVersion.ToString()+"&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + (!ProceedingDate.HasValue ? "" : "ProceedingDate=" + ProceedingDate.ToString() + "&") + "&";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseProceedingsCourseSchedulingFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourseSchedulingFK")]
        public virtual CourseScheduling CourseSchedulingCourseSchedulingFK
        {
            get
            {
                if (CourseSchedulingFK >= 1)
                {
                    _courseSchedulingCourseSchedulingFK = _courseSchedulingCourseSchedulingFK ?? DTO.CourseScheduling_X("SELECT * FROM tbCourseScheduling WHERE EntryID = " + CourseSchedulingFK.ToString()).FirstOrDefault();
                    return _courseSchedulingCourseSchedulingFK;
                }
                return null;
            }
        }
        
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CourseAttendance>> CourseAttendanceCourseProceedingsFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            System.Collections.Generic.List<CourseAttendance> c = await DTO.CourseAttendance(@"
                SELECT * FROM dbo.vwCourseAttendance 
                WHERE (CourseProceedingsFK = " + EntryID.ToString() + sqlFilter +@")");
            return c;
        }
        
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CourseToDoList>> CourseToDoListCourseProceedingsFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            System.Collections.Generic.List<CourseToDoList> c = await DTO.CourseToDoList(@"
                SELECT * FROM dbo.vwCourseToDoList 
                WHERE (CourseProceedingsFK = " + EntryID.ToString() + sqlFilter + @")");
            return c;
        }
        
        public static string SysDataSP {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"
exec " + CourseProceedings.SysDataSP + @"
    @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
    @SessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
    @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",
    @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
    @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"
exec " + CourseProceedings.SysDataSP + @"
    @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
    @SessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
    @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",
    @FirstRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"
exec " + CourseProceedings.SysDataSP + @"
    @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
    @SessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
    @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",
    @LastRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"
exec " + CourseProceedings.SysDataSP + @"
    @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
    @SessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
    @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",
    @PreviousRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"
exec " + CourseProceedings.SysDataSP + @"
    @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @",
    @SessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + @",
    @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",
    @NextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
