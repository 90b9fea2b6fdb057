using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// CRUD Model objects for table EmployeeGuarantorAttachment
	/// </summary>
    [Table( "tbEmployeeGuarantorAttachment", Schema = "dbo" )]
	public partial class EmployeeGuarantorAttachment 
	{
		//Primary key - Itentity
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		 [Display(Name="Id")]
		public int EntryID { get; set; }
		  
		

		[ForeignKey("EmployeeGuarantorEmployeeGuarantorFK")]
		[Required]
		[Display(Name="Employee Guarantor")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EmployeeGuarantorFK { get; set; }



		[Display(Name="Filename")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string Filename { get; set; }
		  
		
		[Display(Name="File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? FileSize { get; set; }
		  
		
		[Display(Name="Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }
		  
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }
		  
		

		[Display(Name="Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? AttachmentType { get; set; }

		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }
		  
		
		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		  
		
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		  
		
		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		  
		
		[Display(Name="Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		  
		

		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		  
		
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		  
		


		public String Base64Data { get; set; }		
      
      
		public string _ModelName
		{ 
			get {;return "EmployeeGuarantorAttachment";} 
		}
		public string _TableName
		{ 
			get {;return "tbEmployeeGuarantorAttachment";} 
		}        
        
		public string _SelectSQL
		{
			//Table alias : a
			get{return @"select a.* from [dbo].[tbEmployeeGuarantorAttachment] a ";}
		}      
        
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("&amp;","&").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;","&")
				.Replace("=","\"\" : \"\"").Replace("&","\"\" , \"\"").Replace("param [._.]","\"\"param_1[._.]");
		}
		
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"+(EntryID < 1 ? "" : "&entry_id=" + EntryID.ToString()+"") +
			(EmployeeGuarantorFK < 1 ? "" : withParents ? "&employeeguarantorfk_obj="+this.EmployeeGuarantorEmployeeGuarantorFK.ToStringUrlParameters(withParents)+"&" : "&employeeguarantorfk=" + EmployeeGuarantorFK.ToString()+"") +
			(string.IsNullOrEmpty(Filename) ? "&filename" : "&filename=" + Filename+"") +
			(FileSize == null ? "&file_size" : "&file_size=" + FileSize.ToString()+"") +
			(string.IsNullOrEmpty(MimeType) ? "&mime_type" : "&mime_type=" + MimeType+"") +
			(string.IsNullOrEmpty(Notes) ? "&notes" : "&notes=" + Notes+"") +
			(AttachmentType == null ? "" : withParents ? "&attachmenttype_obj="+this.EmployeeGuarantorAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&" : "&attachmenttype=" + AttachmentType.ToString()+"") +
			(CreatedBy == null ? "&created_by" : "&created_by=" + CreatedBy.ToString()+"") +
			(CreatedOn == null ? "&created_on" : "&created_on=" + CreatedOn.ToString()+"") +
			(UpdatedBy == null ? "&updated_by" : "&updated_by=" + UpdatedBy.ToString()+"") +
			(UpdatedOn == null ? "&updated_on" : "&updated_on=" + UpdatedOn.ToString()+"") +
			"&isdeleted=" + this.IsDeleted.ToString() +
			"&sys_row_version=" + this.SysRowVersion.ToString() + "" +
			(string.IsNullOrEmpty(SysRef) ? "&sys_ref" : "&sys_ref=" + SysRef+"") +
			"";
		}   
		#endif
        
        #if REPEAT // built in EmployeeGuarantorAttachment.cs
        public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("&_=", "").Replace("&", "");
		}        
        #endif
    
# region "Class Navigation Properties"
    
        private EmployeeGuarantor _EmployeeGuarantorEmployeeGuarantorFK;
        private EmployeeGuarantorAttachmentType _EmployeeGuarantorAttachmentTypeAttachmentType;
        
        #if REPEAT // built in EmployeeGuarantorAttachment.cs
        [InverseProperty("EmployeeGuarantorAttachmentEmployeeGuarantorFKs")]
        [ForeignKey("EmployeeGuarantorFK")]
        public virtual EmployeeGuarantor EmployeeGuarantorEmployeeGuarantorFK
        {
            get { return EmployeeGuarantorFK < 1 ? null : _EmployeeGuarantorEmployeeGuarantorFK ?? (_EmployeeGuarantorEmployeeGuarantorFK = DTO.EmployeeGuarantor_X("SELECT * FROM tbEmployeeGuarantor WHERE EntryID = " + EmployeeGuarantorFK.ToString()).FirstOrDefault()); }
        }
        #endif
        

        #if REPEAT // built in EmployeeGuarantorAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeeGuarantorAttachmentAttachmentTypes")]
        public virtual EmployeeGuarantorAttachmentType EmployeeGuarantorAttachmentTypeAttachmentType
        {
            get { return AttachmentType == null ? null : _EmployeeGuarantorAttachmentTypeAttachmentType ?? (_EmployeeGuarantorAttachmentTypeAttachmentType = DTO.EmployeeGuarantorAttachmentType_X("SELECT * FROM tbEmployeeGuarantorAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); }
        }
        #endif
        
# endregion

# region "Class Search Stored Procedures"
    private static string _SysDataSP = "EmployeeGuarantorAttachment_SYSDATA"; 

    public static string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }
    
		//Search results all
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"exec " + SysDataSP + @" @SysUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID) + @", @SysSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif
        
        //Search results first row
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return @"exec " + SysDataSP + @" @SysUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID) + @", @SysSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search) + ",1," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

        //Search results last row
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return @"exec " + SysDataSP  + @" @SysUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID) + @", @SysSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search) + ",3," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//Search results previous row
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return @"exec " + SysDataSP + @" @SysUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID) + @", @SysSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search) + ",4," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//Search results next row
		#if REPEAT // built in EmployeeGuarantorAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return @"exec " + SysDataSP + @" @SysUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID) + @", @SysSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(search) + ",5," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
# endregion
	}
}
