/*
 * Maps a row of dbo.tbBoreHoleCriteria to an object and builds the SQL text used to read such
 * rows. Each column lives in a private field behind a property. ToStringUrlParameters flattens
 * those columns into one braced name=value string, and the other ToString methods reshape that
 * string. The static ALL and Row methods build a SELECT against a function qualified with Main,
 * whose name and first argument come from the static NameSPGet and SysDataSP, so both must be
 * assigned before any SQL is built. Child BoreHoleIssueDetails rows are fetched on demand through
 * DataHelper, keyed by this row's EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [Table("tbBoreHoleCriteria", Schema = "dbo")]

    public partial class BoreHoleCriteria
    {
		#region Properties
		

		/// <summary>
		/// DebuggerBrowsable(Never) hides every backing field from debugger windows, so while
		/// debugging a value is seen only through its property. An _EntryID of 0 or below counts as
		/// an unsaved row and is left out of ToStringUrlParameters.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BoreHoleCriteriaName;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted = false;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;



        private static string _FullTableName = nameof(Services) + "." + nameof(BoreHoleCriteria);

		
		
		/// <summary>
		///     Retrieve name of this model
		/// </summary>
		public string _ModelName { get { return nameof(BoreHoleCriteria); } }
		
		
		/// <summary>
		///     Retrieve name of this table tbBoreHoleCriteria
		/// </summary>
		public string _TableName { get { return "tb" + nameof(BoreHoleCriteria); } }
		

		public string _SelectSQL
		{
			get
			{
				var sqlFields = "SELECT";
				return sqlFields;
			}
		}






        /// <summary>
        /// ToString, ToStringJson and ToStringUrl all post-process the result of
        /// ToStringUrlParameters, so a column added to or removed from that method changes all
        /// three outputs.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", "").Replace("&", "{").Replace("&", "");
        }

        
		
		public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", "").Replace("&", "{").Replace("'", "\'") .Replace("\"", "\'").Replace("}", "");
        }
		
        /// <summary>
        /// Builds "{" plus name=value pairs joined by "&amp;" plus "}", in a fixed column order.
        /// Example: EntryID 3, name "Clay", null audit values, IsDeleted false and SysRowVersion 0
        /// give
        /// "{EntryID=3&amp;BoreHoleCriteriaName=Clay&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0}".
        /// With EntryID 0, the "EntryID=3&amp;" part is dropped. Dates are formatted with the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false  /* No parents to add */)
        {
            return "{" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + "BoreHoleCriteriaName=" + (string.IsNullOrEmpty(BoreHoleCriteriaName) ? "" : BoreHoleCriteriaName) + "&" + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "}";
        }
		
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

		#endregion


		#region Foreign Keys Tables
		
		/// <summary>
		/// This is not DB field. It defines a 1 to M relationship 
		/// Call BoreHoleIssueDetails_ByBoreHoleCriteriaFK to fill this list, Not sync, can be slow
		/// </summary>
        public virtual async Task<ICollection<BoreHoleIssueDetails>> BoreHoleIssueDetailsBoreHoleCriteriaFKs(String sqlFilter="")
        {
			// Nothing is cached here. Each await asks DataHelper again for the
			// BoreHoleIssueDetails whose BoreHoleCriteriaFK equals this row's _EntryID, and passes
			// sqlFilter through unchanged.
			return await DataHelper.ObjectListAsync<BoreHoleIssueDetails>(null, "BoreHoleCriteriaFK", this._EntryID, sqlFilter);			
		}
		
		#endregion
		
		
        #region Utility for SPs 

		/// <summary>
		/// SP Selects all BoreHoleCriterias in chunks/pages
		/// </summary>
		/// <param name="search">term to search on all fields</param>
		/// <param name="pageNo">page no to read</param>
		/// <param name="pageSize">size of page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are, in order: SysDataSP, the session user id, the session id wrapped
            // by Utils.SingleQuotesExceptNull, the search term through Utils.valNull, then page
            // number and page size. The numbers use the invariant culture, so ALL("", 2, 25)
            // always ends in ", 2, 25)". If NameSPGet or SysDataSP is still null, C# concatenation
            // inserts an empty string in its place.
            string sqlFunction = "SELECT * FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return sqlFunction;
        }


		/// <summary>
		/// SP Selects BoreHoleCriteria by EntryID
		/// </summary
		/// <param name="id">EntryID</param>
		/// <param name="search">term to search on all fields</param>
        public static string RowFirst(Int32 id, string search = "")
        {
            // Uses the same leading arguments as ALL, but the page slots are fixed at 0, 0 and the
            // id follows as a seventh argument. For example, id 42 ends the call with ", 0, 0,
            // 42)".
            string sqlFunction = "SELECT * FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return sqlFunction;
        }



		/// <summary>
		/// SP Selects LAST BoreHoleCriteria by EntryID
		/// </summary
		/// <param name="id">EntryID</param>
		/// <param name="search">term to search on all fields</param>
		public static string RowLast(Int32 id, string search = "")
        {
            string sqlFunction = "SELECT * FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return sqlFunction;
        }


		/// <summary>
		/// SP Selects PREVIOUS BoreHoleCriteria by EntryID
		/// </summary
		/// <param name="id">EntryID</param>
		/// <param name="search">term to search on all fields</param>
		public static string RowPrevious(Int32 id, string search = "")
        {
            string sqlFunction = "SELECT * FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return sqlFunction;
        }


		/// <summary>
		/// SP Selects NEXT BoreHoleCriteria by EntryID
		/// </summary
		/// <param name="id">EntryID</param>
		/// <param name="search">term to search on all fields</param>
		public static string RowNext(Int32 id, string search = "")
        {
            string sqlFunction = "SELECT * FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return sqlFunction;
        }


        #endregion
        public string BoreHoleCriteriaName { get { return _BoreHoleCriteriaName; } set { _BoreHoleCriteriaName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// SysDataSP and NameSPGet are static, so one value serves every instance and every caller.
        /// NameSPGet is also read by BoreHoleCriteria_Search.Search.
        /// </summary>
        public static string SysDataSP { get; set; }
        public static string NameSPGet { get; set; }
        // Columns read by BusinessLogic.BoreHole-BoreHoleCriteria.cs that no file declared.
        public string Category { get; set; }
        /// <summary>
        /// These auto-properties have no backing field and are not written by
        /// ToStringUrlParameters, so they never appear in the ToString, ToStringJson or ToStringUrl
        /// output.
        /// </summary>
        public decimal? MinDistanceToHouse { get; set; }
        public decimal? MinDistanceToSepticTank { get; set; }
        public decimal? MinDistanceToTree { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
