using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	public partial class ApplicationSubmittedAttachment_Search
	{
		#if REPEAT // built in ApplicationSubmittedAttachment_Search.Criteria.cs
		public ApplicationSubmittedAttachment_Search()
		{
		}
		public string SysDataSP { private get; set; } = "dbo.ApplicationSubmittedAttachment";
		public string Search() {
			return "EXEC " + SysDataSP +
				" 'search'" +
				", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
				", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				(!EntryID_1.HasValue ? "" : ", @entryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @entryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!ApplicationSubmittedFK_1.HasValue ? "" : ", @applicationSubmittedFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ApplicationSubmittedFK_1.ToString(), true)) +
				(!ApplicationSubmittedFK_2.HasValue ? "" : ", @applicationSubmittedFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ApplicationSubmittedFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ", @filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1)) +
				(!FileSize_1.HasValue ? "" : ", @fileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
				(!FileSize_2.HasValue ? "" : ", @fileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ", @mimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1)) +
				(Notes_1 == null ? "" : ", @notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
				(!AttachmentType_1.HasValue ? "" : ", @attachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
				(!AttachmentType_2.HasValue ? "" : ", @attachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
			"";
		}
		#endif
	}
}
