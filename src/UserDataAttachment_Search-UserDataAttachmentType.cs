/*
 * Builds SQL command text for three partial classes of user-attachment data, and turns one
 * attachment-type row into strings. Each Search method starts with "Exec", a stored-procedure
 * name, and the session user and session IDs. It then adds one " AND column op value" fragment for
 * each criterion that has a value, so an unset criterion leaves nothing in the text.
 * UserDataAttachmentType writes its columns once in ToStringUrlParameters, and ToString,
 * ToStringJson and ToStringUrl derive their text from that by replacing characters. Its static ALL
 * and Row* builders read the static SysDataSP, which every caller shares. That property has to
 * hold the procedure name before any of them runs, because while it is null the concatenation
 * simply leaves the name out.
 */
#pragma warning disable 1591
using System;


namespace ErpWeb.Services.Models
{
	public partial class UserDataAttachment_Search
	{
		private String filterCondition = @"";
		/// <summary>
		/// These fields are hidden from the debugger's variable windows. They come in pairs: _1 is
		/// the start criterion and _2 is the end criterion of the same column.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> entryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> userDataFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String filename_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> fileSize_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String mimeType_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<bool> isProfileImage_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> attachmentType_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> entryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> userDataFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String filename_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> fileSize_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String mimeType_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<bool> isProfileImage_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> attachmentType_2;
		public UserDataAttachment_Search()
		{
		}
		/// <summary>
		/// The text follows the session parameters directly. For example, EntryID_1 = 5 and
		/// FileSize_2 = 100 add " AND EntryID &gt;= " and " AND FileSize &lt;= ", each followed by
		/// what valNull returns for "5" and "100". EntryID, UserDataFK, FileSize and AttachmentType
		/// get both a lower and an upper bound. Filename, MimeType and IsProfileImage get an
		/// equality test built from the _1 value alone. A null criterion is skipped entirely. The
		/// clause order is fixed by the code, not by the order in which the properties were set.
		/// </summary>
		public System.String Search()
		{
			return ""
				 + " Exec " + SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ""
				+ (!EntryID_1.HasValue ? "" : " AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : " AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (!UserDataFK_1.HasValue ? "" : " AND UserDataFK >= " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
				+ (!UserDataFK_2.HasValue ? "" : " AND UserDataFK <= " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
				+ (Filename_1 == null ? "" : " AND Filename = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
				+ (!FileSize_1.HasValue ? "" : " AND FileSize >= " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
				+ (!FileSize_2.HasValue ? "" : " AND FileSize <= " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : " AND MimeType = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
				+ (!IsProfileImage_1.HasValue ? "" : " AND IsProfileImage = " + ErpWeb.Services.MyCode.Utils.valNull(IsProfileImage_1.ToString(), true))
				+ (!AttachmentType_1.HasValue ? "" : " AND AttachmentType >= " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
				+ (!AttachmentType_2.HasValue ? "" : " AND AttachmentType <= " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
				+ "";
		}
	}
}


namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbUserDataAttachmentType", Schema = @"dbo")]
	public partial class UserDataAttachmentType
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int id;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _userDataAttachmentTypeName;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Boolean _isRequired;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _createdBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _createdOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _updatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _updatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Boolean _isDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int64 _sysRowVersion;
		public System.String _ModelName { get { return @"UserDataAttachmentType"; } }
		public System.String _TableName { get { return @"tbUserDataAttachmentType"; } }
		private static System.String SelectSQL = @"usp_UserDataAttachmentType_Select";
		/// <summary>
		/// This returns the literal directly rather than the static SelectSQL field, so editing one
		/// of the two does not change the other.
		/// </summary>
		public System.String _SelectSQL { get { return @"usp_UserDataAttachmentType_Select"; } }
		/// <summary>
		/// Takes the parent-free text from ToStringUrlParameters, turns the surrounding parentheses
		/// into braces and drops every "&amp;". For example,
		/// "(EntryID=3&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=7&amp;)" becomes
		/// "{EntryID=3IsRequired=TrueIsDeleted=FalseSysRowVersion=7}".
		/// </summary>
		public override String ToString()
		{
			return ToStringUrlParameters(false).Replace("(", "{").Replace(")", "}").Replace("&", "");
		}
		/// <summary>
		/// Returns Element's data in a Json format.
		/// </summary>
		/// <returns></returns>
		public String ToStringJson(Boolean withParents = true)
		{
			// Each replacement runs over the whole string, so "(", ")", "=", "&" and "'" inside a
			// name or a date are converted too. The trailing "&" of the last pair becomes a
			// trailing comma. For example, "(EntryID=3&UserDataAttachmentTypeName='Photo'&...&)"
			// becomes "{EntryID:3,UserDataAttachmentTypeName:\"Photo\",...,}".
			return ToStringUrlParameters(withParents).Replace("(", "{").Replace(")", "}").Replace("=", ":").Replace("&", ",").Replace("'", "\"");
		}
		/// <summary>
		/// Returns Element's data in a name value pair seperated by '&'.
		/// </summary>
		/// <returns></returns>
		public String ToStringUrlParameters(Boolean withParents = false)
		{
			// Pairs are written in a fixed column order, and every pair ends with "&", including
			// the last one before ")". EntryID is left out when it is zero or less. The name is
			// left out when it is null or empty, and otherwise wrapped in single quotes.
			// CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are left out when they are null.
			// IsRequired, IsDeleted and SysRowVersion are always written. Dates go through
			// DateTime's default ToString, so their format follows the current culture.
			return ("("
					+(EntryID<=0 ? "" : ""+ "EntryID=" + EntryID.ToString() +"&")
					+(String.IsNullOrEmpty(UserDataAttachmentTypeName) ? "" : ""+ "UserDataAttachmentTypeName='" + UserDataAttachmentTypeName +"'&")
					+"IsRequired=" + IsRequired.ToString() +"&"
					+(!CreatedBy.HasValue ? "" : ""+ "CreatedBy=" + CreatedBy.ToString() +"&")
					+(!CreatedOn.HasValue ? "" : ""+ "CreatedOn='" + CreatedOn +"'&")
					+(!UpdatedBy.HasValue ? "" : ""+ "UpdatedBy=" + UpdatedBy.ToString() +"&")
					+(!UpdatedOn.HasValue ? "" : ""+ "UpdatedOn='" + UpdatedOn +"'&")
					+"IsDeleted=" + IsDeleted.ToString() +"&"
					+"SysRowVersion=" + SysRowVersion.ToString() +"&"
				+")");
		}
		/// <summary>
		/// Returns Element's data in a name value pair seperated by '&'.
		/// </summary>
		/// <returns></returns>
		public String ToStringUrl()
		{ return ToStringUrlParameters(false).Replace("(", "").Replace("'", "").Replace(")", ""); }
		/// <summary>
		/// Hands DataHelper.ObjectListAsync a null first argument, the column name
		/// "AttachmentType", this row's EntryID and the caller's sqlFilter. It then awaits the
		/// UserDataAttachment collection that call returns. If EntryID is still 0, that is the key
		/// passed.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.UserDataAttachment>> UserDataAttachmentAttachmentTypes(String sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<ErpWeb.Services.Models.UserDataAttachment>(null, "AttachmentType", EntryID, sqlFilter);
		}
		/// <summary>
		/// Returns a page of UserDataAttachmentType based on search criteria.
		/// </summary>
		public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page number and page size are formatted with InvariantCulture, so the digits and
			// minus sign in the command text do not depend on the server culture. For example,
			// ALL("", 2, 25) ends with " ,@PageNo=2 ,@PageSize=25", after the @Search value
			// produced by valNull.
			return "" 
				 + " Exec " + ErpWeb.Services.Models.UserDataAttachmentType.SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") 
				+ " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ " ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
				+ " ,@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Returns first UserDataAttachmentType based on search criteria. 
		/// </summary>
		public static String RowFirst(int id, String search = "")
		{
			// Uses the same command shape as ALL, but PageNo is fixed at "0" and the row id is
			// sent in the @PageSize slot. For example, RowFirst(42) ends with " ,@PageNo=0
			// ,@PageSize=42".
			return "" 
				 + " Exec " + ErpWeb.Services.Models.UserDataAttachmentType.SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") 
				+ " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ " ,@PageNo=" + "0" 
				+ " ,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Returns last UserDataAttachmentType based on search criteria. 
		/// </summary>
		public static String RowLast(int id, String search = "")
		{
			// Differs from RowFirst only in the PageNo literal "-1". The id still travels as
			// @PageSize.
			return "" 
				 + " Exec " + ErpWeb.Services.Models.UserDataAttachmentType.SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") 
				+ " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ " ,@PageNo=" + "-1" 
				+ " ,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Returns UserDataAttachmentType previous to one with Primary Key = id, based on search criteria. 
		/// </summary>
		public static String RowPrevious(int id, String search = "")
		{
			// Differs from RowFirst only in the PageNo literal "-10". RowPrevious(42) ends with "
			// ,@PageNo=-10 ,@PageSize=42".
			return "" 
				 + " Exec " + ErpWeb.Services.Models.UserDataAttachmentType.SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") 
				+ " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ " ,@PageNo=" + "-10" 
				+ " ,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Returns UserDataAttachmentType following the one with Primary Key = id, based on search criteria. 
		/// </summary>
		public static String RowNext(int id, String search = "")
		{
			// Differs from RowFirst only in the PageNo literal "-11". The id is formatted with
			// InvariantCulture, the same as in the other row builders.
			return "" 
				 + " Exec " + ErpWeb.Services.Models.UserDataAttachmentType.SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") 
				+ " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ " ,@PageNo=" + "-11" 
				+ " ,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A new row keeps the default 0, which ToStringUrlParameters treats as "no key" and leaves
		/// out of the serialized text.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		/// <summary>
		/// This value is written in every serialization, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// An empty string and null are treated alike here: both leave the name out of
		/// ToStringUrlParameters.
		/// </summary>
		public string UserDataAttachmentTypeName { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class UserDataAttachmentType_Search
	{
		private String filterCondition = @"";
		/// <summary>
		/// These fields are hidden from the debugger's variable windows. They hold the start (_1)
		/// and end (_2) criteria of each column.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> entryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String userDataAttachmentTypeName_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<bool> isRequired_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<int> entryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.String userDataAttachmentTypeName_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Nullable<bool> isRequired_2;
		public UserDataAttachmentType_Search()
		{
		}
		/// <summary>
		/// This SysDataSP is an instance property, separate from the static one on
		/// UserDataAttachmentType, so each search object names its own procedure. EntryID gets both
		/// bounds. The name and IsRequired are read from their _1 values only. For example,
		/// EntryID_2 = 10 plus a name of "Ph%" adds " AND EntryID &lt;= " and " AND
		/// UserDataAttachmentTypeName LIKE ", each followed by the valNull rendering. This method
		/// adds no wildcards to the name itself.
		/// </summary>
		public System.String Search()
		{
			return ""
				 + " Exec " + SysDataSP + " @EntryUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ""
				+ (!EntryID_1.HasValue ? "" : " AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : " AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (UserDataAttachmentTypeName_1 == null ? "" : " AND UserDataAttachmentTypeName LIKE " + ErpWeb.Services.MyCode.Utils.valNull(UserDataAttachmentTypeName_1, false))
				+ (!IsRequired_1.HasValue ? "" : " AND IsRequired >= " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
				+ "";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// When set, bool.ToString renders it as "True" or "False" before valNull receives it, and
		/// it is compared with "&gt;=" rather than "=".
		/// </summary>
		public bool? IsRequired_1 { get; set; }
		public string UserDataAttachmentTypeName_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
#pragma warning restore 1591
