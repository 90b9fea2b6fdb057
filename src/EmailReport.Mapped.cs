using A;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbEmailReport", Schema = "dbo")]
    public partial class EmailReport
    {
        public EmailReport()
        {
        }

        private static string _SysDataSP = OTWB.B(1432723);
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EmailReport.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EmailReport.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EmailReport.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EmailReport.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        public string _ModelName {
            get { return OTWB.B(1432264); }
        }
        public string _TableName {
            get { return OTWB.B(1432287); }
        }
        public string _SelectSQL {
            get { return OTWB.B(1432314); }
        }
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        [Display(Name = "Report Name")]
        [MaxLength(550)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string ReportName { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)] 
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)] 
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Client Name")]
        [MaxLength(150)]
        public string ClientName { get; set; }
        
        [Display(Name = "Solution Project Name")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string SolutionProjectName { get; set; }
        
        [Display(Name = "Project Namespace")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string ProjectNamespace { get; set; }
        
        [Display(Name = "Project Class Name")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string ProjectClassName { get; set; }
        
        [Display(Name = "Class Method")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string ClassMethod { get; set; }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(10112),OTWB.B(4394)).Replace(OTWB.B(15062),OTWB.B(8419)).Replace(OTWB.B(6461),"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112),OTWB.B(4394)).Replace(OTWB.B(15062),OTWB.B(8419)).Replace(OTWB.B(3788),OTWB.B(11900)).Replace(OTWB.B(15067),OTWB.B(3604)).Replace(OTWB.B(15074),OTWB.B(15079));
        }

        #if REPEAT // built in EmailReport.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(ReportName) ? OTWB.B(576327) : OTWB.B(576296) + ReportName + OTWB.B(6461)) + (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(ClientName) ? OTWB.B(226260) : OTWB.B(226229) + ClientName + OTWB.B(6461)) + (string.IsNullOrEmpty(SolutionProjectName) ? OTWB.B(1432428) : OTWB.B(1432379) + SolutionProjectName + OTWB.B(6461)) + (string.IsNullOrEmpty(ProjectNamespace) ? OTWB.B(1432522) : OTWB.B(1432479) + ProjectNamespace + OTWB.B(6461)) + (string.IsNullOrEmpty(ProjectClassName) ? OTWB.B(1432610) : OTWB.B(1432567) + ProjectClassName + OTWB.B(6461)) + (string.IsNullOrEmpty(ClassMethod) ? OTWB.B(1432688) : OTWB.B(1432655) + ClassMethod + OTWB.B(6461)) + OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419),"").Replace(OTWB.B(16224),"").Replace(OTWB.B(6461),"");
        }

        // parent one-to-many
        public virtual async Task< ICollection<EmailReportList>> EmailReportListEmailReportFKs(string sqlFilter = "")
        {

            var items = await DTO.EmailReportList(OTWB.B(4393438) + EntryID + sqlFilter + OTWB.B(1490921));
            return items.ToList();
        }
        // parent one-to-many
        public virtual async Task< ICollection<EmailReportSchedule>> EmailReportScheduleEmailReportFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() !="" && sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)) == false) {sqlFilter = OTWB.B(1479106) + sqlFilter;}


            var items = await DTO.EmailReportSchedule(OTWB.B(4393438) + EntryID + sqlFilter + OTWB.B(1490921));
            return items;
        }
    }
}
