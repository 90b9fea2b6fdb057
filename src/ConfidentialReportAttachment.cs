using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Security;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web; 

namespace ErpWeb.Services.Models 
{
    [Table(@"tbConfidentialReportAttachment", Schema="dbo")]
    public partial class ConfidentialReportAttachment 
    {        
        #region Models

        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"Id")]
        public int EntryID { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [ForeignKey("ConfidentialReportConfidentialReportFK")]
        [Required]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"Confidential Report")]
        public int ConfidentialReportFK { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        
        [Display(Name = @"Filename")]
        public string Filename { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"File Size")]
        public int? FileSize { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        
        [Display(Name = @"Mime Type")]
        public string MimeType { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        
        [Display(Name = @"Notes")]
        public string Notes { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"Attachment Type")]
        public int? AttachmentType { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        
        [Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [Required]
        
        [Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [HiddenInput]
        [Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        
        [Display(Name = @"Sys Ref")]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }
              
        public string _ModelName
        {
            get { return @"ConfidentialReportAttachment"; }
        }
        public string _TableName
        {
            get { return @"tbConfidentialReportAttachment"; }
        } 

        public string _SelectSQL
        {
            get
            {
                return @"
 SELECT           [EntryID],
           [ConfidentialReportFK],
           [Filename],
           [FileSize],
           [MimeType],
           [Notes],
           [AttachmentType],
           [CreatedBy],
           [CreatedOn],
           [UpdatedBy],
           [UpdatedOn],
           [IsDeleted],
           [SysRowVersion],
           [SysRef] FROM tbConfidentialReportAttachment TBL";
            }
        }
        
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(@"/",@"%2F").Replace(@"\",@"%5C").Replace(@"|","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"/",@"%2F").Replace(@"\",@"%5C").Replace(@"&","%26").Replace(@"=",@"%3D").Replace(@"?",@"%3F");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"" +
                     
                            (this.EntryID < 1 ? @"" : @"&EntryID=" + this.EntryID.ToString() + @"|") + 
                    
                            (this.ConfidentialReportFK < 1
                             ? @"" 
                             : (withParents 
                                ? @"&ConfidentialReportConfidentialReportFK=" + this.ConfidentialReportConfidentialReportFK.ToStringUrlParameters(withParents) + @"&"
                                : @"&ConfidentialReportFK=" + this.ConfidentialReportFK.ToString() + @"|")) + 
                    
                            (string.IsNullOrEmpty(this.Filename) 
                             ? @"" 
                             : @"&Filename=" + this.Filename + @"|") + 
                    
                            (!this.FileSize.HasValue 
                             ? @"" 
                             : @"&FileSize=" + this.FileSize.ToString() + @"|") + 
                    
                            (string.IsNullOrEmpty(this.MimeType) 
                             ? @"" 
                             : @"&MimeType=" + this.MimeType + @"|") + 
                    
                            (string.IsNullOrEmpty(this.Notes) 
                             ? @"" 
                             : @"&Notes=" + this.Notes + @"|") + 
                    
                            (!this.AttachmentType.HasValue 
                             ? @"" 
                             : (withParents 
                                ? @"&ConfidentialReportAttachmentTypeAttachmentType=" + this.ConfidentialReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&"
                                : @"&AttachmentType=" + this.AttachmentType.ToString() + @"|")) + 
                    
                            (!this.CreatedBy.HasValue 
                             ? @"" 
                             : @"&CreatedBy=" + this.CreatedBy.ToString() + @"|") + 
                    
                            (!this.CreatedOn.HasValue 
                             ? @"" 
                             : @"&CreatedOn=" + this.CreatedOn.ToString() + @"|") + 
                    
                            (!this.UpdatedBy.HasValue 
                             ? @"" 
                             : @"&UpdatedBy=" + this.UpdatedBy.ToString() + @"|") + 
                    
                            (!this.UpdatedOn.HasValue 
                             ? @"" 
                             : @"&UpdatedOn=" + this.UpdatedOn.ToString() + @"|") + 
                    @"&IsDeleted=" + this.IsDeleted.ToString() + @"|" + 
                    @"&SysRowVersion=" + this.SysRowVersion.ToString() + @"|" + 
                    
                            (string.IsNullOrEmpty(this.SysRef) 
                             ? @"" 
                             : @"&SysRef=" + this.SysRef + @"|") + 
                    @""; 
        }
        
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(@"&","").Replace(@"|","").Replace(@"|","");
        }
        
        
        #endregion

        #region Parents
        private ConfidentialReport _ConfidentialReportConfidentialReportFK;
        private ConfidentialReportAttachmentType _ConfidentialReportAttachmentTypeAttachmentType;

        [ForeignKey("ConfidentialReportFK")]
        [InverseProperty("ConfidentialReportAttachmentConfidentialReportFKs")]
        public virtual ConfidentialReport ConfidentialReportConfidentialReportFK
        {
            get
            {
                return (this.ConfidentialReportFK >= 1 ? _ConfidentialReportConfidentialReportFK ?? (_ConfidentialReportConfidentialReportFK = DTO.ConfidentialReport_X(SysConfidentialReportCol.EntryID + @"=" + this.ConfidentialReportFK.ToString()).FirstOrDefault()) : null);
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("ConfidentialReportAttachmentAttachmentTypes")]
        public virtual ConfidentialReportAttachmentType ConfidentialReportAttachmentTypeAttachmentType
        {
            get
            {
                return (this.AttachmentType.HasValue ? _ConfidentialReportAttachmentTypeAttachmentType ?? (_ConfidentialReportAttachmentTypeAttachmentType = DTO.ConfidentialReportAttachmentType_X(SysConfidentialReportAttachmentTypeCol.EntryID + @"=" + this.AttachmentType.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion

        #region MyCode
        static string _sysDataSP = Common.CommonDataSource.SysDataSP;
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in ConfidentialReportAttachment_BusinessLogicLayer.cs
        public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + ConfidentialReportAttachment.SysDataSP + @" @EntryID=-99, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + ", @PageName=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RowsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    
        #if REPEAT // built in ConfidentialReportAttachment_BusinessLogicLayer.cs
        public static string RowFirst(int id, string search = @"")
        {
            return @"EXEC " + ConfidentialReportAttachment.SysDataSP + @" @EntryID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + ", @PageName=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    
        #if REPEAT // built in ConfidentialReportAttachment_BusinessLogicLayer.cs
        public static string RowLast(int id, string search = @"")
        {
            return @"EXEC " + ConfidentialReportAttachment.SysDataSP + @" @EntryID=2, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + ", @PageName=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    
        #if REPEAT // built in ConfidentialReportAttachment_BusinessLogicLayer.cs
        public static string RowPrevious(int id, string search = @"")
        {
            return @"EXEC " + ConfidentialReportAttachment.SysDataSP + @" @EntryID=3, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + ", @PageName=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ConfidentialReportAttachment_BusinessLogicLayer.cs
        public static string RowNext(int id, string search = @"")
        {
            return @"EXEC " + ConfidentialReportAttachment.SysDataSP + @" @EntryID=4, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + ", @PageName=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ConfidentialReportAttachment_Search 
    {
        private string _sysDataSP = Common.CommonDataSource.SysDataSP;
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #region Model
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"EntryID")]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"ConfidentialReportFK")]
        public int? ConfidentialReportFK_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(250)]
        
        [Display(Name = @"Filename")]
        public string Filename_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"FileSize")]
        public int? FileSize_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        [Display(Name = @"MimeType")]
        public string MimeType_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        
        [Display(Name = @"Notes")]
        public string Notes_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"AttachmentType")]
        public int? AttachmentType_1 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"EntryID")]
        [GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"ConfidentialReportFK")]
        [GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ConfidentialReportFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ConfidentialReportFK_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(250)]
        
        [Display(Name = @"Filename")]
        public string Filename_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"FileSize")]
        [GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        [Display(Name = @"MimeType")]
        public string MimeType_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [MaxLength(150)]
        
        [Display(Name = @"Notes")]
        public string Notes_2 { get; set; }
        
        /// <summary>
        /// Generated from View: tbConfidentialReportAttachment
        ///
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"AttachmentType")]
        [GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        
        #endregion
    
        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @EntryID=-1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, @"-1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"-1") + "" + 
            
                    (!this.EntryID_1.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true)) + 
            
                    (!this.EntryID_2.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_EntryID_1=" + Utils.valNull(this.EntryID_2.ToString(), true)) + 
            
                    (!this.ConfidentialReportFK_1.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_ConfidentialReportFK=" + Utils.valNull(this.ConfidentialReportFK_1.ToString(), true)) + 
            
                    (!this.ConfidentialReportFK_2.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_ConfidentialReportFK_1=" + Utils.valNull(this.ConfidentialReportFK_2.ToString(), true)) + 
            
                    (this.Filename_1 == null 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_Filename=" + Utils.valNull(this.Filename_1, false)) + 
            
                    (!this.FileSize_1.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_FileSize=" + Utils.valNull(this.FileSize_1.ToString(), true)) + 
            
                    (!this.FileSize_2.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_FileSize_1=" + Utils.valNull(this.FileSize_2.ToString(), true)) + 
            
                    (this.MimeType_1 == null 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_MimeType=" + Utils.valNull(this.MimeType_1, false)) + 
            
                    (this.Notes_1 == null 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_Notes=" + Utils.valNull(this.Notes_1, false)) + 
            
                    (!this.AttachmentType_1.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_AttachmentType=" + Utils.valNull(this.AttachmentType_1.ToString(), true)) + 
            
                    (!this.AttachmentType_2.HasValue 
                      ? @"" 
                      : @", @SysConfidentialReportAttachmentCol_AttachmentType_1=" + Utils.valNull(this.AttachmentType_2.ToString(), true)) + 
                    @"";
        }
    }
}
