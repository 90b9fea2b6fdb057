using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Data.Common;
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.Entity;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TypeOfConfidentialReport_Search
    {
        int? _EntryID_1, _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        string _TypeOfConfidentialReportName_1, _TypeOfConfidentialReportName_2;
        [Display(Name = "TypeOfConfidentialReportName")]
        [MaxLength(150)]
        public string TypeOfConfidentialReportName_1 { get => _TypeOfConfidentialReportName_1; set => _TypeOfConfidentialReportName_1 = value; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [Display(Name = "TypeOfConfidentialReportName")]
        [MaxLength(150)]
        public string TypeOfConfidentialReportName_2 { get => _TypeOfConfidentialReportName_2; set => _TypeOfConfidentialReportName_2 = value; }

        string _SysDataSP = "TypeOfConfidentialReport";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TypeOfConfidentialReport_Search.cs
        public string Search()
        {
            return " exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull("1=1" +
                (EntryID_1.HasValue ? " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (TypeOfConfidentialReportName_1 != null ? " and TypeOfConfidentialReportName=" + Utils.valNull(TypeOfConfidentialReportName_1, false) : ""));
        }
        #endif
    }

    [Table("tbTypeOfConfidentialReport", Schema = "dbo")]
    public partial class TypeOfConfidentialReport
    {
        public TypeOfConfidentialReport() { }

        int _EntryID = 0;
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get => _EntryID; set => _EntryID = value; }

        string _TypeOfConfidentialReportName;
        [Display(Name = "Type Of Confidential Report Name")]
        [MaxLength(150)]
        [Required]
        public string TypeOfConfidentialReportName { get => _TypeOfConfidentialReportName; set => _TypeOfConfidentialReportName = value; }

        int? _CreatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        DateTime? _CreatedOn;
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        int? _UpdatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        DateTime? _UpdatedOn;
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        bool _IsDeleted;
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        long _SysRowVersion;
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        private static string _SysDataSP = "TypeOfConfidentialReport";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public string _ModelName { get { return "TypeOfConfidentialReport"; } }
        public string _TableName { get { return "tbTypeOfConfidentialReport"; } }
        public string _SelectSQL { get { return ""; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("TypeOfConfidentialReport?", "").Replace("ttypeofconfidentialreport?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(_ModelName + "?", "").Replace(_TableName + "?", "").Replace("%20", " ").Replace(_ModelName + ".", "").Replace(_ModelName, "systemParameter");
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return _ModelName + "?" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID + "&") +
            (string.IsNullOrEmpty(TypeOfConfidentialReportName) ? "" : "&TypeOfConfidentialReportName=" + TypeOfConfidentialReportName + "&") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "&") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "&") +
            "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion;
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(_ModelName + "?", "").Replace(_ModelName.ToLower() + "?", "").Replace("&", "");
        }


        #region Child Tables


#if REPEAT // built in TypeOfConfidentialReport.cs
        public virtual async Task<ICollection<ConfidentialReport>> ConfidentialReportTypeOfConfidentialReportFKs(string sqlFilter = "")
        {
            using (BSsqlDBContext db = new BSsqlDBContext(GlobalClasses.erpWebConnectionString(), Connection.ShowExceptionNone))
            {
                string sql = "select t.* from tbConfidentialReport t where isnull(t.isdeleted,0)=0 and TypeOfConfidentialReportFK=" + EntryID + " " + sqlFilter.Replace("TypeOfConfidentialReportFK=", "t.TypeOfConfidentialReportFK=");
                List<ConfidentialReport> result = await db.ConfidentialReport.SqlQuery(sql)
                    .ToListAsync();
                return result;
            }
        }
#endif


        #endregion

        #region SQL Queries
        #if REPEAT // built in TypeOfConfidentialReport.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @Page=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @RecsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public static string RowFirst(int id, string search = "")
        {
            return " exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @GetNextID=0, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public static string RowLast(int id, string search = "")
        {
            return " exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @GetNextID=1, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public static string RowPrevious(int id, string search = "")
        {
            return " exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @GetNextID=2, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TypeOfConfidentialReport.cs
        public static string RowNext(int id, string search = "")
        {
            return " exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @GetNextID=3, @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion


    }
}
