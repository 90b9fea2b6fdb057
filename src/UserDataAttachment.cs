namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using ErpWeb.Services.MyCode;

	/// <summary>
	/// Maps to dbo.tbUserDataAttachment, while _TableName reports the name without the "tb" prefix.
	/// </summary>
	#if REPEAT // built in UserDataAttachment.Mapped.cs
	[Table("tbUserDataAttachment", Schema = "dbo")]
	#endif
	public partial class UserDataAttachment {
    
		
		#if REPEAT // built in UserDataAttachment.Mapped.cs
		public String _ModelName { get { return "UserDataAttachment"; } }
		public String _TableName { get { return "UserDataAttachment"; } }  
		public string _SelectSQL { get { return "SELECT * FROM tbUserDataAttachment"; } }
		#endif

		// Properties
		#if REPEAT // built in UserDataAttachment.Mapped.cs
		public int EntryID { get; set; } // Primary Key
		public int UserDataFK { get; set; }
		public string Filename { get; set; }
		public int? FileSize { get; set; }
		public string MimeType { get; set; }
		public bool IsProfileImage { get; set; }
		public int? AttachmentType { get; set; }
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif
		public string SysHashCheckSum { get; set; }

        // Link to Parents
        #if REPEAT // built in UserDataAttachment.Mapped.cs
        private UserData _UserDataUserDataFK;
        #endif
        /// <summary>
        /// These backing fields cache the lazily loaded parents. They are never reset when
        /// UserDataFK or AttachmentType changes afterwards.
        /// </summary>
        #if REPEAT // built in UserDataAttachment.Mapped.cs
        private UserDataAttachmentType _UserDataAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in UserDataAttachment.Mapped.cs
        private static string SysDataSP = "";
        #endif


	  	#if REPEAT // built in UserDataAttachment.Mapped.cs
	  	public override string ToString() { 
			// Turns "&amp;" back into "&" and removes every "?". That includes any "?" inside
			// Filename, MimeType or SysRef, not only the leading one.
			return ToStringUrlParameters().Replace("&amp;", "&").Replace("&quot;", "\"").Replace("?", ""); }
	  	#endif
		public string ToStringJson(bool withParents = true) { 
			// Parents are included by default, so calling this can trigger database reads for the
			// owning user and attachment type. Every "=" and "&" is rewritten, including any
			// inside field values.
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&quot;", "\"")
				.Replace("=", ":").Replace("&", ", ").Replace("{,", "{");
		}
        /// <summary>
        /// Every emitted pair ends with "&amp;amp;", so a non-empty result always ends with it.
        /// IsProfileImage, IsDeleted and SysRowVersion are always present. EntryID or UserDataFK
        /// below 1, and null or empty optional fields, are dropped. SysHashCheckSum is never
        /// written. With withParents, the parent's own string, starting with its "?", is inlined in
        /// place of the key, for example "?EntryID=3&amp;amp;?EntryID=7&amp;amp;...".
        /// </summary>
        #if REPEAT // built in UserDataAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
            string url =
                "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;")
                + (UserDataFK < 1 ? "" : !withParents ? "UserDataFK=" + UserDataFK + "&amp;" : UserDataUserDataFK.ToStringUrlParameters(withParents) + "&amp;")
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&amp;")
                + (FileSize == null ? "" : "FileSize=" + FileSize + "&amp;")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&amp;")
				+ "IsProfileImage="+ IsProfileImage + "&amp;"
				+ (AttachmentType == null ? "" : !withParents ? "AttachmentType=" + AttachmentType + "&amp;" : UserDataAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&amp;")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&amp;")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&amp;")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&amp;")
				+ "IsDeleted="+ IsDeleted + "&amp;"
				+ "SysRowVersion="+ SysRowVersion + "&amp;"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;")
				+ "";
            return url;
        }
        #endif
		/// <summary>
		/// Removing "amp;" turns each "&amp;amp;" into "&amp;". It would also strip the text "amp;"
		/// from inside a value.
		/// </summary>
		#if REPEAT // built in UserDataAttachment.Mapped.cs
		public string ToStringUrl() { 
			return ToStringUrlParameters().Replace("?", "").Replace("amp;", "").Replace("&quot;", "");
		}
		#endif


        // Link to Parents

        #if REPEAT // built in UserDataAttachment.Mapped.cs
        [ForeignKey("UserDataFK")]
        [InverseProperty("UserDataAttachmentUserDataFKs")]
        public virtual UserData UserDataUserDataFK {
            get {
                // Queries only when UserDataFK is 1 or more and nothing is cached yet. Later reads
                // return the first result of the first query.
                return UserDataFK < 1 ? null : this._UserDataUserDataFK ?? (this._UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK).FirstOrDefault());
            }
        }
        #endif

        /// <summary>
        /// AttachmentType is nullable, so an attachment may have no type. The getter below then
        /// returns null without a lookup.
        /// </summary>
        #if REPEAT // built in UserDataAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("UserDataAttachmentAttachmentTypes")]
        public virtual UserDataAttachmentType UserDataAttachmentTypeAttachmentType {
            get {
                // Same lazy, cached lookup as the user link, keyed by AttachmentType as EntryID.
                return AttachmentType == null ? null : this._UserDataAttachmentTypeAttachmentType ?? (this._UserDataAttachmentTypeAttachmentType = DTO.UserDataAttachmentType_X("SELECT * FROM tbUserDataAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
            }
        }
        #endif
       



      /// <summary>
      /// Page number and size use invariant culture so the digits never pick up locale formatting.
      /// The defaults are page 1 with 25 rows.
      /// </summary>
      public static string ALL(string search="",int pageNo = 1, int pageSize = 25){
        return "SP=" + SysDataSP + "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
		+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
        + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
        + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
        ;	
      }
      /// <summary>
      /// RowFirst, RowLast, RowPrevious and RowNext build identical strings from the same inputs.
      /// Only the method name tells them apart, and the id is the row to navigate from.
      /// </summary>
      public static string RowFirst(int id, string search=""){
        return "SP=" + SysDataSP + "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
		+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
		+ "&id=" + id.ToString(CultureInfo.InvariantCulture)
        ;
      }
      public static string RowLast(int id, string search=""){
        return "SP=" + SysDataSP + "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
		+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
		+ "&id=" + id.ToString(CultureInfo.InvariantCulture)
        ;
      }
      public static string RowPrevious(int id, string search=""){
        return "SP=" + SysDataSP + "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
		+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
		+ "&id=" + id.ToString(CultureInfo.InvariantCulture)
        ;
      }
      public static string RowNext(int id, string search=""){
        return "SP=" + SysDataSP + "&UserEntryIDSession=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
		+ "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
		+ "&id=" + id.ToString(CultureInfo.InvariantCulture)
        ;
      }
    } // CLASS
} // NAMESPACE
