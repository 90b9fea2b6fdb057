/*
 * Describes one row of tbDivorceAttachmentType and turns it into the query strings used to talk to
 * a data procedure. A row becomes a key=value parameter string through ToStringUrlParameters, and
 * ToString, ToStringJson and ToStringUrl all derive from that one string. The static ALL and Row
 * builders read the static SysDataSP plus the session values at call time, so changing SysDataSP
 * affects every later request. DivorceAttachmentAttachmentTypes fetches the child attachments on a
 * thread-pool task. DivorceAttachmentType_Search assembles a filter string from whichever of its
 * nullable fields are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Diagnostics;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbDivorceAttachmentType", Schema = "dbo")]
	public partial class DivorceAttachmentType
	{
		public string _ModelName
		{
			get { return "DivorceAttachmentType"; }
		}

		public string _TableName
		{
			get { return "tbDivorceAttachmentType"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT tbDivorceAttachmentType.* FROM [dbo].[tbDivorceAttachmentType] tbDivorceAttachmentType"; ; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DivorceAttachmentTypeName;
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
		private long _SysRowVersion;


		/// <summary>
		/// Static, so it is shared by every instance and by the static request builders through the
		/// SysDataSP property.
		/// </summary>
		private static string _SysDataSP_S = "DivorceAttachmentType_X";


		/// <summary>
		/// "?" is turned into "&amp;" and then every "&amp;" is removed, so no separators are left
		/// in the result.
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("/", "").Replace("?", "&").Replace("&", "");
		}
		/// <summary>
		/// This class has no parent keys, so withParents changes nothing here and both values give
		/// the same string.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("/", "").Replace("?", "&").Replace("Filter=", "FilterJson=").Replace("Ordering=", "OrderingJson=").Replace("Paging=", "PagingJson=");
		}


		/// <summary>
		/// EntryID below 1 is written as an empty value, but the two booleans and SysRowVersion are
		/// always written. For example, EntryID 3, name "Court order", IsRequired true and the rest
		/// unset gives "?EntryID=3&amp;DivorceAttachmentTypeName=Court
		/// order&amp;IsRequired=True&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;X=X".
		/// Values are not escaped, and the dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string str = "?" +

				"EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +

				"DivorceAttachmentTypeName=" + (string.IsNullOrEmpty(DivorceAttachmentTypeName) ? "" : DivorceAttachmentTypeName.ToString()) + "&" +
				"IsRequired=" + IsRequired.ToString() + "&" +
				"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
				"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
				"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
				"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +

				"X=X";

			return str;
		}

		/// <summary>
		/// The result runs the keys and values together with no separators, so it cannot be parsed
		/// back into fields.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("X=X", "").Replace("&", "");
		}

		/// <summary>
		/// Builds only a WHERE tail, keyed on this row's EntryID. An empty or null sqlFilter gives
		/// " WHERE tbDivorceAttachment.AttachmentType = 3" for EntryID 3. A non-empty filter is
		/// joined with " AND ", so it must already end in a condition that AND can extend.
		/// </summary>
		public virtual async Task<ICollection<DivorceAttachment>> DivorceAttachmentAttachmentTypes(string sqlFilter = "")
		{
			return await Task<ICollection<DivorceAttachment>>.Factory.StartNew(() =>
			{
				return DTO.DivorceAttachment_X(sqlFilter + (string.IsNullOrEmpty(sqlFilter) ? " WHERE " : " AND ") + "tbDivorceAttachment.AttachmentType = " + EntryID.ToString());
			});
		}



		/// <summary>
		/// Search goes through valNull and is then percent-escaped, so spaces and ampersands in it
		/// cannot break the string apart. The page values are passed through unchecked, so 0 or
		/// negative numbers are sent as they are.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "?SysDataSP=" + SysDataSP + "&" +

							"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&" +

							"FullReturn=0&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
							"&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
							"&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
							;
		}

		/// <summary>
		/// The four Row builders are identical apart from the key that carries id, which tells the
		/// procedure which neighbouring row to return.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&" +

							"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&" +

							"FullReturn=0&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
							"&RowFirstId=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&" +

							"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&" +

							"FullReturn=0&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
							"&RowLastId=" + id.ToString(CultureInfo.InvariantCulture);
		}


		public static string RowPrevious(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&" +

							"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&" +

							"FullReturn=0&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
							"&RowPreviousId=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&" +

							"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" + "SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&" +

							"FullReturn=0&Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
							"&RowNextId=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// A separate auto-property, distinct from EntryID; ToStringUrlParameters does not include
		/// it.
		/// </summary>
		public int DivorceAttachmentTypeID { get; set; }
		public string DivorceAttachmentTypeName { get { return _DivorceAttachmentTypeName; } set { _DivorceAttachmentTypeName = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		/// <summary>
		/// The setter changes the procedure name for the whole type, not just for one object.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP_S; } set { _SysDataSP_S = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DivorceAttachmentType_Search
	{
		public DivorceAttachmentType_Search()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EntryText;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DivorceAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDeleted_1;

		private string _SysDataSP_S = "DivorceAttachmentType_X";


		/// <summary>
		/// Each filter is added only when it is non-null, with its own leading ampersand, so an
		/// empty object yields just the procedure and session keys. The name filter is
		/// percent-escaped, and IsRequired_1 is sent as "True" or "False".
		/// </summary>
		public string Search()
		{
			string str = "?SysDataSP=" + SysDataSP + "&" +
				"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" +
				"SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
				(!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(DivorceAttachmentTypeName_1 == null ? "" : "&DivorceAttachmentTypeName_1=" + System.Uri.EscapeDataString(Utils.valNull(DivorceAttachmentTypeName_1, false))) +
				(!IsRequired_1.HasValue ? "" : "&IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true)) +
				"";

			return str;
		}
		public string DivorceAttachmentTypeName_1 { get { return _DivorceAttachmentTypeName_1; } set { _DivorceAttachmentTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// Unlike the model's static property, this is per instance, so changing it affects only
		/// this search object.
		/// </summary>
		public string SysDataSP { get { return _SysDataSP_S; } set { _SysDataSP_S = value; } }
	}
}
