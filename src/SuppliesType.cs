/*
 * Maps a dbo.tbSuppliesType row to a plain object and turns it into text in two ways: key=value
 * strings built from its properties, and SQL EXEC commands for one shared stored procedure.
 * ToStringUrlParameters is the single source that ToString, ToStringJson and ToStringUrl reshape
 * with string replacements, so a change to its field order or separators changes all three. The
 * static ALL and Row* builders share the SysDataSP name and the current session's user and session
 * ids, and differ only in their last parameters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbSuppliesType", Schema = "dbo")]
	public partial class SuppliesType
	{
		/// <summary>
		/// Defaults to 0; ToStringUrlParameters writes EntryID only from 1 upward, so an unsaved
		/// row carries no EntryID pair.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SuppliesTypeName;
		/// <summary>
		/// Null audit values are left out of ToStringUrlParameters; set values are written in their
		/// ToString form.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = null;
		/// <summary>
		/// IsDeleted and SysRowVersion are always written by ToStringUrlParameters, even at their
		/// defaults False and 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = 0;


        public SuppliesType()
		{

		}

		
		public string _ModelName => "SuppliesType";
        public string _TableName => "Core_SuppliesType";
        /// <summary>
        /// MRowNum is zero-based because row_number starts at 1 and the query subtracts 1. Wrapping
        /// the ranked query in the derived table MyView makes MRowNum an ordinary column that an
        /// outer WHERE can filter, which a window function cannot be inside its own query.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM ( SELECT row_number() over( ORDER BY tbSuppliesType.EntryID  ) -1 MRowNum , tbSuppliesType.EntryID, tbSuppliesType.SuppliesTypeName FROM dbo.tbSuppliesType  ) MyView ";
        /// <summary>
        /// Static, so one procedure name is shared by every SuppliesType command builder; setting
        /// it through SysDataSP changes all later ALL and Row* calls.
        /// </summary>
        private static string _SysDataSP = "SysData_CRUD " ;
		
		
		/// <summary>
		/// With EntryID 5 and name Box, ToStringUrlParameters gives
		/// ?EntryID=5&amp;SuppliesTypeName=Box&amp;IsDeleted=False&amp;SysRowVersion=0&amp; and
		/// removing every &amp; leaves
		/// ?EntryID=5SuppliesTypeName=BoxIsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public override string ToString(){
		
			return ToStringUrlParameters().Replace("&","").Replace("SuppliesType?", "?").Replace("&","");
			
		}
		/// <summary>
		/// Each = becomes quote-colon-quote and each &amp; becomes quote-comma-quote, so the same
		/// example turns into
		/// ?EntryID":"5","SuppliesTypeName":"Box","IsDeleted":"False","SysRowVersion":"0",".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("SuppliesType?", "?").Replace("=", @""":""")
				.Replace("&", @""",""").Replace(@"""f""", @"""=""");
		}
		/// <summary>
		/// The string starts with ? and every pair ends with &amp;, and the three wrappers depend
		/// on that when they strip or replace those characters; dates use the current culture's
		/// DateTime format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" + 
			    ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "") +
                (String.IsNullOrEmpty(SuppliesTypeName) ? "" : "SuppliesTypeName=" + SuppliesTypeName+ "&") +
                ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() + "&";
		}
		/// <summary>
		/// Drops the leading ? and every &amp;, so the example above becomes
		/// EntryID=5SuppliesTypeName=BoxIsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&f=value", "").Replace("&", "");
		}
		
        /// <summary>
        /// Always completes with a new empty list; because it is virtual, a derived class can
        /// override it to supply JobSupplies rows.
        /// </summary>
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesSuppliesTypeFKs(string sqlFilter = "")
        {
			return new List<JobSupplies>();
        }


        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only this class
        /// reads it.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
										+ ", @SearchString = " + Utils.valNull(search)
										+ ", @Findrow = " + pageNo.ToString(CultureInfo.InvariantCulture)
										+ ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

		public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
										+ ", @SearchString = " + Utils.valNull(search)
										+ ", @First = " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
										+ ", @SearchString = " + Utils.valNull(search)
										+ ", @Last = " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
										+ ", @SearchString = " + Utils.valNull(search)
										+ ", @Previous = " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
										+ ", @SearchString = " + Utils.valNull(search)
										+ ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
        }


    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	/// <summary>
    	/// Non-nullable key whose default 0 counts as unset in ToStringUrlParameters.
    	/// </summary>
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public string SuppliesTypeName { get { return _SuppliesTypeName; } set { _SuppliesTypeName = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
