using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{   
    [Table("tbFrequencyPerMinute", Schema = "dbo")]
    public partial class FrequencyPerMinute
    {        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public Int32 EntryID { get; set; }

        [MaxLength(50)]
        [Required]
        [Display(Name = "Frequency Name")]
        public string FrequencyName { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Minutes Interval")]
        public Int32 MinutesInterval { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Second Of Minute")]
        public Int32 SecondOfMinute { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),DataType(DataType.Date)]        
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),DataType(DataType.Date)]        
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }



        private static string sysDataSP = "dbo.sysData";
        public string _ModelName { get { return "FrequencyPerMinute"; } }
        public string _TableName { get { return "tbFrequencyPerMinute"; } }
        public string _SelectSQL { get { return "select *, SysRowVersion+0 as SysRowVersion from tbFrequencyPerMinute"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("Last=", "").Replace("&", "");
        }
        #if REPEAT // built in FrequencyPerMinute.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("Last=", "").Replace("&", ",").Replace("=", ": ").Replace(@"""", @"\""");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + "Last="
                + (EntryID < 1 ? "&EntryID=&" : "&EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(FrequencyName) ? "&FrequencyName=&" : "&FrequencyName=" + FrequencyName + "&")
                + (MinutesInterval < 1 ? "&MinutesInterval=&" : "&MinutesInterval=" + MinutesInterval.ToString() + "&")
                + (SecondOfMinute < 1 ? "&SecondOfMinute=&" : "&SecondOfMinute=" + SecondOfMinute.ToString() + "&")
                + (!CreatedBy.HasValue ? "&CreatedBy=&" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "&CreatedOn=&" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=&" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=&" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&" + "IsDeleted=" + IsDeleted
                + "&" + "SysRowVersion=" + SysRowVersion
                + "&";
        }       
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("Last=", "").Replace("&", "");
        }
    


        //aggregates
               
        #if REPEAT // built in FrequencyPerMinute.cs
        public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerMinuteFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var fkEmailReportSchedule = await DTO.EmailReportSchedule(new EmailReportSchedule()._SelectSQL + " where FrequencyPerMinuteID = " + this.EntryID + sqlFilter + DTO.OrderBy);
            return fkEmailReportSchedule;
        }
        #endif
               
        //lookups
        
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + 
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " +  Utils.valNull(search) +
            ", @Action = 'forAllEntries'" +
            ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @Action = 'firstEntry'" +
            ", @CurrentID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @Action = 'lastEntry'" + 
            ", @CurrentID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @Action = 'previousEntry'" +
            ", @CurrentID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @Action = 'nextEntry'" +
            ", @CurrentID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
