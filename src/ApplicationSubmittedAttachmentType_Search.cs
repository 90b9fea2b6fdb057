/*
 * Builds the text of an EXEC call to a stored procedure in 'search' mode, passing session values
 * and only those filters that are set.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ApplicationSubmittedAttachmentType_Search
	{
		public ApplicationSubmittedAttachmentType_Search()
		{
		}
		/// <summary>
		/// The class attribute excludes this from MVC model binding, and the getter is private, so
		/// only code can change the procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "dbo.ApplicationSubmittedAttachmentType";
		public string Search() {
			// Unset filters add nothing, so with only EntryID_1 = 5 the text ends with ",
			// @entryID_1 = " followed by the valNull result for "5".
			return "EXEC " + SysDataSP +
				" 'search'" +
				", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
				", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				(!EntryID_1.HasValue ? "" : ", @entryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @entryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(ApplicationSubmittedAttachmentTypeName_1 == null ? "" : ", @applicationSubmittedAttachmentTypeName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ApplicationSubmittedAttachmentTypeName_1)) +
				(!IsRequired_1.HasValue ? "" : ", @isRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)) +
			"";
		}
		public string ApplicationSubmittedAttachmentTypeName_1 { get; set; }
		/// <summary>
		/// A null leaves its parameter out of the call.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
	}
}
