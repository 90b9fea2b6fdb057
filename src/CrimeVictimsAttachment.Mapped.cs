namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;

    //Table 'tbCrimeVictimsAttachment'
    [Table("tbCrimeVictimsAttachment", Schema = "dbo")]
    public partial class CrimeVictimsAttachment
    {
        public CrimeVictimsAttachment()
        {}

        public static string SysDataSP{private get;set;}=ErpWeb.Services.MyCode.Consts.SysDataSP;

        #if REPEAT // built in CrimeVictimsAttachment.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        { return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "," + MyCode.Utils.valNull(search) + ",@paging_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@paging_RowsOfPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst  (int    id, string search="") { return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "," + MyCode.Utils.valNull(search) + ",@paging_FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast   (int    id, string search="") { return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "," + MyCode.Utils.valNull(search) + ",@paging_LastID="  + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int    id, string search="") { return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "," + MyCode.Utils.valNull(search) + ",@paging_PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext   (int    id, string search="") { return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "," + MyCode.Utils.valNull(search) + ",@paging_NextID="     + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        [Key, Display(Name="Id"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [ForeignKey("CrimeVictimsCrimeVictimsFK"), Display(Name="Crime Victims"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Required]
        public int CrimeVictimsFK { get; set; }

        [Required, DataType(DataType.MultilineText), Display(Name="Filename"), MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name="File Size"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name="Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }

        [MaxLength(150), Display(Name="Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="Attachment Type")]
        public int? AttachmentType { get; set; }

        [Display(Name="Created By"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required, Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput, Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150), Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName { get { return "CrimeVictimsAttachment"; } }
        public string _TableName { get { return "tbCrimeVictimsAttachment"; } }
        public string _SelectSQL { get { return "EXEC "+SysDataSP+" "+_TableName+",_,_,"; } }

		#if REPEAT // built in CrimeVictimsAttachment.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "%26").Replace("=", "%5B%5D").Replace("?", "");
		}
		#endif

		#if REPEAT // built in CrimeVictimsAttachment.cs
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("%2", "%26").Replace("%3", "%3D").Replace("%5C", "\\").Replace("&", "%26").Replace("=", "%5B%5D");
		}
		#endif

        #if REPEAT // built in CrimeVictimsAttachment.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?"+
 (EntryID < 1            ?"":"&CrimeVictimsAttachmentEntryID="+EntryID.ToString()+"") +  
  (CrimeVictimsFK < 1                       ?"":(withParents ? CrimeVictimsCrimeVictimsFK.ToStringUrlParameters(withParents) +"": "&CrimeVictimsAttachmentCrimeVictimsFK="+CrimeVictimsFK.ToString()+"")) +  
 (string.IsNullOrEmpty(Filename)            ?"&CrimeVictimsAttachmentFilename":"&CrimeVictimsAttachmentFilename="+Filename+"") +  
 (!FileSize.HasValue              ?"&CrimeVictimsAttachmentFileSize":"&CrimeVictimsAttachmentFileSize="+FileSize.ToString()+"") +  
 (string.IsNullOrEmpty(MimeType)            ?"&CrimeVictimsAttachmentMimeType":"&CrimeVictimsAttachmentMimeType="+MimeType+"") +  
 (string.IsNullOrEmpty(Notes)            ?"&CrimeVictimsAttachmentNotes":"&CrimeVictimsAttachmentNotes="+Notes+"") +  
  (!AttachmentType.HasValue                   ?"":(withParents ? CrimeVictimsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) +"": "&CrimeVictimsAttachmentAttachmentType="+AttachmentType.ToString()+"")) +  
 (!CreatedBy.HasValue               ?"&CrimeVictimsAttachmentCreatedBy":"&CrimeVictimsAttachmentCreatedBy="+CreatedBy.ToString()+"") +  
 (!CreatedOn.HasValue               ?"&CrimeVictimsAttachmentCreatedOn":"&CrimeVictimsAttachmentCreatedOn="+CreatedOn.ToString()+"") +  
 (!UpdatedBy.HasValue               ?"&CrimeVictimsAttachmentUpdatedBy":"&CrimeVictimsAttachmentUpdatedBy="+UpdatedBy.ToString()+"") +  
 (!UpdatedOn.HasValue               ?"&CrimeVictimsAttachmentUpdatedOn":"&CrimeVictimsAttachmentUpdatedOn="+UpdatedOn.ToString()+"") +  
"&CrimeVictimsAttachmentIsDeleted="+IsDeleted.ToString()+"" +  
"&CrimeVictimsAttachmentSysRowVersion="+SysRowVersion.ToString()+"" +  
 (string.IsNullOrEmpty(SysRef)            ?"&CrimeVictimsAttachmentSysRef":"&CrimeVictimsAttachmentSysRef="+SysRef+"") +  
"";        
        }
        #endif

        #if REPEAT // built in CrimeVictimsAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endif

        #region "Associations"

        [ForeignKey("CrimeVictimsFK"), InverseProperty("CrimeVictimsAttachmentCrimeVictimsFKs")]
        public virtual CrimeVictims CrimeVictimsCrimeVictimsFK { get { return (CrimeVictimsFK < 1) ? null : _CrimeVictimsCrimeVictimsFK ?? (_CrimeVictimsCrimeVictimsFK=DTO.CrimeVictims_X("SELECT * FROM tbCrimeVictims WHERE EntryID=" + CrimeVictimsFK.ToString()).FirstOrDefault()); } }
		private CrimeVictims _CrimeVictimsCrimeVictimsFK=null;

        [ForeignKey("AttachmentType"), InverseProperty("CrimeVictimsAttachmentAttachmentTypes")]
        public virtual CrimeVictimsAttachmentType CrimeVictimsAttachmentTypeAttachmentType { get { return (!AttachmentType.HasValue) ? null : _CrimeVictimsAttachmentTypeAttachmentType ?? (_CrimeVictimsAttachmentTypeAttachmentType=DTO.CrimeVictimsAttachmentType_X("SELECT * FROM tbCrimeVictimsAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()); } }
		private CrimeVictimsAttachmentType _CrimeVictimsAttachmentTypeAttachmentType=null;

        #endregion "Associations"
    }

    //Search Model 'CrimeVictimsAttachmentSearch'
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CrimeVictimsAttachment_Search
    {
        public CrimeVictimsAttachment_Search()
        {}

        public string SysDataSP{private get;set;}=ErpWeb.Services.MyCode.Consts.SysDataSP;
        #if REPEAT // built in CrimeVictimsAttachment_Search.cs
        public string Search()
        {return "EXEC "+SysDataSP+" tbCrimeVictimsAttachment,_,_,"+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ "" +(EntryID_1.HasValue ? ",@EntryID_Start=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +  (EntryID_2.HasValue ? ",@EntryID_End=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "") +  
 (!CrimeVictimsFK_1.HasValue ? "" : (",@CrimeVictimsCrimeVictimsFK_Start=" + MyCode.Utils.valNull(CrimeVictimsFK_1.ToString(), true) + "")) +  (!CrimeVictimsFK_2.HasValue ? "" : (",@CrimeVictimsCrimeVictimsFK_End=" + MyCode.Utils.valNull(CrimeVictimsFK_2.ToString(), true) + "")) +  
 (Filename_1 == null ? "" : (",@Filename=" + MyCode.Utils.valNull(Filename_1, false) + "")) +  
 (!FileSize_1.HasValue ? "" : (",@FileSize_Start=" + MyCode.Utils.valNull(FileSize_1.ToString(), true) + "")) +  (!FileSize_2.HasValue ? "" : (",@FileSize_End=" + MyCode.Utils.valNull(FileSize_2.ToString(), true) + "")) +  
 (MimeType_1 == null ? "" : (",@MimeType=" + MyCode.Utils.valNull(MimeType_1, false) + "")) +  
 (Notes_1 == null ? "" : (",@Notes=" + MyCode.Utils.valNull(Notes_1, false) + "")) +  
 (!AttachmentType_1.HasValue ? "" : (",@AttachmentType_Start=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) + "")) +  (!AttachmentType_2.HasValue ? "" : (",@AttachmentType_End=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) + "")) + "";}
        #endif

        [Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="CrimeVictimsFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? CrimeVictimsFK_1 { get; set; }

        [Display(Name="Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name="FileSize"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name="MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name="Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name="AttachmentType"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name="EntryID"), GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name="CrimeVictimsFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="CrimeVictimsFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? CrimeVictimsFK_2 { get; set; }

        [Display(Name="Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name="FileSize"), GenericCompare(CompareToPropertyName="FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name="MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name="Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name="AttachmentType"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

    }
}
