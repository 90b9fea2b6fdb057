using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmailReport.Mapped.cs
    [Table("tbEmailReport", Schema = "dbo")]
    #endif
    public partial class EmailReport
    {
        // Column names that the DTO readers look up (rdr[EmailReport.keyX]).
        public const string keyClassMethod = "ClassMethod";
        public const string keyClientName = "ClientName";
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keyProjectClassName = "ProjectClassName";
        public const string keyProjectNamespace = "ProjectNamespace";
        public const string keyReportName = "ReportName";
        public const string keySolutionProjectName = "SolutionProjectName";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        #region "Model Properties"

        #if REPEAT // built in EmailReport.Mapped.cs
        [Column(TypeName = "int")]
        public int EntryID { get; set; }
        [Column(TypeName = "nvarchar(100)")]
        [StringLength(100, ErrorMessage = "The value exceeds 100 characters"), MaxLength(100), MinLength(0)]
        public string ReportName { get; set; }
        [Column(TypeName = "int")]
        public int? CreatedBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? CreatedOn { get; set; }
        [Column(TypeName = "int")]
        public int? UpdatedBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? UpdatedOn { get; set; }
        [Column(TypeName = "bit")]
        public bool IsDeleted { get; set; }
        [Column(TypeName = "bigint")]
        public long SysRowVersion { get; set; }
        #endif
        [Column(TypeName = "string")]
        public string SysRef { get; set; }
        #if REPEAT // built in EmailReport.Mapped.cs
        [Column(TypeName = "nvarchar(50)")]
        [StringLength(50, ErrorMessage = "The value exceeds 50 characters"), MaxLength(50), MinLength(0)]
        public string ClientName { get; set; }
        [Display(Name = "Solution Project Name")]
        [Column(TypeName = "nvarchar(100)")]
        [StringLength(100, ErrorMessage = "The value exceeds 100 characters"), MaxLength(100), MinLength(0)]
        public string SolutionProjectName { get; set; }
        [Display(Name = "Project Namespace")]
        [Column(TypeName = "nvarchar(50)")]
        [StringLength(50, ErrorMessage = "The value exceeds 50 characters"), MaxLength(50), MinLength(0)]
        public string ProjectNamespace { get; set; }
        [Column(TypeName = "nvarchar(50)")]
        [StringLength(50, ErrorMessage = "The value exceeds 50 characters"), MaxLength(50), MinLength(0)]
        public string ProjectClassName { get; set; }
        [Column(TypeName = "nvarchar(100)")]
        [StringLength(100, ErrorMessage = "The value exceeds 100 characters"), MaxLength(100), MinLength(0)]
        public string ClassMethod { get; set; }
        #endif

        public string _ModelName
        {
            get
            {
                return "EmailReport";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbEmailReport";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT [dbo].[tbEmailReport].* FROM [dbo].[tbEmailReport]  -- Add crossJoin, calculatedColumn here.. ";
            }
        }

        #endregion

        #region "Repository Methods"

        #if REPEAT // built in EmailReport.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("undefined", "null").Replace("?&", "?").Replace("null", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("undefined", "null").Replace("?&", "?").Replace("'", "\"").Replace("__@", "_").Replace("_@_", "'");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (string.IsNullOrEmpty(ReportName) ? "ReportName=&" : "ReportName=" + ReportName + "&") +
                (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
                ("IsDeleted=" + IsDeleted + "&") +
                ("SysRowVersion=" + SysRowVersion + "&") +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                (string.IsNullOrEmpty(ClientName) ? "ClientName=&" : "ClientName=" + ClientName + "&") +
                (string.IsNullOrEmpty(SolutionProjectName) ? "SolutionProjectName=&" : "SolutionProjectName=" + SolutionProjectName + "&") +
                (string.IsNullOrEmpty(ProjectNamespace) ? "ProjectNamespace=&" : "ProjectNamespace=" + ProjectNamespace + "&") +
                (string.IsNullOrEmpty(ProjectClassName) ? "ProjectClassName=&" : "ProjectClassName=" + ProjectClassName + "&") +
                (string.IsNullOrEmpty(ClassMethod) ? "ClassMethod=&" : "ClassMethod=" + ClassMethod + "&") +
                "";
        }
        #if REPEAT // built in EmailReport.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("null", "");
        }
        public virtual async Task<ICollection<EmailReportList>> EmailReportListEmailReportFKs(string sqlFilter = "")
        {
            return await DTO.EmailReportList_EmailReportFK_X(this.EntryID, sqlFilter, null);
        }
        public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleEmailReportFKs(string sqlFilter = "")
        {
            return await DTO.EmailReportSchedule_EmailReportFK_X(this.EntryID, sqlFilter, null);
        }
        #endif

        #endregion

        #region "Customer Methods"

        #if REPEAT // built in EmailReport.Mapped.cs
        private static string _SysDataSP = "exec [dbo].[_App_EmailReport_Controller]";
        public static string SysDataSP { private get { return EmailReport._SysDataSP; } set { EmailReport._SysDataSP = value; } }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return EmailReport.SysDataSP + " @sys_op = N'ALL', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) +
                ", @R_condition_list=N'// No condition'" + ", @R_page_no=" + pageNo.ToString(
                    System.Globalization.CultureInfo.InvariantCulture) + ", @R_page_size=" + pageSize.ToString(
                    System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return EmailReport.SysDataSP + " @sys_op = N'ROW_FIRST', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id=" +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return EmailReport.SysDataSP + " @sys_op = N'ROW_LAST', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id=" +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return EmailReport.SysDataSP + " @sys_op = N'ROW_PREVIOUS', @sys_user_id=" + MyCode
                .Utils.GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils
                .GetSessionValue(Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search)
                + ", @R_last_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return EmailReport.SysDataSP + " @sys_op = N'ROW_NEXT', @sys_user_id=" + MyCode.Utils
                .GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils.GetSessionValue(
                    Sessions.SessionID) + "', @R_json_search=N" + MyCode.Utils.valNull(search) + ", @R_last_id="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
