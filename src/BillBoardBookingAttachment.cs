using System.Linq;
using System;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
	//Entity Model
	#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
	[Table("tbBillBoardBookingAttachment", Schema = "dbo")]
	#endif
	public partial class BillBoardBookingAttachment {
		/// <summary>
		/// The model, table and select-procedure names are fixed strings, so renaming the class or
		/// table does not change them.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string _ModelName { get { return "BillBoardBookingAttachment"; } }
		#endif

		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string _TableName { get { return "dbo.tbBillBoardBookingAttachment"; } }
		#endif

		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string _SelectSQL { get { return "dbo.spBillBoardBookingAttachment_Search"; } }
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _BillBoardBookingFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysDataSP;

		/// <summary>
		/// Drops every "&amp;" and turns "?" and "=" into "/". For example, "?x_EntryID=5&amp;"
		/// becomes "/x_EntryID/5".
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("&", "").Replace("?", "/").Replace("=", "/");
		}
		#endif

		/// <summary>
		/// Defaults to withParents=true, so linked booking and type records are nested in the
		/// output. Each "=" becomes ":", each "Json" marker becomes a double quote, and every
		/// capital "V" is removed.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string ToStringJson(bool withParents=true) {
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("=", ":").Replace("Json", "\"").Replace("V", "");
		}
		#endif

		/// <summary>
		/// Builds a query-style string of every field. Text and nullable fields with no value emit
		/// only "name=" with no trailing "&amp;", while filled fields end in "&amp;". With
		/// withParents, the booking key and the attachment type are replaced by the parent's own
		/// parameter string followed by "&amp;&amp;". Building that nested string loads the parent
		/// records.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents=false) {
			return 
				"?" +
					"x_EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&") +
					(BillBoardBookingFK < 1 ? "" : (!withParents ? "x_BillBoardBookingFK=" + BillBoardBookingFK.ToString() + "&": "Json_BillBoardBookingBillBoardBookingFK="+BillBoardBookingBillBoardBookingFK.ToStringUrlParameters(withParents)+"&&")) +
					(string.IsNullOrEmpty(Filename) ? "x_Filename=&" : "x_Filename=" + Filename + "&") +
					(!FileSize.HasValue ? "x_FileSize=&" : "x_FileSize=" + FileSize.ToString() + "&") +
					(string.IsNullOrEmpty(MimeType) ? "x_MimeType=&" : "x_MimeType=" + MimeType + "&") +
					(string.IsNullOrEmpty(Notes) ? "x_Notes=&" : "x_Notes=" + Notes + "&") +
					(!AttachmentType.HasValue ? "" : (withParents ? "Json_BillBoardBookingAttachmentTypeAttachmentType="+BillBoardBookingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&&" : "x_AttachmentType=" + AttachmentType.ToString() + "&")) +
					(!CreatedBy.HasValue ? "x_CreatedBy=&" : "x_CreatedBy=" + CreatedBy.ToString() + "&") +
					(!CreatedOn.HasValue ? "x_CreatedOn=&" : "x_CreatedOn=" + CreatedOn.ToString() + "&") +
					(!UpdatedBy.HasValue ? "x_UpdatedBy=&" : "x_UpdatedBy=" + UpdatedBy.ToString() + "&") +
					(!UpdatedOn.HasValue ? "x_UpdatedOn=&" : "x_UpdatedOn=" + UpdatedOn.ToString() + "&") +
					"x_IsDeleted=" + IsDeleted.ToString() + "&" +
					"x_SysRowVersion=" + SysRowVersion.ToString() + "&" +
					(string.IsNullOrEmpty(SysRef) ? "x_SysRef=&" : "x_SysRef=" + SysRef + "&") +
					"" +
			"";
		}
		#endif

		//** Helper Methods

		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string ToStringUrl() {
			// Strips "?" and "&" but keeps "=".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		/// <summary>
		/// Get BillBoardBookingBillBoardBookingFK - BillBoardBookingFK->BillBoardBookingAttachments
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		[ForeignKey("BillBoardBookingFK")]
		[InverseProperty("BillBoardBookingAttachmentBillBoardBookingFKs")]
		public virtual BillBoardBooking BillBoardBookingBillBoardBookingFK { 
			// Returns null when BillBoardBookingFK is below 1. Otherwise it loads the booking by
			// "ByID/<key>" on first access, keeps the first row, and reuses the cached value after
			// that. Changing BillBoardBookingFK later does not reload it.
			get {return
				BillBoardBookingFK < 1 ? null : (_BillBoardBookingBillBoardBookingFK==null ? (_BillBoardBookingBillBoardBookingFK = DTO.BillBoardBooking_X("ByID/" + BillBoardBookingFK.ToString()).FirstOrDefault()) : _BillBoardBookingBillBoardBookingFK);
			}
		}
		#endif
		/// <summary>
		/// Cache for the booking getter. It is filled on first read and never cleared here.
		/// </summary>
		private BillBoardBooking _BillBoardBookingBillBoardBookingFK;

		/// <summary>
		/// Get BillBoardBookingAttachmentTypeAttachmentType - AttachmentType->BillBoardBookingAttachments
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("BillBoardBookingAttachmentAttachmentTypes")]
		public virtual BillBoardBookingAttachmentType BillBoardBookingAttachmentTypeAttachmentType { 
			// Returns null when AttachmentType has no value. Otherwise it loads the type once by
			// "ByID/<key>", takes row 0, and caches it. The cache is not reset if AttachmentType
			// changes.
			get {return
				!AttachmentType.HasValue ? null : (_BillBoardBookingAttachmentTypeAttachmentType==null ? (_BillBoardBookingAttachmentTypeAttachmentType = DTO.BillBoardBookingAttachmentType_X("ByID/" + AttachmentType.ToString()).FirstOrDefault()) : _BillBoardBookingAttachmentTypeAttachmentType);
			}
		}
		#endif
		/// <summary>
		/// Cache for the attachment type getter, filled on first read.
		/// </summary>
		private BillBoardBookingAttachmentType _BillBoardBookingAttachmentTypeAttachmentType;

		/// <summary>
		/// Default CRUD procedure name. It is static, so it is shared by all instances.
		/// </summary>
		private static string _SysDataSPDefault = "dbo.spBillBoardBookingAttachment_AjaxCRUD";

		/// <summary>
		/// The session user and session ID are read with "1" as the fallback argument. Paging
		/// numbers use the invariant culture, so pageNo 2 and pageSize 25 always give
		/// "&amp;x_pageNo=2&amp;x_pageSize=25".
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				 "&x_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&x_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Sends the session identity, the search text and the current EntryID to the CRUD
		/// procedure.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Builds exactly the same parameters as RowFirst.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public static string RowLast(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Builds exactly the same parameters as RowFirst.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public static string RowPrevious(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Builds exactly the same parameters as RowFirst.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public static string RowNext(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		public int? FileExtFK { get; set; }
		public string FileName { get; set; }
		public string FileTitle { get; set; }
		public string FileLink { get; set; }
	}//--- end-of-model

	//Search Model
	public partial class BillBoardBookingAttachment_Search {
		/// <summary>
		/// The _1 and _2 fields form pairs for each searchable column.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillBoardBookingFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillBoardBookingFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;

		/// <summary>
		/// Instance field here, while the entity model holds it as a static field.
		/// </summary>
		private string _SysDataSPDefault = "dbo.spBillBoardBookingAttachment_AjaxCRUD";

		/// <summary>
		/// Only filters that hold a value are appended, so an empty search object sends just the
		/// session identity. Numeric filters pass true to valNull and text filters pass false. For
		/// text, only the _1 field is sent. A text filter set to "" is still sent, because only
		/// null is skipped.
		/// </summary>
		#if REPEAT // built in BillBoardBookingAttachment.Mapped.cs
		public string Search() {
			return SysDataSP 
				+ "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
				+ (!EntryID_1.HasValue ? "" : "&x_EntryID_1="+Utils.valNull(EntryID_1.ToString(),true))
				+ (!EntryID_2.HasValue ? "" : "&x_EntryID_2="+Utils.valNull(EntryID_2.ToString(),true))
				+ (!BillBoardBookingFK_1.HasValue ? "" : "&x_BillBoardBookingFK_1="+Utils.valNull(BillBoardBookingFK_1.ToString(),true))
				+ (!BillBoardBookingFK_2.HasValue ? "" : "&x_BillBoardBookingFK_2="+Utils.valNull(BillBoardBookingFK_2.ToString(),true))
				+ (Filename_1 == null ? "" : "&x_Filename_1="+Utils.valNull(Filename_1,false))
				+ (!FileSize_1.HasValue ? "" : "&x_FileSize_1="+Utils.valNull(FileSize_1.ToString(),true))
				+ (!FileSize_2.HasValue ? "" : "&x_FileSize_2="+Utils.valNull(FileSize_2.ToString(),true))
				+ (MimeType_1 == null ? "" : "&x_MimeType_1="+Utils.valNull(MimeType_1,false))
				+ (Notes_1 == null ? "" : "&x_Notes_1="+Utils.valNull(Notes_1,false))
				+ (!AttachmentType_1.HasValue ? "" : "&x_AttachmentType_1="+Utils.valNull(AttachmentType_1.ToString(),true))
				+ (!AttachmentType_2.HasValue ? "" : "&x_AttachmentType_2="+Utils.valNull(AttachmentType_2.ToString(),true))
				+ "";
		}
		#endif
	}//--- end-of-modelSearch
}
