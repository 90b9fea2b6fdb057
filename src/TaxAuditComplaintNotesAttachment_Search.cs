using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    public partial class TaxAuditComplaintNotesAttachment_Search
    {
		#if REPEAT // built in TaxAuditComplaintNotesAttachment.Mapped.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Action='Search', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
						(this.EntryID_1.HasValue ? " AND [EntryID] >= " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true): "") +
						(!this.EntryID_2.HasValue ? "" : " AND [EntryID] <= " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "") +
						(!this.TaxAuditComplaintNotesFK_1.HasValue ? "" : " AND [TaxAuditComplaintNotesFK] >= " + MyCode.Utils.valNull(this.TaxAuditComplaintNotesFK_1.ToString(), true) + "") +
						(!this.TaxAuditComplaintNotesFK_2.HasValue ? "" : " AND [TaxAuditComplaintNotesFK] <= " + MyCode.Utils.valNull(this.TaxAuditComplaintNotesFK_2.ToString(), true) + "") +
						(this.Filename_1 == null ? "" : " AND [Filename] LIKE " + MyCode.Utils.valNull(this.Filename_1, false) + "") +
						(!this.FileSize_1.HasValue ? "" : " AND [FileSize] >= " + MyCode.Utils.valNull(this.FileSize_1.ToString(), true) + "") +
						(!this.FileSize_2.HasValue ? "" : " AND [FileSize] <= " + MyCode.Utils.valNull(this.FileSize_2.ToString(), true) + "") +
						(this.MimeType_1 == null ? "" : " AND [MimeType] LIKE " + MyCode.Utils.valNull(this.MimeType_1, false) + "") +
						(this.Notes_1 == null ? "" : " AND [Notes] LIKE " + MyCode.Utils.valNull(this.Notes_1, false) + "") +
						(!this.AttachmentType_1.HasValue ? "" : " AND [AttachmentType] >= " + MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) + "") +
						(!this.AttachmentType_2.HasValue ? "" : " AND [AttachmentType] <= " + MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true) + "");
		}
		#endif

    }

}
