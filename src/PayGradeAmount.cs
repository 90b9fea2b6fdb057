/*
 * Represents one row of the dbo.tbPayGradeAmount table, an amount tied to a pay grade and a pay
 * item. It turns its columns into query-string, plain or JSON-like text, loads its parent PayGrade
 * and PayItem rows on first access and caches them, and fetches its PayHistory children through
 * DTO with SQL it builds itself. The static methods build EXEC text for the stored procedure named
 * in the shared static SysDataSP, passing the session's user and session ids to page through rows
 * or step between them.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbPayGradeAmount", Schema = "dbo")]
	public partial class PayGradeAmount
	{
		public string _ModelName { get { return "PayGradeAmount"; } }
		public const string ConstSchemaName = "[dbo].[tbPayGradeAmount]";
		public string _TableName { get { return "tbPayGradeAmount"; } }
		/// <summary>
		/// Prefixes the view name with the shared static SysDataSPSchema, so the default gives
		/// "SELECT * FROM dbo.qPayGradeAmount"; changing that value changes it for every instance.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM " + SysDataSPSchema + "qPayGradeAmount"; } }
		public static string SysDataSPSchema { get; set; } = "dbo.";


		public override string ToString()
		{
			// Uses the child form without parents, so no "&lt;" appears; for EntryID 5 it yields
			// "EntryID=5&IsDeleted=False&SysRowVersion=…".
			return ToStringUrlParameters().Replace("&amp;" ,"&").Replace("&lt;",  "<").Replace("?","");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each foreign key with a value of 1 or more is
			// replaced by its parent's own parameter string, ending in "<". The parent's leading
			// "?" is kept.
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&quot;", "\"").Replace("&#39;", "'").Replace("&apos;", "'");
		}

		/// Returns a string representation of this object. The string is formatted as a query-string
		/// that can be used for URLs
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Omits EntryID and the keys below 1, a zero Amount, null audit dates or users, and an
			// empty SysRef. IsDeleted, SysRowVersion and StartDate always appear. Each pair ends
			// in "&amp;".
			return
				"?" +
				    ( EntryID < 1 ? "" :         "EntryID="+EntryID.ToString() + "&amp;" ) +
				    ( PayGradeFK < 1 ? "" : withParents ? "PayGradeFK=" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&lt;" : "PayGradeFK=" + PayGradeFK.ToString() + "&amp;") +
				    ( PayItemFK < 1 ? "" : withParents ? "PayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&lt;" : "PayItemFK=" + PayItemFK.ToString() + "&amp;") +
					( Amount == 0 ? "" : "Amount="+Amount.ToString() + "&amp;" ) +
					( CreatedBy == null ? "" : "CreatedBy="+CreatedBy.ToString() + "&amp;" ) +
					( CreatedOn == null ? "" : "CreatedOn="+CreatedOn.ToString() + "&amp;" ) +
					( UpdatedBy == null ? "" : "UpdatedBy="+UpdatedBy.ToString() + "&amp;" ) +
					( UpdatedOn == null ? "" : "UpdatedOn="+UpdatedOn.ToString() + "&amp;" ) +
					                                      "IsDeleted="+IsDeleted.ToString() + "&amp;" +
					                                      "SysRowVersion="+SysRowVersion.ToString() + "&amp;" +
					( string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+SysRef + "&amp;" ) +
					                                      "StartDate="+StartDate.ToString() + "&amp;" +
					( EndDate == null ? "" : "EndDate="+EndDate.ToString() + "&amp;" ) +
					""
			;
		}
		public string ToStringUrl()
		{
			// Removes every separator, so pairs run together, as in "EntryID=5IsDeleted=False…".
			return ToStringUrlParameters().Replace("?", "").Replace("&amp;","").Replace("&" ,"");
		}
		
		//OneToMany one
		public virtual async Task<System.Collections.Generic.ICollection<PayHistory>> PayHistoryPayGradeAmountFKs(string sqlFilter = "")
		{
			// The caller's filter must pass CRUD.IsFilterCondition before it is appended to the
			// SQL; otherwise this throws.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// For EntryID 7 and the filter "IsDeleted=0", this builds "SELECT * FROM tbPayHistory
			// WHERE PayGradeAmountFK=7 AND IsDeleted=0". An empty filter leaves only the key
			// condition.
			sqlFilter = "SELECT * FROM tbPayHistory WHERE PayGradeAmountFK="+ EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter);
			return await DTO.PayHistory(sqlFilter);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get; set; }
		/// <summary>
		/// Null audit values and a null EndDate are skipped in the query-string forms.
		/// </summary>
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? EndDate { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int PayGradeFK { get; set; }
		public int PayItemFK { get; set; }
		public DateTime StartDate { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}	// Partial Class
		
	//ManyToOne
	public partial class PayGradeAmount
	{
		private PayGrade _PayGradeFK;

		[InverseProperty("PayGradeAmountPayGradeFKs")]
		[ForeignKey("PayGradeFK")]
		public virtual PayGrade PayGradePayGradeFK
		{
			get
			{
				// The first row found is cached in _PayGradeFK. If PayGradeFK changes later, the
				// old parent is still returned. If no row is found, null stays in the cache, so
				// the next read queries again.
				return PayGradeFK < 1 ? null : _PayGradeFK ?? ( _PayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID=" + PayGradeFK.ToString()).FirstOrDefault() );
			}
		}
	}
		
	//ManyToOne
	public partial class PayGradeAmount
	{
		private PayItem _PayItemFK;

		[InverseProperty("PayGradeAmountPayItemFKs")]
		[ForeignKey("PayItemFK")]
		public virtual PayItem PayItemPayItemFK
		{
			get
			{
				// Loads and caches the same way as PayGradePayGradeFK, but from tbPayItem.
				return PayItemFK < 1 ? null : _PayItemFK ?? ( _PayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + PayItemFK.ToString()).FirstOrDefault() );
			}
		}
	}
		
    public partial class PayGradeAmount
    {
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// SysDataSP must already hold the procedure name. The user id and session id are
			// quoted as the first two arguments, and the search goes through valNull.
			// Invariant-culture numbers keep 1000 as "1000".
			return "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Passes the requested id as @FirstEntryID and adds no paging arguments.
			return "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", @FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			// Asks for one row per page at page 999999 in descending EntryID order, with
			// @EntryID_2 set to id.
			return "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", @PageNo=999999, @PageSize=1, @OrderBy='EntryID', @OrderByDirection='DESC', @EntryID_2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// Asks for the first row in descending EntryID order, with @EntryID_2 set to id.
			return "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", @PageNo=1, @PageSize=1, @OrderBy='EntryID', @OrderByDirection='DESC', @EntryID_2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			// Asks for the first row in ascending EntryID order, with @EntryID_1 set to id.
			return "EXEC "+ SysDataSP +" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", @PageNo=1, @PageSize=1, @OrderBy='EntryID', @OrderByDirection='ASC', @EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
    }
}
