/*
 * Holds paired _1/_2 search criteria for driving licence attachment columns and turns them into a
 * T-SQL EXEC string. MVC model binding fills the criteria and the data annotations validate them.
 * Search then reads SysDataSP, the current session's user and session ids, and every criterion
 * that is not null. The Bind attribute keeps SysDataSP out of request binding, so only code can
 * change which procedure runs.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#endregion

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DrivingLicenseAttachment_Search
	 {

		/// <summary>
		/// This is the lower end of a range. The regex is checked against the value's string form,
		/// so 0 or 42 pass and -3 fails. A null passes because RegularExpressionAttribute skips
		/// null values.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "DrivingLicenseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrivingLicenseFK_1 { get; set; }

		/// <summary>
		/// MaxLength(250) fails validation for input longer than 250 characters, and a null value
		/// passes.
		/// </summary>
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
		[MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// GenericCompare ties this upper bound to EntryID_1 with a GreaterThanOrEqual operator and
		/// the end-after-start message. Either end may be left null on its own.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "DrivingLicenseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DrivingLicenseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DrivingLicenseFK_2 { get; set; }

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
		[MaxLength(50)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

		/// <summary>
		/// This is the default procedure name that Search writes straight after exec.
		/// </summary>
		private string _sysDataSp = "sysDataSP_57_72";
		/// <summary>
		/// Callers can set this from outside to point Search at another procedure, but only the
		/// class can read it back.
		/// </summary>
		public string SysDataSP { private get => _sysDataSp; set => _sysDataSp = value; }
		
		public string Search()
			=> "exec " + SysDataSP
				+ " @SysUserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"," 
				+ "@SysSessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (DrivingLicenseFK_1 == null ? "" : ",@DrivingLicenseFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseFK_1.ToString(), true))
				+ (DrivingLicenseFK_2 == null ? "" : ",@DrivingLicenseFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseFK_2.ToString(), true))
				+ (Filename_1 == null ? "" : ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
				+ (FileSize_1 == null ? "" : ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
				+ (FileSize_2 == null ? "" : ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
				+ (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
				+ (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
	}
}
