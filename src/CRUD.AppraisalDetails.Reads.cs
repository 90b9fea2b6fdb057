/*
 * Read overloads for AppraisalDetails rows. Each one builds a SELECT text, awaits Utils.V on it
 * and passes the result to DTO.AppraisalDetails to get the list. The paged overloads start from
 * AppraisalDetails.ALL. The search and ordering overloads first check the text they append, using
 * IsColumnName, a regex or IsFilterCondition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		/// <summary>
		/// Passes an empty first argument with Utils' default page number and size, so the result
		/// is whatever AppraisalDetails.ALL returns for that default page.
		/// </summary>
		public static async Task<List<AppraisalDetails>> AppraisalDetails()
		{
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalDetails.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}

		/// <summary>
		/// The int is formatted with the invariant culture, so the SQL literal has plain digits;
		/// EntryID 42 gives "SELECT * FROM AppraisalDetails WHERE EntryID = 42".
		/// </summary>
		public static async Task<List<AppraisalDetails>> AppraisalDetails(int EntryID)
		{
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM AppraisalDetails WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<AppraisalDetails>> AppraisalDetails(string searchField, string searchText)
		{
			int EntryIDParsed;
			if (!IsColumnName(searchField))
				throw new Exception("searchField Error");
			// searchText must be the word null in any casing or must parse as an int. "17" passes
			// and "abc" throws, and the text that passes is appended unchanged.
			if (searchText.ToLower() != "null" && !int.TryParse(searchText, out EntryIDParsed))
				throw new Exception("searchText Error");
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM AppraisalDetails WHERE " + searchField + " = " + searchText));
		}

		public static async Task<List<AppraisalDetails>> AppraisalDetails(string searchField, int PageIndex, int PageSize)
		{
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalDetails.ALL(searchField, PageIndex, PageSize)));
		}

		public static async Task<List<AppraisalDetails>> AppraisalDetails(string Filter, string searchField, int searchText, int PageIndex, int PageSize)
		{
			// A null or empty searchField skips this check. Otherwise only letters, digits,
			// underscore, dot and square brackets are allowed, so "dbo.[EntryID]" passes and
			// "Entry ID" throws.
			if (!string.IsNullOrEmpty(searchField) && !Regex.IsMatch(searchField, @"^[A-Za-z0-9_\.\[\]]+$"))
				throw new Exception("searchField Error");
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalDetails.ALL(Filter, PageIndex, PageSize) + " WHERE " + searchField + " = " + searchText.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<AppraisalDetails>> AppraisalDetails(string searchField, int PageIndex, int PageSize, string OrderBy)
		{
			// OrderBy is appended directly after the ALL text, so it must pass IsFilterCondition
			// before any query is sent.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalDetails.ALL(searchField, PageIndex, PageSize) + OrderBy));
		}
	}
}
