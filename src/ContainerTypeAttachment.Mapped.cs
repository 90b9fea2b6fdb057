using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Security.Principal;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbContainerTypeAttachment", Schema = "dbo")]
    public partial class ContainerTypeAttachment
    {
        public ContainerTypeAttachment() { }

        
		private static string _SysDataSP = "[sysdata_2]";

        #if REPEAT // built in ContainerTypeAttachment.cs
        [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
        #endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Container Type")]
		[Required]
 		[ForeignKey("ContainerTypeContainerTypeFK")]
 		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 		public int ContainerTypeFK { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Required]
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string Filename { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 		public int? AttachmentType { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Created On")]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
 		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Updated On")]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in ContainerTypeAttachment.cs
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		#endif

		public string Base64Data { get; set; }

		#if REPEAT // built in ContainerTypeAttachment.cs
		public string _ModelName { get { return "ContainerTypeAttachment"; } }
        public string _TableName{ get { return "tbContainerTypeAttachment"; } }
        public string _SelectSQL { get { return "select EntryID, ContainerTypeFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbContainerTypeAttachment"; } }
		#endif

		
		public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "@AND@").Replace("=", "@EQUALS_TO@").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
            .Replace("&", "@AND@")
            .Replace("=", "@EQUALS_TO@")
            .Replace("\"", "\\\"")
            .Replace("\r\n", "").Replace("\r", "")
            ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("?" +
                        (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
                        (this.ContainerTypeFK < 1 ? "" :
                            withParents == false ? "ContainerTypeFK=" + this.ContainerTypeFK + "&"
                            : this.ContainerTypeContainerTypeFK.ToStringUrlParameters(withParents) + "&") +
                        (string.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename + "&") +
                        (this.FileSize == null ? "" : "FileSize=" + this.FileSize + "&") +
                        (string.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType + "&") +
                        (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                        (this.AttachmentType == null ? "" : withParents ? this.ContainerTypeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + this.AttachmentType + "&") +
                        (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&") +
                        (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&") +
                        (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
                        (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
                            "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                            "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                        (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                        ""

                );
        }

		public string ToStringUrl()
        {
            return
            ToStringUrlParameters(false)
                        .Replace("?", "").Replace("&", "");
        }
		
        #region "Parents"
							  
				[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ContainerTypeFK")]
				[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ContainerTypeAttachmentContainerTypeFKs")]
				public virtual  ContainerType ContainerTypeContainerTypeFK
				{
					get
					{
						return (this.ContainerTypeFK < 1 ? null : _ContainerTypeContainerTypeFK ?? ( _ContainerTypeContainerTypeFK = DTO.ContainerType_X("SELECT * FROM tbContainerType WHERE EntryID = " + this.ContainerTypeFK).FirstOrDefault()));
					}
				}
				private ContainerType _ContainerTypeContainerTypeFK;
                 					  
				[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
				[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ContainerTypeAttachmentAttachmentTypes")]
				public virtual  ContainerTypeAttachmentType ContainerTypeAttachmentTypeAttachmentType
				{
					get
					{
						return (!this.AttachmentType.HasValue ? null : _ContainerTypeAttachmentTypeAttachmentType ?? ( _ContainerTypeAttachmentTypeAttachmentType = DTO.ContainerTypeAttachmentType_X("SELECT * FROM tbContainerTypeAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault()));
					}
				}
				private ContainerTypeAttachmentType _ContainerTypeAttachmentTypeAttachmentType;
                 
        #endregion
		
					  		  		  		
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', ${select}, " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', ${select}, " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', ${select}, " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', ${select}, " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', ${select}, " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ContainerTypeAttachment_Search
    {

		public ContainerTypeAttachment_Search() { }

        private string _SysDataSP = "[sysdata_2]";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "EntryID")]
				public int? EntryID_1 { get; set; }

				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "ContainerTypeFK")]
				public int? ContainerTypeFK_1 { get; set; }

				[MaxLength(250)]
				[Display(Name = "Filename")]
				public string Filename_1 { get; set; }

				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "FileSize")]
				public int? FileSize_1 { get; set; }

				[MaxLength(150)]
				[Display(Name = "MimeType")]
				public string MimeType_1 { get; set; }

				[MaxLength(150)]
				[Display(Name = "Notes")]
				public string Notes_1 { get; set; }

				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "AttachmentType")]
				public int? AttachmentType_1 { get; set; }

				[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "EntryID")]
				public int? EntryID_2 { get; set; }

				[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ContainerTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "ContainerTypeFK")]
				public int? ContainerTypeFK_2 { get; set; }

				[MaxLength(250)]
				[Display(Name = "Filename")]
				public string Filename_2 { get; set; }

				[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "FileSize")]
				public int? FileSize_2 { get; set; }

				[MaxLength(150)]
				[Display(Name = "MimeType")]
				public string MimeType_2 { get; set; }

				[MaxLength(150)]
				[Display(Name = "Notes")]
				public string Notes_2 { get; set; }

				[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[Display(Name = "AttachmentType")]
				public int? AttachmentType_2 { get; set; }

				   
        public string Search()
        {
            return "EXEC "
                        + SysDataSP + " '"
                        + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '"
                        + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                        (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(!ContainerTypeFK_1.HasValue ? "" : ", @ContainerTypeFK_1 = " + MyCode.Utils.valNull(ContainerTypeFK_1.ToString(), true)) +
						(!ContainerTypeFK_2.HasValue ? "" : ", @ContainerTypeFK_2 = " + MyCode.Utils.valNull(ContainerTypeFK_2.ToString(), true)) +
						(Filename_1 == null ? "" : ", @Filename = N" + MyCode.Utils.valNull(Filename_1, false)) +
						(!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
						(!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
						(MimeType_1 == null ? "" : ", @MimeType = N" + MyCode.Utils.valNull(MimeType_1, false)) +
						(Notes_1 == null ? "" : ", @Notes = N" + MyCode.Utils.valNull(Notes_1, false)) +
						(!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
						(!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
				""
            ;
        }
    }
}
