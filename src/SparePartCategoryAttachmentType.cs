/*
 * Maps rows of the tbSparePartCategoryAttachmentType table to objects and builds the T-SQL text
 * that reads them. The static methods only return Exec strings for the stored procedure named by
 * SysDataSP, always led by the current session's user and session IDs, and leave running them to
 * the caller. On the instance side, ToStringUrlParameters turns a row into text that ToString,
 * ToStringJson and ToStringUrl each rework, and the attachments that point at this type are loaded
 * on first request and then kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table(name:"tbSparePartCategoryAttachmentType", Schema="dbo")]
	public partial class  SparePartCategoryAttachmentType {
		/// <summary>
		/// Backing fields are hidden from the debugger, which shows the plain get/set properties at
		/// the end of the class instead.
		/// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int _EntryID;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _SparePartCategoryAttachmentTypeName;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private bool _IsRequired;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _CreatedBy;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private DateTime? _CreatedOn;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _UpdatedBy;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private DateTime? _UpdatedOn;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private bool _IsDeleted;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private Int64 _SysRowVersion;
		
		public SparePartCategoryAttachmentType() {
		}
		
		private static string _sysDataSP = "usp_tbSparePartCategoryAttachmentType";

		public string _ModelName {
			get { return "SparePartCategoryAttachmentType"; }
		}
		
		public string _TableName {
			get { return "tbSparePartCategoryAttachmentType"; }
		}
		
		/// <summary>
		/// The NoLock table hint means this select takes no shared locks on the table.
		/// </summary>
		public string _SelectSQL {
			get { return "Select * From [dbo].[tbSparePartCategoryAttachmentType] with(NoLock)"; }
		}
		
		/// <summary>
		/// Same text as ToStringUrlParameters, with the HTML space entity turned into a space and
		/// &lt;br/&gt; tags dropped.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("&nbsp;", " ").Replace("<br/>", "");
		}

		/// <summary>
		/// Quotes are doubled so the text can sit inside a double-quoted field: a name of 6" Tray
		/// becomes 6"" Tray. The &lt;br&gt; tags and CRLF pairs become spaces, which keeps the
		/// result on one line.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents)
			.Replace("&nbsp;", " ")
			.Replace("<br/>", "")
			.Replace("\"", "\"\"")
			.Replace("<br>", " ")
			.Replace("\r\n", " ");
		}
		
		/// <summary>
		/// Each field is emitted as ", Name : value", so the result starts with ", ". Nulls, empty
		/// strings and an EntryID below 1 are left out, but IsRequired, IsDeleted and SysRowVersion
		/// always appear, and dates use the current culture's format. Example: EntryID 3, name
		/// Photo, IsRequired true, row version 7 and nothing else set give ", EntryID : 3,
		/// SparePartCategoryAttachmentTypeName : Photo, IsRequired : True, IsDeleted : False,
		/// SysRowVersion : 7".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return
			""
			 + (EntryID < 1 ? "" : ", EntryID : " + EntryID.ToString() + "")
			 + (string.IsNullOrEmpty(SparePartCategoryAttachmentTypeName) ? "" : ", SparePartCategoryAttachmentTypeName : " + SparePartCategoryAttachmentTypeName + "")
			 + ", IsRequired : " + IsRequired.ToString()
			 + (!CreatedBy.HasValue ? "" : ", CreatedBy : " + CreatedBy.ToString() + "")
			 + (!CreatedOn.HasValue ? "" : ", CreatedOn : " + CreatedOn.ToString() + "")
			 + (!UpdatedBy.HasValue ? "" : ", UpdatedBy : " + UpdatedBy.ToString() + "")
			 + (!UpdatedOn.HasValue ? "" : ", UpdatedOn : " + UpdatedOn.ToString() + "")
			 + ", IsDeleted : " + IsDeleted.ToString()
			 + ", SysRowVersion : " + SysRowVersion.ToString()
			;
		}

		/// <summary>
		/// Every ", " is removed, including any inside values, so the ToStringUrlParameters example
		/// turns into "EntryID : 3SparePartCategoryAttachmentTypeName : PhotoIsRequired : True..."
		/// with the pieces run together.
		/// </summary>
		public string ToStringUrl() {
			return
			ToStringUrlParameters()
			.Replace(", ", "");
		}
		
		
		// ModelAssociations
		
		public virtual async Task<ICollection<SparePartCategoryAttachment>> SparePartCategoryAttachmentAttachmentTypes(string sqlFilter = "") {
			// The first call runs the query and stores the result, and every later call returns
			// that stored collection and ignores its own sqlFilter. sqlFilter is appended after
			// the WHERE clause, so it must continue it, for example "AND IsDeleted = 0". A null
			// result leaves the field null, and the next call queries again.
			return _SparePartCategoryAttachmentAttachmentTypes == null ? _SparePartCategoryAttachmentAttachmentTypes = await DTO.SparePartCategoryAttachment("SELECT * FROM tbSparePartCategoryAttachment WHERE AttachmentType= " + EntryID + " " + sqlFilter) : _SparePartCategoryAttachmentAttachmentTypes;
		}
		private ICollection<SparePartCategoryAttachment> _SparePartCategoryAttachmentAttachmentTypes;
		

		#region Static Methods

		/// <summary>
		/// The getter is private, so outside code can point the static builders at another
		/// procedure but cannot read the name back. Because the field is static, a change applies
		/// to every later call in the application domain.
		/// </summary>
		public static string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		
		#region =====[ ALL_ ]====================================================================================================
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				   + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowFirst(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 1000000, @pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowLast(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 99999, @pageSize = -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 100000, @pageSize = -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		
		#region =====[ VIEW_ ]=================================================================================================
		public static string RowNext(int id, string search = "")
		{
			return "Exec [" + SysDataSP + "]"
				   + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
				   + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				   + ", @Search = " + Utils.valNull(search)
				   + ", @PageNo = 1000001, @pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		#endregion
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public string SparePartCategoryAttachmentTypeName { get { return _SparePartCategoryAttachmentTypeName; } set { _SparePartCategoryAttachmentTypeName = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
	
}
