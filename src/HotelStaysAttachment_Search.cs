/*
 * Holds the optional filter values of an attachment search form, each numeric field split into a
 * start and an end property with the suffix 1 or 2, and turns the set values into one string
 * through Search. Model validation checks formats, lengths and that each numeric end is not below
 * its start. Search then reads the bound properties, two session values and SysDataSP and joins
 * them in a fixed order. SysDataSP is excluded from MVC model binding, so only code can replace
 * its initial value.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.ComponentModel.DataAnnotations;
	using System.Data.SqlClient;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class HotelStaysAttachment_Search
	{

		public HotelStaysAttachment_Search()
		{
		}

		/// <summary>
		/// Properties ending in 1 hold the start of a range, or the single value for text fields;
		/// null leaves that filter out of the Search result.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "HotelStaysFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HotelStaysFK_1 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// Properties ending in 2 hold the end of a range; GenericCompare rejects an end below its
		/// start, for example EntryID_1 = 5 with EntryID_2 = 3.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "HotelStaysFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HotelStaysFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? HotelStaysFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

		/// <summary>
		/// Starts with the value of A.OTWB.B for a fixed number; Search places it right after its
		/// opening fragment.
		/// </summary>
		string _SysDataSP = A.OTWB.B(434991);
		/// <summary>
		/// The public setter lets callers replace the value, while the private getter means only
		/// this class reads it, as Search does.
		/// </summary>
		public string SysDataSP
		{
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the string in this order: an opening fragment, SysDataSP, the user entry ID and
		/// the session ID read from session with the same default argument, then one fragment for
		/// each set filter in the property order used below.
		/// </summary>
		public string Search()
		{
			// Nullable numbers are added only when HasValue is true and go through valNull with
			// true; text filters are added when not null, so an empty string still adds its
			// fragment, and go through valNull with false. Example: with only EntryID_1 = 7 set,
			// the result ends with the EntryID start fragment followed by valNull("7", true).
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)
				+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669)+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")+ (EntryID_2.HasValue ? A.OTWB.B(16700)+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (HotelStaysFK_1.HasValue ? A.OTWB.B(435044)+ErpWeb.Services.MyCode.Utils.valNull(HotelStaysFK_1.ToString(), true) : "") + (HotelStaysFK_2.HasValue ? A.OTWB.B(435085)+ErpWeb.Services.MyCode.Utils.valNull(HotelStaysFK_2.ToString(), true) : "") + (Filename_1 == null ? "":A.OTWB.B(24225)+ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
				+ (FileSize_1.HasValue ? A.OTWB.B(24258)+ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") + (FileSize_2.HasValue ? A.OTWB.B(24291)+ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") + (MimeType_1 == null ? "":A.OTWB.B(24324)+ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "":A.OTWB.B(17503)+ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (AttachmentType_1.HasValue ? A.OTWB.B(24357)+ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") + (AttachmentType_2.HasValue ? A.OTWB.B(24402)+ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
		}
	}
}
