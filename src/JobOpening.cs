using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    [Table("tbJobOpening", Schema = "dbo")]
    public partial class JobOpening {
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }

        [MaxLength(100)]
        [Required]
        [Display(Name="Job Name")]
        public string JobName { get; set; }

        [MaxLength(100)]
        [Display(Name="Summary")]
        public string Summary { get; set; }

        [Display(Name="Description")]
        [MaxLength(500)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Description { get; set; }

        [MaxLength(100)]
        [Display(Name="Location")]
        public string Location { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

		[Display(Name="Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }

        public string _ModelName {
            get {
                return "JobOpening";
            }
        }

        public string _TableName {
            get {
                return "tbJobOpening";
            }
        }

		public string _SelectSQL
		{
			get
			{
				return "SELECT EntryID, JobName, Summary, Description, Location, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbJobOpening";
			}
		}

        public override string ToString() {
            return ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("[", "").Replace("]", "").Replace("%5B", "[").Replace("%5D", "]").Replace("{ID}", "");
        }

        public string ToStringUrlParameters(bool withParents = false) {
            return ""
                 + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                 + (string.IsNullOrEmpty(JobName) ? "&JobName=" : "&JobName=" + JobName + "")
                 + (string.IsNullOrEmpty(Summary) ? "&Summary=" : "&Summary=" + Summary + "")
                 + (string.IsNullOrEmpty(Description) ? "&Description=" : "&Description=" + Description + "")
                 + (string.IsNullOrEmpty(Location) ? "&Location=" : "&Location=" + Location + "")
                 + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy + "")
                 + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn + "")
                 + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy + "")
                 + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn + "")
                 + "&IsDeleted=" + IsDeleted
                 + "&SysRowVersion=" + SysRowVersion
                 + ""
            ;
        }

        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("&", "").Replace("EntryID=&", "").Replace("[", "");
        }

        public virtual async Task<ICollection<JobApplicant>> JobApplicantJobOpeningFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) {
                sqlFilter = "and " + sqlFilter;
            }
            var JobApplicantJobOpeningFKs = await DTO.JobApplicant("[JobOpeningID]=" + this.EntryID + sqlFilter + "");
            return JobApplicantJobOpeningFKs;
        }
        
        private static string sysDataSP = "meta_OpenSp_JobOpening";

        public static string SysDataSP {
            private get {
                return sysDataSP;
            }
            set {
                sysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ",@SearchWhere = " + Utils.valNull(search)
                         + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                         + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ",@SearchWhere = " + Utils.valNull(search)
                         + ",@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ",@SearchWhere = " + Utils.valNull(search)
                         + ",@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ",@SearchWhere = " + Utils.valNull(search)
                         + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ",@SearchWhere = " + Utils.valNull(search)
                         + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobOpening_Search {

        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name="JobName")]
        [MaxLength(100)]
        public string JobName_1 { get; set; }
        [Display(Name="Summary")]
        [MaxLength(100)]
        public string Summary_1 { get; set; }
        [Display(Name="Description")]
        [MaxLength(500)]
        public string Description_1 { get; set; }
        [Display(Name="Location")]
        [MaxLength(100)]
        public string Location_1 { get; set; }

        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name="JobName")]
        [MaxLength(100)]
        public string JobName_2 { get; set; }
        [Display(Name="Summary")]
        [MaxLength(100)]
        public string Summary_2 { get; set; }
        [Display(Name="Description")]
        [MaxLength(500)]
        public string Description_2 { get; set; }
        [Display(Name="Location")]
        [MaxLength(100)]
        public string Location_2 { get; set; }

        private string sysDataSP = "meta_OpenSp_JobOpening";

        public string SysDataSP {
            private get {
                return sysDataSP;
            }
            set {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in JobOpening_SearchModel.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"")
                         + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))
                         + ((!EntryID_1.HasValue) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                         + ((!EntryID_2.HasValue) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                         + (JobName_1 == null ? "" : ",@JobName_1=" + Utils.valNull(JobName_1, false))
                         + (Summary_1 == null ? "" : ",@Summary_1=" + Utils.valNull(Summary_1, false))
                         + (Description_1 == null ? "" : ",@Description_1=" + Utils.valNull(Description_1, false))
                         + (Location_1 == null ? "" : ",@Location_1=" + Utils.valNull(Location_1, false))
                         + "";
        }
        #endif
    }
}
