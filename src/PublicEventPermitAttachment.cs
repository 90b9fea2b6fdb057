/*
 * Maps one attachment row of a public event permit to an entity and renders it as text in three
 * forms: a JSON-style object, an ampersand-joined parameter string, and a condensed form derived
 * from that string. The two parent properties load the linked permit and attachment type on first
 * read, by passing a SELECT to DTO and taking the first row, then cache it in private fields. The
 * renderers call into these parents when withParents is set. The static helpers build EXEC strings
 * for the search procedure in the SysDataSP schema, carrying the session user and session id, and
 * differ only in paging or @pos.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbPublicEventPermitAttachment", Schema = "dbo")]
	public class PublicEventPermitAttachment
	{
		//Properties
		public int EntryID { get; set; }
		/// <summary>
		/// A value below 1 counts as no parent: both renderers drop the pair and the parent
		/// property returns null.
		/// </summary>
		public int PublicEventPermitFK { get; set; }
		public string Filename { get; set; }
		public int? FileSize { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Null means no type; any value, including 0, makes the parent property run a lookup.
		/// </summary>
		public int? AttachmentType { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Set on the first successful load and kept afterwards, even if PublicEventPermitFK is
		/// later changed.
		/// </summary>
		private PublicEventPermit _publicEventPermit;
		private PublicEventPermitAttachmentType _attachmentType;


		//Main constructor
		public PublicEventPermitAttachment()
		{
		}


		//Model Properties
		public string _ModelName { get { return GetType().ToString(); } }
		public string _TableName { get { return "tbPublicEventPermitAttachment"; } }
		/// <summary>
		/// Reads from the view vPublicEventPermitAttachment, not from the table named in
		/// _TableName.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM dbo.vPublicEventPermitAttachment"; } }


		//Methods
		public override string ToString()
		{
			// Turns CR and LF into spaces and drops tabs so the text stays on one line; parents
			// are not expanded here.
			return ToStringUrlParameters().Replace("\r", " ").Replace("\n", " ").Replace("\t", "");
		}
		/// <summary>
		/// withParents defaults to true here, unlike ToStringUrlParameters, so parent values are
		/// embedded as their own parameter strings inside a quoted value.
		/// </summary>
		public string ToStringJson(bool withParents=true)
		{
			// EntryID below 1 gives an empty value; a missing parent key drops its pair entirely;
			// other null or empty fields become the text NULL, so a null FileSize yields
			// "FileSize":"NULL".
			return "{" +
			JsonPair("EntryID", this.EntryID >= 1 ? this.EntryID.ToString() : "") + "," +
			(this.PublicEventPermitFK < 1 ? "" : JsonPair("PublicEventPermitFK", withParents ? PublicEventPermitPublicEventPermitFK.ToStringUrlParameters(withParents) : this.PublicEventPermitFK.ToString()) + ",") +
			JsonPair("Filename", string.IsNullOrEmpty(this.Filename) ? "NULL" : Filename) + "," +
			JsonPair("FileSize", !this.FileSize.HasValue ? "NULL" : FileSize.ToString()) + "," +
			JsonPair("MimeType", string.IsNullOrEmpty(this.MimeType) ? "NULL" : MimeType) + "," +
			JsonPair("Notes", string.IsNullOrEmpty(this.Notes) ? "NULL" : Notes) + "," +
			(!this.AttachmentType.HasValue ? "" : JsonPair("AttachmentType", withParents ? PublicEventPermitAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : this.AttachmentType.ToString()) + ",") +
			JsonPair("CreatedBy", !this.CreatedBy.HasValue ? "NULL" : CreatedBy.ToString()) + "," +
			JsonPair("CreatedOn", !this.CreatedOn.HasValue ? "NULL" : CreatedOn.ToString()) + "," +
			JsonPair("UpdatedBy", !this.UpdatedBy.HasValue ? "NULL" : UpdatedBy.ToString()) + "," +
			JsonPair("UpdatedOn", !this.UpdatedOn.HasValue ? "NULL" : UpdatedOn.ToString()) + "," +
			JsonPair("IsDeleted", IsDeleted.ToString()) + "," +
			JsonPair("SysRowVersion", this.SysRowVersion.ToString()) + "," +
			JsonPair("SysRef", string.IsNullOrEmpty(this.SysRef) ? "NULL" : SysRef) +
			"}";
		}
		/// <summary>
		/// Escapes a value for use inside a JSON string; a null value is treated as empty.
		/// </summary>
		private static string JsonPair(string name, string value)
		{
			var sb = new System.Text.StringBuilder();
			foreach (char c in value ?? "")
			{
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
				else sb.Append(c);
			}
			// Every value is written as a string, numbers and booleans included, e.g.
			// "IsDeleted":"False".
			return "\"" + name + "\":\"" + sb.ToString() + "\"";
		}
		/// <summary>
		/// Starts with a space and ends each pair with &amp;; with parents, the parent's own
		/// parameter string is nested and followed by ",&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return
			" " +
			"EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() : "") + "&" +
			(this.PublicEventPermitFK < 1 ? "" : (withParents ? "PublicEventPermitFK=" + PublicEventPermitPublicEventPermitFK.ToStringUrlParameters(withParents) + ",&" : "PublicEventPermitFK=" + this.PublicEventPermitFK.ToString() + "&")) +
			"Filename=" + (string.IsNullOrEmpty(this.Filename) ? "NULL" : Filename) + "&" +
			"FileSize=" + (!this.FileSize.HasValue ? "NULL" : FileSize.ToString()) + "&" +
			"MimeType=" + (string.IsNullOrEmpty(this.MimeType) ? "NULL" : MimeType) + "&" +
			"Notes=" + (string.IsNullOrEmpty(this.Notes) ? "NULL" : Notes) + "&" +
			(!this.AttachmentType.HasValue ? "" : (withParents ? "AttachmentType=" + PublicEventPermitAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ",&" : "AttachmentType=" + this.AttachmentType.ToString() + "&")) +
			"CreatedBy=" + (!this.CreatedBy.HasValue ? "NULL" : CreatedBy.ToString()) + "&" +
			"CreatedOn=" + (!this.CreatedOn.HasValue ? "NULL" : CreatedOn.ToString()) + "&" +
			"UpdatedBy=" + (!this.UpdatedBy.HasValue ? "NULL" : UpdatedBy.ToString()) + "&" +
			"UpdatedOn=" + (!this.UpdatedOn.HasValue ? "NULL" : UpdatedOn.ToString()) + "&" +
			"IsDeleted=" + IsDeleted.ToString() + "&" +
			"SysRowVersion=" + this.SysRowVersion + "&" +
			"SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "NULL" : SysRef) + "&" +
			"&";
		}

		public string ToStringUrl()
		{
			// Removes the EntryID label and every ampersand, so an EntryID of 5 and FK of 7 give "
			// 5PublicEventPermitFK=7Filename=..." with the other labels kept.
			return ToStringUrlParameters().Replace("EntryID=", "").Replace("&", "");
		}




		//Parents
		[ForeignKey("PublicEventPermitFK")]
		[InverseProperty("PublicEventPermitAttachmentPublicEventPermitFKs")]
		public virtual PublicEventPermit PublicEventPermitPublicEventPermitFK
		{
			get
			{
				// Queries only when the key is 1 or more; if no row is found, FirstOrDefault gives
				// null, nothing is cached, and the next read queries again.
				return PublicEventPermitFK >= 1 ? (_publicEventPermit ?? (_publicEventPermit = DTO.PublicEventPermit_X("SELECT * FROM tbPublicEventPermit WHERE EntryID=" + PublicEventPermitFK).FirstOrDefault())) : null;
			}
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("PublicEventPermitAttachmentAttachmentTypes")]
		public virtual PublicEventPermitAttachmentType PublicEventPermitAttachmentTypeAttachmentType
		{
			get
			{
				// Same lazy load as the permit parent, but guarded only by HasValue rather than a
				// minimum value.
				return AttachmentType.HasValue ? (_attachmentType ?? (_attachmentType = DTO.PublicEventPermitAttachmentType_X("SELECT * FROM tbPublicEventPermitAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault())) : null;
			}
		}


        //Static Tools
        public static string SysDataSP { private get; set; } = "eprp";
        /// <summary>
        /// Lists one page of rows; the search text goes through valNull, page numbers use invariant
        /// culture, and "1" is passed as the fallback for both session values.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + ".PublicEventPermitAttachment_Search @sys_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@sys_session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return " EXEC " + SysDataSP + ".PublicEventPermitAttachment_Search @sys_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@sys_session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pos=0,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return " EXEC " + SysDataSP + ".PublicEventPermitAttachment_Search @sys_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@sys_session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pos=65000,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return " EXEC " + SysDataSP + ".PublicEventPermitAttachment_Search @sys_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@sys_session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pos=-1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return " EXEC " + SysDataSP + ".PublicEventPermitAttachment_Search @sys_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@sys_session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pos=1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }



	}
}
