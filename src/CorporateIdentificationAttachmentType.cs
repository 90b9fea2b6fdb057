/*
 * Maps a row of dbo.tbCorporateIdentificationAttachmentType to an entity that can render itself as
 * URL-style text and build EXEC statements for a stored procedure whose name is held in the static
 * SysDataSP. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and then
 * apply replacements, so changing that method changes every form. The query builders and the
 * search class read the user and session IDs from the current session when called, and SysDataSP
 * must be set before their text is used.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	// tbCorporateIdentificationAttachmentType
	[Table("tbCorporateIdentificationAttachmentType", Schema = "dbo")]
	public partial class CorporateIdentificationAttachmentType
	{
		public CorporateIdentificationAttachmentType()
		{
			// init is a partial method, so if no other part of the class implements it, this call
			// is removed and the constructor does nothing.
			init();
		}

		partial void init();


		public override string ToString()
		{
			// The replacements run in order, so the ampersand added for a quote or pipe is then
			// stripped as well: a quote ends up as #39; and every parameter separator disappears.
			return ToStringUrlParameters().Replace("'", "&#39;").Replace("|", "&#124;")
				.Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, ampersands are kept here; a :null sequence becomes an empty quoted
			// string, and escaped angle brackets are turned back into plain ones.
			return ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("|", "&#124;")
				.Replace(":null", ":\"\"")
				.Replace("&lt;", "<").Replace("&gt;", ">");
		}


		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID below 1, an empty name and null nullable fields are left out, while
			// IsRequired, IsDeleted and SysRowVersion are always written. The closing PlaceHolder
			// pair lets every pair end with &. Example: EntryID 5, name A, rest default gives
			// ...cshtml?EntryID=5&CorporateIdentificationAttachmentTypeName=A&IsRequired=False&IsDeleted=False&SysRowVersion=0&PlaceHolder=PlaceHolder.
			return ("/" + _TableName + "/CorporateIdentificationAttachmentType.cshtml?") +
				(EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
				(string.IsNullOrEmpty(CorporateIdentificationAttachmentTypeName) ? "" : "CorporateIdentificationAttachmentTypeName=" + CorporateIdentificationAttachmentTypeName + "&") +
				"IsRequired=" + IsRequired + "&" +
				(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
				(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
				(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
				(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion + "&" +
				"PlaceHolder=PlaceHolder";
		}

		public string ToStringUrl()
		{
			// Removes every slash, the placeholder pair and every ampersand, leaving the path and
			// the key=value pairs run together.
			return ToStringUrlParameters().Replace("/", "")
				.Replace("PlaceHolder=PlaceHolder", "")
				.Replace("&", "");
		}



		public string _ModelName { get { return "CorporateIdentificationAttachmentType"; } }
		public string _TableName { get { return "tbCorporateIdentificationAttachmentType"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCorporateIdentificationAttachmentType] WHERE "; } }

		#region ChildrenTables
		public virtual async Task<ICollection<CorporateIdentificationAttachment>> CorporateIdentificationAttachmentAttachmentTypes(string sqlFilter = "") 
		{
			// sqlFilter is appended directly after the AttachmentType comparison, so a non-empty
			// filter must begin with a connective such as AND. The empty default returns all
			// attachments of this type.
			return await DTO.CorporateIdentificationAttachment("SELECT * FROM [dbo].[vCorporateIdentificationAttachment] WHERE AttachmentType = " + this.EntryID.ToString() + sqlFilter);
		}

		#endregion ChildrenTables




		#region Queries

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page number and size are formatted with the invariant culture, and the user and
			// session IDs are written as quoted literals.
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysPageNo			= {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},
	@SysRowsPerPage		= {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ from ALL only in which navigation
		/// parameter receives id, and they send no paging values.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysFirstRow		= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowLast(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysLastRow			= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysPreviousRow		= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		public static string RowNext(int id, string search = "")
		{
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}',
	@SysSearch			= {Utils.valNull(search)},
	@SysNextRow			= {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}
";
		}
		#endregion Queries

		private static string stringDef = "^5!pnk=BB>Yl^0%2";


		public string CorporateIdentificationAttachmentTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by the static query
		/// builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CorporateIdentificationAttachmentType_Search
	{
		public CorporateIdentificationAttachmentType_Search()
		{
		}
		public string Search()
		{
			// Each filter is appended with its leading comma only when it is non-null, so the EXEC
			// stays well formed when no filter is set. For example, EntryID_1 = 3 alone adds only
			// the @EntryID_1 argument built from "3".
			return $@"
EXEC {SysDataSP} 
	@SysUser			= '{Utils.GetSessionValue(Sessions.UserEntryID)}',
	@SysSessionID		= '{Utils.GetSessionValue(Sessions.SessionID)}'
" +
(EntryID_1 == null ? "" : ",	@EntryID_1					= " + Utils.valNull(EntryID_1.ToString(), true))+
(EntryID_2 == null ? "" : ",	@EntryID_2					= " + Utils.valNull(EntryID_2.ToString(), true)) +
(CorporateIdentificationAttachmentTypeName_1 == null ? "" : ",	@CorporateIdentificationAttachmentTypeName_1					= " + Utils.valNull(CorporateIdentificationAttachmentTypeName_1, false)) +
(IsRequired_1 == null ? "" : ",	@IsRequired_1					= " + Utils.valNull(IsRequired_1.ToString(), true)) +
"";
		}
		private string stringDef = "^5!pnk=BB>Yl^0%2";
		public string CorporateIdentificationAttachmentTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
		/// <summary>
		/// This per-instance name is excluded from MVC model binding by the Bind attribute on the
		/// class, so request data never sets it.
		/// </summary>
		public string SysDataSP { get; set; }
	}
} // namespace ErpWeb.Services.Models
#pragma warning restore 1591
