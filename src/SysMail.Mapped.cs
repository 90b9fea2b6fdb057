using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in SysMail.cs
    [Table("tbSysMail", Schema = "dbo")]
    #endif
    public partial class SysMail
    {
        public SysMail()
        {
        }

        [Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Key]
        public int EntryID { get; set; }
        
        [Required]
        [MaxLength(150)]
        [Display(Name="Source Table")]
        public string SourceTable { get; set; }
        
		[Required]
		[Display(Name="Table Entry ID")]
        [RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
        public int TableEntryID { get; set; }
        
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Required]
        [Display(Name="Email From")]
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        public string EmailFrom { get; set; }
        
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name="Email To")]
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        public string EmailTo { get; set; }
        
        [MaxLength(800)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name="Email Cc")]
        [DataType(DataType.EmailAddress)]
        public string EmailCc { get; set; }
        
        [MaxLength(800)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name="Email Bcc")]
        [DataType(DataType.EmailAddress)]
        public string EmailBcc { get; set; }
        
        [MaxLength(800)]
        [Display(Name="Subject")]
        [DataType(DataType.MultilineText)]
        public string Subject { get; set; }
        
		[Required]
        [MaxLength(4000)]
        [Display(Name="Body")]
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        public string Body { get; set; }
        
        [Required]
        [Display(Name="Body Html?")]
        public bool IsBodyHtml { get; set; } 
        
        [Display(Name="Smtp Sent Date")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? SmtpSentDate { get; set; }
        
        [Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [Display(Name="Created On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name="Updated On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
		[Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; } 
        
        [Display(Name="Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }
        

        public string _ModelName { get { return "mailRow"; } }
        public string _TableName { get { return "tbSysMail"; } }
        public string _SelectSQL { get { return "EXEC ALL"; } }

        #if REPEAT // built in SysMail.cs
        public override string ToString() => ToStringUrlParameters().Replace("'", "&#39;").Replace("\"", "&#92;").Replace("\n", "");
        public string ToStringJson(bool withParents = true) => 
            ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("\"", "&#92;").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", "");
        public string ToStringUrlParameters(bool withParents = false) =>
            "?" +
            (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=&") +
            (string.IsNullOrEmpty(SourceTable) ? "&SourceTable=&" : "&SourceTable=" + SourceTable + "&") +
            (TableEntryID < 1 ? "&TableEntryID=&" : "&TableEntryID=" + TableEntryID.ToString() + "&") +
            (string.IsNullOrEmpty(EmailFrom) ? "&EmailFrom=&" : "&EmailFrom=" + EmailFrom + "&") +
            (string.IsNullOrEmpty(EmailTo) ? "&EmailTo=&" : "&EmailTo=" + EmailTo + "&") +
            (string.IsNullOrEmpty(EmailCc) ? "&EmailCc=&" : "&EmailCc=" + EmailCc + "&") +
            (string.IsNullOrEmpty(EmailBcc) ? "&EmailBcc=&" : "&EmailBcc=" + EmailBcc + "&") +
            (string.IsNullOrEmpty(Subject) ? "&Subject=&" : "&Subject=" + Subject + "&") +
            (string.IsNullOrEmpty(Body) ? "&Body=&" : "&Body=" + Body + "&") +
            "&IsBodyHtml=" + IsBodyHtml + "&" +
            (!SmtpSentDate.HasValue ? "&SmtpSentDate=&" : "&SmtpSentDate=" + SmtpSentDate + "&") +
            (!CreatedBy.HasValue ? "&CreatedBy=&" : "&CreatedBy=" + CreatedBy + "&") +
            (!CreatedOn.HasValue ? "&CreatedOn=&" : "&CreatedOn=" + CreatedOn + "&") +
            (!UpdatedBy.HasValue ? "&UpdatedBy=&" : "&UpdatedBy=" + UpdatedBy + "&") +
            (!UpdatedOn.HasValue ? "&UpdatedOn=&" : "&UpdatedOn=" + UpdatedOn + "&") +
            "&IsDeleted=" + IsDeleted + "&" +
            "&SysRowVersion=" + SysRowVersion + "&" + "";
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("=&", "").Replace("&&", "");
        #endif

        #region Selects
        private static string _SysDataSP = "sec.gsp_Sys";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in SysMail.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'ALL', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'PREV', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
        #endregion
    }

}
