using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ExtensionAttribute = System.Runtime.CompilerServices.ExtensionAttribute;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledCustomerAttachment", Schema = "dbo")]
    public partial class BilledCustomerAttachment
    {        public BilledCustomerAttachment()
        {
        }

        private static string sysDataSP = "spBilledCustomerAttachment";
    
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get; set; }
    

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Billed Customer")]
        [ForeignKey("BilledCustomerBilledCustomerFK")]
        [Required]
        public int BilledCustomerFK { get; set; }
    

        [Display(Name="Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get; set; }
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="File Size")]
        public int? FileSize { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }
        #endif
    

        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        #endif
    
    
        #if REPEAT // built in BilledCustomerAttachment.cs
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        #endif
    
    
        #if REPEAT // built in BilledCustomerAttachment.cs
        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endif
        
        public string Base64Data { get; set; }
        
        public string _ModelName { get { return "Models.Billing.BilledCustomerAttachment"; } }

        public string _TableName { get { return "tbBilledCustomerAttachment"; } }

        #if REPEAT // built in BilledCustomerAttachment.cs
        public string _SelectSQL {
            get {
                return "select * from viewBilledCustomerAttachment";
            }
        }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("$model$", "").Replace("url_", "").Replace("?&", "?");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("$model$", "").Replace("url_", "").Replace("extra_", "extra.").Replace("?&", "?")
                .Replace(@"&#39;", @"@#39@");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "$model$"
                + (this.EntryID < 1 ? "" : "&url_EntryID=" + this.EntryID + "")
                + (this.BilledCustomerFK < 1 ? "" : (withParents? "&extra_BilledCustomerBilledCustomerFK="+ BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "" : "&url_BilledCustomerFK=" + this.BilledCustomerFK + ""))
                + (String.IsNullOrEmpty(this.Filename)?  "" : "&url_Filename=" + this.Filename + "")
                + (!this.FileSize.HasValue?  "" : "&url_FileSize=" + this.FileSize + "")
                + (String.IsNullOrEmpty(this.MimeType)?  "" : "&url_MimeType=" + this.MimeType + "")
                + (String.IsNullOrEmpty(this.Notes)?  "" : "&url_Notes=" + this.Notes + "")
                + (!this.AttachmentType.HasValue? "" : (withParents? "&extra_BilledCustomerAttachmentTypeAttachmentType="+ BilledCustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&url_AttachmentType=" + this.AttachmentType + ""))
                + (!this.CreatedBy.HasValue?  "" : "&url_CreatedBy=" + this.CreatedBy + "")
                + (!this.CreatedOn.HasValue?  "" : "&url_CreatedOn=" + this.CreatedOn + "")
                + (!this.UpdatedBy.HasValue?  "" : "&url_UpdatedBy=" + this.UpdatedBy + "")
                + (!this.UpdatedOn.HasValue?  "" : "&url_UpdatedOn=" + this.UpdatedOn + "")
                + "&IsDeleted=" + this.IsDeleted
                + "&SysRowVersion=" + this.SysRowVersion + ""
                + (String.IsNullOrEmpty(SysRef)?  "" : "&url_SysRef=" + this.SysRef + "")
                
                + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("$model$", "").Replace("?&", "?").Replace("url_", "");
        }

        [InverseProperty("BilledCustomerAttachmentBilledCustomerFKs")]

	    [ForeignKey("BilledCustomerFK")]
        public virtual BilledCustomer BilledCustomerBilledCustomerFK
        {
            get {
                return this.BilledCustomerFK < 1 ? null :   _BilledCustomerBilledCustomerFK
                ?? (_BilledCustomerBilledCustomerFK =  DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE EntryID = " + this.BilledCustomerFK).FirstOrDefault())
                    ;            }
        }
        private BilledCustomer _BilledCustomerBilledCustomerFK;

        [InverseProperty("BilledCustomerAttachmentAttachmentTypes")]

	    [ForeignKey("AttachmentType")]
        public virtual BilledCustomerAttachmentType BilledCustomerAttachmentTypeAttachmentType
        {
            get {
                return !this.AttachmentType.HasValue ? null :   _BilledCustomerAttachmentTypeAttachmentType
                ?? (_BilledCustomerAttachmentTypeAttachmentType =  DTO.BilledCustomerAttachmentType_X("SELECT * FROM tbBilledCustomerAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault())
                    ;            }
        }
        private BilledCustomerAttachmentType _BilledCustomerAttachmentTypeAttachmentType;

        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + ", " + "" + Utils.valNull(search) + "" // @Search 
                + ", " + "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @PageNo = ""
                + ", " + "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @PageSize
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + ", " + "" + Utils.valNull(search) + "" // @Search 
                + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @EntryID
                + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'LAST', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + ", " + "" + Utils.valNull(search) + "" // @Search 
                + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @EntryID
                + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + ", " + "" + Utils.valNull(search) + "" // @Search 
                + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @EntryID
                + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'NEXT', " + Utils.GetSessionValue(Sessions.UserEntryID) // @ProcType
                + ", " + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" // @UserSessionID
                + ", " + "" + Utils.valNull(search) + "" // @Search 
                + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" // @EntryID
                + "";
        }
        
    }
}
