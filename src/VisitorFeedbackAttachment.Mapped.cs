using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVisitorFeedbackAttachment", Schema = "dbo")]
    public partial class VisitorFeedbackAttachment

    {
        public VisitorFeedbackAttachment() {
            
        }
        
        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string SysDataSP { private get; set; } = "pr_VisitorFeedbackAttachment_SysData";
        #endif

        #region Unmapped Properties
      

        public string _ModelName { get => "VisitorFeedbackAttachment"; }
        public string _TableName { get => "tbVisitorFeedbackAttachment"; }
        public string _SelectSQL { get => "SELECT * from tbVisitorFeedbackAttachment"; }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Utils.AMP, Utils.strAmpHtmlEncoded).Replace(Common.SLASH, Utils.strForwardSlashHtmlEncoded).Replace(Utils.strAmpHtmlEncoded, "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Utils.AMP, Utils.strAmpHtmlEncoded).Replace(Common.SLASH, Utils.strForwardSlashHtmlEncoded).Replace(Common.SINGLE_QUOTE, Utils.strSQEncoded).Replace(Constants.vbCrLf, Utils.strCrLfEncoded).Replace(Utils.strTab, Utils.strTabEncoded);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            return Common.UrlParamBegin +
            "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + Utils.AMP +
            (VisitorFeedbackFK < 1 ? "" : "VisitorFeedbackFK=" + (withParents ? "{" + VisitorFeedbackVisitorFeedbackFK.ToStringUrlParameters(withParents) + "}" : VisitorFeedbackFK.ToString()) + Utils.AMP) +
            "Filename=" + (String.IsNullOrEmpty(Filename) ? "" : Filename) + Utils.AMP +
            "FileSize=" + (FileSize == null ? "" : FileSize.ToString()) + Utils.AMP +
            "MimeType=" + (String.IsNullOrEmpty(MimeType) ? "" : MimeType) + Utils.AMP +
            "Notes=" + (String.IsNullOrEmpty(Notes) ? "" : Notes) + Utils.AMP +
            (AttachmentType == null ? "" : "AttachmentType=" + (withParents ? "{" + VisitorFeedbackAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : AttachmentType.ToString()) + Utils.AMP) +
            "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + Utils.AMP +
            "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + Utils.AMP +
            "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + Utils.AMP +
            "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + Utils.AMP +
            "IsDeleted=" + IsDeleted + Utils.AMP +
            "SysRowVersion=" + SysRowVersion + Utils.AMP +
            "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) + Utils.AMP +
            "";

        }
        //handy function for use in URLs, where the '?' denotes the start of a querystring
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Common.UrlParamBegin, "").Replace(Utils.AMP, "");
        }




        [InverseProperty("VisitorFeedbackAttachmentVisitorFeedbackFKs")]
        [ForeignKey("" + nameof(VisitorFeedbackFK) + "")]
        public virtual VisitorFeedback VisitorFeedbackVisitorFeedbackFK
        {
            get
            {
                return VisitorFeedbackFK < 1 ? null : _VisitorFeedbackVisitorFeedbackFK ?? (_VisitorFeedbackVisitorFeedbackFK = DTO.VisitorFeedback_X("SELECT * FROM tbVisitorFeedback WHERE EntryID = " + VisitorFeedbackFK).FirstOrDefault());
            }
        }

        private VisitorFeedback _VisitorFeedbackVisitorFeedbackFK;


        [InverseProperty("VisitorFeedbackAttachmentAttachmentTypes")]
        [ForeignKey("" + nameof(AttachmentType) + "")]
        public virtual VisitorFeedbackAttachmentType VisitorFeedbackAttachmentTypeAttachmentType
        {
            get
            {
                return !AttachmentType.HasValue ? null : _VisitorFeedbackAttachmentTypeAttachmentType ?? (_VisitorFeedbackAttachmentTypeAttachmentType = DTO.VisitorFeedbackAttachmentType_X("SELECT * FROM tbVisitorFeedbackAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
            }
        }
        
        private VisitorFeedbackAttachmentType _VisitorFeedbackAttachmentTypeAttachmentType;

        #endregion
        
        //LOCAL DB FIELDS  (good to use as INPUT PARAMS FOR INSERT/UPDATE DB INTERACTION)
        #region Local Database Fields

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]    //AUTONUMBER
        
        [Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative

        public int EntryID { get; set; }
        
        [Required]
        [Display(Name = "Visitor Feedback")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative

        [ForeignKey("VisitorFeedbackVisitorFeedbackFK")]
                public int VisitorFeedbackFK { get; set; }
                                                            
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [Required]
        public string Filename { get; set; }

        [Display(Name = "File Size")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        
        
        public Int32? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        
        [Display(Name = "Attachment Type")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative

        
        public Int32? AttachmentType { get; set; }
        
        [Display(Name = "Created By")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        
        
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        

        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        
        
        public Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        

        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        
        
        public Boolean IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        
        public String SysRef { get; set; }
        #endregion
        
        
        #region propertyMethods
        #endregion


        #region SPFilters
        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) +
                ", @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) +
                ", @Search = " + Utils.valNull(search) +
                ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion



        #region Other Properties (All 'not mapped' by convention)

        public string Base64Data { get; set; }

        #endregion
    }
}
