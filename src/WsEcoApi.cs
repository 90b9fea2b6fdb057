/*
 * Maps a row of dbo.tbWsEcoApi onto properties backed by private fields, and renders an instance
 * as text in three forms that all start from ToStringUrlParameters. Static helpers build Exec
 * statements for a select procedure whose name sits in one static field, so a change through
 * SysDataSP affects every later call. Each statement starts with the session user entry and the
 * session id read at call time, with "0" given as the fallback.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsEcoApi", Schema = "dbo")]
    public partial class WsEcoApi
    {
		#region Constructors
		public WsEcoApi()
		{
		}
		#endregion
		
		#region Variable Declarations
		 
		/// <summary>
		/// Zero or below counts as unset: ToStringUrlParameters leaves EntryID out when it is less
		/// than 1.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn; 
		/// <summary>
		/// IsDeleted and SysRowVersion are value types with no unset state, so the text builders
		/// always emit them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion; 
		#endregion
		
		#region Schema properties
		/// <summary>
		/// The same literal names the marker parameter that ToStringUrlParameters appends and
		/// ToString strips, so both must change together.
		/// </summary>
		public string _ModelName
		{
            get { return "Web_i59Cru1ERf0vfHKZQr6t9hlrZ5h3mj"; }
	    }
	
		/// <summary>
		/// Must stay equal to the table name in the Table attribute on the class.
		/// </summary>
		public string _TableName
		{
            get { return "tbWsEcoApi"; }
	    }
	    
	    /// <summary>
	    /// Selects every column of dbo.tbWsEcoApi with no WHERE clause; the SQL comment and blank
	    /// lines are part of the returned text.
	    /// </summary>
	    public string _SelectSQL
		{
            get{ 
                     return 
                    @"
                    " + 
                    @" -- set the variables for IIF
                    
                    SELECT *
                       " + 
					@"
					FROM dbo.tbWsEcoApi
		
					" + 
			        @"
                    ";

            }
	    }
				
		#endregion
		
		#region ModelClassMembers
        /// <summary>
        /// Drops the leading question mark and the marker name M. With EntryID 5, IsDeleted false,
        /// SysRowVersion 0 and all else unset, the builder gives
        /// "?&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;M=1" and this returns
        /// "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;=1".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("\u003f", "&").Replace("Web_i59Cru1ERf0vfHKZQr6t9hlrZ5h3mj_AsParams", "");
        }
        
        /// <summary>
        /// Collapses any run of four ampersands, then turns each &amp; into a comma and each = into
        /// a colon; the example above becomes ",EntryID:5,IsDeleted:False,SysRowVersion:0,M:1".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("\u003f", "&").Replace("&&&&", "&").Replace("&", ",").Replace("=", ":");
        }

		
		/// <summary>
		/// Each set field adds "&amp;Name=value" in a fixed order: strings are skipped when null or
		/// empty, nullable numbers and dates when null, and values go in as their ToString text, so
		/// dates follow the current culture. The result always begins with "?" and ends with
		/// IsDeleted, SysRowVersion and the marker set to 1.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
 				+ (EntryID < 1 ? "": "&EntryID=" + EntryID + "") 
				+ (string.IsNullOrEmpty(FunctionName) ? "": "&FunctionName=" + FunctionName + "") 
				+ (string.IsNullOrEmpty(HttpEndPoint) ? "": "&HttpEndPoint=" + HttpEndPoint + "") 
				+ (string.IsNullOrEmpty(HttpMethod) ? "": "&HttpMethod=" + HttpMethod + "") 
				+ (string.IsNullOrEmpty(XmlRoot) ? "": "&XmlRoot=" + XmlRoot + "") 
				+ (string.IsNullOrEmpty(XmlRootHdr) ? "": "&XmlRootHdr=" + XmlRootHdr + "") 
				+ (string.IsNullOrEmpty(XmlRootIn) ? "": "&XmlRootIn=" + XmlRootIn + "") 
				+ (string.IsNullOrEmpty(XmlRootOut) ? "": "&XmlRootOut=" + XmlRootOut + "") 
				+ (string.IsNullOrEmpty(Notes) ? "": "&Notes=" + Notes + "") 
				+ (string.IsNullOrEmpty(HttpResponseEndPoint) ? "": "&HttpResponseEndPoint=" + HttpResponseEndPoint + "") 
				+ (CreatedBy == null ? "": "&CreatedBy=" + CreatedBy + "") 
				+ (CreatedOn == null ? "": "&CreatedOn=" + CreatedOn + "") 
				+ (UpdatedBy == null ? "": "&UpdatedBy=" + UpdatedBy + "") 
				+ (UpdatedOn == null ? "": "&UpdatedOn=" + UpdatedOn + "") 
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ "&Web_i59Cru1ERf0vfHKZQr6t9hlrZ5h3mj_AsParams=1";
		}
		/// <summary>
		/// Removes the question mark and every ampersand, so pairs run together with no separator;
		/// the example above gives "EntryID=5IsDeleted=FalseSysRowVersion=0M=1".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&&", "").Replace("&", "");
		}
		#endregion
		
        #region Static Methods

		/// <summary>
		/// One value shared by every instance and thread; assigning SysDataSP redirects all later
		/// statement builders.
		/// </summary>
		static string _SysDataSP = "dbo.spWsEcoApi_Select";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @Search = " + Utils.valNull(search)
					+ ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @Search = " + Utils.valNull(search) 
					+ ", @Action = N'First', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @Search = " + Utils.valNull(search) 
					+ ", @Action = N'Last', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
        
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @Search = " + Utils.valNull(search) 
					+ ", @Action = N'Previous', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", @Search = " + Utils.valNull(search) 
					+ ", @Action = N'Next', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
		
		#region Parents
		#endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public string FunctionName { get { return _FunctionName; } set { _FunctionName = value; } }
    	public string HttpEndPoint { get { return _HttpEndPoint; } set { _HttpEndPoint = value; } }
    	public string HttpMethod { get { return _HttpMethod; } set { _HttpMethod = value; } }
    	public string HttpResponseEndPoint { get { return _HttpResponseEndPoint; } set { _HttpResponseEndPoint = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public string Notes { get { return _Notes; } set { _Notes = value; } }
    	public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    	public string XmlRoot { get { return _XmlRoot; } set { _XmlRoot = value; } }
    	public string XmlRootHdr { get { return _XmlRootHdr; } set { _XmlRootHdr = value; } }
    	public string XmlRootIn { get { return _XmlRootIn; } set { _XmlRootIn = value; } }
    	public string XmlRootOut { get { return _XmlRootOut; } set { _XmlRootOut = value; } }
    }

}
