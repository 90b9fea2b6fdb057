using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ApplicationSubmittedAttachmentType.Mapped.cs
	[Table("tbApplicationSubmittedAttachmentType", Schema="dbo")]
	#endif
	public partial class ApplicationSubmittedAttachmentType
	{
		private static string SysDataSPValue = "dbo.ApplicationSubmittedAttachmentType";
		public string _ModelName {
			get {
				return "ApplicationSubmittedAttachmentType";
			}
		}
		public string _TableName {
			get {
				return "dbo.tbApplicationSubmittedAttachmentType";
			}
		}
		public string _SelectSQL {
			get {
				return "SELECT * FROM viwApplicationSubmittedAttachmentTypes";
			}
		}
		#if REPEAT // built in ApplicationSubmittedAttachmentType.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("&ampull;", "null").Replace("?&amp;", "?").Replace("&amp;", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("&ampull;", "null").Replace("?&amp;", "?").Replace("&amp;", "<br>")
				.Replace("&eq;", "=").Replace("&apos;", "\"");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return "?" +
				(EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&amp;") +
				(string.IsNullOrEmpty(ApplicationSubmittedAttachmentTypeName) ? "" : "applicationSubmittedAttachmentTypeName=" + ApplicationSubmittedAttachmentTypeName + "&amp;") +
				"isRequired=" + IsRequired.ToString() + "&amp;" +
				(!CreatedBy.HasValue ? "" : "createdBy=" + CreatedBy.ToString() + "&amp;") +
				(!CreatedOn.HasValue ? "" : "createdOn=" + CreatedOn.ToString() + "&amp;") +
				(!UpdatedBy.HasValue ? "" : "updatedBy=" + UpdatedBy.ToString() + "&amp;") +
				(!UpdatedOn.HasValue ? "" : "updatedOn=" + UpdatedOn.ToString() + "&amp;") +
				"isDeleted=" + IsDeleted.ToString() + "&amp;" +
				"sysRowVersion=" + SysRowVersion.ToString() + "&amp;" +
			"";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&amp;", "");
		}
		public virtual async Task<ICollection<ApplicationSubmittedAttachment>> ApplicationSubmittedAttachmentAttachmentTypes(string sqlFilter = "")
		{
			return await DTO.ApplicationSubmittedAttachment_X(sqlFilter + " AND attachmentType = " + EntryID.ToString()) ?? new List<ApplicationSubmittedAttachment>();
		}
		#endif
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP +
			" 'selAll'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
			", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP +
			" 'selRowFirst'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP +
			" 'selRowLast'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP +
			" 'selRowPrevious'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP +
			" 'selRowNext'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
	}
}
