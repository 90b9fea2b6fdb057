/*
 * Maps one row of tbCmsValueAttachmentType to an object and builds the SQL text used to read it.
 * Instances render their columns as one parameter string, which ToString, ToStringJson and
 * ToStringUrl reshape by replacing characters, and they load child tbCmsValueAttachment rows
 * through DTO. The static helpers and the separate CmsValueAttachmentType_Search class each build
 * an EXEC statement for the procedure held in SysDataSP. Each statement passes session-derived
 * values first, then paging, row-navigation or search-criteria parameters.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services;
using MyCode=ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {

	[Table("tbCmsValueAttachmentType", Schema = "dbo")]
	public partial class CmsValueAttachmentType {

		public string _ModelName { get { return "CmsValueAttachmentType"; } }
		public string _TableName { get { return "tbCmsValueAttachmentType"; } }
		public string _SelectSQL { get { return "select * from [tbCmsValueAttachmentType]"; } }

		public override string ToString() {
			// Takes the parameter string, turns each "/" into "-" (slashes inside dates too) and
			// each "§" into an apostrophe, and drops every "&". So
			// "/?EntryID=5&CmsValueAttachmentTypeName=Doc&..." becomes
			// "-?EntryID=5CmsValueAttachmentTypeName=Doc...", with no separators between pairs.
			return ToStringUrlParameters().Replace("/", "-").Replace("§", "'").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true) {
			// Escapes double quotes with a backslash, then rewrites line breaks in this order:
			// each existing "<br>" becomes the two characters backslash and n, and only then does
			// each real newline become "<br>". Because of this order the second step cannot undo
			// the first, so "a<br>b", a newline, "c" ends as "a\nb<br>c" with a literal backslash.
			return ToStringUrlParameters(withParents).Replace("/", "-").Replace("§", "'").Replace("\"", "\\\"").Replace("<br>", "\\n").Replace("\n", "<br>");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			// Builds name=value pairs joined by "&", writing "undefined" for an empty name or a
			// missing nullable value. A row with EntryID of 1 or more starts "/?EntryID=5&";
			// otherwise the text starts "/id=undefined&" with no "?". Booleans print as True or
			// False, dates use the current culture's format, and values are inserted without
			// encoding.
			return "/" +
				((EntryID >= 1) ? "?EntryID=" + EntryID + "&" : "id=undefined&") +
				(string.IsNullOrEmpty(CmsValueAttachmentTypeName) ? "CmsValueAttachmentTypeName=undefined&" : "CmsValueAttachmentTypeName=" + CmsValueAttachmentTypeName + "&") +
				"IsRequired=" + IsRequired + "&" +
				(!CreatedBy.HasValue ? "CreatedBy=undefined&" : "CreatedBy=" + CreatedBy + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=undefined&" : "CreatedOn=" + CreatedOn + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=undefined&" : "UpdatedBy=" + UpdatedBy + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=undefined&" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion +
				"";
		}

		public string ToStringUrl() {
			// Strips every "/", "?" and "&" from the parameter string, so pairs run together and
			// slashes inside dates disappear as well.
			return ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", "");
		}

		/// <summary>
		/// One to many - return null if no items have been added
		/// </summary>
		public virtual async Task<ICollection<CmsValueAttachment>> CmsValueAttachmentAttachmentTypes(string sqlFilter = "") {
			// sqlFilter is appended after the WHERE clause, so it must begin with text that can
			// follow it, such as "and ..." or "order by ...". Its {id} and {tablename}
			// placeholders are filled first, and a null sqlFilter throws on Replace.
			sqlFilter = sqlFilter.Replace("{id}", EntryID.ToString()).Replace("{tablename}", "tbCmsValueAttachmentType");
			var data = await DTO.CmsValueAttachment("select * from [tbCmsValueAttachment] where [AttachmentTypeFK] = " + EntryID + " " + sqlFilter);
			// An empty result becomes null, so callers test for null rather than for Count == 0.
			return (data == null || data.Count == 0) ? null : data;
		}

		/// <summary>
		/// Static, so one value is shared by every instance and by every ALL and Row* call;
		/// assigning it switches the procedure for all later statements.
		/// </summary>
		private static string _SysDataSP = "spSysDataSelect_Core_CmsValueAttachmentType";
		public static string SysDataSP {  // provide alternative SP for sorting / filtering on column value:
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				", @_Search = " + MyCode.Utils.valNull(search) +
				", @_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				", @_Search = " + MyCode.Utils.valNull(search) +
				", @_RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				", @_Search = " + MyCode.Utils.valNull(search) +
				", @_RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				", @_Search = " + MyCode.Utils.valNull(search) +
				", @_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				", @_Search = " + MyCode.Utils.valNull(search) +
				", @_RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public string CmsValueAttachmentTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CmsValueAttachmentType_Search {

		public string Search() {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				((EntryID_1 == null) ? "" : ", @_EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				((EntryID_2 == null) ? "" : ", @_EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				((CmsValueAttachmentTypeName_1 == null) ? "" : ", @_CmsValueAttachmentTypeName_1 = " + MyCode.Utils.valNull(CmsValueAttachmentTypeName_1, false)) +
				((IsRequired_1 == null) ? "" : ", @_IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true)) +
				"";
		}

		/// <summary>
		/// This is an instance field, unlike the static one in CmsValueAttachmentType. The Bind
		/// attribute keeps MVC model binding from filling SysDataSP from request data, so only code
		/// can change which procedure Search calls.
		/// </summary>
		private string _SysDataSP = "spSysDataSelect_Core_CmsValueAttachmentType";
		public string SysDataSP {  // provide alternative SP for sorting / filtering on column value:
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string CmsValueAttachmentTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
	}
}
