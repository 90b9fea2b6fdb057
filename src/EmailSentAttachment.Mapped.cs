namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.Linq;
	using System.Web.Mvc;
	using ErpWeb.Services.MyCode;

    [Table(name: "tbEmailSentAttachment", Schema = "dbo")]
	public partial class EmailSentAttachment
	{
        #region database columns
        [Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Required]
		[Display(Name = "Email Sent")]
		[ForeignKey("EmailSentEmailSentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EmailSentFK { get; set; }

		[Required]
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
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

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
        [HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string Base64Data { get; set; }

		#endregion

        #region db properties

        public string _ModelName
        {
            get
            {
                return (new { model = nameof(EmailSentAttachment) }).ToJSON();
            }
        }

        public string _TableName
        {
            get
            {
                return (new { table = "tbEmailSentAttachment" }).ToJSON();
            }
        }

        public string _SelectSQL
        {
            get
            {
                return (new { select = "SELECT [EntryID],[EmailSentFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbEmailSentAttachment]" }).ToJSON();
            }
        }
        #endregion

        #region ToString
        #if REPEAT // built in EmailSentAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in EmailSentAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            var jsonStr = ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "").Replace(":", ":\"").Replace(",", "\",");
            return jsonStr;
        }
        #endif

        #if REPEAT // built in EmailSentAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            $"{{"
            + $"{(EntryID < 1 ? "" : $"{nameof(EntryID)}:{EntryID},")}"
            + $"{(EmailSentFK < 1 ? "" : $"{(withParents ? $"{nameof(EmailSentEmailSentFK)}:{EmailSentEmailSentFK?.ToStringUrlParameters(withParents)}," : $"{nameof(EmailSentFK)}:{EmailSentFK},")}")}"
            + $"{(string.IsNullOrEmpty(Filename) ? "" : $"{nameof(Filename)}:{Filename},")}"
            + $"{(FileSize == null ? "" : $"{nameof(FileSize)}:{FileSize},")}"
            + $"{(string.IsNullOrEmpty(MimeType) ? "" : $"{nameof(MimeType)}:{MimeType},")}"
            + $"{(string.IsNullOrEmpty(Notes) ? "" : $"{nameof(Notes)}:{Notes},")}"
            + $"{(AttachmentType == null ? "" : $"{(withParents ? $"{nameof(EmailSentAttachmentTypeAttachmentType)}:{EmailSentAttachmentTypeAttachmentType?.ToStringUrlParameters(withParents)}," : $"{nameof(AttachmentType)}:{AttachmentType},")}")}"
            + $"{(CreatedBy == null ? "" : $"{nameof(CreatedBy)}:{CreatedBy},")}"
            + $"{(CreatedOn == null ? "" : $"{nameof(CreatedOn)}:{CreatedOn},")}"
            + $"{(UpdatedBy == null ? "" : $"{nameof(UpdatedBy)}:{UpdatedBy},")}"
            + $"{(UpdatedOn == null ? "" : $"{nameof(UpdatedOn)}:{UpdatedOn},")}"
            + $"{nameof(IsDeleted)}:{IsDeleted},"
            + $"{nameof(SysRowVersion)}:{SysRowVersion},"
            + $"{(string.IsNullOrEmpty(SysRef) ? "" : $"{nameof(SysRef)}:{SysRef},")}"
            + $"}}";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion

        #region relationships

        #if REPEAT // built in EmailSentAttachment.cs
        [ForeignKey("EmailSentFK")]
        [InverseProperty("EmailSentAttachmentEmailSentFKs")]
        public virtual EmailSent EmailSentEmailSentFK
        {
            get { return EmailSentFK >= 1 ? _EmailSentEmailSentFK ?? (_EmailSentEmailSentFK = DTO.EmailSent_X($"where {Utils.TestDeleted()} and [EntryId]={EmailSentFK}").FirstOrDefault()) : null; }
        }
        private EmailSent _EmailSentEmailSentFK;
        #endif

        #if REPEAT // built in EmailSentAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("EmailSentAttachmentAttachmentTypes")]
        public virtual EmailSentAttachmentType EmailSentAttachmentTypeAttachmentType
        {
            get { return AttachmentType != null ? _EmailSentAttachmentTypeAttachmentType ?? (_EmailSentAttachmentTypeAttachmentType = DTO.EmailSentAttachmentType_X($"where {Utils.TestDeleted()} and [EntryId]={AttachmentType}").FirstOrDefault()) : null; }
        }
        private EmailSentAttachmentType _EmailSentAttachmentTypeAttachmentType;
        #endif
        #endregion

        #region SQLs

        private static string _SysDataSP = Sessions.DefaultSysDataSP;

        public static string SysDataSP
        {
            private get { return _SysDataSP;}
            set { _SysDataSP = value;}
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '{nameof(EmailSentAttachment)}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '{nameof(EmailSentAttachment)}', {Utils.valNull(search)}, 'first', {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '{nameof(EmailSentAttachment)}', {Utils.valNull(search)}, 'last', {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '{nameof(EmailSentAttachment)}', {Utils.valNull(search)}, 'previous', {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '{nameof(EmailSentAttachment)}', {Utils.valNull(search)}, 'next', {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion
    }
			
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmailSentAttachment_Search
	{
		#region db properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "EmailSentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmailSentFK_1 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "EmailSentFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EmailSentFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmailSentFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(FileSize_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AttachmentType_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2 { get; set; }
		#endregion

        #region SQLs

        private string _SysDataSP = Sessions.DefaultSysDataSP;

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EmailSentAttachment.cs
        public string Search()
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + (EntryID_1 == null ? "" : ", 'EntryID " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", 'EntryID " + Utils.valNull(EntryID_2.ToString(), true)) + (EmailSentFK_1 == null ? "" : ", 'EmailSentFK " + Utils.valNull(EmailSentFK_1.ToString(), true)) + (EmailSentFK_2 == null ? "" : ", 'EmailSentFK " + Utils.valNull(EmailSentFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", 'Filename " + Utils.valNull(Filename_1)) + (FileSize_1 == null ? "" : ", 'FileSize " + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : ", 'FileSize " + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", 'MimeType " + Utils.valNull(MimeType_1)) + (Notes_1 == null ? "" : ", 'Notes " + Utils.valNull(Notes_1)) + (AttachmentType_1 == null ? "" : ", 'AttachmentType " + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : ", 'AttachmentType " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif

        #endregion
    }
}
