/*
 * Maps the tbUserGroup table to an object that can write itself out as URL-style or JSON-like
 * text, load its parent group and its child rows, and build exec strings for sp_UserGroup_Search.
 * The parent and child lookups are plain SELECT texts passed to the DTO reader methods, keyed on
 * EntryID or ParentFK. The static listing and row builders share one prefix: SysDataSP, @Option_FK
 * = 0, the session's user entry id and session id, and the search text passed through valNull.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Linq.Expressions;
namespace ErpWeb.Services.Models
{
	// ---------------------------------------
	// table: tbUserGroup
	[Table("tbUserGroup", Schema = "dbo")]
	public partial class UserGroup
	{
		public string _ModelName { get { return "UserGroup"; } }
		public string _TableName { get { return "tbUserGroup"; } }
		public string _SelectSQL { get { return "SELECT * from UserGroup" ; } }
		/// <summary>
		/// The id of the group of the IT users (CRUD.EmergencyReportAttachmentType.cs). A hidden value of the program: declared only so that its
		/// callers compile; it is not in this repository, so it throws when read.
		/// </summary>
		public static int ItUsers { get { throw global::A.OTWB.Hidden(); } }

		public override string ToString(){
			// Doubles every ampersand of the URL form, so "?EntryID=5&GroupName=A&" becomes
			// "?EntryID=5&&GroupName=A&&". Parents are not expanded, because withParents defaults
			// to false.
			return ToStringUrlParameters().Replace("&", "&&");
		}
		public string ToStringJson(bool withParents = true){
			// withParents defaults to true here, so the parent chain is spliced in. Ampersands are
			// doubled before "=" becomes ":" and "?" becomes an opening brace, so
			// "?EntryID=5&GroupName=A&" turns into {"EntryID":"5&&GroupName":"A&&. A nested
			// parent's own leading "?" also becomes a brace, and square brackets get quotes around
			// them.
			return ToStringUrlParameters(withParents).Replace("&", "&&").Replace("=", "\":\"").Replace("?", "{\"").Replace("\"\"", "\"").Replace("[", "\"[").Replace("]", "]\"");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every column except EntryID and ParentFK is always written, with an empty value when
			// null or empty, so the key list stays fixed. EntryID is written only when it is 1 or
			// more. With withParents true, ParentFK is replaced by the parent's own string, which
			// loads the parent and repeats up the chain until a group has a null ParentFK. Dates
			// use the current culture's format, and IsDeleted prints True or False.
			return 
				  "?"
				+ ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "")
				+ (ParentFK == null ? "" : !withParents ? "ParentFK=" + ParentFK.ToString() + "&" : UserGroupParentFK.ToStringUrlParameters(withParents) + "&")
				+ (String.IsNullOrEmpty(GroupName) ? "GroupName=&" : "GroupName=" + GroupName + "&")
				+ (String.IsNullOrEmpty(Email) ? "Email=&" : "Email=" + Email + "&")
				+ (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
			;
		}
		public string ToStringUrl(){
			// Strips every "?" and "&", so the pairs run together: "?EntryID=5&GroupName=A&" gives
			// "EntryID=5GroupName=A".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		// Parents:
		private UserGroup _UserGroupParentFK;
		/// <summary>
		/// The attributes tie this navigation to ParentFK and to the UserGroupParentFKs children.
		/// The getter fetches the parent itself with a query on EntryID.
		/// </summary>
		[ForeignKey("ParentFK")]
		[InverseProperty("UserGroupParentFKs")]
		public virtual UserGroup UserGroupParentFK
		{
			get{
				// The parent is queried once and kept in _UserGroupParentFK. If no row matches,
				// FirstOrDefault leaves the field null, so the next read queries again.
				if (ParentFK != null && _UserGroupParentFK == null){
					_UserGroupParentFK = ErpWeb.Services.Models.DTO.UserGroup_X("SELECT * FROM tbUserGroup WHERE tbUserGroup.EntryID = " + ParentFK.ToString()).FirstOrDefault();
				}
				// A null ParentFK gives null even while an earlier parent is still cached.
				return ParentFK == null ? null : _UserGroupParentFK;
			}
		}


		// Child-table datasets:
		public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesUserGroupFKs(String sqlFilter = ""){
			// Each child method selects the rows of one table whose foreign-key column equals this
			// EntryID. A non-empty sqlFilter is appended in parentheses: EntryID 7 with "IsDeleted
			// = 0" gives "... WHERE Tablefk.UserGroupFK = 7 AND (IsDeleted = 0)".
			return DTO.BroadcastMessages_X("SELECT * FROM tbBroadcastMessages Tablefk WHERE Tablefk.UserGroupFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsUserGroupFKs(String sqlFilter = ""){
			return DTO.BroadcastObjects_X("SELECT * FROM tbBroadcastObjects Tablefk WHERE Tablefk.UserGroupFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		public virtual async Task<ICollection<Course>> CourseTargetGroupFKs(String sqlFilter = ""){
			// Courses are matched on TargetGroupFK.
			return DTO.Course_X("SELECT * FROM tbCourse Tablefk WHERE Tablefk.TargetGroupFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		public virtual async Task<ICollection<GroupMembers>> GroupMembersUserGroupFKs(String sqlFilter = ""){
			return DTO.GroupMembers_X("SELECT * FROM tbGroupMembers Tablefk WHERE Tablefk.UserGroupFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		public virtual async Task<ICollection<ScheduledReport>> ScheduledReportGroupRecipientFKs(String sqlFilter = ""){
			// Scheduled reports are matched on GroupRecipientFK.
			return DTO.ScheduledReport_X("SELECT * FROM tbScheduledReport Tablefk WHERE Tablefk.GroupRecipientFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		public virtual async Task<ICollection<UserGroup>> UserGroupParentFKs(String sqlFilter = ""){
			// The reverse of UserGroupParentFK: returns the groups whose ParentFK is this group's
			// EntryID.
			return DTO.UserGroup_X("SELECT * FROM tbUserGroup Tablefk WHERE Tablefk.ParentFK = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}


		// ---------------------------------
		// LoadSP showListings:

		public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page number and size are written with the invariant culture; the defaults ask for
			// page 1 of 25 rows.
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				  + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				  + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			;
		}

		// ---------------------------------
		// LoadSP rowFind:

		public static String RowFirst(int id, String search = "")
		{
			// The row builders send one id together with the search text. They differ only in the
			// name of the parameter that carries the id.
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				  + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			;
		}
		public static String RowLast(int id, String search = "")
		{
			// Same as RowFirst, but the id goes in @EntryID_L.
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				  + ",@EntryID_L = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			;
		}
		public static String RowPrevious(int id, String search = "")
		{
			// The id goes in @EntryID_P.
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				  + ",@EntryID_P = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			;
		}
		public static String RowNext(int id, String search = "")
		{
			// The id goes in @EntryID_N.
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				  + ",@EntryID_N = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string Email { get; set; }
		/// <summary>
		/// Values below 1 are left out of ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		public string GroupName { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Drives the lazy parent load and the ParentFK part of the URL form.
		/// </summary>
		public int? ParentFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
