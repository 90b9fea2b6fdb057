/*
 * Extends FilingType with async loaders for its related CourtFilingType and TaxFiling rows and
 * with static builders of EXEC command strings for the stored procedure named by
 * FilingType.SysDataSP. The loaders build a WHERE clause from this entry's EntryID plus an
 * optional caller filter, then pass it to the matching DTO query. The builders only return text
 * and do not run it. They read the user entry ID and session ID from session values, so a session
 * must exist when they are called. Each builder sends the model name 'FilingTypes' and one @cmd
 * verb.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class FilingType
	{

		#region Navigation Properties

		[JsonIgnore()]
		public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeFilingTypeFKs(string sqlFilter = "")
		{
			// The filter must pass CRUD.IsFilterCondition, or a plain Exception is thrown before
			// any query is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// The "and" check trims the filter and ignores case. A blank filter adds nothing, so
			// every row linked to this EntryID is returned.
			if (sqlFilter.Trim() != string.Empty && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				// For example, "Status = 1" becomes "AND Status = 1", so it can follow the EntryID
				// condition.
				sqlFilter = "AND " + sqlFilter;
			}
			return await DTO.CourtFilingType("WHERE CourtFilingType.FilingTypeID = " + this.EntryID + sqlFilter);
		}


		[JsonIgnore()]
		public virtual async Task<ICollection<TaxFiling>> TaxFilingFilingTypeFKs(string sqlFilter = "")
		{
			// Applies the same filter check and AND-prefixing as the CourtFilingType loader, here
			// against TaxFiling.FilingTypeId.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != string.Empty && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "AND " + sqlFilter;
			}
			return await DTO.TaxFiling("WHERE TaxFiling.FilingTypeId = " + this.EntryID + sqlFilter);
		}

		#endregion

		#region Helper Methodss
		public static string ALL(string search = "",
									int pageNo = 1,
									int pageSize = 25)
		{
			// Builds the paged 'list' command. With pageNo 2 and pageSize 25 the string ends
			// ",@PageNo = 2,@PageSize = 25". Invariant culture keeps the digits free of locale
			// formatting.
			return "EXEC " + FilingType.SysDataSP
									 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
									 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
									 + ",@ModelName = 'FilingTypes'"
									 + ",@whereClause = " + Utils.valNull(search)
									 + ",@cmd = 'list'"
                                     + ",@PageNo = "+ pageNo.ToString(CultureInfo.InvariantCulture) 
									 + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

		}
		public static string RowFirst(int id, string search = "")
		{
			// Unlike the list command, the 'first' command sends @EntryID as the row to move from
			// instead of paging values. The search text is still passed through Utils.valNull.
			return "EXEC " + FilingType.SysDataSP
									 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
									 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
									 + ",@ModelName = 'FilingTypes'"
									 + ",@whereClause = " + Utils.valNull(search)
									 + ",@cmd = 'first'"
									 + ",@EntryID= " + id.ToString(CultureInfo.InvariantCulture);

		}
		public static string RowLast(int id, string search = "")
		{
			// Same as RowFirst, with the 'last' verb.
			return "EXEC " + FilingType.SysDataSP
										 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
									 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
										 + ",@ModelName = 'FilingTypes'"
										 + ",@whereClause = " + Utils.valNull(search)
										 + ",@cmd = 'last'"
										 + ",@EntryID= " + id.ToString(CultureInfo.InvariantCulture);

		}
		public static string RowPrevious(int id, string search = "")
		{
			// Same as RowFirst, with the 'previous' verb.
			return "EXEC " + FilingType.SysDataSP
									 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
									 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
									 + ",@ModelName = 'FilingTypes'"
									 + ",@whereClause = " + Utils.valNull(search)
									 + ",@cmd = 'previous'"
									 + ",@EntryID= " + id.ToString(CultureInfo.InvariantCulture);

		}
		public static string RowNext(int id, string search = "")
		{
			// Same as RowFirst, with the 'next' verb.
			return "EXEC " + FilingType.SysDataSP
									 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
									 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
									 + ",@ModelName = 'FilingTypes'"
									 + ",@whereClause = " + Utils.valNull(search)
									 + ",@cmd = 'next'"
									 + ",@EntryID= " + id.ToString(CultureInfo.InvariantCulture);

		}
		#endregion
	}

}
