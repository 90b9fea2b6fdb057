using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbTitleDocValidationAppnAttachment", Schema = "dbo")]
    public partial class TitleDocValidationAppnAttachment
    {

        #region --Local Properties----

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Title Doc Validation Appn")]
        [ForeignKey("TitleDocValidationAppnTitleDocValidationAppnFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int TitleDocValidationAppnFK { get; set; }
        
        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }
        
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        #endregion
        #region --Other Properties----
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public string _ModelName { get { return "TitleDocValidationAppnAttachment"; } }
        public string _TableName { get { return "tbTitleDocValidationAppnAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM TitleDocValidationAppnAttachment"; } }
        #endif
        #endregion
        #region --Overrides----
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public override string ToString() 
        {
            return this.ToStringUrlParameters().Replace("?EntryID=","").Replace("&TitleDocValidationAppnFK=", "").Replace("&Filename","");
        }
        #endif

        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public string ToStringJson(bool withParents = true) 
        {
            return this.ToStringUrlParameters(withParents).Replace("?EntryID=","").Replace("&TitleDocValidationAppnFK=", "").Replace("&Filename","").Replace("null", "''").Replace("%20"," ");
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents=false) 
        {
            return string.Concat("",
			(EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "&EntryID="),
			(TitleDocValidationAppnFK < 1 ? "" : withParents ? "&TitleDocValidationAppn=" + this.TitleDocValidationAppnTitleDocValidationAppnFK.ToStringUrlParameters(withParents) + "" : "&TitleDocValidationAppnFK=" + TitleDocValidationAppnFK.ToString() + ""),
			(String.IsNullOrEmpty(Filename) ? "&Filename=null" : "&Filename=" + Filename + ""),
			(FileSize == null ? "&FileSize=null" : "&FileSize=" + FileSize.ToString() + ""),
			(String.IsNullOrEmpty(MimeType) ? "&MimeType=null" : "&MimeType=" + MimeType + ""),
			(String.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + ""),
			(AttachmentType == null ? "" : withParents ? "&Attachment_Type=" + this.TitleDocValidationAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + ""),
			(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + ""),
			(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + ""),
			(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + ""),
			(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + ""),
			"&IsDeleted=",
			IsDeleted.ToString(),
			"&SysRowVersion=",
			SysRowVersion.ToString(),
			"",
			(String.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + ""),
			"");
        }
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public string ToStringUrl() 
        {
            return this.ToStringUrlParameters(false).Replace("?EntryID=","").Replace("&TitleDocValidationAppnFK=", "").Replace("&Filename","");
        }
        #endif
        #endregion
        #region --Navigation Properties---- 
        
        private TitleDocValidationAppn _titleDocValidationAppnTitleDocValidationAppnFK;
        private TitleDocValidationAppnAttachmentType _titleDocValidationAppnAttachmentTypeAttachmentType;
        
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        [InverseProperty("TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs")]
		[ForeignKey("TitleDocValidationAppnFK")]
        public virtual TitleDocValidationAppn TitleDocValidationAppnTitleDocValidationAppnFK
        {
            get
            {
                return this.TitleDocValidationAppnFK < 1 ? null : _titleDocValidationAppnTitleDocValidationAppnFK ?? (this._titleDocValidationAppnTitleDocValidationAppnFK = DTO.TitleDocValidationAppn_X("SELECT * FROM dbo.TitleDocValidationAppn WHERE EntryID=" + TitleDocValidationAppnFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        [InverseProperty("TitleDocValidationAppnAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
        public virtual TitleDocValidationAppnAttachmentType TitleDocValidationAppnAttachmentTypeAttachmentType
        {
            get
            {
                return !this.AttachmentType.HasValue ? null : _titleDocValidationAppnAttachmentTypeAttachmentType ?? (this._titleDocValidationAppnAttachmentTypeAttachmentType = DTO.TitleDocValidationAppnAttachmentType_X("SELECT * FROM dbo.TitleDocValidationAppnAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif
        #endregion
        
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string SysDataSP { private get; set; } = "sp_ListSearchPaging_dbo_TitleDocValidationAppnAttachment";
        #endif
        
		#region --Helper Functions for Search/Paging---
		
		/// <summary>
        /// Returns an EXEC statement to retrieve the items for the List page.
        /// PARAMETERS: 
        /// - Optional search as string
        /// - pageNo, 1 by default
        /// - pageSize, 25 by default
        /// </summary>
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), @", @FilterSortSearch = ", ErpWeb.Services.MyCode.Utils.valNull(search), @", @PageNumber = ", pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), @", @PageSize = ", pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
        #endif
		
		/// <summary>
        /// Returns an EXEC statement to retrieve the first row based on search criteria.
        /// </summary>
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), @", @FilterSortSearch = ", ErpWeb.Services.MyCode.Utils.valNull(search), @", @RowFirstFK = ", id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif

		/// <summary>
        /// Returns an EXEC statement to retrieve the last row based on search criteria.
        /// </summary>
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), @", @FilterSortSearch = ", ErpWeb.Services.MyCode.Utils.valNull(search), @", @RowLastFK = ", id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
		/// <summary>
        /// Returns an EXEC statement to retrieve the row before id based on search criteria.
        /// </summary>
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), @", @FilterSortSearch = ", ErpWeb.Services.MyCode.Utils.valNull(search), @", @RowPreviousFK = ", id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
		
		/// <summary>
        /// Returns an EXEC statement to retrieve the row after id based on search criteria.
        /// </summary>
        #if REPEAT // built in TitleDocValidationAppnAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), @", @FilterSortSearch = ", ErpWeb.Services.MyCode.Utils.valNull(search), @", @RowNextFK = ", id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
		#endregion
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TitleDocValidationAppnAttachment_Search
    {
        
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "TitleDocValidationAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleDocValidationAppnFK_1 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "TitleDocValidationAppnFK")]
        [GenericCompare(CompareToPropertyName = "TitleDocValidationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleDocValidationAppnFK_2 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }
        
        public string SysDataSP { private get; set; } = "sp_ListSearchPaging_dbo_TitleDocValidationAppnAttachment";
        
        /// <summary>
        /// Returns the EXEC statement with the search filters.
        /// This is the basis for the generic list dynamic search.
        /// </summary>
        public string Search()
        {
            return string.Concat(@" EXEC ", SysDataSP, @" @HostEntryID = ", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"), @", @UserSessionID = ", ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")), (!EntryID_1.HasValue ? "" : " AND EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)), (!EntryID_2.HasValue ? "" : " ,@FilterEntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)), (!TitleDocValidationAppnFK_1.HasValue ? "" : " AND TitleDocValidationAppnFK = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_1.ToString(), true)), (!TitleDocValidationAppnFK_2.HasValue ? "" : " ,@FilterTitleDocValidationAppnFK = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_2.ToString(), true)), (Filename_1 == null ? "" : " AND Filename LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)), (!FileSize_1.HasValue ? "" : " AND FileSize = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)), (!FileSize_2.HasValue ? "" : " ,@FilterFileSize = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)), (MimeType_1 == null ? "" : " AND MimeType LIKE " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)), (Notes_1 == null ? "" : " AND Notes LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)), (!AttachmentType_1.HasValue ? "" : " AND AttachmentType = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)), (!AttachmentType_2.HasValue ? "" : " ,@FilterAttachmentType = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)));
        }
    }
}
