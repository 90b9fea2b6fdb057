using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
	[Table("tbInvoiceRequestQuotesAttachment", Schema = "dbo")]
	#endif
	public partial class InvoiceRequestQuotesAttachment
	{
		/// <summary>
		/// Backing fields for the mapped columns of tbInvoiceRequestQuotesAttachment.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		private int _EntryID;
		private int _InvoiceRequestQuotesFK;
		private string _Filename;
		private int? _FileSize;
		private string _MimeType;
		private string _Notes;
		private int? _AttachmentType;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;
		private string _SysDataSP;
		#endif

		//direct
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		private InvoiceRequestQuotes _InvoiceRequestQuotesInvoiceRequestQuotesFK;
		private InvoiceRequestQuotesAttachmentType _InvoiceRequestQuotesAttachmentTypeAttachmentType;
		#endif

		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string _ModelName => "InvoiceRequestQuotesAttachment";
		public string _TableName => "tbInvoiceRequestQuotesAttachment";
		#endif
		/// <summary>
		/// Rows are read from the view, with the row version cast to bigint so it fits the long
		/// _SysRowVersion.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string _SelectSQL => "SELECT *, cast(SysRowVersion as bigint) as _SysRowVersion FROM vwInvoiceRequestQuotesAttachment";
		#endif

		private static string _CacheCode = "T459813F52E593DAA4F1B4018EC0AC436FD365E136Z";

		/// <summary>
		/// Doubles single quotes and encodes % as %25. Every "?" is removed, including any inside
		/// field values.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public override string ToString() => ToStringUrlParameters().Replace("'", "''").Replace("%", "%25").Replace("?", "");
		#endif

		/// <summary>
		/// Includes parents by default, so each loaded parent is nested inside braces, and quotes
		/// and braces are percent-encoded.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("'", "''").Replace("%", "%25").Replace("\"", "%22").Replace("{", "%7B").Replace("}", "%7D");
		#endif

		/// <summary>
		/// An EntryID below 1 gives an empty value. An InvoiceRequestQuotesFK below 1, or a null
		/// AttachmentType, drops that key entirely, while other empty fields keep their key. With
		/// withParents set, reading the parent property loads it from the database, so this can
		/// query for each parent.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false) => "?"
			+ "EntryID=" + ((EntryID < 1) ? "" : (EntryID.ToString() + ""))
			+ ((InvoiceRequestQuotesFK < 1) ? "" : (withParents ? "&InvoiceRequestQuotesFK={" + InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents) + "}" : "&InvoiceRequestQuotesFK=" + InvoiceRequestQuotesFK.ToString()) + "")
			+ "&Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename + "")
			+ "&FileSize=" + (!FileSize.HasValue ? "" : FileSize.ToString() + "")
			+ "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType + "")
			+ "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "")
			+ ((!AttachmentType.HasValue) ? "" : (withParents ? "&AttachmentType={" + InvoiceRequestQuotesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : "&AttachmentType=" + AttachmentType.ToString()) + "")
			+ "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
			+ "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
			+ "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
			+ "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
			+ "&IsDeleted=" + IsDeleted
			+ "&SysRowVersion=" + SysRowVersion
			+ "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "")
			+ "&";
		#endif

		/// <summary>
		/// With separators removed the pairs run together, so "?EntryID=5&amp;Filename=a&amp;"
		/// becomes "EntryID=5Filename=a". The result can't be split back into fields.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("%", "");
		#endif

		/// <summary>
		/// Gives null when the key is below 1. Otherwise it loads once by EntryID, takes the first
		/// result and keeps it in the backing field, so a later change to InvoiceRequestQuotesFK
		/// still returns the old parent.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		[ForeignKey("InvoiceRequestQuotesFK")]
		[InverseProperty("InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs")]
		public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK => (InvoiceRequestQuotesFK < 1) ? null : _InvoiceRequestQuotesInvoiceRequestQuotesFK ?? (_InvoiceRequestQuotesInvoiceRequestQuotesFK = DTO.InvoiceRequestQuotes_X("SELECT * FROM tbInvoiceRequestQuotes WHERE EntryID=" + InvoiceRequestQuotesFK).FirstOrDefault());
		#endif

		/// <summary>
		/// Gives null when AttachmentType has no value. Otherwise it loads on first read and then
		/// keeps that object, even if AttachmentType changes.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("InvoiceRequestQuotesAttachmentAttachmentTypes")]
		public virtual InvoiceRequestQuotesAttachmentType InvoiceRequestQuotesAttachmentTypeAttachmentType => !AttachmentType.HasValue ? null : _InvoiceRequestQuotesAttachmentTypeAttachmentType ?? (_InvoiceRequestQuotesAttachmentTypeAttachmentType = DTO.InvoiceRequestQuotesAttachmentType_X("SELECT * FROM tbInvoiceRequestQuotesAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
		#endif

		/// <summary>
		/// Paging numbers use the invariant culture, so the request text is the same under any
		/// thread culture. The user and session come from the current session.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		#endif

		/// <summary>
		/// Record navigation: the Command value picks the direction and id is the record to move
		/// from, e.g. Command=Next&amp;EntryID=12.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=First&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Last&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Previous&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Next&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		#endif
	}

	public partial class InvoiceRequestQuotesAttachment_Search
	{
		private int? _EntryID_1;
		private int? _EntryID_2;
		private int? _InvoiceRequestQuotesFK_1;
		private int? _InvoiceRequestQuotesFK_2;
		private string _Filename_1;
		private string _Filename_2;
		private int? _FileSize_1;
		private int? _FileSize_2;
		private string _MimeType_1;
		private string _MimeType_2;
		private string _Notes_1;
		private string _Notes_2;
		private int? _AttachmentType_1;
		private int? _AttachmentType_2;

		private string _CacheCode = "T459813F52E593DAA4F1B4018EC0AC436FD365E136Z";

		/// <summary>
		/// Only null leaves a text filter out. An empty string is still sent as a parameter.
		/// Numeric filters are sent only when they have a value.
		/// </summary>
		#if REPEAT // built in InvoiceRequestQuotesAttachment.Mapped.cs
		public string Search() => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ((!EntryID_1.HasValue) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!InvoiceRequestQuotesFK_1.HasValue ? "" : "&InvoiceRequestQuotesFK_1=" + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true)) + (!InvoiceRequestQuotesFK_2.HasValue ? "" : "&InvoiceRequestQuotesFK_2=" + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true)) + ((Filename_1 == null) ? "" : "&Filename_1=" + System.Uri.EscapeDataString(Utils.valNull(Filename_1, false))) + (!FileSize_1.HasValue ? "" : "&FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : "&FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + ((MimeType_1 == null) ? "" : "&MimeType_1=" + System.Uri.EscapeDataString(Utils.valNull(MimeType_1, false))) + ((Notes_1 == null) ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false))) + (!AttachmentType_1.HasValue ? "" : "&AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : "&AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
		#endif
	}
}
