/*
 * Models a tbAgentRole row and renders its columns as quoted key/value text, which ToString,
 * ToStringJson and ToStringUrl each reshape by string replacement. It also loads child
 * CourierAgent rows through DTO, and builds EXEC statements for a search procedure used for paging
 * and for first, last, previous and next row navigation. All the static builders read one shared
 * procedure name, so setting SysDataSP changes every later call in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
	[Table("tbAgentRole", Schema = "dbo")]
	public partial class AgentRole
	{	
		#region Init
		public AgentRole() { }
		#region _ModelName
		public string _ModelName { get { return "AgentRole"; } }
		#endregion
		#region _TableName
		public string _TableName { get { return "tbAgentRole"; } }
		#endregion
		#region _SelectSQL
		public string _SelectSQL { 
			get { return "SELECT * FROM tbAgentRole"; }
		}
		#endregion
		/// <summary>
		/// Strips every quote and comma from ToStringUrlParameters, leaving space-separated pieces;
		/// EntryID 3 and AgentRoleName "Admin" give " __KeyValue:3 AgentRoleName:Admin
		/// __CreatedBy__isNull: true ...".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace(@"""", "").Replace(@"""", "").Replace(",", "");} 
		/// <summary>
		/// Removes all quotes, then wraps every colon as ":" and every comma as ",", so ",
		/// __KeyValue:3, AgentRoleName:Admin" becomes "," __KeyValue":"3"," AgentRoleName":"Admin".
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace(@"""", "").Replace(@"""", "").Replace(":", @""":""").Replace(",", @""",""").Replace(" ", " ");
        }
		/// <summary>
		/// Each column adds `, "Name":"value"`, or `, "__Name__isNull": true` when it is null or
		/// empty; the key appears as __KeyValue only when EntryID is at least 1. Dates use the
		/// current culture's format, and the lone leading quote is discarded by the callers' quote
		/// stripping.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
	 	{
	 		return string.Concat(@"""" // Normally Skipped
			, EntryID >= 1 ? ", \"__KeyValue\":\"" + EntryID.ToString() + @"""" : ""
			, String.IsNullOrEmpty(AgentRoleName) ? ", \"__AgentRoleName__isNull\": true" : ", \"AgentRoleName\":\"" + AgentRoleName + @""""
			, ! CreatedBy.HasValue ? ", \"__CreatedBy__isNull\": true" : ", \"CreatedBy\":\"" + CreatedBy.ToString() + @""""
			, ! CreatedOn.HasValue ? ", \"__CreatedOn__isNull\": true" : ", \"CreatedOn\":\"" + CreatedOn.ToString() + @""""
			, ! UpdatedBy.HasValue ? ", \"__UpdatedBy__isNull\": true" : ", \"UpdatedBy\":\"" + UpdatedBy.ToString() + @""""
			, ! UpdatedOn.HasValue ? ", \"__UpdatedOn__isNull\": true" : ", \"UpdatedOn\":\"" + UpdatedOn.ToString() + @""""
			, @", isDeleted: """, IsDeleted.ToString()
			, @""", SysrowVersion: """, SysRowVersion.ToString()
			, @"""");
	 	}
		/// <summary>
		/// Removing `, "` before the quotes joins the pieces with no separator, so EntryID 3 and
		/// name "Admin" start as "__KeyValue:3AgentRoleName:Admin".
		/// </summary>
		public string ToStringUrl()
	 	{
	 		return this.ToStringUrlParameters().Replace(", \"", "").Replace(@"""", "").Replace(",", "");
		}
		#region _Children

		#region CourierAgentAgentRoleFKs

		/// <summary>
		/// sqlFilter is appended right after the key number, so it must begin with a space, as in "
		/// AND IsDeleted = 0". Each call runs the query again through DTO.CourierAgent.
		/// </summary>
		public virtual async Task<ICollection<CourierAgent>> CourierAgentAgentRoleFKs(string sqlFilter = "")
		{
			ICollection<CourierAgent> items = await DTO.CourierAgent("SELECT * FROM tbCourierAgent WHERE [AgentRoleFK] = " + this.EntryID.ToString() + sqlFilter);
			return items;
		}
		
		#endregion

		#endregion
		#endregion
		#region Static

		/// <summary>
		/// Static and shared by ALL and the Row builders; its getter is private, so outside code
		/// can replace the name but not read it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value;} }
		private static string _SysDataSP = "SysAppAgentRole_Search2Json";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @PageNo=", pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture),
				", @PageSize=", pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the final parameter name,
		/// which tells the procedure which navigation to perform around id.
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowFirst=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}

		public static string RowLast(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowLast=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}

		public static string RowPrevious(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowPrevious=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}

		public static string RowNext(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowNext=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endregion

		public string AgentRoleName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 means the row has no key, and ToStringUrlParameters then leaves out
		/// __KeyValue.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	} // end class AgentRole
} // end namespace
