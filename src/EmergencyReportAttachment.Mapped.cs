using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbEmergencyReportAttachment", Schema="dbo")]
	public partial class EmergencyReportAttachment
    {
		public EmergencyReportAttachment() {
		}

		static string SysData_SP = "dbo.adm_EmergencyReportAttachmentDelete";
		

		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public Int32 EntryID { get; set; }
		[ForeignKey("EmergencyReportEmergencyReportFK")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Emergency Report")]
		public Int32 EmergencyReportFK { get; set; }
		[DataType(DataType.MultilineText)]
		[Display(Name = "Filename")]
		[Required]
		[MaxLength (250)]
		public String Filename { get; set; }
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize { get; set; }
		[Display(Name = "Mime Type")]
		[MaxLength (150)]
		public String MimeType { get; set; }
		[Display(Name = "Notes")]
		[MaxLength (50)]
		public String Notes { get; set; }
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public Int32? CreatedBy { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public Boolean IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		[MaxLength (150)]
		[Display(Name = "Sys Ref")]
		public String SysRef { get; set; }
		public String Base64Data { get; set; }

        public string _ModelName
        {
            get { return "EmergencyReportAttachment"; }
        }

        public static string SysDataSP
        {
            private get { return SysData_SP; }
            set { SysData_SP = value; }
        }

        public string _TableName
        {
            get { return "tbEmergencyReportAttachment"; }
        }

        public string _SelectSQL
        {
            get 
            {
                return @"SELECT [EmergencyReportAttachment].[EntryID]
      ,[EmergencyReportAttachment].[EmergencyReportFK]
      ,[EmergencyReportAttachment].[Filename]
      ,[EmergencyReportAttachment].[FileSize]
      ,[EmergencyReportAttachment].[MimeType]
      ,[EmergencyReportAttachment].[Notes]
      ,[EmergencyReportAttachment].[AttachmentType]
      ,[EmergencyReportAttachment].[CreatedBy]
      ,[EmergencyReportAttachment].[CreatedOn]
      ,[EmergencyReportAttachment].[UpdatedBy]
      ,[EmergencyReportAttachment].[UpdatedOn]
      ,[EmergencyReportAttachment].[IsDeleted]
      ,[EmergencyReportAttachment].[SysRowVersion]
      ,[EmergencyReportAttachment].[SysRef]
      FROM [dbo].[tbEmergencyReportAttachment] [EmergencyReportAttachment] ";
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("&rs=rowNumber","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[", "").Replace("]", "")
                .Replace("&rs=rowNumber", "").Replace("=", ":").Replace("&", ",");
        }

        #if REPEAT // built in EmergencyReportAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&rs=rowNumber"
				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")   
				+ (EmergencyReportFK < 1 ? "" :  withParents ? "&EmergencyReportFK=" + EmergencyReportEmergencyReportFK.ToStringUrlParameters(withParents) + "" : "&EmergencyReportFK=" + EmergencyReportFK.ToString() + "" )  
				+ (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")  
				+ (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "")  
				+ (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")  
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")  
				+ (!AttachmentType.HasValue ? "" :  withParents ? "&AttachmentType=" + EmergencyReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + "" )  
				+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")  
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")  
				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")  
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")  
				+ "&IsDeleted=" + IsDeleted.ToString()  
				+ "&SysRowVersion=" + SysRowVersion.ToString() + ""  
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")  
				+ "";  
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("&rs=rowNumber", "");
        }

        EmergencyReport EmergencyReportEmergencyReportFK_ = null;
        #if REPEAT // built in EmergencyReportAttachment.cs
        [InverseProperty("EmergencyReportAttachmentEmergencyReportFKs")]
        [ForeignKey("EmergencyReportFK")]
        public virtual EmergencyReport EmergencyReportEmergencyReportFK
        {
            get
            {
                return this.EmergencyReportFK <= 0 ? null : EmergencyReportEmergencyReportFK_ ?? (EmergencyReportEmergencyReportFK_ = DTO.EmergencyReport_X("SELECT * FROM tbEmergencyReport WHERE EntryID=" + this.EmergencyReportFK.ToString()).FirstOrDefault()) ;
            }
        }
        #endif

        EmergencyReportAttachmentType EmergencyReportAttachmentTypeAttachmentType_ = null;
        #if REPEAT // built in EmergencyReportAttachment.cs
        [InverseProperty("EmergencyReportAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual EmergencyReportAttachmentType EmergencyReportAttachmentTypeAttachmentType
        {
            get
            {
                return this.AttachmentType == null ? null : EmergencyReportAttachmentTypeAttachmentType_ ?? (EmergencyReportAttachmentTypeAttachmentType_ = DTO.EmergencyReportAttachmentType_X("SELECT * FROM tbEmergencyReportAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault()) ;
            }
        }
        #endif

                public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(1" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ", " + Utils.valNull(search) + "" +
                ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
                ;
        }

        public static string RowFirst(int id, string search = "")
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(5" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ", " + Utils.valNull(search) + "" +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
                ;
        }
        
        public static string RowLast(int id, string search = "")
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(6" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ", " + Utils.valNull(search) + "" +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
                ;
        }
        
        public static string RowPrevious(int id, string search = "")
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(7" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ", " + Utils.valNull(search) + "" +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
                ;
        }

        public static string RowNext(int id, string search = "")
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(8" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ", " + Utils.valNull(search) + "" +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"
                ;
        }

   }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmergencyReportAttachment_Search
    {
		public EmergencyReportAttachment_Search() {
		}

        string SysData_SP = "dbo.adm_EmergencyReportAttachmentDelete";
		

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }
		[Display(Name = "EmergencyReportFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EmergencyReportFK_1 { get; set; }
		[Display(Name = "Filename")]
		[MaxLength (250)]
		public String Filename_1 { get; set; }
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize_1 { get; set; }
		[MaxLength (150)]
		[Display(Name = "MimeType")]
		public String MimeType_1 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength (50)]
		public String Notes_1 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? EntryID_2 { get; set; }
		[Display(Name = "EmergencyReportFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmergencyReportFK_1", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? EmergencyReportFK_2 { get; set; }
		[Display(Name = "Filename")]
		[MaxLength (250)]
		public String Filename_2 { get; set; }
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? FileSize_2 { get; set; }
		[Display(Name = "MimeType")]
		[MaxLength (150)]
		public String MimeType_2 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength (50)]
		public String Notes_2 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? AttachmentType_2 { get; set; }

        public string SysDataSP
        {
            private get { return SysData_SP; }
            set { SysData_SP = value; }
        }
	
        public string Search()
        {         
            return "SELECT *" 
                + " FROM "  + SysDataSP + "(4"
                + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + ", " + Utils.valNull(EntryID_1?.ToString(), true)
				+ ", " + Utils.valNull(EntryID_2?.ToString(), true)
				+ ", " + Utils.valNull(EmergencyReportFK_1?.ToString(), true)
				+ ", " + Utils.valNull(EmergencyReportFK_2?.ToString(), true)
				+ ", " + Utils.valNull(Filename_1)
				+ ", " + Utils.valNull(FileSize_1?.ToString(), true)
				+ ", " + Utils.valNull(FileSize_2?.ToString(), true)
				+ ", " + Utils.valNull(MimeType_1)
				+ ", " + Utils.valNull(Notes_1)
				+ ", " + Utils.valNull(AttachmentType_1?.ToString(), true)
				+ ", " + Utils.valNull(AttachmentType_2?.ToString(), true) + ")";

        }

    }

}
