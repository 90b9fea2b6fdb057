using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Range filter for attachments. Each _1 property is a start value and its _2 partner is the
	/// end value. SysDataSP here belongs to each instance and is separate from the static one on
	/// DeathsAttachment. Both start as "spSys".
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DeathsAttachment_Search
	{
		// For security purposes, DO NOT make public.
		int? _EntryID_1;

		// For security purposes, DO NOT make public.
		int? _DeathsFK_1;

		// For security purposes, DO NOT make public.
		string _Filename_1;

		// For security purposes, DO NOT make public.
		int? _FileSize_1;

		// For security purposes, DO NOT make public.
		string _MimeType_1;

		// For security purposes, DO NOT make public.
		string _Notes_1;

		// For security purposes, DO NOT make public.
		int? _AttachmentType_1;

		// For security purposes, DO NOT make public.
		int? _EntryID_2;

		// For security purposes, DO NOT make public.
		int? _DeathsFK_2;

		// For security purposes, DO NOT make public.
		string _Filename_2;

		// For security purposes, DO NOT make public.
		int? _FileSize_2;

		// For security purposes, DO NOT make public.
		string _MimeType_2;

		// For security purposes, DO NOT make public.
		string _Notes_2;

		// For security purposes, DO NOT make public.
		int? _AttachmentType_2;

		// For security purposes, DO NOT make public.
		string _SysDataSP = "spSys";

		public DeathsAttachment_Search()
		{
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeathsFK")]
		public int? DeathsFK_1
		{
			get { return _DeathsFK_1; }
			set { _DeathsFK_1 = value; }
		}

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1
		{
			get { return _Filename_1; }
			set { _Filename_1 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1
		{
			get { return _FileSize_1; }
			set { _FileSize_1 = value; }
		}

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1
		{
			get { return _MimeType_1; }
			set { _MimeType_1 = value; }
		}

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1
		{
			get { return _AttachmentType_1; }
			set { _AttachmentType_1 = value; }
		}

		/// <summary>
		/// The end value must be greater than or equal to EntryID_1. The same rule guards DeathsFK,
		/// FileSize and AttachmentType, and validation reports the end field when it fails.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeathsFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DeathsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DeathsFK_2
		{
			get { return _DeathsFK_2; }
			set { _DeathsFK_2 = value; }
		}

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2
		{
			get { return _Filename_2; }
			set { _Filename_2 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2
		{
			get { return _FileSize_2; }
			set { _FileSize_2 = value; }
		}

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2
		{
			get { return _MimeType_2; }
			set { _MimeType_2 = value; }
		}

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2
		{
			get { return _AttachmentType_2; }
			set { _AttachmentType_2 = value; }
		}

		// SysDataSP 
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// A numeric bound is sent only when it has a value. A text field is sent whenever it is
		/// not null, so an empty string is still passed. Text fields send only their _1 value, as
		/// SearchStart_. Unlike ALL, no Model key is added. With every bound null, only the user
		/// and session are sent.
		/// </summary>
		#if REPEAT // built in clsProGen.cs
		public string Search()
		{
			return SysDataSP + @"?METHOD=SELECT_Search&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1.HasValue ? "&SearchStart_EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : "&SearchEnd_EntryID=" + Utils.valNull(EntryID_2.ToString(), true)) + (!DeathsFK_1.HasValue ? "" : "&SearchStart_DeathsFK=" + Utils.valNull(DeathsFK_1.ToString(), true)) + (!DeathsFK_2.HasValue ? "" : "&SearchEnd_DeathsFK=" + Utils.valNull(DeathsFK_2.ToString(), true)) + (Filename_1 == null ? "" : "&SearchStart_Filename=" + Utils.valNull(Filename_1) + "") + (!FileSize_1.HasValue ? "" : "&SearchStart_FileSize=" + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : "&SearchEnd_FileSize=" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : "&SearchStart_MimeType=" + Utils.valNull(MimeType_1) + "") + (Notes_1 == null ? "" : "&SearchStart_Notes=" + Utils.valNull(Notes_1) + "") + (!AttachmentType_1.HasValue ? "" : "&SearchStart_AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : "&SearchEnd_AttachmentType=" + Utils.valNull(AttachmentType_2.ToString(), true));
		}
		#endif
	} // DeathsAttachment_Search
} // ErpWeb
