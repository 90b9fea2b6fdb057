using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolCertificateIssuedAttachment", Schema = "dbo")]
    public partial class SchoolCertificateIssuedAttachment
    {
        public SchoolCertificateIssuedAttachment() {}
        /// <summary>SysDataSP is for internal usage. Should not be used in business code.</summary>
        private static String sysDataSP = A.OTWB.B(582704);

		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		  public Int32 EntryID { get; set; }
		
		[Display(Name = "School Certificate Issued")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
// ReSharper disable InconsistentNaming
	    [ForeignKey("SchoolCertificateIssuedSchoolCertificateIssuedFK")]
// ReSharper restore InconsistentNaming
		[Required]
		public Int32 SchoolCertificateIssuedFK { get; set; }
		
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		[Display(Name = "Filename")]
		  public String Filename { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		  public Nullable<Int32> FileSize { get; set; }
		
		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		  public String MimeType { get; set; }
		
		
		[Display(Name = "Notes")]
		
		[MaxLength(150)]
		  public String Notes { get; set; }
		
		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		  public Nullable<Int32> AttachmentType { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		  public Nullable<Int32> CreatedBy { get; set; }
		
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		  public Nullable<DateTime> CreatedOn { get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		  public Nullable<Int32> UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		  public Nullable<DateTime> UpdatedOn { get; set; }
		
		[Display(Name = "Deleted?")]
		[Required]
		  public bool IsDeleted { get; set; }
		
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		  public long SysRowVersion { get; set; }
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		  public String SysRef { get; set; }
		
		public string Base64Data { get; set; }

		// ReSharper disable InconsistentNaming
        #if REPEAT // built in SchoolCertificateIssuedAttachment.cs
        public string _ModelName { get { return A.OTWB.B(582109); } }
        public string _TableName { get { return A.OTWB.B(582176); } }
        #endif

		#if REPEAT // built in SchoolCertificateIssuedAttachment.cs
		public String _SelectSQL { get {
			return A.OTWB.B(582247);
		} }
		#endif
		public override String ToString()
		{
			return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		public String ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}
		#if REPEAT // built in SchoolCertificateIssuedAttachment.cs
		public String ToStringUrlParameters(bool withParents = false)
		{
			return A.OTWB.B(8419) + (this.EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461)) + (this.SchoolCertificateIssuedFK < 1 ? "" : withParents ? A.OTWB.B(582417) + this.SchoolCertificateIssuedSchoolCertificateIssuedFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(582356) + this.SchoolCertificateIssuedFK.ToString() + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + this.Filename + A.OTWB.B(6461)) + (!this.FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + this.FileSize.ToString() + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + this.MimeType + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461)) + (!this.AttachmentType.HasValue ? "" : withParents ? A.OTWB.B(23754) + this.SchoolCertificateIssuedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + this.AttachmentType.ToString() + A.OTWB.B(6461)) + (!this.CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461)) + (!this.CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461)) + (!this.UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461)) + (!this.UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224);
		}
		#endif
    
    
		public String ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}
		
		// ReSharper restore InconsistentNaming
					[ForeignKey("SchoolCertificateIssuedFK")]
					// ReSharper disable once InconsistentNaming
					[InverseProperty("SchoolCertificateIssuedAttachmentSchoolCertificateIssuedFKs")]
					public virtual SchoolCertificateIssued SchoolCertificateIssuedSchoolCertificateIssuedFK
					{
						get
						{
							if (this.SchoolCertificateIssuedFK < 1) { return null; }
							if (_SchoolCertificateIssuedSchoolCertificateIssuedFK == null) { _SchoolCertificateIssuedSchoolCertificateIssuedFK = DTO.SchoolCertificateIssued_X(A.OTWB.B(582478) + this.SchoolCertificateIssuedFK.ToString()).FirstOrDefault(); }
							return _SchoolCertificateIssuedSchoolCertificateIssuedFK;
						}
					}
					private SchoolCertificateIssued _SchoolCertificateIssuedSchoolCertificateIssuedFK;
				
				
                [ForeignKey("AttachmentType")]
                // ReSharper disable once InconsistentNaming
                [InverseProperty("SchoolCertificateIssuedAttachmentAttachmentTypes")]
                public virtual SchoolCertificateIssuedAttachmentType SchoolCertificateIssuedAttachmentTypeAttachmentType
                {
                    get
                    {
                        if (!this.AttachmentType.HasValue) { return null; }
                        if (_SchoolCertificateIssuedAttachmentTypeAttachmentType == null) { _SchoolCertificateIssuedAttachmentTypeAttachmentType = DTO.SchoolCertificateIssuedAttachmentType_X(A.OTWB.B(582603) + this.AttachmentType.ToString()).FirstOrDefault(); }
                        return _SchoolCertificateIssuedAttachmentTypeAttachmentType;
                    }
                }
				private SchoolCertificateIssuedAttachmentType _SchoolCertificateIssuedAttachmentTypeAttachmentType;
				

		// ReSharper disable once InconsistentNaming
		public static String SysDataSP { private get { return SchoolCertificateIssuedAttachment.sysDataSP; } set { SchoolCertificateIssuedAttachment.sysDataSP = value;} }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id,string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id,string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id,string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id,string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
				
    } // SchoolCertificateIssuedAttachment

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SchoolCertificateIssuedAttachment_Search
	{
		
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }
		
		
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_2 { get; set; }
		
		
		[Display(Name = "SchoolCertificateIssuedFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? SchoolCertificateIssuedFK_1 { get; set; }
		
		
		[Display(Name = "SchoolCertificateIssuedFK")]
		[GenericCompare(CompareToPropertyName = "SchoolCertificateIssuedFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? SchoolCertificateIssuedFK_2 { get; set; }
		
		
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_1 { get; set; }
		
		
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_2 { get; set; }
		
		
		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize_1 { get; set; }
		
		
		[Display(Name = "FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize_2 { get; set; }
		
		[Display(Name = "MimeType")]
		
		[MaxLength(150)]
		public String MimeType_1 { get; set; }
		
		[Display(Name = "MimeType")]
		
		[MaxLength(150)]
		public String MimeType_2 { get; set; }
		
		
		[Display(Name = "Notes")]
		
		[MaxLength(150)]
		public String Notes_1 { get; set; }
		
		
		[Display(Name = "Notes")]
		
		[MaxLength(150)]
		public String Notes_2 { get; set; }
		
		
		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType_1 { get; set; }
		
		
		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType_2 { get; set; }
		/// <summary>
		/// For internal usage
		/// </summary>
		public string SysDataSP { private get; set; } = A.OTWB.B(582704);
		#if REPEAT // built in SchoolCertificateIssuedAttachment_Search.cs
		public  string Search()
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (SchoolCertificateIssuedFK_1 == null ? "" : A.OTWB.B(582783) + MyCode.Utils.valNull(SchoolCertificateIssuedFK_1.ToString(),true)) + (SchoolCertificateIssuedFK_2 == null ? "" : A.OTWB.B(582850) + MyCode.Utils.valNull(SchoolCertificateIssuedFK_2.ToString(),true)) + (Filename_1 == null ? "" : A.OTWB.B(24225) + MyCode.Utils.valNull(Filename_1,false)) + (FileSize_1 == null ? "" : A.OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(),true)) + (FileSize_2 == null ? "" : A.OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(),true)) + (MimeType_1 == null ? "" : A.OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "" : A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1,false)) + (AttachmentType_1 == null ? "" : A.OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(),true)) + (AttachmentType_2 == null ? "" : A.OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(),true));
		}		
		#endif
	} // SchoolCertificateIssuedAttachment_Search
}
