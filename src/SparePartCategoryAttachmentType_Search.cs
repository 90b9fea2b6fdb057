/*
 * Builds the text of a stored-procedure call that searches spare part category attachment types.
 * Callers set the filter properties, then call Search for the command string. It always passes the
 * session's user ID and session ID, plus only the filters that hold a value. MVC model binding
 * skips SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparePartCategoryAttachmentType_Search  {
		/// <summary>
		/// A null backing value means the filter is unset, and Search leaves its parameter out.
		/// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _EntryID_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private int? _EntryID_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _SparePartCategoryAttachmentTypeName_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private string _SparePartCategoryAttachmentTypeName_2;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private bool? _IsRequired_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]private bool? _IsRequired_2;
		
		public SparePartCategoryAttachmentType_Search() {
		}
		
		/// <summary>
		/// Default procedure name; the getter is private, so only Search reads it.
		/// </summary>
		private string _sysDataSP = "usp_tbSparePartCategoryAttachmentType";
		public string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		
		public string Search() {
			return "Exec [" + SysDataSP + "]"
			 + " @EntryID_User = " + Utils.GetSessionValue(Sessions.UserEntryID)
			 + ", @SessionID_User = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + (!EntryID_1.HasValue ? "" : (", @EntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true)))
			 + (!EntryID_2.HasValue ? "" : (", @EntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true)))
			 + (SparePartCategoryAttachmentTypeName_1 == null ? "" : (", @SparePartCategoryAttachmentTypeName_1  = " + Utils.valNull(SparePartCategoryAttachmentTypeName_1, false)))
			 + (!IsRequired_1.HasValue ? "" : (", @IsRequired_1  = " + Utils.valNull(IsRequired_1.ToString(), true)))
			;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		/// <summary>
		/// Search passes this value's ToString text to valNull, which is "True" or "False".
		/// </summary>
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		public string SparePartCategoryAttachmentTypeName_1 { get { return _SparePartCategoryAttachmentTypeName_1; } set { _SparePartCategoryAttachmentTypeName_1 = value; } }
	}
}
