using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLicenseApplicationAttachment", Schema = "dbo")]
    public partial class LicenseApplicationAttachment
    {
        public LicenseApplicationAttachment() { }

		#region data properties				
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		
				
		[Required]
		[ForeignKey("LicenseApplicationLicenseApplicationFK")]
		[Display(Name = "License Application")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int LicenseApplicationFK { get; set; }
				
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }
				
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }
				
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }
				
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
				
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
				
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
				
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
				
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
				
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
				
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
				
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		
		
		
		public string Base64Data { get; set; }

		#endregion
        #region reference properties
		public string _ModelName { get { return "LicenseApplicationAttachment"; } }
        public string _TableName { get { return "LicenseApplicationAttachment"; } }
		#if REPEAT // built in LicenseApplicationAttachment.cs
		public string _SelectSQL {
			get {				
				return "SELECT LicenseApplicationAttachment.EntryID, dbo.LicenseApplicationAttachment.LicenseApplicationFK, dbo.LicenseApplicationAttachment.Filename, dbo.LicenseApplicationAttachment.FileSize, dbo.LicenseApplicationAttachment.MimeType, dbo.LicenseApplicationAttachment.Notes, dbo.LicenseApplicationAttachment.AttachmentType, dbo.LicenseApplicationAttachment.CreatedBy, dbo.LicenseApplicationAttachment.CreatedOn, dbo.LicenseApplicationAttachment.UpdatedBy, dbo.LicenseApplicationAttachment.UpdatedOn, dbo.LicenseApplicationAttachment.IsDeleted, dbo.LicenseApplicationAttachment.SysRowVersion, dbo.LicenseApplicationAttachment.SysRef";
			}
		}
		#endif
		#endregion
		
		
        #region Utility 
		public override string ToString() { 
			return (ToStringUrlParameters()
				.Replace("&", "&")
				.Replace("?", "")
				.Replace("%7C", "")
				);
		}
		
        public string ToStringJson(bool withParents = true ){
			return (ToStringUrlParameters(withParents)
				.Replace("&", "&")
				.Replace("?", "")
				.Replace("=", ":")
				.Replace("&", ", & ")
				.Replace("%7C", " |"
				)
			);
        }
		
		#if REPEAT // built in LicenseApplicationAttachment.cs
		public string ToStringUrlParameters(bool withParents = false) { 
			return "?"  
				+ (EntryID < 1 ? "" : "&EntryID" + "=" + EntryID.ToString() + "%7C")
				+ (LicenseApplicationFK < 1 ? "" : (!withParents ? "&LicenseApplicationFK" + "=" + LicenseApplicationFK.ToString() + "%7C" : "&LicenseApplicationLicenseApplicationFK" + "." + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + ""))
				+ (string.IsNullOrEmpty(Filename) ? "" : "&Filename" + "=" + Filename + "%7C")
				+ (FileSize == null ? "" : "&FileSize" + "=" + FileSize.ToString() + "%7C")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType" + "=" + MimeType + "%7C")
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes" + "=" + Notes + "%7C")
				+ (AttachmentType == null ? "" : (!withParents ? "&AttachmentType" + "=" + AttachmentType.ToString() + "%7C" : "&LicenseApplicationAttachmentTypeAttachmentType" + "." + LicenseApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ""))
				+ (CreatedBy == null ? "" : "&CreatedBy" + "=" + CreatedBy.ToString() + "%7C")
				+ (CreatedOn == null ? "" : "&CreatedOn" + "=" + CreatedOn.ToString() + "%7C")
				+ (UpdatedBy == null ? "" : "&UpdatedBy" + "=" + UpdatedBy.ToString() + "%7C")
				+ (UpdatedOn == null ? "" : "&UpdatedOn" + "=" + UpdatedOn.ToString() + "%7C")
				+ "&" + "IsDeleted" + "=" + IsDeleted.ToString()
				+ "&" + "SysRowVersion" + "=" + SysRowVersion.ToString() + "%7C"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef" + "=" + SysRef + "%7C")
				+ "&"
			;
		}
		#endif
		
        public string ToStringUrl() { 
			return (ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "")
				.Replace("%7C", "")
				);
		}
		#endregion
		


		#region navigation properties
		
		[ForeignKey("LicenseApplicationFK")]
		[InverseProperty("LicenseApplicationAttachmentLicenseApplicationFKs")]
		public virtual LicenseApplication LicenseApplicationLicenseApplicationFK {
			get {
				return
					LicenseApplicationFK < 1 ? null : _LicenseApplicationLicenseApplicationFK = _LicenseApplicationLicenseApplicationFK == null ? DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID = " + LicenseApplicationFK.ToString()).FirstOrDefault() : _LicenseApplicationLicenseApplicationFK;	 
			}
		}
		LicenseApplication _LicenseApplicationLicenseApplicationFK;
		
		[ForeignKey("AttachmentType")]
		[InverseProperty("LicenseApplicationAttachmentAttachmentTypes")]
		public virtual LicenseApplicationAttachmentType LicenseApplicationAttachmentTypeAttachmentType {
			get {
				return
					AttachmentType == null ? null : _LicenseApplicationAttachmentTypeAttachmentType = _LicenseApplicationAttachmentTypeAttachmentType == null ? DTO.LicenseApplicationAttachmentType_X("SELECT * FROM tbLicenseApplicationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault() : _LicenseApplicationAttachmentTypeAttachmentType;	 
			}
		}
		LicenseApplicationAttachmentType _LicenseApplicationAttachmentTypeAttachmentType;
		#endregion
		
		#region ALL/PAGED/FIRST/LAST/NEXT/PREVIOUS
		static string _SysDataSP = "LicenseApplicationAttachment_X";
		public static string SysDataSP {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
		
		#if REPEAT // built in LicenseApplicationAttachment.cs
		public static string ALL ( string search = "", int pageNo = 1, int pageSize = 25) {	
			    	 
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + ", @Search = " + Utils.valNull(search)
			 + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
			 + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}	
		public static string RowFirst ( int id, string search = "")	 { 
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + ", @Search = " + Utils.valNull(search)
			 + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast ( int id, string search = "") { 
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + ", @Search = " + Utils.valNull(search)
			 + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious ( int id, string search = "") { 
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + ", @Search = " + Utils.valNull(search) 
			 + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext ( int id, string search = "") { 
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + ", @Search = " + Utils.valNull(search)
			 + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		#endregion
    }
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LicenseApplicationAttachment_Search  {
		
		public LicenseApplicationAttachment_Search(){

		}
		
		#region Properties
		
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
				
		[Display(Name = "LicenseApplicationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LicenseApplicationFK_1 { get; set; }
				
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }
				
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }
				
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }
				
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
				
		[Display(Name = "LicenseApplicationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LicenseApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? LicenseApplicationFK_2 { get; set; }
				
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }
				
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }
				
		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
				
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }
		
		string _SysDataSP = "LicenseApplicationAttachment_X"; // this will be the database SP to call
		public string SysDataSP {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
		
		#endregion
		
		#region Search
		
		#if REPEAT // built in LicenseApplicationAttachment.cs
		public string Search(){
		
			return
			 "EXEC " + SysDataSP +" "
			 + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
			 + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
			 + (!LicenseApplicationFK_1.HasValue ? "" : ", @LicenseApplicationFK_1 = " + Utils.valNull(LicenseApplicationFK_1.ToString(), true))
			 + (!LicenseApplicationFK_2.HasValue ? "" : ", @LicenseApplicationFK_2 = " + Utils.valNull(LicenseApplicationFK_2.ToString(), true))
			 + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
			 + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
			 + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
			 + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
			 + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
			 + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
			 + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
			;
		}
		#endif
		#endregion
		
	}
}
