namespace ErpWeb.Services.Models
{
	using System.Linq;
	using ErpWeb.Services.MyCode;
	using ErpWeb.Services;
	using System;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using System.Diagnostics;
	using Newtonsoft.Json;
	using System.Globalization;

	[Table("tbEmployeeQueryResponse", Schema = "dbo")]
	public partial class EmployeeQueryResponse
	{
		public EmployeeQueryResponse()
		{
		}
		#if REPEAT // built in Generated_EmployeeQueryResponse.cs
		public string _ModelName { get { return "EmployeeQueryResponse"; } }
		public string _TableName { get { return "tbEmployeeQueryResponse"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbEmployeeQueryResponse"; } }
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("new EmployeeQueryResponse {", "").Replace("{", "{").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("new EmployeeQueryResponse {", "").Replace("{", "{").Replace("}", "").Replace("\"", "'");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
				(EmployeeQueriesFK < 1 ? "" : withParents ? "EmployeeQueriesEmployeeQueriesFK=" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "&" : "EmployeeQueriesFK=" + EmployeeQueriesFK.ToString() + "&") +
				(string.IsNullOrEmpty(EmployeeResponse) ? "" : "EmployeeResponse=" + EmployeeResponse + "&") +
				(ResponseDate == null ? "" : "ResponseDate=" + ResponseDate.ToString() + "&") +
				(string.IsNullOrEmpty(HODNotes) ? "" : "HODNotes=" + HODNotes + "&") +
				(string.IsNullOrEmpty(HRNotes) ? "" : "HRNotes=" + HRNotes + "&") +
				(string.IsNullOrEmpty(MDNotes) ? "" : "MDNotes=" + MDNotes + "&") +
				(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"}";
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}

		[InverseProperty("EmployeeQueryResponseEmployeeQueriesFKs")]
		[ForeignKey("EmployeeQueriesFK")]
		virtual public EmployeeQueries EmployeeQueriesEmployeeQueriesFK
		{
			get
			{
				return EmployeeQueriesFK < 1 ? null : m_EmployeeQueriesEmployeeQueriesFK ?? (m_EmployeeQueriesEmployeeQueriesFK = DTO.EmployeeQueries_X( "SELECT * FROM [tbEmployeeQueries] [EmployeeQueries] WHERE [EmployeeQueries].[EntryID] = " + EmployeeQueriesFK.ToString()).FirstOrDefault());
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_EmployeeQueriesFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_EmployeeResponse;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_ResponseDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_HODNotes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_HRNotes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_MDNotes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long m_SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_SysRef;
		private EmployeeQueries m_EmployeeQueriesEmployeeQueriesFK;

		static string m_SysDataSP = "eGenericData";
        #if REPEAT // built in Generated_EmployeeQueryResponse.cs
        public static string SysDataSP
        {
            private get { return m_SysDataSP; }
            set { m_SysDataSP = value; }
        }
        #endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@LastID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@PreviousID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@NextID = " + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
