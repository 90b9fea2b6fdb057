using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Diagnostics;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in DivorceAttachment.Mapped.cs
	[Table("tbDivorceAttachment", Schema = "dbo")]
	#endif
	public partial class DivorceAttachment
	{
		public string _ModelName
		{
			get { return "DivorceAttachment"; }
		}

		public string _TableName
		{
			get { return "tbDivorceAttachment"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT tbDivorceAttachment.* FROM [dbo].[tbDivorceAttachment] tbDivorceAttachment"; ; }
		}

		#if REPEAT // built in DivorceAttachment.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _DivorceFK;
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
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		#endif
		#if REPEAT // built in DivorceAttachment.Mapped.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysDataSP;
		#endif


		private static string _SysDataSP_S = "DivorceAttachment_X";

		private Divorce _DivorceFKDivorce;
		private DivorceAttachmentType _AttachmentTypeDivorceAttachmentType;

		/// <summary>
		/// Flattens the parameter string into one run of text: slashes, question marks and
		/// ampersands are all removed, so the result is for display or comparison only and cannot
		/// be split back into fields.
		/// </summary>
		#if REPEAT // built in DivorceAttachment.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("/", "").Replace("?", "&").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Keeps the ampersand separators but drops slashes, so nested parent records appear
			// inline; the Filter, Ordering and Paging renames only take effect if such keys appear
			// in the string.
			return this.ToStringUrlParameters(withParents).Replace("/", "").Replace("?", "&").Replace("Filter=", "FilterJson=").Replace("Ordering=", "OrderingJson=").Replace("Paging=", "PagingJson=");
		}
		#endif

		/// <summary>
		/// Builds "?Key=value&amp;...&amp;X=X" with every field present, empty values written as
		/// nothing; the trailing X=X ends the string with a fixed pair instead of a dangling
		/// ampersand.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// DivorceFK and AttachmentType are omitted entirely when unset; with withParents they
			// embed the parent's own parameter string between "/Type/" and "/&", which loads the
			// parent through its lazy property.
			string str = "?" +

				"EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +

				((DivorceFK < 1 ? "" : !withParents ? "DivorceFK=" + DivorceFK.ToString() + "&" : "DivorceFK=/Divorce/" + DivorceDivorceFK.ToStringUrlParameters(withParents) + "/&")) +

				"Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename.ToString()) + "&" +
				"FileSize=" + (!FileSize.HasValue ? "" : FileSize.ToString()) + "&" +
				"MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType.ToString()) + "&" +
				"Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes.ToString()) + "&" +
				((AttachmentType == null ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + "&" : "AttachmentType=/DivorceAttachmentType/" + DivorceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "/&")) +

				"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
				"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
				"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
				"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				"SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef.ToString()) + "&" +

				"X=X";

			return str;
		}

		/// <summary>
		/// Drops the separators and the X=X marker; for example EntryID 7 with everything else
		/// empty gives "EntryID=7DivorceFK..." run together.
		/// </summary>
		#if REPEAT // built in DivorceAttachment.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("X=X", "").Replace("&", "");
		}
		#endif


		/// <summary>
		/// Loaded on first read and cached in the field; a DivorceFK below 1 counts as no parent
		/// and returns null without a lookup.
		/// </summary>
		[ForeignKey("DivorceFK")]
		[InverseProperty("DivorceAttachmentDivorceFKs")]
		public virtual Divorce DivorceDivorceFK
		{
			get
			{
				if (DivorceFK < 1)
					return null;

				// Indexing [0] assumes the lookup returns at least one row, so a DivorceFK with no
				// matching Divorce row throws instead of returning null.
				if (_DivorceFKDivorce == null)
					_DivorceFKDivorce = DTO.Divorce_X("SELECT * FROM tbDivorce WHERE tbDivorce.EntryID = " + DivorceFK.ToString()).FirstOrDefault();

				return _DivorceFKDivorce;
			}
		}

		/// <summary>
		/// Same lazy, cached lookup as the Divorce parent, keyed on the nullable AttachmentType; a
		/// null key returns null and [0] expects a matching row.
		/// </summary>
		[ForeignKey("AttachmentType")]
		[InverseProperty("DivorceAttachmentAttachmentTypes")]
		public virtual DivorceAttachmentType DivorceAttachmentTypeAttachmentType
		{
			get
			{
				if (AttachmentType == null)
					return null;

				if (_AttachmentTypeDivorceAttachmentType == null)
					_AttachmentTypeDivorceAttachmentType = DTO.DivorceAttachmentType_X("SELECT * FROM tbDivorceAttachmentType WHERE tbDivorceAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault();


				return _AttachmentTypeDivorceAttachmentType;
			}
		}



		/// <summary>
		/// Request string for one page of rows; page numbers are formatted with the invariant
		/// culture so the digits do not depend on the server locale. The session user and session
		/// ID are read at call time.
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
		/// The four Row methods differ only in the key that carries the current id, telling the
		/// data procedure which neighbour of that row to return under the same search.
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
	}

	public partial class DivorceAttachment_Search
	{
		/// <summary>
		/// Each pair _1 and _2 holds the two bounds of a range filter; text fields have only a _1
		/// value.
		/// </summary>
		public DivorceAttachment_Search()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EntryText;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DivorceFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DivorceFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DivorceText;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private int? _AttachmentType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _AttachmentTypeText;

		private string _SysDataSP_S = "DivorceAttachment_X";



		/// <summary>
		/// Only filters that are set are added, each with a leading ampersand, so an empty search
		/// object yields just the procedure and session keys. An empty string is still sent for
		/// text fields, because only null skips them.
		/// </summary>
		public string Search()
		{
			string str = "?SysDataSP=" + SysDataSP + "&" +
				"UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&" +
				"SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") +
				(!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(!DivorceFK_1.HasValue ? "" : "&DivorceFK_1=" + Utils.valNull(DivorceFK_1.ToString(), true)) +
				(!DivorceFK_2.HasValue ? "" : "&DivorceFK_2=" + Utils.valNull(DivorceFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : "&Filename_1=" + System.Uri.EscapeDataString(Utils.valNull(Filename_1, false))) +
				(!FileSize_1.HasValue ? "" : "&FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
				(!FileSize_2.HasValue ? "" : "&FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : "&MimeType_1=" + System.Uri.EscapeDataString(Utils.valNull(MimeType_1, false))) +
				(Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false))) +
				(!AttachmentType_1.HasValue ? "" : "&AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
				(!AttachmentType_2.HasValue ? "" : "&AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
				"";

			return str;
		}
	}
}
