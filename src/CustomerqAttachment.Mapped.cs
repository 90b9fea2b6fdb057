namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;
using static Common;

[Table("tbCustomerqAttachment", Schema = "dbo")]
	public partial class CustomerqAttachment
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _customerqFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _filename;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _fileSize;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _mimeType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _attachmentType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;


		#region Model

		private Customerq _customerqCustomerqFK;

		private CustomerqAttachmentType _customerqAttachmentTypeAttachmentType;

		#if REPEAT // built in CustomerqAttachment.cs
		public CustomerqAttachment() { }
		#endif
		

		[Display(Name = "Id")]
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{
			get => _entryID;
			set => _entryID = value;
		}

		[Display(Name = "Customerq")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("CustomerqCustomerqFK")]
		[Required(AllowEmptyStrings = false)]
		public int CustomerqFK
		{
			get => _customerqFK;
			set => _customerqFK = value;
		}

		[Required(AllowEmptyStrings = false)]
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string Filename
		{
			get => _filename;
			set => _filename = value;
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize
		{
			get => _fileSize;
			set => _fileSize = value;
		}

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType
		{
			get => _mimeType;
			set => _mimeType = value;
		}

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes
		{
			get => _notes;
			set => _notes = value;
		}

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType
		{
			get => _attachmentType;
			set => _attachmentType = value;
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy
		{
			get => _createdBy;
			set => _createdBy = value;
		}

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{
			get => _createdOn;
			set => _createdOn = value;
		}

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get => _updatedBy;
			set => _updatedBy = value;
		}

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{
			get => _updatedOn;
			set => _updatedOn = value;
		}

		[Required(AllowEmptyStrings = false)]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{
			get => _isDeleted;
			set => _isDeleted = value;
		}

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
		{
			get => _sysRowVersion;
			set => _sysRowVersion = value;
		}

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get => _sysRef;
			set => _sysRef = value;
		}

		#endregion Model

		public string Base64Data { get; set; }

		#region Parents

		#if REPEAT // built in CustomerqAttachment.cs
		[ForeignKey("CustomerqFK")]
		[InverseProperty("CustomerqAttachmentCustomerqFKs")]
		public virtual Customerq CustomerqCustomerqFK => CustomerqFK >= 1 ? (
			_customerqCustomerqFK ?? (_customerqCustomerqFK = DTO.Customerq_X("SELECT * FROM tbCustomerq WHERE EntryID=" + CustomerqFK).FirstOrDefault())) : null;
		#endif

		#if REPEAT // built in CustomerqAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("CustomerqAttachmentAttachmentTypes")]
		public virtual CustomerqAttachmentType CustomerqAttachmentTypeAttachmentType => AttachmentType != null ? (
			_customerqAttachmentTypeAttachmentType ?? (_customerqAttachmentTypeAttachmentType = DTO.CustomerqAttachmentType_X("SELECT * FROM tbCustomerqAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault())) : null;
		#endif
		#endregion Parents
		#region ModelInfo
		public string _ModelName => "CustomerqAttachment";
		public string _TableName => "tbCustomerqAttachment";
		public string _SelectSQL => "SELECT * FROM vw_CustomerqAttachment [COMPLETE WITH OTHER NEEDED ITEMS]" + @"WHERE EntryID='{0}'";
		#endregion ModelInfo

		#region ModelJSonMethods

		private static string _sysDataSP = "ap_qry_CustomerqAttachment";

		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#if REPEAT // built in CustomerqAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 'all', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				   ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in CustomerqAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'first', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
							", " + MyCode.Utils.valNull(search) + " , " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in CustomerqAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'last', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
							", " + MyCode.Utils.valNull(search) + " , " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in CustomerqAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'previous', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
							", " + MyCode.Utils.valNull(search) + " , " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in CustomerqAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'next', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
							", " + MyCode.Utils.valNull(search) + " , " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("[", "").Replace(@"""", "'").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[", "").Replace(@"""", "'").Replace("=", ":").Replace("&", ",").Replace("Id", "id");
		}


		#if REPEAT // built in CustomerqAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "[" +
				   (EntryID < 1 ? "" : @"""EntryID=" + EntryID + @"""") +
				  (CustomerqFK < 1 ? "" : withParents ? @"&""Customerq_Id=" + CustomerqCustomerqFK.ToStringUrlParameters(withParents) + @"""" : @"&""CustomerqFK=" + CustomerqFK + @"""") +
				   (string.IsNullOrEmpty(Filename) ? "" : @"&""Filename=" + Filename + @"""") +
				  (!FileSize.HasValue ? "" : @"&""FileSize=" + FileSize + @"""") +
				   (string.IsNullOrEmpty(MimeType) ? "" : @"&""MimeType=" + MimeType + @"""") +
				   (string.IsNullOrEmpty(Notes) ? "" : @"&""Notes=" + Notes + @"""") +
				  (!AttachmentType.HasValue ? "" : withParents ? @"&""AttachmentType_Id=" + CustomerqAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"""" : @"&""AttachmentType=" + AttachmentType + @"""") +
				  (!CreatedBy.HasValue ? "" : @"&""CreatedBy=" + CreatedBy + @"""") +
				  (!CreatedOn.HasValue ? "" : @"&""CreatedOn=" + CreatedOn + @"""") +
				  (!UpdatedBy.HasValue ? "" : @"&""UpdatedBy=" + UpdatedBy + @"""") +
				  (!UpdatedOn.HasValue ? "" : @"&""UpdatedOn=" + UpdatedOn + @"""") +
				   @"&""IsDeleted=" + IsDeleted + @"""" +
				   @"&""SysRowVersion=" + SysRowVersion + @"""" +
				   (string.IsNullOrEmpty(SysRef) ? "" : @"&""SysRef=" + SysRef + @"""") +
				   @"]";
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace(@"""", "");
		}
		#endregion
	}
	[Bind(Exclude = "SysDataSP")]
	public partial class CustomerqAttachment_Search
	{
		#region Model
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _customerqFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _filename;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _fileSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _mimeType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _attachmentType;
		#if REPEAT // built in CustomerqAttachment.cs
		public CustomerqAttachment_Search() { }
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get => _entryID;
			set => _entryID = value;
		}

		[Display(Name = "CustomerqFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerqFK_1
		{
			get => _customerqFK;
			set => _customerqFK = value;
		}

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1
		{
			get => _filename;
			set => _filename = value;
		}

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1
		{
			get => _fileSize;
			set => _fileSize = value;
		}

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1
		{
			get => _mimeType;
			set => _mimeType = value;
		}

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1
		{
			get => _notes;
			set => _notes = value;
		}

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1
		{
			get => _attachmentType;
			set => _attachmentType = value;
		}



		//extended
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _customerqFK_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _filename_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _fileSize_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _mimeType_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _notes_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _attachmentType_;
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get => _entryID_;
			set => _entryID_ = value;
		}

		[GenericCompare(CompareToPropertyName = "CustomerqFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		[Display(Name = "CustomerqFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerqFK_2
		{
			get => _customerqFK_;
			set => _customerqFK_ = value;
		}
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2
		{
			get => _filename_;
			set => _filename_ = value;
		}
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2
		{
			get => _fileSize_;
			set => _fileSize_ = value;
		}

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2
		{
			get => _mimeType_;
			set => _mimeType_ = value;
		}

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2
		{
			get => _notes_;
			set => _notes_ = value;
		}
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2
		{
			get => _attachmentType_;
			set => _attachmentType_ = value;
		}

		#endregion

		private string _sysDataSP = "ap_qry_CustomerqAttachment";

		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		public string Search()
		{
			string search =
			   "exec " + SysDataSP + " 'search', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +

			   (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			   (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			   (CustomerqFK_1 == null ? "" : ", @CustomerqFK_1 = " + MyCode.Utils.valNull(CustomerqFK_1.ToString(), true)) +
			   (CustomerqFK_2 == null ? "" : ", @CustomerqFK_2 = " + MyCode.Utils.valNull(CustomerqFK_2.ToString(), true)) +

			   (Filename_1 == null ? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1) + "") +
			  (FileSize_1 == null ? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
			  (FileSize_2 == null ? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +

			   (MimeType_1 == null ? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1) + "") +
			   (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1) + "") +
			  (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
			  (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));

			return search;
		}
	}
}
