/*
 * Maps one attachment row of a submitted application and builds the text the data layer runs for
 * it. Instance members turn the row's fields into a parameter string and lazily fetch its parent
 * application and attachment type. The static members build EXEC statements against the stored
 * procedure named in SysDataSP. Each statement passes the session's user and session ids, the
 * search text, and either paging or a current id.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbApplicationSubmittedAttachment", Schema="dbo")]
	public partial class ApplicationSubmittedAttachment
	{
		/// <summary>
		/// The initializer for SysDataSP reads this field, and static initializers run in text
		/// order. Declaring this field below SysDataSP would leave SysDataSP null.
		/// </summary>
		private static string SysDataSPValue = "dbo.ApplicationSubmittedAttachment";
		public string _ModelName {
			get {
				return "ApplicationSubmittedAttachment";
			}
		}
		public string _TableName {
			get {
				return "dbo.tbApplicationSubmittedAttachment";
			}
		}
		/// <summary>
		/// Reads from a view, while the static SelectSql reads the table itself under the alias t0.
		/// </summary>
		public string _SelectSQL {
			get {
				return "SELECT * FROM viwApplicationSubmittedAttachments";
			}
		}
		public static string SelectSql {
			get {
				return "SELECT t0.* FROM dbo.tbApplicationSubmittedAttachment t0";
			}
		}
		/// <summary>
		/// Builds on ToStringUrlParameters(false), so parents are never loaded here; the
		/// "&amp;amp;" separators are dropped and the leading "?" stays.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("&ampull;", "null").Replace("?&amp;", "?").Replace("&amp;", "");
		}
		/// <summary>
		/// withParents defaults to true here, so each set key loads its parent row and nests that
		/// parent's own string in braces. Each separator becomes "&lt;br&gt;", giving one field per
		/// line.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("&ampull;", "null").Replace("?&amp;", "?").Replace("&amp;", "<br>")
				.Replace("&eq;", "=").Replace("&apos;", "\"");
		}
		/// <summary>
		/// Each field is added only when it holds a value, as "name=value&amp;amp;". EntryID and
		/// ApplicationSubmittedFK count only when 1 or more. IsDeleted and SysRowVersion are always
		/// written. For EntryID 5, Filename "a.pdf", IsDeleted false and SysRowVersion 3, with
		/// nothing else set, the result is
		/// "?entryID=5&amp;amp;filename=a.pdf&amp;amp;isDeleted=False&amp;amp;sysRowVersion=3&amp;amp;".
		/// With withParents, a key of 1 or more is replaced by its parent's string in braces, which
		/// reads the navigation property and may query the database.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "?" +
				(EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&amp;") +
				(ApplicationSubmittedFK < 1 ? "" : withParents ? "applicationSubmittedApplicationSubmittedFK={" + ApplicationSubmittedApplicationSubmittedFK.ToStringUrlParameters(withParents) + "}&amp;" : "applicationSubmittedFK=" + ApplicationSubmittedFK.ToString() + "&amp;") +
				(string.IsNullOrEmpty(Filename) ? "" : "filename=" + Filename + "&amp;") +
				(!FileSize.HasValue ? "" : "fileSize=" + FileSize.ToString() + "&amp;") +
				(string.IsNullOrEmpty(MimeType) ? "" : "mimeType=" + MimeType + "&amp;") +
				(string.IsNullOrEmpty(Notes) ? "" : "notes=" + Notes + "&amp;") +
				(!AttachmentType.HasValue ? "" : withParents ? "attachmentTypeAttachmentType={" + ApplicationSubmittedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&amp;" : "attachmentType=" + AttachmentType.ToString() + "&amp;") +
				(!CreatedBy.HasValue ? "" : "createdBy=" + CreatedBy.ToString() + "&amp;") +
				(!CreatedOn.HasValue ? "" : "createdOn=" + CreatedOn.ToString() + "&amp;") +
				(!UpdatedBy.HasValue ? "" : "updatedBy=" + UpdatedBy.ToString() + "&amp;") +
				(!UpdatedOn.HasValue ? "" : "updatedOn=" + UpdatedOn.ToString() + "&amp;") +
				"isDeleted=" + IsDeleted.ToString() + "&amp;" +
				"sysRowVersion=" + SysRowVersion.ToString() + "&amp;" +
				(string.IsNullOrEmpty(SysRef) ? "" : "sysRef=" + SysRef + "&amp;") +
			"";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&amp;", "");
		}
		/// <summary>
		/// Holds the loaded parent, so later reads of the property reuse it without another query.
		/// </summary>
		private ApplicationSubmitted ApplicationSubmittedApplicationSubmittedFKValue;
		[InverseProperty("ApplicationSubmittedAttachmentApplicationSubmittedFKs")]
		[ForeignKey("ApplicationSubmittedFK")]
		public virtual ApplicationSubmitted ApplicationSubmittedApplicationSubmittedFK {
			// Returns null without a query when the key is below 1. A loaded row stays cached even
			// if ApplicationSubmittedFK is later changed. If FirstOrDefault finds no row, null is
			// stored, so the next read queries again.
			get { return ApplicationSubmittedFK < 1 ? null : (ApplicationSubmittedApplicationSubmittedFKValue ?? (ApplicationSubmittedApplicationSubmittedFKValue = DTO.ApplicationSubmitted_X("SELECT * FROM tbApplicationSubmitted WHERE [EntryID] = " + ApplicationSubmittedFK.ToString()).FirstOrDefault())); }
		}
		private ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentTypeAttachmentTypeValue;
		[InverseProperty("ApplicationSubmittedAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual ApplicationSubmittedAttachmentType ApplicationSubmittedAttachmentTypeAttachmentType {
			// Follows the same pattern as the parent above, but keys off the nullable
			// AttachmentType, so a null AttachmentType gives null with no query.
			get { return !AttachmentType.HasValue ? null : (ApplicationSubmittedAttachmentTypeAttachmentTypeValue ?? (ApplicationSubmittedAttachmentTypeAttachmentTypeValue = DTO.ApplicationSubmittedAttachmentType_X("SELECT * FROM tbApplicationSubmittedAttachmentType WHERE [EntryID] = " + AttachmentType.ToString()).FirstOrDefault())); }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP +
			" 'selAll'" +
			", @userEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
			", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + 
			", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
			", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
		""; }
		// The row of that key (CRUD_ApplicationSubmittedAttachment.cs: ApplicationSubmittedAttachment_GET(id, vals)).
		public static string PKById(string search, int id) { return new ApplicationSubmittedAttachment()._SelectSQL + " WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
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
		public int ApplicationSubmittedFK { get; set; }
		public int? AttachmentType { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int? FileSize { get; set; }
		public string Filename { get; set; }
		public bool IsDeleted { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Static and settable, so assigning it redirects the statements of every instance and
		/// every later call.
		/// </summary>
		public static string SysDataSP { get; set; } = SysDataSPValue;
		public string SysRef { get; set; }
		/// <summary>
		/// Always written into the parameter strings, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
