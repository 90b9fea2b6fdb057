/*
 * Maps a row of the dbo.tbSettlementType table and builds text around it: key/value strings from
 * the row's properties, queries for child VatIn and VatOut rows keyed on EntryID, and EXEC
 * statements for the stored procedure named in the static SysDataSP. The static builders and
 * SettlementType_Search.Search only return SQL text and run nothing. SysDataSP has to be set
 * before any builder is called. A null name concatenates as empty, which leaves "Exec" with no
 * procedure after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	using System;
	using System.Data.Common;
	[System.ComponentModel.DataAnnotations.Schema.Table("tbSettlementType", Schema = "dbo")]
	public partial class SettlementType 
	{
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _SettlementTypeName;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int? _CreatedBy;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _CreatedOn;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int? _UpdatedBy;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _UpdatedOn;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    bool _IsDeleted;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    long _SysRowVersion;
	    /// <summary>
	    /// Static, so every instance reports the same column list through _SelectSQL, and changing
	    /// it affects all of them.
	    /// </summary>
	    static string _SelectSQLSettlementType = "*";
	    public string _ModelName { get { return "SettlementType"; } }
	    public string _TableName { get { return "tbSettlementType"; } }
	    public string _SelectSQL { get { return _SelectSQLSettlementType; } }
		public override string ToString()
		{
			// Strips '?', 'null' and '=' from the parameter string but keeps the '&' separators.
			// EntryID 5, name Cash, IsDeleted false and SysRowVersion 7 gives
			// EntryID5&COMPANYNAMECash&ISDELETEDFalse&SYSROWVERSION7.
			return this.ToStringUrlParameters().Replace("?", "").Replace("null", "").Replace("=", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Turns the parameter string into comma-separated key:value pairs. The same row gives
			// EntryID:5,COMPANYNAME:Cash,ISDELETED:False,SYSROWVERSION:7.
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("null", "").Replace("&", ",").Replace("=",":").Replace(":DateTime:", "Date:");
		}	    
		/// <summary>
		/// Appends one key=value pair per property. Nullable and string fields are left out when
		/// null or empty, and EntryID is left out when below 1. ISDELETED and SYSROWVERSION are
		/// always written. Only the EntryID pair carries the leading '?', so a row with EntryID 0
		/// yields a string that starts with '&amp;'. Dates are concatenated in the current
		/// culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
					((EntryID < 1) ? "" : "?EntryID=" + EntryID + "") +
					((String.IsNullOrEmpty(SettlementTypeName)) ? "" : "&COMPANYNAME=" + SettlementTypeName + "") +
					((!CreatedBy.HasValue) ? "" : "&CREATEDBY=" + CreatedBy + "") +
					((!CreatedOn.HasValue) ? "" : "&CREATEDON=" + CreatedOn + "") +
					((!UpdatedBy.HasValue) ? "" : "&UPDATEDBY=" + UpdatedBy + "") +
					((!UpdatedOn.HasValue) ? "" : "&UPDATEDON=" + UpdatedOn + "") +
					"&ISDELETED=" + IsDeleted +
					"&SYSROWVERSION=" + SysRowVersion +
					"";
		}
		/// <summary>
		/// Removes both '?' and '&amp;' but keeps '=', so the pairs run together:
		/// EntryID=5COMPANYNAME=CashISDELETED=FalseSYSROWVERSION=7.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
		}
		

		#region Parents


		#endregion Parents

		#region Childs
			
		/// <returns>List of VatIn</returns>
		public virtual async Task<ICollection<VatIn>> VatInSettlementTypeFKs(string sqlFilter = "")
		{
			// EntryID is bound as @EntryID. A non-empty sqlFilter is appended after AND inside
			// parentheses, so a filter like A OR B becomes AND (A OR B) and cannot widen the match
			// past this settlement type. The result of Utils.V is passed to DTO.VatIn to build the
			// collection.
			return DTO.VatIn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatIn] WHERE SettlementTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
			
		/// <returns>List of VatOut</returns>
		public virtual async Task<ICollection<VatOut>> VatOutSettlementTypeFKs(string sqlFilter = "")
		{
			// Same pattern against tbVatOut. An empty filter leaves only the SettlementTypeFK
			// condition.
			return DTO.VatOut(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatOut] WHERE SettlementTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		#endregion Childs
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + "  @Mode='ALL', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + "  @Mode='FIRST', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + " , @SelectID=" + id.ToString(CultureInfo.InvariantCulture);
		}	
		
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + "  @Mode='LAST', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + " , @SelectID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + "  @Mode='PREVIOUS', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @SelectID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + "  @Mode='NEXT', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @SelectID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SettlementTypeName { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SettlementType_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SettlementTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string str__SettlementTypeName_1;

		/// <summary>
		/// Instance field, separate from the static column list on SettlementType.
		/// </summary>
		string _SelectSQLSettlementType = "*";
		public SettlementType_Search() {}
		public string Search()
		{
			return "Exec " + SysDataSP + "  @Mode='SEARCH', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			 ((EntryID_1 == null) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
			 ((EntryID_2 == null) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
			 ((SettlementTypeName_1 == null) ? "" : ", @SettlementType_Name=" + Utils.valNull(SettlementTypeName_1)) +
			"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string SettlementTypeName_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
