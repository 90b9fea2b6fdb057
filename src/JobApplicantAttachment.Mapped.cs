namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Models;
	using System.Runtime.CompilerServices;
	using System.Globalization;
	using Newtonsoft.Json;
	using System.Xml.Serialization;

	[Table("tbJobApplicantAttachment", Schema = "dbo")]
	public partial class JobApplicantAttachment
	{
		
		public JobApplicantAttachment()
		{
		}
		
		private static string _SysDataSP = A.OTWB.B(463423);
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("JobApplicantJobApplicantFK")]
		[Display(Name = "Job Applicant")]
		[Required]
		public int JobApplicantFK { get; set; }
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Required]
		public string Filename { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }
		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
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

		public string _ModelName
		{
			get { return A.OTWB.B(462982); }
		}

		public string _TableName
		{
			get { return A.OTWB.B(463027); }
		}

		public string _SelectSQL
		{
			get { return A.OTWB.B(463076); }
		}

        public override String ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public String ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return A.OTWB.B(8419)
             + ((EntryID < 1) ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461))
             + ((JobApplicantFK < 1) ? "" : ((withParents) ? (A.OTWB.B(463202) + JobApplicantJobApplicantFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(463163) + JobApplicantFK + A.OTWB.B(6461))))
             + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461))
             + ((FileSize == null) ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize + A.OTWB.B(6461))
             + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461))
             + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461))
             + ((AttachmentType == null) ? "" : ((withParents) ? (A.OTWB.B(23754) + JobApplicantAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(23715) + AttachmentType + A.OTWB.B(6461))))
             + ((CreatedBy == null) ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))
             + ((CreatedOn == null) ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))
             + ((UpdatedBy == null) ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))
             + ((UpdatedOn == null) ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))
             + A.OTWB.B(16108) + IsDeleted.ToString()
             + A.OTWB.B(16137) + SysRowVersion
             + A.OTWB.B(6461)
             + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
             + A.OTWB.B(16224);
        }

        public String ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }        
		
		[InverseProperty("JobApplicantAttachmentJobApplicantFKs")]
		[ForeignKey("JobApplicantFK")]
		public virtual JobApplicant JobApplicantJobApplicantFK
		{
			get { return JobApplicantFK < 1 ? null : _JobApplicantFK ?? (_JobApplicantFK = DTO.JobApplicant_X(A.OTWB.B(463241) + JobApplicantFK).FirstOrDefault()); }
		}
		private JobApplicant _JobApplicantFK;

		[ForeignKey("AttachmentType")]
		[InverseProperty("JobApplicantAttachmentAttachmentTypes")]
		public virtual JobApplicantAttachmentType JobApplicantAttachmentTypeAttachmentType
		{
			get { return AttachmentType == null ? null : _AttachmentType ?? (_AttachmentType = DTO.JobApplicantAttachmentType_X(A.OTWB.B(463344) + AttachmentType).FirstOrDefault()); }
		}
		private JobApplicantAttachmentType _AttachmentType;

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

        public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + Utils.valNull(search)
            + A.OTWB.B(16452)
            + pageNo.ToString(CultureInfo.InvariantCulture)
            + A.OTWB.B(16477)
            + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, String search = "")
        {
            return A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + Utils.valNull(search)
            + A.OTWB.B(16506)
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + Utils.valNull(search)
            + A.OTWB.B(16535)
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + Utils.valNull(search)
            + A.OTWB.B(16562)
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, String search = "")
        {
            return A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + Utils.valNull(search)
            + A.OTWB.B(16597)
            + id.ToString(CultureInfo.InvariantCulture);
        }

    } // end of class JobApplicantAttachment

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobApplicantAttachment_Search
    {
        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "JobApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobApplicantFK_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "JobApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobApplicantFK_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicantAttachment.cs
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        #endif

        private String _SysDataSP = A.OTWB.B(463423);

        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in JobApplicantAttachment.cs
        public String Search()
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + ((EntryID_1 != null) ? (A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + ((EntryID_2 != null) ? (A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + ((JobApplicantFK_1 != null) ? (A.OTWB.B(463480) + Utils.valNull(JobApplicantFK_1.ToString(), true)) : "")
            + ((JobApplicantFK_2 != null) ? (A.OTWB.B(463525) + Utils.valNull(JobApplicantFK_2.ToString(), true)) : "")
            + ((Filename_1 != null) ? (A.OTWB.B(24225) + Utils.valNull(Filename_1, false)) : "")
            + ((FileSize_1 != null) ? (A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true)) : "")
            + ((FileSize_2 != null) ? (A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true)) : "")
            + ((MimeType_1 != null) ? (A.OTWB.B(24324) + Utils.valNull(MimeType_1, false)) : "")
            + ((Notes_1 != null) ? (A.OTWB.B(17503) + Utils.valNull(Notes_1, false)) : "")
            + ((AttachmentType_1 != null) ? (A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true)) : "")
            + ((AttachmentType_2 != null) ? (A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true)) : "");
        }
        #endif
        
    } // end of JobApplicantAttachment_Search
    
} // end of namespace
