/*
 * Models one row of the attachment-type table and serializes it as query-string text. Columns live
 * in private backing fields behind plain properties, and ToStringUrlParameters builds the base
 * string that ToString, ToStringJson and ToStringUrl rewrite. The static ALL and Row* methods
 * build request parameters from the static SysDataSP plus the session's user and session ids.
 * InvoiceRequestQuotesAttachmentType_Search builds the same kind of request, adding only the
 * filters that are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbInvoiceRequestQuotesAttachmentType", Schema = "dbo")]
	public partial class InvoiceRequestQuotesAttachmentType
	{
		private int _EntryID;
		private string _InvoiceRequestQuotesAttachmentTypeName;
		private bool _IsRequired;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;

		public string _ModelName => "InvoiceRequestQuotesAttachmentType";
		public string _TableName => "tbInvoiceRequestQuotesAttachmentType";
		/// <summary>
		/// Rows are read from the view, with the row version cast to bigint so it fits the long
		/// SysRowVersion.
		/// </summary>
		public string _SelectSQL => "SELECT *, cast(SysRowVersion as bigint) as _SysRowVersion FROM vwInvoiceRequestQuotesAttachmentType";

		private static string _CacheCode = "T7B00DB0D89B30A7C8AB4F445D9A53580E7531B6FFZ";

		/// <summary>
		/// Doubles single quotes and encodes % as %25. Every "?" is removed, including any inside
		/// the type name.
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("'", "''").Replace("%", "%25").Replace("?", "");

		/// <summary>
		/// This type has no parent keys, so withParents changes nothing here. Quotes and braces are
		/// still percent-encoded.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("'", "''").Replace("%", "%25").Replace("\"", "%22").Replace("{", "%7B").Replace("}", "%7D");

		/// <summary>
		/// An EntryID below 1 and an empty name give an empty value but keep their key. Booleans
		/// print as True or False, and dates use the current culture. Example: EntryID 3, name
		/// "Quote", IsRequired true gives
		/// "?EntryID=3&amp;InvoiceRequestQuotesAttachmentTypeName=Quote&amp;IsRequired=True&amp;CreatedBy=&amp;…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "?"
			+ "EntryID=" + ((EntryID < 1) ? "" : (EntryID.ToString() + ""))
			+ "&InvoiceRequestQuotesAttachmentTypeName=" + (string.IsNullOrEmpty(InvoiceRequestQuotesAttachmentTypeName) ? "" : InvoiceRequestQuotesAttachmentTypeName + "")
			+ "&IsRequired=" + IsRequired
			+ "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
			+ "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
			+ "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
			+ "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
			+ "&IsDeleted=" + IsDeleted
			+ "&SysRowVersion=" + SysRowVersion
			+ "&";

		/// <summary>
		/// With the separators removed, the pairs run together, so the result can't be split back
		/// into fields.
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("%", "");

		/// <summary>
		/// Returns null when EntryID is 0 or less. Otherwise it queries on every call, with nothing
		/// cached. sqlFilter is appended right after the AttachmentType condition, so it must start
		/// with its own connector, such as " AND IsDeleted=0".
		/// </summary>
		public virtual async Task<ICollection<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachmentAttachmentTypes(string sqlFilter = "") => (EntryID > 0) ? await DTO.InvoiceRequestQuotesAttachment("SELECT * FROM tbInvoiceRequestQuotesAttachment WHERE AttachmentType=" + EntryID + sqlFilter) : null;

		/// <summary>
		/// Paging numbers use the invariant culture, so the request text is the same under any
		/// thread culture. A null SysDataSP leaves its value empty.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Record navigation: the Command value picks the direction and id is the record to move
		/// from, e.g. Command=Next&amp;EntryID=12.
		/// </summary>
		public static string RowFirst(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=First&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Last&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Previous&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&Command=Next&EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string InvoiceRequestQuotesAttachmentTypeName { get { return _InvoiceRequestQuotesAttachmentTypeName; } set { _InvoiceRequestQuotesAttachmentTypeName = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		/// <summary>
		/// Static, so one value is shared by every instance and by all the static request builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class InvoiceRequestQuotesAttachmentType_Search
	{
		private int? _EntryID_1;
		private string _InvoiceRequestQuotesAttachmentTypeName_1;
		private bool? _IsRequired_1;
		private int? _EntryID_2;
		private string _InvoiceRequestQuotesAttachmentTypeName_2;
		private bool? _IsRequired_2;

		private string _CacheCode = "T7B00DB0D89B30A7C8AB4F445D9A53580E7531B6FFZ";

		/// <summary>
		/// Numeric and boolean filters are sent only when they have a value. Only null leaves the
		/// name filter out, so an empty string is still sent. IsRequired_1 is sent as True or
		/// False.
		/// </summary>
		public string Search() => "SysDataSP=" + SysDataSP + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ((!EntryID_1.HasValue) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + ((InvoiceRequestQuotesAttachmentTypeName_1 == null) ? "" : "&InvoiceRequestQuotesAttachmentTypeName_1=" + System.Uri.EscapeDataString(Utils.valNull(InvoiceRequestQuotesAttachmentTypeName_1, false))) + (!IsRequired_1.HasValue ? "" : "&IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string InvoiceRequestQuotesAttachmentTypeName_1 { get { return _InvoiceRequestQuotesAttachmentTypeName_1; } set { _InvoiceRequestQuotesAttachmentTypeName_1 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// Unlike the model's static SysDataSP, this value belongs to each search object.
		/// </summary>
		public string SysDataSP { get; set; }
	}
}
