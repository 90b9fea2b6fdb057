/*
 * Maps a tbWhtType row to an object and builds SQL text for reading it. WhtType holds the row's
 * columns and renders them as slash-wrapped key=value text, which ToString, ToStringJson and
 * ToStringUrl reshape by string replacement. It loads its related WhtRate rows through
 * DTO.WhtRate_X. The static sysdata methods and WhtType_Search.Search only return EXEC strings for
 * the procedure named by SysDataSP, leaving execution to callers. Each of those strings starts
 * with the session's user entry ID and session ID, and each falls back to "1" when missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Collections;
using System.Web.UI;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbWhtType", Schema = "dbo")]
	public class WhtType
	{
		public WhtType()
		{
		}

		public int EntryID { get; set; }
		public string WhtTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		public string _ModelName
		{
			get { return "WhtType"; }
		}

		public const string Table = "tbWhtType";
		public string _TableName
		{
			get { return "tbWhtType"; }
		}

		public string _SelectSQL
		{
			get { return "sp_EntryWhtType"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", ", ").Replace("=",": ").Replace("/", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=",": ").Replace("true", "True").Replace("false", "False").Replace("\\", "");
		}

		/// <summary>
		/// Leaves out an EntryID below 1, a null or empty name and null audit fields, while
		/// IsDeleted and SysRowVersion always appear. For example, EntryID 4, name "A", IsDeleted
		/// false and SysRowVersion 9 give
		/// "/EntryID=4&amp;WhtTypeName=A&amp;IsDeleted=False&amp;SysRowVersion=9/". The withParents
		/// argument is not read here.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") 
			+ (string.IsNullOrEmpty(WhtTypeName) ? "" : "WhtTypeName=" + WhtTypeName + "&")
			+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
			+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
			+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
			+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion
			+ "/";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("/","").Replace("IsCorporate=true" ,"").Replace("&", "");
		}

		
		#region Relationships
		public virtual async Task<ICollection<WhtRate>> WhtRateWhtTypeFKs(string sqlFilter = "")
		{
			// The filter must pass CRUD.IsFilterCondition or an exception is thrown. After that,
			// an empty filter selects every tbWhtRate row with this EntryID, and any other filter
			// is appended after AND.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if(sqlFilter == "")
			{
				return DTO.WhtRate_X("SELECT * FROM tbWhtRate WHERE WhtTypeFK=" + this.EntryID);
			}
			else
			{
				return DTO.WhtRate_X("SELECT * FROM tbWhtRate WHERE WhtTypeFK=" + this.EntryID + " AND " + sqlFilter);
			}
		}

		#endregion Relationships

		#region sysdata
		
		/// <summary>
		/// This field is static, so assigning SysDataSP changes the procedure for every later call
		/// to the static sysdata methods in the process.
		/// </summary>
		static string spName = "sp_EntryWhtType";

		public static string SysDataSP
		{
			private get { return spName; }
			set { spName = value; }
		}

		/// <summary>
		/// After the session pair come the search text, the page number and the page size. Both
		/// numbers are formatted with the invariant culture so their digits do not depend on the
		/// server's locale.
		/// </summary>
		public static string ALL(string search = "", int pageNo =1, int pageSize = 25)
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", " +
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
			pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share one shape and differ only in the
		/// literal 0, 1, 2 or 3 placed between the search text and id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowLast(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowPrevious(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowNext(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		#endregion sysdata
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class WhtType_Search
	{
		public int? EntryID_1 { get; set; }
		public string WhtTypeName_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string WhtTypeName_2 { get; set; }

		public WhtType_Search(){}

		/// <summary>
		/// Unlike WhtType's static field, this name belongs to the instance, so overriding it
		/// affects only this search object.
		/// </summary>
		private string spName = "sp_EntryWhtType";

		public string SysDataSP
		{
			private get { return spName; }
			set { spName = value; }
		}

		/// <summary>
		/// Sends EntryID_1, EntryID_2 and then WhtTypeName_1 after the session pair. The numbers go
		/// to valNull with true, and the name goes with false.
		/// </summary>
		public string Search()
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
			", " + Utils.valNull(EntryID_1?.ToString(), true) +
			", " + Utils.valNull(EntryID_2?.ToString(), true) +
			", " + Utils.valNull(WhtTypeName_1, false);
			return q;
		}
	}
}
