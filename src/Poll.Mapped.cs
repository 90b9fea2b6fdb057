using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbPoll", Schema = "dbo")]
    public partial class Poll
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; }

        [Display(Name = "Poll Name")]
        [MaxLength(150)]
        [Required]
        public string PollName { get; set; }
        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Start Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime StartDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "End Date")]
        public DateTime? EndDate { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        public string _ModelName { get => "Poll"; }
        public string _TableName { get => "tbPoll"; }
        public string _SelectSQL { get => @"SELECT *, dbo.fnIfForeignEntryIDExists('tbPoll', EntryID) AS IsForeignEntryIDExists FROM dbo.tbPoll"; }
        private static string _SysDataSP = "rw_Poll";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " " +
            "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@EntryID=-1 " +
            ", @SysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @SysPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
            "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@EntryID=-1 " +
            ", @SysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysMove=0, @SysID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
            "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@EntryID=-1 " +
            ", @SysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysMove=1, @SysID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
            "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@EntryID=-1 " +
            ", @SysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysMove=10, @SysID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
            "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
            "@EntryID=-1 " +
            ", @SysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @SysMove=11, @SysID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{\"").Replace("&", "\",\"").Replace("=", "\":\"") + "\"}";
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +


                "?EntryID" + "=" + (EntryID >= 1 ? EntryID.ToString() : "0") + "" +

                ((string.IsNullOrEmpty(PollName)) ? "" : "&PollName" + "=" + PollName + "") +


                "&StartDate" + "=" + StartDate.ToString() + "" +


                (!EndDate.HasValue ? "" : "&EndDate" + "=" + EndDate.ToString() + "") +

                (!CreatedBy.HasValue ? "" : "&CreatedBy" + "=" + CreatedBy.ToString() + "") +


                (!CreatedOn.HasValue ? "" : "&CreatedOn" + "=" + CreatedOn.ToString() + "") +

                (!UpdatedBy.HasValue ? "" : "&UpdatedBy" + "=" + UpdatedBy.ToString() + "") +


                (!UpdatedOn.HasValue ? "" : "&UpdatedOn" + "=" + UpdatedOn.ToString() + "") +

                "&IsDeleted" + "=" + IsDeleted.ToString() +

                "&SysRowVersion" + "=" + SysRowVersion.ToString() + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("__", "").Replace("&", "");
        }

        #if REPEAT // built in Poll.cs
        public async virtual Task<ICollection<Services.Models.PollQuestion>> PollQuestionPollFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var _retObj = await DTO.PollQuestion("select * FROM dbo.tbPollQuestion t where t.PollEntryID = " + this.EntryID.ToString() + sqlFilter + "");

            return _retObj;
        }
        #endif
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string PollCode { get; set; }
        public string ProjectCode { get; set; }
        public string ProjectName { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Poll_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "PollName")]
        public string PollName_1 { get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "PollName")]
        public string PollName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }

        private string _SysDataSP = "rw_Poll";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search()
        {
            string _Query = "Exec " + SysDataSP + " " +
                "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SysSearch=1, " +
                "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) +
            (PollName_1 == null ? "" : ", @PollName_1=" + ErpWeb.Services.MyCode.Utils.valNull(PollName_1)) +
            (StartDate_1 == null ? "" : ", @StartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) +
            (StartDate_2 == null ? "" : ", @StartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) +
            (EndDate_1 == null ? "" : ", @EndDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1))) +
            (EndDate_2 == null ? "" : ", @EndDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)));
            return _Query;

        }

    }
}
