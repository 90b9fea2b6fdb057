/*
 * Maps the dbo.tbSetup record, which holds company name, IP address and menu text plus audit and
 * row-version columns, and builds strings from it. Its formatters flatten the properties into
 * key/value text. Its static builders and Setup_Search.Search return EXEC statements for the
 * procedure named in the static SysDataSP, in ALL, FIRST, LAST, PREVIOUS, NEXT or SEARCH mode. No
 * child queries are defined for this table. User and session IDs are read on every call, so the
 * output depends on the session active at that moment.
 */
using System;
using System.Globalization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	using System;
	using System.Data.Common;
	[System.ComponentModel.DataAnnotations.Schema.Table("tbSetup", Schema = "dbo")]
	public partial class Setup 
	{
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _CompanyName;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _IPAddress;
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _Menu;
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
	    /// Static column list shared by every Setup and returned by _SelectSQL. Setup_Search holds
	    /// its own separate instance field.
	    /// </summary>
	    static string _SelectSQLSetup = "*";
	    public string _ModelName { get { return "Setup"; } }
	    public string _TableName { get { return "tbSetup"; } }
	    public string _SelectSQL { get { return _SelectSQLSetup; } }
		public override string ToString()
		{
			// With EntryID 1, CompanyName Main, Menu Top, IsDeleted true and SysRowVersion 3, the
			// result is EntryID1&COMPANYNAMEMain&MENUTop&ISDELETEDTrue&SYSROWVERSION3.
			return this.ToStringUrlParameters().Replace("?", "").Replace("null", "").Replace("=", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Same source string as comma-joined key:value pairs, for example
			// EntryID:1,COMPANYNAME:Main,MENU:Top,ISDELETED:True,SYSROWVERSION:3. withParents is
			// forwarded to ToStringUrlParameters.
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("null", "").Replace("&", ",").Replace("=",":").Replace(":DateTime:", "Date:");
		}	    
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each optional field contributes only when non-empty or has a value. When EntryID is
			// below 1, the first emitted pair starts with '&' rather than '?'. ISDELETED prints as
			// True or False from bool.ToString, and dates use the current culture's default
			// format.
			return "" +
					((EntryID < 1) ? "" : "?EntryID=" + EntryID + "") +
					((String.IsNullOrEmpty(CompanyName)) ? "" : "&COMPANYNAME=" + CompanyName + "") +
					((String.IsNullOrEmpty(IPAddress)) ? "" : "&IPADDRESS=" + IPAddress + "") +
					((String.IsNullOrEmpty(this.Menu)) ? "" : "&MENU=" + this.Menu + "") +
					((!CreatedBy.HasValue) ? "" : "&CREATEDBY=" + CreatedBy + "") +
					((!CreatedOn.HasValue) ? "" : "&CREATEDON=" + CreatedOn + "") +
					((!UpdatedBy.HasValue) ? "" : "&UPDATEDBY=" + UpdatedBy + "") +
					((!UpdatedOn.HasValue) ? "" : "&UPDATEDON=" + UpdatedOn + "") +
					"&ISDELETED=" + IsDeleted +
					"&SYSROWVERSION=" + SysRowVersion +
					"";
		}
		public string ToStringUrl()
		{
			// Drops '?' and '&' but keeps '=', so a Setup holding only EntryID 1 and defaults
			// yields EntryID=1ISDELETED=FalseSYSROWVERSION=0.
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
		}
		

		#region Parents


		#endregion Parents

		#region Childs

		#endregion Childs
			
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Paged ALL call. search passes through Utils.valNull, while page numbers use the
			// invariant culture, so the defaults give @PageNo=1, @PageSize=25. Returns text only,
			// and SysDataSP must already hold the procedure name.
			return "Exec " + SysDataSP + "  @Mode='ALL', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "")
		{
			// The row navigation builders share one template and vary only in @Mode, passing id as
			// @SelectID. FIRST and LAST take an id and search text just as PREVIOUS and NEXT do.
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
		public string CompanyName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Values below 1 count as unset when formatting.
		/// </summary>
		public int EntryID { get; set; }
		public string IPAddress { get; set; }
		public bool IsDeleted { get; set; }
		public string Menu { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Setup_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _CompanyName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _IPAddress_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Menu_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string str__CompanyName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string str__IPAddress_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string str__Menu_1;

		/// <summary>
		/// Instance field, independent of the static _SelectSQLSetup on Setup.
		/// </summary>
		string _SelectSQLSetup = "*";
		public Setup_Search() {}
		public string Search()
		{
			return "Exec " + SysDataSP + "  @Mode='SEARCH', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			 ((EntryID_1 == null) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
			 ((EntryID_2 == null) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
			 ((CompanyName_1 == null) ? "" : ", @COMPANYNAME=" + Utils.valNull(CompanyName_1)) +
			 ((IPAddress_1 == null) ? "" : ", @IPADDRESS=" + Utils.valNull(IPAddress_1)) +
			 ((Menu_1 == null) ? "" : ", @MENU=" + Utils.valNull(Menu_1)) +
			"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string CompanyName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string IPAddress_1 { get; set; }
		public string Menu_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
