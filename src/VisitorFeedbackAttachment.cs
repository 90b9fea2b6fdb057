using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Dynamic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using SCHEME = System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
	[Table("tbVisitorFeedbackAttachment", Schema = "dbo")]
	#endif
	public partial class VisitorFeedbackAttachment {
		private VisitorFeedback mVisitorFeedbackVisitorFeedbackFK;
		private VisitorFeedbackAttachmentType mVisitorFeedbackAttachmentTypeAttachmentType;

		#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
		public VisitorFeedbackAttachment() { }
		#endif

		#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
		public string _ModelName { get { return "VisitorFeedbackAttachment"; } }
		public string _TableName { get { return "tbVisitorFeedbackAttachment"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVisitorFeedbackAttachment "; } }
		#endif

		#region [ OverRidies ]

		#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
		public override string ToString() {
			return this.ToStringUrlParameters(false).Replace("&", "<br>").Replace("?", "").Replace(";", "")  ;
			}
		public string ToStringJson(Boolean withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("&", "<br>").Replace("?", "").Replace("=", "\" : \"").Replace(";", "\",\"").Replace("$2104", "\"");
			}
		public string ToStringUrlParameters(Boolean withParents = false) {
			
			return
				"?" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";") +
				(VisitorFeedbackFK < 1 ? "" : (withParents ? "VisitorFeedbackVisitorFeedbackFK=" + VisitorFeedbackVisitorFeedbackFK.ToStringUrlParameters(withParents) + ";" : "VisitorFeedbackFK=" + VisitorFeedbackFK.ToString() + ";")) +
				(String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + ";") +
				(!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + ";") +
				(String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + ";") +
				(String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ";") +
				(!AttachmentType.HasValue ? "" : (withParents ? "VisitorFeedbackAttachmentTypeAttachmentType=" + VisitorFeedbackAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ";" : "AttachmentType=" + AttachmentType.ToString() + ";")) +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ";") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ";") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";") +
				"IsDeleted=" + IsDeleted.ToString() + ";" +
				"SysRowVersion=" + SysRowVersion.ToString() + ";" +
				(String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ";") +
				"";
			}
		#endif

		#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
		public string ToStringUrl() {
			return this.ToStringUrlParameters(false).Replace("?", "").Replace(";", "");
			}
		#endif
			#endregion
		#region [ Objects / Parents ]
		#if REPEAT // built in VisitorFeedbackAttachment.Mapped.cs
		[InverseProperty("VisitorFeedbackAttachmentVisitorFeedbackFKs")]
		[ForeignKey(nameof(VisitorFeedbackFK))]
		public virtual VisitorFeedback VisitorFeedbackVisitorFeedbackFK {
			get { return this.VisitorFeedbackFK < 1 ? null : (this.mVisitorFeedbackVisitorFeedbackFK ?? (this.mVisitorFeedbackVisitorFeedbackFK = DTO.VisitorFeedback_X("SELECT * FROM tbVisitorFeedback WHERE EntryID=" + this.VisitorFeedbackFK.ToString()).FirstOrDefault())); }
			}
		[InverseProperty("VisitorFeedbackAttachmentAttachmentTypes")]
		[ForeignKey(nameof(AttachmentType))]
		public virtual VisitorFeedbackAttachmentType VisitorFeedbackAttachmentTypeAttachmentType {
			get { return !this.AttachmentType.HasValue ? null : (this.mVisitorFeedbackAttachmentTypeAttachmentType ?? (this.mVisitorFeedbackAttachmentTypeAttachmentType = DTO.VisitorFeedbackAttachmentType_X("SELECT * FROM tbVisitorFeedbackAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault())); }
			}
		#endif
			#endregion
		#region [ Setter & Getters ]
		private static string _SysDataSP = "ErpDataService";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
			}

		public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25) {
			return 
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @PageNumber    = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", @RowspPage     = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

		public static string RowFirst(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'FirstOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			}
		public static string RowLast(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'LastOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			}
		public static string RowPrevious(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'PreviousOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		public static string RowNext(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'NextOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		#endregion
		}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VisitorFeedbackAttachment_Search {
		public VisitorFeedbackAttachment_Search() { }
		#region [ Setter & Getters ]
		private String _SysDataSP = "ErpDataService";
		public String SysDataSP {
			private get { return this._SysDataSP; }
			set { this._SysDataSP = value; }
			}

		public String Search() {
			return
				"EXEC " + this.SysDataSP +
				" @SP = 'VisitorFeedbackAttachment'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				(!this.EntryID_1.HasValue ? "" : ", @EntryID_1          = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
				(!this.EntryID_2.HasValue ? "" : ", @EntryID_2          = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
				(!this.VisitorFeedbackFK_1.HasValue ? "" : ", @VisitorFeedbackFK_1     = " + Utils.valNull(this.VisitorFeedbackFK_1.ToString(), true)) +
				(!this.VisitorFeedbackFK_2.HasValue ? "" : ", @VisitorFeedbackFK_2     = " + Utils.valNull(this.VisitorFeedbackFK_2.ToString(), true)) +
				(!Utils.Equals(this.Filename_1, null) ? ", @Filename_1             = " + Utils.valNull(this.Filename_1, false) : "") +
				(!this.FileSize_1.HasValue ? "" : ", @FileSize_1             = " + Utils.valNull(this.FileSize_1.ToString(), true)) +
				(!this.FileSize_2.HasValue ? "" : ", @FileSize_2             = " + Utils.valNull(this.FileSize_2.ToString(), true)) +
				(!Utils.Equals(this.MimeType_1, null) ? ", @MimeType_1             = " + Utils.valNull(this.MimeType_1, false) : "") +
				(!Utils.Equals(this.Notes_1, null) ? ", @Notes_1                 = " + Utils.valNull(this.Notes_1, false) : "") +
				(!this.AttachmentType_1.HasValue ? "" : ", @AttachmentType_1       = " + Utils.valNull(this.AttachmentType_1.ToString(), true)) +
				(!this.AttachmentType_2.HasValue ? "" : ", @AttachmentType_2       = " + Utils.valNull(this.AttachmentType_2.ToString(), true)) +
				"";
			}
		#endregion
		}
	}
