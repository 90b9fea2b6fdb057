/*
 * Maps one row of tbBillBoardSizeAttachment: a file attached to a billboard size, with its file
 * details, notes, optional attachment type and audit fields. Plain properties wrap private backing
 * fields. The two navigation properties load their parent rows on first read through DTO queries
 * and keep them afterwards. The ToString family flattens the entity into key=value text, and with
 * withParents set it pulls in those parents. The static SQL builders produce EXEC commands for the
 * shared data procedure named by SysDataSP, covering search and record navigation.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;

namespace ErpWeb.Services.Models
{
	#region  Entity Class
	[Table("tbBillBoardSizeAttachment", Schema = "dbo")]
	public partial class BillBoardSizeAttachment
	{
		#region ---- defining properties ----
		/// <summary>
		/// The backing fields are hidden from the debugger's variable views, so only the public
		/// properties show while stepping through code.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _BillBoardSizeFK;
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
		#endregion
		/// <summary>
		/// The procedure name is static, so setting it changes the target for every instance and
		/// every later call in the process. Its getter is private, so only the SQL builders in this
		/// class read it.
		/// </summary>
		private static string _SysDataSP = "dbo.SysData"; public static string SysDataSP {private get{return _SysDataSP;} set{_SysDataSP=value;}}

	public BillBoardSizeAttachment() {}
		
		#region ---- spceifying properties ----
		
		
		
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}
		[Display(Name = "Bill Board Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("BillBoardSizeBillBoardSizeFK")]
		public int BillBoardSizeFK
		{
			get { return _BillBoardSizeFK; }
			set { _BillBoardSizeFK = value; }
		}
		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename
		{
			get { return _Filename; }
			set { _Filename = value; }
		}
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize
		{
			get { return _FileSize; }
			set { _FileSize = value; }
		}
		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType
		{
			get { return _MimeType; }
			set { _MimeType = value; }
		}
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType
		{
			get { return _AttachmentType; }
			set { _AttachmentType = value; }
		}
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value; }
		}
		#endregion

		#region ---- Defining Base64 property to support json data injection ---
		/// <summary>
		/// Base64Data is not part of the _SelectSQL column list or the parameter string below.
		/// </summary>
		string _Base64Data; public string Base64Data { get { return _Base64Data; } set { _Base64Data = value; } }
		#endregion

		public string _ModelName
		{
			get
			{
				return "Bill Board Size Attachment";
			}
		}
		public string _TableName
		{
			get
			{
				// This returns a view name, while the [Table] attribute on the class maps to
				// tbBillBoardSizeAttachment.
				return "dbo.vwBillBoardSizeAttachments";
			}
		}
		public string _SelectSQL
		{
			get
			{
				// This is a bare comma-separated column list, not a full SELECT statement.
				return
					"EntryID,BillBoardSizeFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef";
			}
		}
		/// <summary>
		/// Key "Id=" becomes "paramid=" and "One=" becomes "Number=". Every "&amp;" is then
		/// removed, so the pairs run together. For example, "?Id=5&amp;One=BillBoardSizeFK=2&amp;"
		/// becomes "?paramid=5Number=BillBoardSizeFK=2".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("Id=", "paramid=").Replace("One=", "Number=").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so building the JSON-style text can trigger the
			// parent lookups in ToStringUrlParameters. Carriage returns are stripped from the
			// result.
			return ToStringUrlParameters(withParents).Replace("Id=", "paramid=").Replace("One=", "Number=").Replace("some_http", "http:").Replace("some_https", "https:").Replace("\r", "");
		}
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Each field gets a fixed ordinal key (Id, One, Two and so on) followed by
			// "Name=value&", or the text "null" when it is unset. BillBoardSizeFK is skipped below
			// 1, and AttachmentType is skipped when it has no value. With withParents false,
			// EntryID 5 and BillBoardSizeFK 2 start "?Id=5&One=BillBoardSizeFK=2&Two=...". With it
			// true, the parent's own parameter string is nested in place of the raw key.
			return "?" +
				"Id=" + ((EntryID < 1) ? "null" : (EntryID.ToString() + "&")) +
				((BillBoardSizeFK < 1) ? "" : (withParents ? ("One=BillBoardSizeBillBoardSizeFK=" + BillBoardSizeBillBoardSizeFK.ToStringUrlParameters(withParents) + "&") : ("One=BillBoardSizeFK=" + BillBoardSizeFK.ToString() + "&"))) +
				"Two=" + ((string.IsNullOrEmpty(Filename)) ? "null" : ("Filename=" + Filename + "&")) +
				"Three=" + ((!FileSize.HasValue) ? "null" : ("FileSize=" + FileSize.ToString() + "&")) +
				"Four=" + ((string.IsNullOrEmpty(MimeType)) ? "null" : ("MimeType=" + MimeType + "&")) +
				"Five=" + ((string.IsNullOrEmpty(Notes)) ? "null" : ("Notes=" + Notes + "&")) +
				((!AttachmentType.HasValue) ? "" : (withParents ? ("Six=AttachmentType=" + BillBoardSizeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") : ("Six=AttachmentType=" + AttachmentType.ToString() + "&"))) +
				"Seven=" + ((!CreatedBy.HasValue) ? "null" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
				"Eight=" + ((!CreatedOn.HasValue) ? "null" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
				"Nine=" + ((!UpdatedBy.HasValue) ? "null" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
				"Ten=" + ((!UpdatedOn.HasValue) ? "null" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
				"Eleven=" + ("IsDeleted=") + (IsDeleted.ToString()) + "&" +
				"Twelve=" + ("SysRowVersion=") + (SysRowVersion.ToString()) + "&" +
				"Thirteen=" + ((string.IsNullOrEmpty(SysRef)) ? "null" : ("SysRef=" + SysRef + "&")) +
  				"" ;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&", "");
		}
		#region ---- Defining Calculated Properties ----
		#endregion
	
		#region ---- R E F E R E N C E     F K / P K s ----
		
		[InverseProperty("BillBoardSizeAttachmentBillBoardSizeFKs")]
		[ForeignKey("BillBoardSizeFK")]
		public virtual BillBoardSize BillBoardSizeBillBoardSizeFK
		{
			get
			{
				// The parent is loaded lazily: the first read with BillBoardSizeFK of 1 or more
				// runs a query on tbBillBoardSize and caches the first row, or null if there is
				// none. Later reads return the cached object, and changing BillBoardSizeFK
				// afterwards does not clear it. A key below 1 always yields null without a query.
				if (BillBoardSizeFK>=1) {if (_BillBoardSizeBillBoardSizeFK == null) {_BillBoardSizeBillBoardSizeFK = DTO.BillBoardSize_X("SELECT * FROM tbBillBoardSize WHERE EntryID = " + BillBoardSizeFK.ToString()).FirstOrDefault();}return _BillBoardSizeBillBoardSizeFK; } else return null;
			}
		}
		private BillBoardSize _BillBoardSizeBillBoardSizeFK;
		
		[InverseProperty("BillBoardSizeAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual BillBoardSizeAttachmentType BillBoardSizeAttachmentTypeAttachmentType
		{
			get
			{
				// This uses the same lazy load as the size parent, but the guard is only
				// AttachmentType.HasValue, so a value of 0 still runs a query.
				if(AttachmentType.HasValue) {if (_BillBoardSizeAttachmentTypeAttachmentType == null) {_BillBoardSizeAttachmentTypeAttachmentType = DTO.BillBoardSizeAttachmentType_X("SELECT * FROM tbBillBoardSizeAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();}return _BillBoardSizeAttachmentTypeAttachmentType; } else return null;
			}
		}

		private BillBoardSizeAttachmentType _BillBoardSizeAttachmentTypeAttachmentType;
		#endregion

		#region ---- S Q L ----
		public static string ALL(string search="",int pageNo=1,int pageSize=25)
		{
             // SysDataSP is split on dots and bracketed, so "dbo.SysData" becomes
             // "[dbo].[SysData]". The session user and session reference are read at call time.
             // The search text goes through Utils.valNull, and the page number and size are
             // formatted with the invariant culture.
             return "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='search', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +	", @SessionRef='" 	+ Utils.GetSessionValue(Sessions.SessionID) + 	"', @searchsql=" 	+ Utils.valNull(search) + 	",@pageNo=" 	+ pageNo.ToString(CultureInfo.InvariantCulture) + 		",@pageSize=" 	+ pageSize. ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
             // The four navigation builders differ only in the @Action value. Each passes the
             // current id as @searchid, so the procedure can locate the first, last, previous or
             // next row relative to it.
             return "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='select-first', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +	", @SessionRef='" 	+ Utils.GetSessionValue(Sessions.SessionID) + 	"', @searchsql=" 	+ Utils.valNull(search) + 	",@searchid=" 	+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
             return "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='select-last', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +	", @SessionRef='" 	+ Utils.GetSessionValue(Sessions.SessionID) + 	"', @searchsql=" 	+ Utils.valNull(search) + 	",@searchid=" 	+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
             return "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='select-prev', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +	", @SessionRef='" 	+ Utils.GetSessionValue(Sessions.SessionID) + 	"', @searchsql=" 	+ Utils.valNull(search) + 	",@searchid=" 	+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
             return "EXEC [" + SysDataSP.Replace(".", "].[") + "] @Action='select-next', @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +	", @SessionRef='" 	+ Utils.GetSessionValue(Sessions.SessionID) + 	"', @searchsql=" 	+ Utils.valNull(search) + 	",@searchid=" 	+ id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
	}
	#endregion
}
