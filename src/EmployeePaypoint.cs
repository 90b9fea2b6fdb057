using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in EmployeePaypoint.Mapped.cs
	[Table("tbEmployeePaypoint", Schema = "dbo")]
	#endif
	public partial class EmployeePaypoint 
	{
		#region Set SysDataSP

		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		static string SysDataSP = "COMP_sd_14_EmployeePaypoint";
		#endif

		#endregion Set SysDataSP

		#region Attributes

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EmployeeFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _PaypointFK;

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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		private Employee _EmployeeEmployeeFK;
		#endif

		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		private Paypoint _PaypointPaypointFK;
		#endif

		#endregion Attributes

		#region NotMapped Attributes

		public string _ModelName
		{
			get
			{
				return "EmployeePaypoint";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbEmployeePaypoint";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "Exec [dbo].[COMP_sd_14_EmployeePaypoint] @mode=[mode], @UserEntryID=[UserEntryID], @SessionID=[SessionID], @search=[search], @pageNo=[pageNo], @pageSize=[pageSize], @EntryID=[PK], @EntryIDs=[PKs], @EntryID_1=[EntryID_1], @EntryID_2=[EntryID_2], @EmployeeFK_1=[EmployeeFK_1], @EmployeeFK_2=[EmployeeFK_2], @PaypointFK_1=[PaypointFK_1], @PaypointFK_2=[PaypointFK_2]";
			}
		}

		#endregion NotMapped Attributes

		#region Conversion

		/// <summary>
		/// Method for Conversion This to JSON.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in EmployeePaypoint.Mapped.cs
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
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "")
                .Replace("\\", "\".\"").Replace("\r", ">").Replace("\n", "</br>");
		}

		/// <summary>
		/// Method for Conversion This to URL Parameters.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string Result = "{";
			Result += "&EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString() + "&");
			Result += EmployeeFK < 1 ? "" : withParents ? ("&EmployeeFK=\\{&EmployeeEmployeeFK" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "}\\") : "&EmployeeFK=" + EmployeeFK.ToString() + "&";
			Result += PaypointFK < 1 ? "" : withParents ? ("&PaypointFK=\\{&PaypointPaypointFK" + PaypointPaypointFK.ToStringUrlParameters(withParents) + "}\\") : "&PaypointFK=" + PaypointFK.ToString() + "&";
			Result += "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "&");
			Result += "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "&");
			Result += "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "&");
			Result += "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "&");
			Result += "&IsDeleted=" + IsDeleted.ToString() + "&";
			Result += "&SysRowVersion=" + SysRowVersion.ToString() + "&";
			Result += "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&");
			Result += "}";
			return Result;
		}

		/// <summary>
		/// Method for Conversion This to URL Parameters.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif

		#endregion Conversion

		#region Navigation Properties

		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		[InverseProperty("EmployeePaypointEmployeeFKs")]
		[ForeignKey("EmployeeFK")]
		public virtual Employee EmployeeEmployeeFK 
		{
			get
			{
				return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ??
					(_EmployeeEmployeeFK = ErpWeb.Services.Models.DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		#if REPEAT // built in EmployeePaypoint.Mapped.cs
		[InverseProperty("EmployeePaypointPaypointFKs")]
		[ForeignKey("PaypointFK")]
		public virtual Paypoint PaypointPaypointFK 
		{
			get
			{
				return PaypointFK < 1 ? null : _PaypointPaypointFK ??
					(_PaypointPaypointFK = ErpWeb.Services.Models.DTO.Paypoint_X("SELECT * FROM tbPaypoint WHERE EntryID = " + PaypointFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		#endregion Navigation Properties

		/// <summary>
		/// Construct Search List SQL and Return SQL.
		/// </summary>
		/// <param name="search"></param>
		/// <param name="pageNo"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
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

		/// <summary>
		/// Construct First Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='F'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Construct Last Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='K'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Construct Previous Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='P'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Construct Next Record SQL and Return SQL.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP +
				" @mode='N'" +
				", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				", @search=" + Utils.valNull(search) +
				", @PK=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeePaypoint_Search
	{
		#region Set SysDataSP

		public string SysDataSP { private get; set; } = "COMP_sd_14_EmployeePaypoint";

		#endregion Set SysDataSP

		#region Attributes

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PaypointFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PaypointFK_2;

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
				(EmployeeFK_1 == null ? "" : ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true)) +
				(EmployeeFK_2 == null ? "" : ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true)) +
				(PaypointFK_1 == null ? "" : ", @PaypointFK_1=" + Utils.valNull(PaypointFK_1.ToString(), true)) +
				(PaypointFK_2 == null ? "" : ", @PaypointFK_2=" + Utils.valNull(PaypointFK_2.ToString(), true)) + "";
		}
		#endregion Search SQL
	}
}
