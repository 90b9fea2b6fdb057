using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbPaypoint", Schema = "dbo")]
	public partial class Paypoint 
	{
		#region Set SysDataSP

		#if REPEAT // built in Paypoint.Mapped.cs
		static string SysDataSP = "COMP_sd_9_Paypoint";
		#endif

		#endregion Set SysDataSP

		#region Attributes

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaypointName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Location;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;



		#endregion Attributes

		#region NotMapped Attributes

		public string _ModelName
		{
			get
			{
				return "Paypoint";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbPaypoint";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "Exec [dbo].[COMP_sd_9_Paypoint] @mode=[mode], @UserEntryID=[UserEntryID], @SessionID=[SessionID], @search=[search], @pageNo=[pageNo], @pageSize=[pageSize], @EntryID=[PK], @EntryIDs=[PKs], @EntryID_1=[EntryID_1], @EntryID_2=[EntryID_2], @PaypointName_1=[PaypointName_1], @Location_1=[Location_1], @Notes_1=[Notes_1]";
			}
		}

		#endregion NotMapped Attributes

		#region Conversion

		/// <summary>
		/// Method for Conversion This to JSON.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif

		/// <summary>
		/// Method for Conversion This to JSON.
		/// </summary>
		/// <param name="withParents"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "")
                .Replace("\\", "\".\"").Replace("\r", ">").Replace("\n", "</br>");
		}
		#endif

		/// <summary>
		/// Method for Conversion This to URL Parameters.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string Result = "{";
			Result += "&EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString() + "&");
			Result += "&PaypointName=" + (string.IsNullOrEmpty(PaypointName) ? "" : PaypointName + "&");
			Result += "&Location=" + (string.IsNullOrEmpty(Location) ? "" : Location + "&");
			Result += "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "&");
			Result += "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "&");
			Result += "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "&");
			Result += "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "&");
			Result += "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "&");
			Result += "&IsDeleted=" + IsDeleted.ToString() + "&";
			Result += "&SysRowVersion=" + SysRowVersion.ToString() + "&";
			Result += "}";
			return Result;
		}

		/// <summary>
		/// Method for Conversion This to URL Parameters.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif

		#endregion Conversion

		#region Fill / Refill Navigation Properties EmployeePaypointPaypointFKs

		#if REPEAT // built in Paypoint.Mapped.cs
		public virtual async System.Threading.Tasks.Task<ICollection<EmployeePaypoint>> EmployeePaypointPaypointFKs(string sqlFilter = "")
		{
			return string.IsNullOrEmpty(sqlFilter) ? 
				await DTO.EmployeePaypoint_X("@PaypointFK=" + EntryID.ToString()) :
				await DTO.EmployeePaypoint_X(sqlFilter + " And [PaypointFK]=" + EntryID.ToString());
		}
		#endif

		#endregion Fill / Refill Navigation Properties EmployeePaypointPaypointFKs


		/// <summary>
		/// Construct Search List SQL and Return SQL.
		/// </summary>
		/// <param name="search"></param>
		/// <param name="pageNo"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP +
				" @mode='L'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Construct First Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='F'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Construct Last Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='K'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Construct Previous Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='P'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// Construct Next Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		#if REPEAT // built in Paypoint.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='N'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Paypoint_Search
	{
		#region Set SysDataSP

		public string SysDataSP { private get; set; } = "COMP_sd_9_Paypoint";

		#endregion Set SysDataSP

		#region Attributes

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaypointName_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Location_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaypointName_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Location_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		#endregion Attributes

		#region Search SQL Statement

		public string Search()
		{
			return "Exec " + SysDataSP +
				" @mode='S'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(PaypointName_1 == null ? "" : ", @PaypointName_1=" + Utils.valNull(PaypointName_1, false)) +
				(Location_1 == null ? "" : ", @Location_1=" + Utils.valNull(Location_1, false)) +
				(Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) + "";
		}
		#endregion Search SQL
	}
}
