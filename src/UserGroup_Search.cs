/*
 * Builds the text of a T-SQL exec call to the sp_UserGroup_Search stored procedure, prefixed by
 * SysDataSP. The session supplies the user and session IDs, and filter properties add parameters
 * only when set. MVC model binding skips SysDataSP, so server code must assign it before calling
 * Search.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class UserGroup_Search
	{
		public UserGroup_Search(){}

		/// <summary>
		/// Returns only the command string and does not execute it. If SysDataSP is null the prefix
		/// is empty and the string starts with " exec .sp_UserGroup_Search".
		/// </summary>
		public String Search()
		{
			// With only EntryID_1 = 5 set, the session parameters are followed by ", @EntryID_1 =
			// " and valNull("5", true).
			return
			" exec " + SysDataSP + ".sp_UserGroup_Search "
				  + " @Option_FK = 0 "
				  + ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				  + ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				  + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				  + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				  + (ParentFK_1 == null ? "" : ", @ParentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true))
				  + (ParentFK_2 == null ? "" : ", @ParentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true))
				  + (GroupName_1 == null ? "" : ", @GroupName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(GroupName_1))
				  + (Email_1 == null ? "" : ", @Email_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Email_1))
			;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Email_1 { get; set; }
		/// <summary>
		/// A null value leaves this parameter out of the call entirely.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string GroupName_1 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? ParentFK_2 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
