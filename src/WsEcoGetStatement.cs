/*
 * Maps one row of the tbWsEcoGetStatement table and builds the text used to read it and its
 * related rows. The string helpers all start from ToStringUrlParameters, which lists the set
 * columns as Name=value& pairs; ToString, ToStringJson and ToStringUrl only rewrite its
 * separators. The two parent properties and the child-row method query on demand from the key
 * values, and the parent properties keep their rows in private fields. The static ALL and Row*
 * methods only return EXEC text for the procedure named in the shared SysDataSP, filled with the
 * current session's user and session ids.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
	[global::System.ComponentModel.DataAnnotations.Schema.Table(@"tbWsEcoGetStatement", Schema="dbo")]
	public partial class WsEcoGetStatement
	{
		/// <summary>
		/// Holds the WsEcoApi row loaded by WsEcoApiWsEcoApiFK so later reads reuse it instead of
		/// querying again.
		/// </summary>
		private global::ErpWeb.Services.Models.WsEcoApi _WsEcoApiWsEcoApiFK;
		/// <summary>
		/// Holds the row loaded by CustomerBankAccountCustomerBankAccountFK, reused the same way.
		/// </summary>
		private global::ErpWeb.Services.Models.CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		
		public WsEcoGetStatement()
		{
		}
	    
		public string _ModelName { get { return @"WsEcoGetStatement"; } }
		public string _TableName { get { return @"tbWsEcoGetStatement"; } }
		public string _SelectSQL { get { return @"SELECT * FROM [tbWsEcoGetStatement] AS [Extent1]"; } }


		public override string ToString()
		{
			// Every & in the parameter string becomes ?, so the result reads like
			// ?EntryID=5?WsEcoApiFK=2?...; carriage returns are dropped and parents are never
			// expanded.
			return this.ToStringUrlParameters(false)
				.Replace("\r", @"")
				.Replace(@"&", @"?")
				.Replace(@"&", "")
				;
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// Uses the same pair list with the chosen parent expansion: & separators become ?,
			// double quotes become \", and colon-space and newline become quoted separators; those
			// last two only change text whose values contain them, since the pairs themselves use
			// = and &.
			return this.ToStringUrlParameters(withParents)
				.Replace("\r", @"")
				.Replace(@"&", @"?")
				.Replace("\"", @"\""")
				.Replace(": ", @""":""")
				.Replace("\n", @""",""")
				;
		}

		/// <summary>
		/// Starts with ? and appends Name=value&amp; for each column that counts as set: EntryID
		/// and the two keys from 1 up, non-empty strings, non-null nullable values; StartDate,
		/// EndDate, IsDeleted and SysRowVersion are always written. Values are not escaped, and
		/// dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// With withParents true, a set key is replaced by WsEcoApiWsEcoApiFK. or
			// CustomerBankAccountCustomerBankAccountFK. followed by that parent's own parameter
			// string, built recursively with the same flag, which loads the parent row first.
			return	"?" 
			+	((this.EntryID >= 1)
				? 
				("EntryID=" + this.EntryID.ToString() + "&") 
				:
				""
				)
			+	((this.WsEcoApiFK < 1) ? "" : (withParents ? "WsEcoApiWsEcoApiFK.": "WsEcoApiFK=") + ((withParents) ? this.WsEcoApiWsEcoApiFK.ToStringUrlParameters(withParents) + @"&" : this.WsEcoApiFK.ToString() + @"&"))
			+	(string.IsNullOrEmpty(this.AppId) ? "" : "AppId=" + this.AppId + @"&")
			+	(string.IsNullOrEmpty(this.AppKey) ? "" : "AppKey=" + this.AppKey + @"&")
			+	(string.IsNullOrEmpty(this.AccountNumber) ? "" : "AccountNumber=" + this.AccountNumber + @"&")
			+	("StartDate=" + this.StartDate + @"&" )
			+	("EndDate=" + this.EndDate + @"&" )
			+	(string.IsNullOrEmpty(this.StatusCode) ? "" : "StatusCode=" + this.StatusCode + @"&")
			+	(string.IsNullOrEmpty(this.StatusMessage) ? "" : "StatusMessage=" + this.StatusMessage + @"&")
			+	((this.CustomerBankAccountFK < 1) ? "" : (withParents ? "CustomerBankAccountCustomerBankAccountFK.": "CustomerBankAccountFK=") + ((withParents) ? this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + @"&" : this.CustomerBankAccountFK.ToString() + @"&"))
			+	((this.CreatedBy == null) ? "" : "CreatedBy=" + this.CreatedBy.ToString() + @"&")
			+	((this.CreatedOn == null) ? "" : "CreatedOn=" + this.CreatedOn.ToString() + @"&")
			+	((this.UpdatedBy == null) ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
			+	((this.UpdatedOn == null) ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
			+	("IsDeleted=" + this.IsDeleted + @"&" )
			+	("SysRowVersion=" + this.SysRowVersion + @"&" )
			+	(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + @"&")
			
			+ ""
			;
		}

		public string ToStringUrl()
		{
			// Removes both ? and &, so pairs run together with no separator:
			// ?EntryID=5&WsEcoApiFK=2&... becomes EntryID=5WsEcoApiFK=2...
			return this.ToStringUrlParameters(false)
				.Replace("?", @"")
				.Replace(@"&", @"")
				;
		}

		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<WsEcoGetStatementTrans>> WsEcoGetStatementTransWsEcoGetStatementFKs(string sqlFilter = "")
		{
			// Selects WsEcoGetStatementTrans rows whose WsEcoGetStatementFK equals this EntryID,
			// passed as the @EntryID parameter; a non-empty sqlFilter is appended verbatim as AND
			// (filter), so it must be valid SQL for that table. The awaited result is handed to
			// DTO.WsEcoGetStatementTrans.
			return DTO.WsEcoGetStatementTrans(await ErpWeb.Services.MyCode.Utils.V(new WsEcoGetStatementTrans()._SelectSQL + " WHERE WsEcoGetStatementFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}
	
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsEcoGetStatementWsEcoApiFKs")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsEcoApiFK")]
		public virtual global::ErpWeb.Services.Models.WsEcoApi WsEcoApiWsEcoApiFK
		{
			// Returns null without querying when WsEcoApiFK is below 1; otherwise returns the
			// stored row or selects tbWsEcoApi by EntryID and stores the first match. If nothing
			// matches, null is stored, so the next read queries again.
			get { return this.WsEcoApiFK < 1 ? null : this._WsEcoApiWsEcoApiFK ?? (this._WsEcoApiWsEcoApiFK = DTO.WsEcoApi_X(@"SELECT * FROM tbWsEcoApi WHERE [tbWsEcoApi].[EntryID] = " + this.WsEcoApiFK.ToString()).FirstOrDefault()); }
		}
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsEcoGetStatementCustomerBankAccountFKs")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerBankAccountFK")]
		public virtual global::ErpWeb.Services.Models.CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			// Same pattern against tbCustomerBankAccount; the key is an int of at least 1, so the
			// concatenated SQL holds only digits.
			get { return this.CustomerBankAccountFK < 1 ? null : this._CustomerBankAccountCustomerBankAccountFK ?? (this._CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE [tbCustomerBankAccount].[EntryID] = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault()); }
		}

        /// <summary>
        /// Static, so one procedure name serves ALL and every Row* method for the whole process;
        /// setting it redirects all of them.
        /// </summary>
        private static string _SysDataSP = @"[pWsEcoGetStatement]";
        public static string SysDataSP {
            private get { return _SysDataSP; } 
            set { _SysDataSP = value;  }
        }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
						+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ @" , @Search=" + MyCode.Utils.valNull(search)
						+ @" , @PageNo=" + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
						+ @" , @PageSize=" + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
						+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ @" , @Search=" + MyCode.Utils.valNull(search)
						+ @" , @First=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
						+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ @" , @Search=" + MyCode.Utils.valNull(search)
						+ @" , @Last=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
						+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ @" , @Search=" + MyCode.Utils.valNull(search)
						+ @" , @Previous=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
						+ @" , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
						+ @" , @Search=" + MyCode.Utils.valNull(search)
						+ @" , @Next=" + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public string AppId { get; set; }
		public string AppKey { get; set; }
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Values below 1 mean no linked row: the navigation property returns null and the
		/// parameter string omits the key.
		/// </summary>
		public int CustomerBankAccountFK { get; set; }
		public System.DateTime EndDate { get; set; }
		/// <summary>
		/// Counts as set only from 1 up; 0 is left out of the parameter string.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public System.DateTime StartDate { get; set; }
		public string StatusCode { get; set; }
		public string StatusMessage { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Below 1 means no WsEcoApi parent, as with CustomerBankAccountFK.
		/// </summary>
		public int WsEcoApiFK { get; set; }
	}
}
