using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditComplaintNotesAttachmentType_Search
    {
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Action='Search', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
						(this.EntryID_1.HasValue ? " AND [EntryID] >= " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true): "") +
						(!this.EntryID_2.HasValue ? "" : " AND [EntryID] <= " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "") +
						(this.TaxAuditComplaintNotesAttachmentTypeName_1 == null ? "" : " AND [TaxAuditComplaintNotesAttachmentTypeName] LIKE " + MyCode.Utils.valNull(this.TaxAuditComplaintNotesAttachmentTypeName_1, false) + "") +
						(!this.IsRequired_1.HasValue ? "" : " AND [IsRequired] = " + MyCode.Utils.valNull(this.IsRequired_1.ToString(), true) + "");
		}

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? EntryID_1 { get; set; }
    	public int? EntryID_2 { get; set; }
    	public bool? IsRequired_1 { get; set; }
    	public string TaxAuditComplaintNotesAttachmentTypeName_1 { get; set; }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string SysDataSP { get; set; }
    }

}
