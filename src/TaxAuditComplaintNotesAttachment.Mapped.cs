namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq;
	using System.ComponentModel.DataAnnotations;
	using System.Globalization;
	using System.Web.Mvc;
	using ErpWeb.Services.MyCode;
	
	[Table("tbTaxAuditComplaintNotesAttachment", Schema = "dbo")]
	public partial class TaxAuditComplaintNotesAttachment
	{
		public TaxAuditComplaintNotesAttachment()
		{
		} //Constructor
		
		private static string _SysDataSP = "sptbTaxAuditComplaintNotesAttachment_Rpt2";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		//Primary Key
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		//Foreign key; to particular parent in association
		[ForeignKey("TaxAuditComplaintNotesTaxAuditComplaintNotesFK")]
		[Required]
		[Display(Name = "Tax Audit Complaint Notes")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int TaxAuditComplaintNotesFK { get; set; }
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[Required]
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
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		
		#if REPEAT // built in TaxAuditComplaintNotesAttachment.cs
		public string _ModelName { get { return "TaxAuditComplaintNotesAttachment"; } }
		public string _TableName { get { return "tbTaxAuditComplaintNotesAttachment"; } }
		public string _SelectSQL { get { return "select * from tbTaxAuditComplaintNotesAttachment "; } }
		#endif
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\\/", "/").Replace("?", "/").Replace("&", "");
		}

		#if REPEAT // built in TaxAuditComplaintNotesAttachment.cs
		public string ToStringJson(bool withParents = true)
		{
			string json = ToStringUrlParameters(withParents).Replace("\\/", "/").Replace("?", "/");
			return json
				.Replace("\"EntryID\"", "\"__KeyValue\"")
				.Replace("\"A_TaxAuditComplaintNotesFK\"", "\"TaxAuditComplaintNotesFK\"")
				.Replace("\"ModelName\"", "\"_ModelName\"")
			;
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/"
				+ (EntryID < 1 ? "" : "?EntryID=" + EntryID + "&")
				+ (TaxAuditComplaintNotesFK < 1 ? "" : 
				    (withParents 
				        ? "A_TaxAuditComplaintNotesFK=" + TaxAuditComplaintNotesTaxAuditComplaintNotesFK.ToStringUrlParameters(withParents) + "&" 
				        : "TaxAuditComplaintNotesFK=" + TaxAuditComplaintNotesFK + "&")
			        )
				+ (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
				+ (FileSize == null ? "" : "FileSize=" + FileSize + "&")
				+ (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
				+ (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (AttachmentType == null ? "" : (
				    withParents
				        ? "A_AttachmentType=" + TaxAuditComplaintNotesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"
				        : "AttachmentType=" + AttachmentType + "&")
			        )
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
				+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
				+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "/";
		}
		
		#if REPEAT // built in TaxAuditComplaintNotesAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
			       .Replace("/", "")
			       .Replace("/", "")
			       .Replace("&", "");
		}
		#endif

		string _Base64Data;
		public string Base64Data
		{
		    get
		    {
		        return _Base64Data;
		    }
		    set
		    {
		        _Base64Data = value;
		    }
		}
		TaxAuditComplaintNotes _TaxAuditComplaintNotesTaxAuditComplaintNotesFK;
		[ForeignKey("TaxAuditComplaintNotesFK")]
		[InverseProperty("TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs")]
		public virtual TaxAuditComplaintNotes TaxAuditComplaintNotesTaxAuditComplaintNotesFK
		{
			get
			{
			    if (TaxAuditComplaintNotesFK >= 1)
			    {
			        _TaxAuditComplaintNotesTaxAuditComplaintNotesFK = _TaxAuditComplaintNotesTaxAuditComplaintNotesFK == null 
			            ? DTO.TaxAuditComplaintNotes_X("SELECT * FROM tbTaxAuditComplaintNotes WHERE tbTaxAuditComplaintNotes.EntryID = " + TaxAuditComplaintNotesFK).FirstOrDefault() 
			            : _TaxAuditComplaintNotesTaxAuditComplaintNotesFK;
			    }
			    else 
			    {
			        return null;
			    }
			    return _TaxAuditComplaintNotesTaxAuditComplaintNotesFK;
			}
		}
		TaxAuditComplaintNotesAttachmentType _TaxAuditComplaintNotesAttachmentTypeAttachmentType;
		[ForeignKey("AttachmentType")]
		[InverseProperty("TaxAuditComplaintNotesAttachmentAttachmentTypes")]
		public virtual TaxAuditComplaintNotesAttachmentType TaxAuditComplaintNotesAttachmentTypeAttachmentType
		{
			get
			{
			    if (AttachmentType.HasValue)
			    {
			        _TaxAuditComplaintNotesAttachmentTypeAttachmentType = _TaxAuditComplaintNotesAttachmentTypeAttachmentType == null 
			            ? DTO.TaxAuditComplaintNotesAttachmentType_X("SELECT * FROM tbTaxAuditComplaintNotesAttachmentType WHERE tbTaxAuditComplaintNotesAttachmentType.EntryID = " + AttachmentType).FirstOrDefault() 
			            : _TaxAuditComplaintNotesAttachmentTypeAttachmentType;
			    }
			    else 
			    {
			        return null;
			    }
			    return _TaxAuditComplaintNotesAttachmentTypeAttachmentType;
			}
		}
	
		//CRUD
		public static string ALL(string search ="", int pageNo = 1, int pageSize = 25)
		{
			return 
				"exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				        + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
			            + ", @Search=" + Utils.valNull(search) 
			            + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			            + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return 
                "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                        + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                        + ", @Search=" + Utils.valNull(search) 
                        + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return 
                "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                        + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                        + ", @Search=" + Utils.valNull(search) 
                        + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return 
                "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                        + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                        + ", @Search=" + Utils.valNull(search) 
                        + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture); 
		}
		public static string RowNext(int id, string search = "")
		{
			return 
                "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                        + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                        + ", @Search=" + Utils.valNull(search) 
                        + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
	} //TaxAuditComplaintNotesAttachment
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxAuditComplaintNotesAttachment_Search
	{
		private string _SysDataSP = "sptbTaxAuditComplaintNotesAttachment_Rpt2";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		public TaxAuditComplaintNotesAttachment_Search()
		{
		} //Constructor

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {	get; set; }
        [Display(Name = "TaxAuditComplaintNotesFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxAuditComplaintNotesFK_1 {	get; set; }
        [MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 {	get; set; }
        [Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 {	get; set; }
        [MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 {	get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
		public string Notes_1 {	get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 {	get; set; }
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 {	get; set; }
        [Display(Name = "TaxAuditComplaintNotesFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxAuditComplaintNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TaxAuditComplaintNotesFK_2 {	get; set; }
        [MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 {	get; set; }
        [Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 {	get; set; }
        [MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 {	get; set; }
        [MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 {	get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 {	get; set; }
		public string Search()
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
			               + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
			+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
			+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (TaxAuditComplaintNotesFK_1 == null ? "" : ", @TaxAuditComplaintNotesFK_1=" + Utils.valNull(TaxAuditComplaintNotesFK_1.ToString(), true))
			+ (TaxAuditComplaintNotesFK_2 == null ? "" : ", @TaxAuditComplaintNotesFK_2=" + Utils.valNull(TaxAuditComplaintNotesFK_2.ToString(), true))
			+ (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1))
			+ (FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
			+ (FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
			+ (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1))
			+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
			+ (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
			+ (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
		}
	} //TaxAuditComplaintNotesAttachment_Search
}
