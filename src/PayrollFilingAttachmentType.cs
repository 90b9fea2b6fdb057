/*
 * Describes one row of tbPayrollFilingAttachmentType and builds the SQL text used to read it.
 * Private backing fields hold the column values and are exposed through the plain properties at
 * the end. The ToString family renders those fields as brace-delimited key:value text for
 * client-side scripts and URLs. The static builders ALL and RowFirst/RowLast/RowPrevious/RowNext
 * return an exec statement rather than running it, and they take the procedure name from the
 * shared static SysDataSP, which must be assigned before any of them is called. Only the child-row
 * lookup opens a connection and queries by itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using Dapper;
using System.Threading.Tasks;
using ErpWeb.Services.Models;	
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model: PayrollFilingAttachmentType
	/// </summary>
	[Table("tbPayrollFilingAttachmentType", Schema="dbo")]
	public partial class PayrollFilingAttachmentType // tbPayrollFilingAttachmentType
	{

		#region Private Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PayrollFilingAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsRequired;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		#endregion

		static string _ClassName="PayrollFilingAttachmentType";

		#region Model

		public string _ModelName 	
		{ 	
			get { return "PayrollFilingAttachmentType"; }
		}

		public string _TableName
		{ 	
			get { return "tbPayrollFilingAttachmentType"; }
		}

		/// <summary>
		/// Fixed metadata text; _SelectSQL selects every column of every row in the table, with no
		/// WHERE clause.
		/// </summary>
		public string _SelectSQL
		{ 	
			get { return "SELECT * FROM tbPayrollFilingAttachmentType"; }
		}

		#endregion

		#region Generated all

        /// <summary>
        /// ToString - returns a string that is used in URL parameters (leaves null's out)
        /// </summary>
        public override string ToString()
        {
            // Takes the ToStringUrlParameters(false) text, turns double quotes into single quotes
            // and drops every comma, so the pairs run together, e.g.
            // EntryID:5PayrollFilingAttachmentTypeName:W2.
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "{").Replace(",", "");
        }
        
        // <summary>
        // ToStringJson - generates a json string useful when you need to reload the model from a json string (for ajax scenarios)
        // Example: $scope.Rows.unshift(new PayrollFilingAttachmentType({{0}})); 
        // </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Passes withParents on, then after the quote and comma replacements also rewrites the
            // key text PayrollFilingPayrollFilingFK' to PayrollFilingFK' and strips every //'
            // sequence.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "{").Replace(",", "")
                .Replace("PayrollFilingPayrollFilingFK'", "PayrollFilingFK'").Replace("//'", "");
        }

        /// <summary>
        /// ToStringUrlParameters - returns a string that is used in URL parameters (leaves null's out)
		/// Useful to call when writing Active Views and javascript controls that require query parameters when using this object		/// 
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are written in a fixed order as Name:value, with a comma after each one
            // except the last. Null nullable values are written as Name:null rather than left out,
            // an EntryID below 1 becomes 0, and dates use DateTime.ToString in the current
            // culture. Example: EntryID 5, name W2, IsRequired true, all nullables null, IsDeleted
            // false and SysRowVersion 3 give
            // {EntryID:5,PayrollFilingAttachmentTypeName:W2,IsRequired:True,CreatedBy:null,CreatedOn:null,UpdatedBy:null,UpdatedOn:null,IsDeleted:False,SysRowVersion:3}.
            return (
				"{" +
				"EntryID:" + (_EntryID < 1 ? "0" : _EntryID.ToString()) + "," +
				(string.IsNullOrEmpty(PayrollFilingAttachmentTypeName) ? "PayrollFilingAttachmentTypeName:null," : "PayrollFilingAttachmentTypeName:" + PayrollFilingAttachmentTypeName + ",") +
				"IsRequired:" + _IsRequired.ToString() + "," +
				(!CreatedBy.HasValue ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() + ",") +
				(!CreatedOn.HasValue ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() + ",") +
				(!UpdatedBy.HasValue ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() + ",") +
				(!UpdatedOn.HasValue ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() + ",") +
				"IsDeleted:" + _IsDeleted.ToString() + "," +
				"SysRowVersion:" + _SysRowVersion.ToString() + 
				"}"
            );
        }
            
        /// <summary>
        /// ToStringURL - returns a string that is used in URL parameters (leaves null's out)
        /// </summary>
        public string ToStringUrl()
        {
            // Strips the braces and commas from the (false) text, leaving the Name:value pairs
            // back to back.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }

		/// <summary>
        /// all child tables - return a collection of the linked ones
		/// </summary>

		public virtual async Task<ICollection<PayrollFilingAttachment>> PayrollFilingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition, or an Exception is thrown before any
            // SQL is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Selects attachments whose AttachmentType equals this row's EntryID. It appends " and
			// " plus the filter only when the filter is non-empty, so EntryID 4 with filter
			// IsDeleted=0 gives "... where AttachmentType = 4  and IsDeleted=0".
			string sql = "select * from tbPayrollFilingAttachment where AttachmentType = " + EntryID.ToString() + " " + (String.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter);
			var db = Utils.NewConnection();
			// Dapper maps each result row to a PayrollFilingAttachment by column name, and ToList
			// materializes the rows into the returned collection.
			return (await db.QueryAsync<PayrollFilingAttachment>(sql)).ToList();
        }



	    /// <summary>
	    /// Returns statement text only, and the caller executes it. User and session IDs come from
	    /// the session, with "0" as the fallback; the session ID goes through
	    /// SingleQuotesExceptNull and the search text through valNull. Paging numbers use the
	    /// invariant culture so they stay plain digits.
	    /// </summary>
	    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1, @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Command='get_PayrollFilingAttachmentType', " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                "@Filter=" + Utils.valNull(search) + ", " +
                "@PageNo=1, @PageSize=1,  @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion
		#pragma warning restore 1591
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    public Boolean IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
	    /// <summary>
	    /// This is the only property ToStringUrlParameters tests with IsNullOrEmpty, so an empty
	    /// name is written as null as well.
	    /// </summary>
	    public string PayrollFilingAttachmentTypeName { get { return _PayrollFilingAttachmentTypeName; } set { _PayrollFilingAttachmentTypeName = value; } }
	    public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public static string SysDataSP { get; set; }
	}
}
