/*
 * Maps the dbo.tbMeetingRole table to an entity and builds SQL text for the stored procedure named
 * by SysDataSP. MeetingRole flattens its fields into an ampersand-joined key=value string, and
 * ToString, ToStringJson and ToStringUrl post-process that string. Its static builders return
 * "exec" statements for paging and for first, last, previous and next row navigation.
 * MeetingRole_Search turns optional range filters into the same kind of call. Every builder passes
 * '0', then the session user entry id, then the session id, each defaulting to "1".
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode.Model;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	[Table("tbMeetingRole", Schema = "dbo")]
	
	public class MeetingRole
	{
		public string _ModelName { get { return "MeetingRole"; } }
		public string _TableName { get { return "tbMeetingRole"; } }
		public string _SelectSQL { get { return $@"exec tbMeetingRole_Select '0', '0','0' "; } }

		/// <summary>
		/// Removes the zero markers, so an unsaved row (EntryID 0) yields
		/// "&amp;MeetingRoleName=..." with no EntryID key.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("?", "&").Replace("newId=0", "").Replace("&EntryID=0", "").Replace("EntryID=0", "").Replace("?&", "?").Replace("?<br>", "").Replace("&<br>", ""); }
		/// <summary>
		/// Also backslash-escapes double and single quotes so the text can sit inside a quoted
		/// script string.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "&").Replace("newId=0", "").Replace("&EntryID=0", "").Replace("EntryID=0", "").Replace("?&", "?").Replace("/<br>", "").Replace("&<br>", "").Replace("\"", "\\\"").Replace("'", "\\\'"); }
		/// <summary>
		/// Values that are null, or an EntryID below 1, are written as "=0" so every key is always
		/// present, and the string ends with "&lt;br&gt;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $@"&EntryID={(EntryID >= 1 ? $"{EntryID}" : "0")}" +
			$@"{(String.IsNullOrEmpty(MeetingRoleName) ? $@"&MeetingRoleName=0" : $@"&MeetingRoleName={MeetingRoleName}" )}" +
			$@"{(CreatedBy == null ? $@"&CreatedBy=0" : $@"&CreatedBy={CreatedBy}" )}" +
			$@"{(CreatedOn == null ? $@"&CreatedOn=0" : $@"&CreatedOn={CreatedOn}" )}" +
			$@"{(UpdatedBy == null ? $@"&UpdatedBy=0" : $@"&UpdatedBy={UpdatedBy}" )}" +
			$@"{(UpdatedOn == null ? $@"&UpdatedOn=0" : $@"&UpdatedOn={UpdatedOn}" )}" +
			$@"&IsDeleted={IsDeleted}" +
			$@"&SysRowVersion={SysRowVersion}" +
			$@"<br>";
		}
		public string ToStringUrl() {return ToStringUrlParameters(false).Replace("?", "").Replace("&newText","?newId").Replace("&EntryID=0", "").Replace("EntryID=0", ""); }


		/// <summary>
		/// Loads tbMeetingRoles rows whose MeetingRoleFK equals this EntryID. sqlFilter is appended
		/// right after the WHERE condition, so it must begin with a connector such as " AND ".
		/// </summary>
		public virtual async Task<ICollection<MeetingRoles>> MeetingRolesMeetingRoleFKs(string sqlFilter = "") { ICollection<MeetingRoles> list = DTO.MeetingRoles(await MyCode.Utils.V("SELECT * FROM [dbo].[tbMeetingRoles] WHERE tbMeetingRoles.MeetingRoleFK =@EntryID" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); return list; }

		public int EntryID { get; set; }
		public string MeetingRoleName { get; set; }
		public Int32? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public Int32? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public Boolean IsDeleted { get; set; }
		public Int64 SysRowVersion { get; set; }


		private static string _SysDataSP = "tbMeetingRole_Select";
		/// <summary>
		/// The field is static, so a value set here changes the procedure called by all later ALL
		/// and Row* calls. The getter is private, so only this class reads it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Splits on dots, strips existing brackets, doubles any "]" and re-brackets each part, so
		/// "dbo.tbMeetingRole_Select" becomes "[dbo].[tbMeetingRole_Select]".
		/// </summary>
		private static string QuoteName(string name)
		{
			return string.Join(".", Array.ConvertAll(name.Split('.'), p => "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
		}

		/// <summary>
		/// pageNo and pageSize are formatted with the invariant culture so digits never carry
		/// culture-specific formatting.
		/// </summary>
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'	, @Search={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search="")
		{
			// @RowIndex=1 asks for the first row; RowLast sends -1 for the last row.
			return $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'	, @Search={Utils.valNull(search)}, @RowIndex= 1, @EntryID= {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search="")
		{
			return $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'	, @Search={Utils.valNull(search)}, @RowIndex=-1, @EntryID= {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search="")
		{
			// @RowStep moves relative to the row given by id: -1 goes to the previous row and 1
			// (in RowNext) to the next.
			return $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'	, @Search={Utils.valNull(search)}, @RowStep=-1, @EntryID= {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search="")
		{
			return $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'	, @Search={Utils.valNull(search)}, @RowStep= 1, @EntryID= {id.ToString(CultureInfo.InvariantCulture)}";
		}

	}
	/// <summary>
	/// Excluded from MVC model binding, so request data cannot set the procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class MeetingRole_Search
	{
    private string _SysDataSP = "tbMeetingRole_Select";
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string MeetingRoleName_1 { get; set; }
		public string MeetingRoleName_2 { get; set; }

		private static string QuoteName(string name)
		{
			return string.Join(".", Array.ConvertAll(name.Split('.'), p => "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
		}

		public string Search()
		{

			// Each filter is added only when set. A null string is omitted but an empty string is
			// still sent; setting only EntryID_1 adds just ", @EntryID_1=...". Utils.valNull gets
			// true for id values and false for names.
			string sql = $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'" +
            (!EntryID_1.HasValue ?  "" : $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}") +
            (!EntryID_2.HasValue ?  "" : $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}") +
            (MeetingRoleName_1 == null ?  "" : $", @MeetingRoleName_1={Utils.valNull(MeetingRoleName_1, false)}") +
            (MeetingRoleName_2 == null ?  "" : $", @MeetingRoleName_2={Utils.valNull(MeetingRoleName_2, false)}") +
      "";

			return sql;
		}
	

	}
	

}
