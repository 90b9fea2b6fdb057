/*
 * Maps one row of tbSelectionPurpose to an object and builds the SQL text used to read it,
 * including a self-reference through ParentFK that links a row to its parent row. Instances render
 * their columns as a parameter string that can nest the whole chain of parent rows. They load
 * related rows: the parent lazily through a cached property, and children, payments and selection
 * rows through async DTO queries keyed on EntryID. The static helpers and SelectionPurpose_Search
 * build EXEC statements for the procedure named in SysDataSP, starting with session-derived values
 * and then adding paging, navigation or search criteria.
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

	[Table("tbSelectionPurpose", Schema = "dbo")]
	public partial class SelectionPurpose {

		public string _ModelName { get { return "SelectionPurpose"; } }
		public string _TableName { get { return "tbSelectionPurpose"; } }
		public string _SelectSQL { get { return "select * from [tbSelectionPurpose]"; } }

		public override string ToString() {
			// Uses the parameter string without parents, so only the ParentFK number appears; "/"
			// becomes "-", "§" becomes an apostrophe, and every "&" is removed.
			return ToStringUrlParameters().Replace("/", "-").Replace("§", "'").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true) {
			// Unlike ToString, this defaults to withParents true, so the output embeds each
			// ancestor's parameter string and loads the parent chain through
			// SelectionPurposeParentFK. Quotes are escaped with a backslash first. Then "<br>"
			// becomes backslash-n before real newlines become "<br>", in that order so the two
			// steps do not undo each other.
			return ToStringUrlParameters(withParents).Replace("/", "-").Replace("§", "'").Replace("\"", "\\\"").Replace("<br>", "\\n").Replace("\n", "<br>");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			// Every pair ends with "&", the final SysRef pair included. For ParentFK, null adds
			// nothing. With ParentFK = 3 and withParents false, it adds "ParentFK=3&". With
			// withParents true, it adds "SelectionPurposeParentFK=" plus the parent's own string,
			// built with withParents still true, e.g.
			// "SelectionPurposeParentFK=/?EntryID=3&SelectionPurposeName=Root&...&", repeating up
			// to a row whose ParentFK is null. The parent row must exist, since its method is
			// called on what the lazy property returns.
			return "/" +
				((EntryID >= 1) ? "?EntryID=" + EntryID + "&" : "id=undefined&") +
				(string.IsNullOrEmpty(SelectionPurposeName) ? "SelectionPurposeName=undefined&" : "SelectionPurposeName=" + SelectionPurposeName + "&") +
				((ParentFK == null) ? "" : ((withParents) ? "SelectionPurposeParentFK=" + SelectionPurposeParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK + "&")) +
				(!CreatedBy.HasValue ? "CreatedBy=undefined&" : "CreatedBy=" + CreatedBy + "&") +
				(!CreatedOn.HasValue ? "CreatedOn=undefined&" : "CreatedOn=" + CreatedOn + "&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=undefined&" : "UpdatedBy=" + UpdatedBy + "&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=undefined&" : "UpdatedOn=" + UpdatedOn + "&") +
				"IsDeleted=" + IsDeleted + "&" +
				"SysRowVersion=" + SysRowVersion + "&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=undefined&" : "SysRef=" + SysRef + "&") +
				"";
		}

		public string ToStringUrl() {
			// Uses the parameter string without parents and removes every "/", "?" and "&", so
			// pairs run together.
			return ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", "");
		}

		/// <summary>
		/// One to many - return null if no items have been added
		/// </summary>
		public virtual async Task<ICollection<IcePayment>> IcePaymentSelectionPurposeFKs(string sqlFilter = "") {
			// Fills the {id} and {tablename} placeholders and appends the filter after the WHERE
			// clause on this row's EntryID. sqlFilter must not be null and must be text that can
			// follow a WHERE condition; an empty result comes back as null.
			sqlFilter = sqlFilter.Replace("{id}", EntryID.ToString()).Replace("{tablename}", "tbSelectionPurpose");
			var data = await DTO.IcePayment("select * from [tbIcePayment] where [SelectionPurposeFK] = " + EntryID + " " + sqlFilter);
			return (data == null || data.Count == 0) ? null : data;
		}

		/// <summary>
		/// One to many - return null if no items have been added
		/// </summary>
		public virtual async Task<ICollection<SelectionPurpose>> SelectionPurposeParentFKs(string sqlFilter = "") {
			sqlFilter = sqlFilter.Replace("{id}", EntryID.ToString()).Replace("{tablename}", "tbSelectionPurpose");
			// Loads the children in the self-reference: rows whose ParentFK equals this EntryID,
			// the reverse direction of SelectionPurposeParentFK.
			var data = await DTO.SelectionPurpose("select * from [tbSelectionPurpose] where [ParentFK] = " + EntryID + " " + sqlFilter);
			return (data == null || data.Count == 0) ? null : data;
		}

		/// <summary>
		/// One to many - return null if no items have been added
		/// </summary>
		public virtual async Task<ICollection<SelectionRows>> SelectionRowsSelectionPurposeFKs(string sqlFilter = "") {
			sqlFilter = sqlFilter.Replace("{id}", EntryID.ToString()).Replace("{tablename}", "tbSelectionPurpose");
			// Loads selection rows that point here through SelectionPurposeFK; a null return means
			// there are none.
			var data = await DTO.SelectionRows("select * from [tbSelectionRows] where [SelectionPurposeFK] = " + EntryID + " " + sqlFilter);
			return (data == null || data.Count == 0) ? null : data;
		}

		/// <summary>
		/// One to many - return null if no items have been added
		/// </summary>
		public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentSelectionPurposeFKs(string sqlFilter = "") {
			sqlFilter = sqlFilter.Replace("{id}", EntryID.ToString()).Replace("{tablename}", "tbSelectionPurpose");
			// Loads written payments whose SelectionPurposeFK is this EntryID, with the same
			// filter rules and the same null-for-empty result as the other loaders.
			var data = await DTO.WsWrittenPayment("select * from [tbWsWrittenPayment] where [SelectionPurposeFK] = " + EntryID + " " + sqlFilter);
			return (data == null || data.Count == 0) ? null : data;
		}

		/// <summary>
		/// Holds the parent row, filled on the first read of SelectionPurposeParentFK and not reset
		/// afterwards, so ParentFK should be set before that first read.
		/// </summary>
		private SelectionPurpose _SelectionPurposeParentFK;
		/// <summary>
		/// Many to one
		/// </summary>
		[ForeignKey("ParentFK"), InverseProperty("SelectionPurposeParentFKs")]
		public virtual SelectionPurpose SelectionPurposeParentFK {
			// With no ParentFK it returns null without touching the cache. Otherwise the first
			// read runs a synchronous DTO.SelectionPurpose_X query for the row whose EntryID
			// equals ParentFK and keeps the first match. If no row is found, the field stays null,
			// so each later read queries again.
			get { return ParentFK.HasValue ? _SelectionPurposeParentFK ?? (_SelectionPurposeParentFK = DTO.SelectionPurpose_X("select top (1) * from [tbSelectionPurpose] where [EntryID] = " + ParentFK).FirstOrDefault()) : null; }
		}

		/// <summary>
		/// Static, so every instance and every ALL and Row* call share one procedure name until it
		/// is reassigned.
		/// </summary>
		private static string _SysDataSP = "spSysDataSelect_Core_SelectionPurpose";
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
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Null means the row has no parent: no parent pair appears in the parameter string, and
		/// SelectionPurposeParentFK returns null.
		/// </summary>
		public int? ParentFK { get; set; }
		public string SelectionPurposeName { get; set; }
		/// <summary>
		/// Written last in the parameter string, as "undefined" when null or empty.
		/// </summary>
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SelectionPurpose_Search {

		public string Search() {
			return "EXEC " + SysDataSP +
				" @_LoginFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
				", @_Flag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
				((EntryID_1 == null) ? "" : ", @_EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				((EntryID_2 == null) ? "" : ", @_EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				((SelectionPurposeName_1 == null) ? "" : ", @_SelectionPurposeName_1 = " + MyCode.Utils.valNull(SelectionPurposeName_1, false)) +
				((ParentFK_1 == null) ? "" : ", @_ParentFK_1 = " + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
				((ParentFK_2 == null) ? "" : ", @_ParentFK_2 = " + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
				"";
		}

		/// <summary>
		/// This is an instance field, and the Bind attribute keeps model binding from filling it
		/// from request data, so only code chooses the procedure Search executes.
		/// </summary>
		private string _SysDataSP = "spSysDataSelect_Core_SelectionPurpose";
		public string SysDataSP {  // provide alternative SP for sorting / filtering on column value:
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? ParentFK_2 { get; set; }
		public string SelectionPurposeName_1 { get; set; }
	}
}
