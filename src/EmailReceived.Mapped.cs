using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmailReceived", Schema="dbo")]
    public partial class EmailReceived
    {

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("NoncorporateNoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Noncorporate")]
        public int NoncorporateFK { get; set; }
        [Required]
        [MaxLength(50)]
        [Display(Name="Email ID")]
        public string EmailID { get; set; }
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        [Display(Name="Email To")]
        public string EmailTo { get; set; }
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        [Display(Name="Email From")]
        public string EmailFrom { get; set; }
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        [Display(Name="Email Cc")]
        public string EmailCc { get; set; }
        [MaxLength(800)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        [Display(Name="Email Bcc")]
        public string EmailBcc { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Received On")]
        public Nullable<DateTime> ReceivedOn { get; set; }
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name="Subject")]
        public string Subject { get; set; }
        [Required]
        [AllowHtml()]
        [MaxLength(4000)]
        [DataType(DataType.MultilineText)]
        [Display(Name="Body")]
        public string Body { get; set; }
        [Required]
        [Display(Name="Plaintext?")]
        public bool IsPlaintext { get; set; }
        [Required]
        [Display(Name="Opened?")]
        public bool IsOpened { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Email Folder")]
        public Nullable<int> EmailFolderFK { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public Nullable<int> CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name="Sys Row Version")]
        [HiddenInput()]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        private Noncorporate _NoncorporateNoncorporateFK;
        private EmailFolder _EmailFolderEmailFolderFK;

        public string _ModelName
        {
            get { return "EmailReceived"; }
        }

        public string _TableName
        {
            get { return "[dbo].[tbEmailReceived]"; }
        }

        public string _SelectSQL
        {
            get { return "[dbo].[spEmailReceived_Select]"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("\"", "'").Replace("<", "{").Replace(">", "}").Replace("\\","\\\\");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + (NoncorporateFK < 1 ? "" : (!withParents ? "NoncorporateFK=" + NoncorporateFK + "&" : "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "/")) + (String.IsNullOrEmpty(EmailID) ? "" : "EmailID=" + EmailID + "&") + (String.IsNullOrEmpty(EmailTo) ? "" : "EmailTo=" + EmailTo + "&") + (String.IsNullOrEmpty(EmailFrom) ? "" : "EmailFrom=" + EmailFrom + "&") + (String.IsNullOrEmpty(EmailCc) ? "" : "EmailCc=" + EmailCc + "&") + (String.IsNullOrEmpty(EmailBcc) ? "" : "EmailBcc=" + EmailBcc + "&") + (!ReceivedOn.HasValue ? "" : "ReceivedOn=" + ReceivedOn + "&") + (String.IsNullOrEmpty(Subject) ? "" : "Subject=" + Subject + "&") + (String.IsNullOrEmpty(Body) ? "" : "Body=" + Body + "&") + "IsPlaintext=" + IsPlaintext + "&" + "IsOpened=" + IsOpened + "&" + (!EmailFolderFK.HasValue ? "" : (!withParents ? "EmailFolderFK=" + EmailFolderFK + "&" : "EmailFolderEmailFolderFK=" + EmailFolderEmailFolderFK.ToStringUrlParameters(withParents) + "/")) + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        #if REPEAT // built in EmailReceived.cs
        public virtual async Task<ICollection<EmailReceivedAttachment>> EmailReceivedAttachmentEmailReceivedFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            List<EmailReceivedAttachment> results = await DTO.EmailReceivedAttachment("SELECT * FROM tbEmailReceivedAttachment WHERE emailreceivedfk=" + this.EntryID + sqlFilter + "");
            return results;
        }
        #endif

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("EmailReceivedNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK>=1)
                {
                    if(_NoncorporateNoncorporateFK == null)
                    {
                        _NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault();
                    }
                    return _NoncorporateNoncorporateFK;
                }
                else
                {
        	        return null;
                }
            }
        }

        [ForeignKey("EmailFolderFK")]
        [InverseProperty("EmailReceivedEmailFolderFKs")]
        public virtual EmailFolder EmailFolderEmailFolderFK
        {
            get
            {
                if (EmailFolderFK.HasValue)
                {
                    if(_EmailFolderEmailFolderFK == null)
                    {
                        _EmailFolderEmailFolderFK = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE EntryID = " + EmailFolderFK).FirstOrDefault();
                    }
                    return _EmailFolderEmailFolderFK;
                }
                else
                {
        	        return null;
                }
            }
        }

        private static string sysDataSP = "spEmailReceived";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + sysDataSP + "_Select " +
                "@pUserEnteredFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@pAppSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@pSearch=" + (Utils.valNull(search)) +
                ",@pPageNo=" + (pageNo.ToString(CultureInfo.InvariantCulture)) +
                ",@pPageSize=" + (pageSize.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + sysDataSP + "_Select " +
                "@pUserEnteredFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@pAppSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@pSearch=" + (Utils.valNull(search)) +
                ",@pRowFirst=" + (id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + sysDataSP + "_Select " +
                "@pUserEnteredFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@pAppSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@pSearch=" + (Utils.valNull(search)) +
                ",@pRowLast=" + (id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + sysDataSP + "_Select " +
                "@pUserEnteredFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@pAppSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@pSearch=" + (Utils.valNull(search)) +
                ",@pRowPrevious=" + (id.ToString(CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + sysDataSP + "_Select " +
                "@pUserEnteredFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@pAppSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@pSearch=" + (Utils.valNull(search)) +
                ",@pRowNext=" + (id.ToString(CultureInfo.InvariantCulture));
        }

    }
}
