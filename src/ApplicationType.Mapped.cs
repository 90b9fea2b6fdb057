using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbApplicationType", Schema = "dbo")]
    public partial class ApplicationType
    {
        private int _EntryID = 0;
        private string _ApplicationTypeName = null;
        private string _ViewTemplate = null;
        private string _ReportTemplate = null;
        private int? _CreatedBy = null;
        private DateTime? _CreatedOn = null;
        private int? _UpdatedBy = null;
        private DateTime? _UpdatedOn = null;
        private bool _IsDeleted = false;
        private long _SysRowVersion = 0;

        // Part 1: Properties which are mapped to Table Columns

        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Application Type Name")]
        [Required]
        public string ApplicationTypeName
        {
            get { return _ApplicationTypeName; }
            set { _ApplicationTypeName = value; }
        }

        [MaxLength(150)]
        [Display(Name = "View Template")]
        public string ViewTemplate
        {
            get { return _ViewTemplate; }
            set { _ViewTemplate = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Report Template")]
        public string ReportTemplate
        {
            get { return _ReportTemplate; }
            set { _ReportTemplate = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        // Part 2: Any Properties which are used to store data but NOT mapped to table columns

        public string _ModelName
        {
            get { return "ApplicationType"; }
        }

        public string _TableName
        {
            get { return "tbApplicationType"; }
        }

        public string _SelectSQL
        {
            get { return "select * from dbo.tbApplicationType"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", ",")
                .Replace("=", ":")
                .Replace("'", "\"")
                .Replace("{,", "{");
        }
        #if REPEAT // built in ApplicationType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
+ "EntryID=" + (EntryID < 1 ? "0" : (EntryID.ToString())) + "&"
+ "ApplicationTypeName=" + (string.IsNullOrEmpty(ApplicationTypeName) ? "-" : ApplicationTypeName) + "&"
+ "ViewTemplate=" + (string.IsNullOrEmpty(ViewTemplate) ? "-" : ViewTemplate) + "&"
+ "ReportTemplate=" + (string.IsNullOrEmpty(ReportTemplate) ? "-" : ReportTemplate) + "&"
+ "CreatedBy=" + (CreatedBy == null ? "-" : (CreatedBy.ToString())) + "&"
+ "CreatedOn=" + (CreatedOn == null ? "-" : (CreatedOn.ToString())) + "&"
+ "UpdatedBy=" + (UpdatedBy == null ? "-" : (UpdatedBy.ToString())) + "&"
+ "UpdatedOn=" + (UpdatedOn == null ? "-" : (UpdatedOn.ToString())) + "&"
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion
;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<ApplicationProcessingAction>> ApplicationProcessingActionApplicationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = "AND " + sqlFilter;

            return await DTO.ApplicationProcessingAction(ApplicationProcessingAction.ALL("AND _ViwApplicationProcessingAction.ApplicationTypeFK = " + this.EntryID + sqlFilter + " order by Heading"));
        }
        public virtual async Task<ICollection<ApplicationSubmitted>> ApplicationSubmittedApplicationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = "AND " + sqlFilter;

            return await DTO.ApplicationSubmitted(ApplicationSubmitted.ALL("AND _ViwApplicationSubmitted.ApplicationTypeFK = " + this.EntryID + sqlFilter + " order by SessionNo"));
        }
        public virtual async Task<ICollection<ApplicationTemplate>> ApplicationTemplateApplicationTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
                sqlFilter = "AND " + sqlFilter;

            return await DTO.ApplicationTemplate(ApplicationTemplate.ALL("AND _ViwApplicationTemplate.ApplicationTypeFK = " + this.EntryID + sqlFilter + " order by LastUpdatedByUser"));
        }


        // Part 3: Static functions

        private static string _SysDataSP = "[dbo].[spApplicationType]";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"
, @SearchString = " + Utils.valNull(search) + @"
, @CurrentPage = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
, @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"
, @SearchString = " + Utils.valNull(search) + @"
, @First=1, @EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"
, @SearchString = " + Utils.valNull(search) + @"
, @Last=1, @EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"
, @SearchString = " + Utils.valNull(search) + @"
, @Previous=1, @EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"
, @SearchString = " + Utils.valNull(search) + @"
, @Next=1, @EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
