/*
 * Holds support-attachment search criteria posted from a web form and turns them into a text
 * command that runs a stored procedure. Each numeric field has a start value (suffix _1) and an
 * end value (suffix _2). The end value is checked against the start. Search reads the user and
 * session IDs from the session and appends one parameter for each criterion that is not null.
 */
namespace ErpWeb.Services.Models
{
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SupportAttachment_Search
	{
		/// <summary>
		/// Start of the EntryID range. The pattern checks the value's text form, so a negative
		/// number such as -5 fails as not digits only.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="SupportFK")]
		public int? SupportFK_1 { get; set; }
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="FileSize")]
		public int? FileSize_1 { get; set; }
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }
		[Display(Name="Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// End of the EntryID range. GenericCompare makes it at least EntryID_1, so start 10 with
		/// end 5 fails with the range message.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name="EntryID")]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SupportFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name="SupportFK")]
		public int? SupportFK_2 { get; set; }
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }
		[Display(Name="Notes")]
		[MaxLength(50)]
		public string Notes_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }

		/// <summary>
		/// Default procedure name, already bracketed because Search places it directly after
		/// "Exec".
		/// </summary>
		private string _SysDataSP = "[sp_SupportAttachment]";

		/// <summary>
		/// The class-level Bind attribute keeps form posts from setting this property. Code can
		/// still assign it, but the private getter means only Search reads it.
		/// </summary>
		public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

		public string Search()
        {
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(SupportFK_1 == null ? "" : ", @SupportFK=" + MyCode.Utils.valNull(SupportFK_1.ToString(), true)) +
				(SupportFK_2 == null ? "" : ", @SupportFK_2=" + MyCode.Utils.valNull(SupportFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ", @Filename=" + MyCode.Utils.valNull(Filename_1, false)) +
				(FileSize_1 == null ? "" : ", @FileSize=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
				(FileSize_2 == null ? "" : ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ", @MimeType=" + MyCode.Utils.valNull(MimeType_1, false)) +
				(Notes_1 == null ? "" : ", @Notes=" + MyCode.Utils.valNull(Notes_1, false)) +
				(AttachmentType_1 == null ? "" : ", @AttachmentType=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
				(AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
			"";
		}

		/// <summary>
		/// The MVC default model binder needs a public parameterless constructor to create the
		/// search model from posted form values.
		/// </summary>
		public SupportAttachment_Search()
		{

		}
	}
}
