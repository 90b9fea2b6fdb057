using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	/// <summary>
	/// A document attached to an affidavit, with approval state and audit fields.
	/// </summary>
	public partial class AffidavitAttachment {
		#if REPEAT // built in AffidavitAttachment.Mapped.cs
		public int EntryID {get; set ;}
		public int AffidavitFK {get; set ;}
		#endif
		public string AttachmentPath {get; set ;}
		public string AttachmentDocName {get; set ;}
		public string FileType {get; set ;}
		public string DocPubID {get; set ;}
		#if REPEAT // built in AffidavitAttachment.Mapped.cs
		public string Notes {get; set ;}
		#endif
		/// <summary>
		/// Approved is a plain bool, while ApprovedDate and ApprovedBy are nullable.
		/// </summary>
		public bool Approved {get; set ;}
		public DateTime? ApprovedDate {get; set ;}
		public int? ApprovedBy {get; set ;}
		#if REPEAT // built in AffidavitAttachment.Mapped.cs
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		#endif
	}
}
