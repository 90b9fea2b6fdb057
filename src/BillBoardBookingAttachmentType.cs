/*
 * Defines the attachment-type entity and its search model, and builds the strings used to call
 * their stored procedures. The entity keeps its data in private fields behind plain properties,
 * and its three ToString variants all reshape the output of ToStringUrlParameters. The static ALL
 * and Row* methods join the shared SysDataSP name with the session user and session ID.
 * BillBoardBookingAttachmentAttachmentTypes loads attachments through DTO and keeps those whose
 * lazily loaded type has this EntryID. The search model adds only the filters that are set, using
 * its own SysDataSP held per instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
	//Entity Model
	[Table("tbBillBoardBookingAttachmentType", Schema = "dbo")]
	public partial class BillBoardBookingAttachmentType {
		public string _ModelName { get { return "BillBoardBookingAttachmentType"; } }

		public string _TableName { get { return "dbo.tbBillBoardBookingAttachmentType"; } }

		public string _SelectSQL { get { return "dbo.spBillBoardBookingAttachmentType_Search"; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BillBoardBookingAttachmentTypeName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsRequired;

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

		/// <summary>
		/// Drops every "&amp;" and turns "?" and "=" into "/". For example, EntryID 7 with an empty
		/// name gives "/x_EntryID/7x_BillBoardBookingAttachmentTypeName/x_IsRequired/False..." with
		/// the pairs run together.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("&", "").Replace("?", "/").Replace("=", "/");
		}

		/// <summary>
		/// withParents changes nothing here, because this class's ToStringUrlParameters never reads
		/// it. Each capital "V" is removed from field names and values alike.
		/// </summary>
		public string ToStringJson(bool withParents=true) {
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("=", ":").Replace("Json", "\"").Replace("V", "");
		}

		/// <summary>
		/// When EntryID is below 1, "x_EntryID=" is written with no "&amp;", so the next name
		/// follows it directly. Empty text and nullable fields write "name=&amp;". Booleans appear
		/// as "True" or "False", and dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false) {
			return 
				"?" +
					"x_EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&") +
					(string.IsNullOrEmpty(BillBoardBookingAttachmentTypeName) ? "x_BillBoardBookingAttachmentTypeName=&" : "x_BillBoardBookingAttachmentTypeName=" + BillBoardBookingAttachmentTypeName + "&") +
					"x_IsRequired=" + IsRequired.ToString() + "&" +
					(!CreatedBy.HasValue ? "x_CreatedBy=&" : "x_CreatedBy=" + CreatedBy.ToString() + "&") +
					(!CreatedOn.HasValue ? "x_CreatedOn=&" : "x_CreatedOn=" + CreatedOn.ToString() + "&") +
					(!UpdatedBy.HasValue ? "x_UpdatedBy=&" : "x_UpdatedBy=" + UpdatedBy.ToString() + "&") +
					(!UpdatedOn.HasValue ? "x_UpdatedOn=&" : "x_UpdatedOn=" + UpdatedOn.ToString() + "&") +
					"x_IsDeleted=" + IsDeleted.ToString() + "&" +
					"x_SysRowVersion=" + SysRowVersion.ToString() + "&" +
					"" +
			"";
		}

		//** Helper Methods

		public string ToStringUrl() {
			// Strips "?" and "&" but keeps "=", so pairs join as "x_EntryID=7x_...".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		/// <summary>
		/// Get Query .. BillBoardBookingAttachmentAttachmentTypeCollection - AttachmentType->BillBoardBookingAttachmentType 
		/// </summary>
		public virtual async Task<ICollection<BillBoardBookingAttachment>> BillBoardBookingAttachmentAttachmentTypes(string sqlFilter = "") { 
			// sqlFilter goes unchanged to the attachment query, and the type match below is then
			// applied in memory.
			var _table = DTO.BillBoardBookingAttachment_X(sqlFilter);
			// Reading BillBoardBookingAttachmentTypeAttachmentType loads each attachment's type by
			// ID the first time it is read. Attachments with no AttachmentType, or whose lookup
			// finds no row, are left out.
			var _Model = (from _tbl in _table where _tbl.BillBoardBookingAttachmentTypeAttachmentType != null && _tbl.BillBoardBookingAttachmentTypeAttachmentType.EntryID == EntryID select _tbl);
			// ToList runs the query and fills the result before the task is returned.
			return _Model.ToList();
		}

		/// <summary>
		/// The field is static, so setting SysDataSP changes the strings built afterwards by ALL
		/// and every Row* method, for all instances.
		/// </summary>
		private static string _SysDataSPDefault = "dbo.spBillBoardBookingAttachmentType_AjaxCRUD";

		/// <summary>
		/// search is passed through valNull and escaped, so a space is sent as "%20". The session
		/// values fall back to the argument "1". pageNo 2 with pageSize 25 gives
		/// "&amp;x_pageNo=2&amp;x_pageSize=25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
				 "&x_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&x_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build identical strings for the same id and
		/// search, so the string does not say which direction is meant.
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return SysDataSP + "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1") + "&x_mySearch=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
			"&x_EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Each property reads or writes its backing field directly, with no checks and no change
		/// notice.
		/// </summary>
		public string BillBoardBookingAttachmentTypeName { get { return _BillBoardBookingAttachmentTypeName; } set { _BillBoardBookingAttachmentTypeName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public static string SysDataSP { get { return _SysDataSPDefault; } set { _SysDataSPDefault = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}//--- end-of-model

	//Search Model
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillBoardBookingAttachmentType_Search {
		/// <summary>
		/// The _1 and _2 fields pair up for each searchable column.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BillBoardBookingAttachmentTypeName_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BillBoardBookingAttachmentTypeName_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_2;

		/// <summary>
		/// Held per instance, unlike the entity's static default, so changing it affects only this
		/// search object.
		/// </summary>
		private string _SysDataSPDefault = "dbo.spBillBoardBookingAttachmentType_AjaxCRUD";

		/// <summary>
		/// A filter is appended only when it has a value, so an empty object sends just the session
		/// identity. Only the _1 field of the name and IsRequired pairs is sent. A name set to ""
		/// is still sent, because only null is skipped. IsRequired_1 = true sends valNull("True",
		/// true).
		/// </summary>
		public string Search() {
			return SysDataSP 
				+ "?x_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ "&x_UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
				+ (!EntryID_1.HasValue ? "" : "&x_EntryID_1="+Utils.valNull(EntryID_1.ToString(),true))
				+ (!EntryID_2.HasValue ? "" : "&x_EntryID_2="+Utils.valNull(EntryID_2.ToString(),true))
				+ (BillBoardBookingAttachmentTypeName_1 == null ? "" : "&x_BillBoardBookingAttachmentTypeName_1="+Utils.valNull(BillBoardBookingAttachmentTypeName_1,false))
				+ (!IsRequired_1.HasValue ? "" : "&x_IsRequired_1="+Utils.valNull(IsRequired_1.ToString(),true))
				+ "";
		}
		public string BillBoardBookingAttachmentTypeName_1 { get { return _BillBoardBookingAttachmentTypeName_1; } set { _BillBoardBookingAttachmentTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// The class-level Bind attribute excludes this property, so MVC model binding never sets
		/// it from request data.
		/// </summary>
		public string SysDataSP { get { return _SysDataSPDefault; } set { _SysDataSPDefault = value; } }
	}//--- end-of-modelSearch
}
