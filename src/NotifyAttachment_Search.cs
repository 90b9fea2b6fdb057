/*
 * Holds the criteria a search form posts for attachment rows, each field as a _1 start and _2 end
 * pair. The attributes check digits, text lengths and that an end value is not below its start.
 * Search turns the non-null criteria into one call of a table-valued function named App_DataSearch
 * by default. It passes the session's user and session identifiers first, then one tagged argument
 * per filled criterion.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Keeps MVC model binding from filling SysDataSP from request data, so the function name can
	/// be changed only in code.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public class NotifyAttachment_Search
	{
		private int? _EntryID_1;
		private int? _NotifyFK_1;
		private string _Filename_1;
		private int? _FileSize_1;
		private string _MimeType_1;
		private string _Notes_1;
		private int? _AttachmentType_1;
		private int? _EntryID_2;
		private int? _NotifyFK_2;
		private string _Filename_2;
		private int? _FileSize_2;
		private string _MimeType_2;
		private string _Notes_2;
		private int? _AttachmentType_2;
		/// <summary>
		/// This is an instance field, unlike the static one on NotifyAttachmentType, so changing it
		/// affects only this search object.
		/// </summary>
		private string _SysDataSP = "App_DataSearch";
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

		[Display(Name = "NotifyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NotifyFK_1 { get => _NotifyFK_1; set => _NotifyFK_1 = value; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get => _Filename_1; set => _Filename_1 = value; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get => _FileSize_1; set => _FileSize_1 = value; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get => _MimeType_1; set => _MimeType_1 = value; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get => _AttachmentType_1; set => _AttachmentType_1 = value; }

		/// <summary>
		/// GenericCompare requires this end value to be greater than or equal to EntryID_1. The
		/// same rule guards the NotifyFK, FileSize and AttachmentType ranges.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

		[Display(Name = "NotifyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NotifyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? NotifyFK_2 { get => _NotifyFK_2; set => _NotifyFK_2 = value; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get => _Filename_2; set => _Filename_2 = value; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get => _FileSize_2; set => _FileSize_2 = value; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get => _MimeType_2; set => _MimeType_2 = value; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get => _AttachmentType_2; set => _AttachmentType_2 = value; }
		/// <summary>
		/// The getter is private: outside code can set the function name, but only Search reads it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// The argument count varies: only non-null criteria are appended, in the fixed order
		/// below. Each is tagged "&gt; name:" for a start value or "&lt; name:" for an end value.
		/// Numeric values go inside the quoted literal. Text values follow a quoted tag joined with
		/// SQL "+", so the database does the concatenation. An empty string is not null and still
		/// produces an argument.
		/// </summary>
		public string Search()
		{
			// Example: with only EntryID_1 set to 3, the text is "select * from
			// App_DataSearch('<user>','<session>','> EntryID_1:" followed by Utils.valNull("3",
			// true) and "')".
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1 == null ? "" : ",'> EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true) + "'")
				+ (EntryID_2 == null ? "" : ",'< EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true) + "'")
				+ (NotifyFK_1 == null ? "" : ",'> NotifyFK_1:" + Utils.valNull(NotifyFK_1.ToString(), true) + "'")
				+ (NotifyFK_2 == null ? "" : ",'< NotifyFK_2:" + Utils.valNull(NotifyFK_2.ToString(), true) + "'")
				+ (Filename_1 == null ? "" : ",'> Filename_1:' + " + Utils.valNull(Filename_1, false))
				+ (FileSize_1 == null ? "" : ",'> FileSize_1:" + Utils.valNull(FileSize_1.ToString(), true) + "'")
				+ (FileSize_2 == null ? "" : ",'< FileSize_2:" + Utils.valNull(FileSize_2.ToString(), true) + "'")
				+ (MimeType_1 == null ? "" : ",'> MimeType_1:' + " + Utils.valNull(MimeType_1, false))
				+ (Notes_1 == null ? "" : ",'> Notes_1:' + " + Utils.valNull(Notes_1, false))
				+ (AttachmentType_1 == null ? "" : ",'> AttachmentType_1:" + Utils.valNull(AttachmentType_1.ToString(), true) + "'")
				+ (AttachmentType_2 == null ? "" : ",'< AttachmentType_2:" + Utils.valNull(AttachmentType_2.ToString(), true) + "'")
				+ ")";
		}
	}
}
