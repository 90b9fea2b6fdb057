using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseToDoList", Schema = "dbo")]
    public partial class CourseToDoList
    {
        private static string _SysDataSP = OTWB.B(359594);
        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [ForeignKey("CourseProceedingsCourseProceedingsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Course Proceedings")]
        public int CourseProceedingsFK { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Noncorporate")]
        public int NoncorporateFK { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [Required]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Follow Up Action")]
        public string FollowUpAction { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Expected Completion Date")]
        public DateTime ExpectedCompletionDate { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Actual Completion Date")]
        public DateTime? ActualCompletionDate { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endif

        public CourseToDoList() { }

        [InverseProperty("CourseToDoListCourseProceedingsFKs")]
        [ForeignKey("CourseProceedingsFK")]
        public virtual CourseProceedings CourseProceedingsCourseProceedingsFK { get
            {
                return CourseProceedingsFK < 1 ? null : _CourseProceedingsCourseProceedingsFK ?? (_CourseProceedingsCourseProceedingsFK = DTO.CourseProceedings_X(OTWB.B(356787) + CourseProceedingsFK.ToString()).FirstOrDefault());
            } //For access to tbCourseProceedings
        }
        private CourseProceedings _CourseProceedingsCourseProceedingsFK;

        [InverseProperty("CourseToDoListNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK { get
            {
                return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X(OTWB.B(179161) + NoncorporateFK.ToString()).FirstOrDefault());
            } //For access to tbNoncorporate
        }
        private Noncorporate _NoncorporateNoncorporateFK;

        public string _ModelName { get { return OTWB.B(359222); } }
        #if REPEAT // built in CourseToDoList.cs
        public string _TableName { get { return OTWB.B(359251); } }
        public string _SelectSQL { get { return OTWB.B(359284); } }
        #endif

        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419)
                + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
                + (CourseProceedingsFK < 1 ? "" : withParents ? OTWB.B(356707) + CourseProceedingsCourseProceedingsFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(356658) + CourseProceedingsFK.ToString() + OTWB.B(6461))
                + (NoncorporateFK < 1 ? "" : withParents ? OTWB.B(219028) + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(218989) + NoncorporateFK.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(FollowUpAction) ? OTWB.B(359394) : OTWB.B(359355) + FollowUpAction + OTWB.B(6461))
                + OTWB.B(359435) + ExpectedCompletionDate.ToString() + OTWB.B(6461)
                + (!ActualCompletionDate.HasValue ? OTWB.B(359541) : OTWB.B(359490) + ActualCompletionDate.ToString() + OTWB.B(6461))
                + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
                + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
                + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
                + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + IsDeleted.ToString() 
                + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                + OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #region Generic
        #if REPEAT // built in CourseToDoList.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
