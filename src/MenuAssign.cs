/*
 * Holds one menu-assignment row mapped to dbo.tbMenuAssign and loads its role and menu parents on
 * demand by sending plain SELECT text through DTO. ToStringUrlParameters builds a marked-up field
 * string, and ToString, ToStringJson and ToStringUrl each rewrite those markers in their own way.
 * The static ALL and Row methods only build EXEC text for spSysData_MenuAssign, led by the
 * session's user and session IDs; running that text is up to the caller.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbMenuAssign", Schema = "dbo")]
	public class MenuAssign
	{
		#region Main columns

		public int EntryID { get; set; }
		public int ACLRoleFK { get; set; }
		public int? ObjectMenuFK { get; set; }
		public string Notes { get; set; }

		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }

		// sys
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		// Columns that CRUD_MenuAssign.cs reads and writes and no file declared.
		public int? StaffEntryId { get; set; }
		public bool? IsActive { get; set; }
		public int? ModifiedBy { get; set; }
		public DateTime? ModifiedOn { get; set; }

		#endregion

		#region Navigating Relationships

		/// <summary>
		/// Cache behind ACLRoleACLRoleFK: the first read with ACLRoleFK of 1 or more queries
		/// tbACLRole and keeps the row here. If no row matches, FirstOrDefault yields null, nothing
		/// is kept, and each later read queries again. Changing ACLRoleFK does not reset this
		/// field.
		/// </summary>
		ACLRole __ACLRole;
		[ForeignKey("ACLRoleFK")]
		[InverseProperty("MenuAssignACLRoleFKs")]
		public virtual ACLRole ACLRoleACLRoleFK { get { if (ACLRoleFK >= 1) return (__ACLRole == null ? __ACLRole = DTO.ACLRole_X("SELECT * FROM tbACLRole WHERE EntryID = " + ACLRoleFK).FirstOrDefault() : __ACLRole); else return null; } }

		/// <summary>
		/// Same on-demand cache for the menu parent, guarded by ObjectMenuFK having a value instead
		/// of by a lower bound.
		/// </summary>
		ObjectMenu __ObjectMenu;
		[ForeignKey("ObjectMenuFK")]
		[InverseProperty("MenuAssignObjectMenuFKs")]
		public virtual ObjectMenu ObjectMenuObjectMenuFK { get { if (ObjectMenuFK.HasValue) return (__ObjectMenu == null ? __ObjectMenu = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE EntryID = " + ObjectMenuFK).FirstOrDefault() : __ObjectMenu); else return null; } }

		#endregion

		#region ToString

		public override string ToString()
		{
			// Rewrites '|amp;' to '&' first, then the leading '||' to '?', then drops the
			// remaining '|', so '||EntryID=5|amp;' becomes '?EntryID=5&'.
			return ToStringUrlParameters().Replace("|amp;", "&").Replace("||", "?").Replace("|", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Includes parents by default and escapes double quotes for use inside a JSON string.
			// Unlike ToString it never strips single '|', so line feeds turned into '|' stay in
			// the result.
			return ToStringUrlParameters(withParents).Replace("|amp;", "&").Replace("||", "?").Replace("\"", "\\\"").Replace("\r", "").Replace("\n", "|");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each present value is followed by '|' and each field ends in 'amp;', so '|amp;'
			// forms only after a value, while an empty field leaves 'Name=amp;'. ACLRoleFK below 1
			// and a null ObjectMenuFK drop the whole pair. With withParents, the parent's own
			// marked string, including its leading '||', replaces the key number. EntryID 5 and
			// ACLRoleFK 2 start as '||EntryID=5|amp;ACLRoleFK=2|amp;'.
			return "||" + 
			"EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "|") + "amp;" + 
			(ACLRoleFK < 1 ? "" : "ACLRoleFK=" + (withParents ? ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "|" : "" + ACLRoleFK.ToString() + "|") + "amp;") + 
			(!ObjectMenuFK.HasValue ? "" : "ObjectMenuFK=" + (withParents ? ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + "|" : "" + ObjectMenuFK.ToString() + "|") + "amp;") + 
			"Notes=" + (string.IsNullOrEmpty(Notes) ? "" :  Notes + "|") + "amp;" + 
			"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "|") + "amp;" + 
			"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "|") + "amp;" + 
			"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "|") + "amp;" + 
			"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "|") + "amp;" + 
			"IsDeleted=" + IsDeleted + "|" + "amp;" + 
			"SysRowVersion=" + SysRowVersion + "|" + "amp;" + 
			"SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" :  SysRef + "|") + "amp;";
		}

		public string ToStringUrl()
		{
			// Strips every marker without adding separators, so fields run together, e.g.
			// 'EntryID=5ACLRoleFK=2'.
			return ToStringUrlParameters().Replace("||", "").Replace("amp;", "").Replace("|","");
		}

		#endregion

		#region Model properties

		private static string SysDataSP = "spSysData_MenuAssign";

		public string _ModelName { get { return "MenuAssign"; } }
		public string _TableName { get { return "Base_tbMenuAssign"; } }
		public string _SelectSQL { get { return "SELECT * FROM Ext_tbMenuAssign WITH(NOLOCK) WHERE "; } }

		#endregion

		#region SearchAll

		/// <summary>
		/// The user ID goes in as returned, while the session ID passes through
		/// SingleQuotesExceptNull. Page numbers use invariant culture, so no locale grouping
		/// reaches the SQL.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = {Utils.valNull(search)}, @ForceRowFK = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = {Utils.valNull(search)}, @LastRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = {Utils.valNull(search)}, @PreviousRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $@"EXEC {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID,"")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,""))}, @Search = {Utils.valNull(search)}, @NextRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		#endregion
	}
}
