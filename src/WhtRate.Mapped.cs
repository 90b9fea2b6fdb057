using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtRate", Schema = "dbo")]
    public partial class WhtRate
    {
        public WhtRate()
        {
        }

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }


        [Required]

        [Display(Name = "Wht Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WhtTypeWhtTypeFK")]
        public int WhtTypeFK { get; set; }


        [Required]

        [Display(Name = "Applied Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal AppliedRate { get; set; }


        [Required]

        [Display(Name = "Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime StartDate { get; set; }


        [Display(Name = "End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }


        [Required]

        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        [Required]

        [Display(Name = "Corporate?")]
        public bool IsCorporate { get; set; }


        #if REPEAT // built in WhtRate.cs
        [InverseProperty("WhtRateWhtTypeFKs")]
        [ForeignKey("WhtTypeFK")]
        public virtual WhtType WhtTypeWhtTypeFK
        {
            get { return WhtTypeFK < 1 ? null : _WhtTypeWhtTypeFK ?? (_WhtTypeWhtTypeFK = DTO.WhtType_X("SELECT * FROM tbWhtType WHERE EntryID = " + WhtTypeFK.ToString()).FirstOrDefault()); }
        }
        #endif
        private WhtType _WhtTypeWhtTypeFK;

        public string _ModelName
        {
            get
            {
                return nameof(WhtRate);
            }
        }
        public string _TableName
        {
            get
            {
                return "tbWhtRate";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbWhtRate [0/1]";
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "~4921~").Replace("=", "~2792~").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "~4921~").Replace("=", "~2792~").Replace("[", "~1569~").Replace("]", "~4305~").Replace("?", "~1808~");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "" : "[EntryID]=" + EntryID.ToString() + "&")
            + (WhtTypeFK < 1 ? "" : withParents ? "{p}WhtTypeWhtTypeFK=" + WhtTypeWhtTypeFK.ToStringUrlParameters(withParents) + "/{p}&" : "[WhtTypeFK]=" + WhtTypeFK.ToString() + "&")
            + (AppliedRate == 0 ? "" : "[AppliedRate]=" + AppliedRate.ToString() + "&")
            + "[StartDate]=" + StartDate.ToString() + "&"
            + (EndDate == null ? "" : "[EndDate]=" + EndDate.ToString() + "&")
            + (CreatedBy == null ? "" : "[CreatedBy]=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "" : "[CreatedOn]=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "" : "[UpdatedBy]=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "" : "[UpdatedOn]=" + UpdatedOn.ToString() + "&")
            + "[IsDeleted]=" + IsDeleted.ToString() + "&"
            + "[SysRowVersion]=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "[SysRef]=" + SysRef + "&")
            + "[IsCorporate]=" + IsCorporate.ToString()
            ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        private static string _SysDataSP = "[1290/1009]";
        #if REPEAT // built in WhtRate.cs
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        #if REPEAT // built in WhtRate.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=1, @pPageSize=1";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch=" + Utils.valNull(search) + ", @pPageNo=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
