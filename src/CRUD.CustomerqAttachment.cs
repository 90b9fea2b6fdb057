/*
 * Offers several overloads that build query text from SQL fragments and caller arguments, hand it
 * to Utils.V, and turn the awaited result into a list of CustomerqAttachment through
 * DTO.CustomerqAttachment. The paging overloads start from CustomerqAttachment.ALL with a filter,
 * page number and page size, then append a field condition or sort text. The single-id overload is
 * the one VerifyOld uses to reload a stored row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
 		public static async Task<List<CustomerqAttachment>> CustomerqAttachment()
		{
			// Defaults to an empty filter, page 1 and 25 rows per page.
			return DTO.CustomerqAttachment(await Utils.V(ErpWeb.Services.Models.CustomerqAttachment.ALL("",1,25)));
		}
		public static async Task<List<CustomerqAttachment>> CustomerqAttachment(int id)
		{
			// Invariant formatting keeps the id as plain digits whatever the thread culture.
			return DTO.CustomerqAttachment(await Utils.V(SQL.opening + id.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<CustomerqAttachment>> CustomerqAttachment( string colHeader, string value_lo)
		{
			// The column must parse as an int unless it matches SQL.blank, so "3" passes and
			// "name" throws.
			if( colHeader.ToLower() != SQL.blank && int.TryParse(colHeader, out int j)==false)
				throw new Exception(SQL.ph5298);

			// Values longer than 250 characters are rejected unless they match SQL.blank.
			if( value_lo.ToLower() != SQL.blank && value_lo.Length>250)
				throw new Exception(SQL.ph3934);

			// The value goes through Utils.SingleQuotesExceptNull before it is joined into the
			// text.
			return DTO.CustomerqAttachment(
				
				await Utils.V(
					SQL.ph5299 +
					colHeader + SQL.ph2730 +
					Utils.SingleQuotesExceptNull(value_lo)
				)
			);
		}

		public static async Task<List<CustomerqAttachment>> CustomerqAttachment(String SysWhere, int PageNumber, int RecsPerPage)
		{
			return DTO.CustomerqAttachment(await Utils.V(ErpWeb.Services.Models.CustomerqAttachment.ALL(SysWhere,PageNumber,RecsPerPage)));
		}

		public static async Task<List<CustomerqAttachment>> CustomerqAttachment(
			String SysWhere, string FieldName, int FieldValue, int PageNumber, int RecsPerPage)
		{
			// FieldName is inserted as given, while FieldValue is formatted invariantly.
			return  DTO.CustomerqAttachment(
				await Utils.V(
						ErpWeb.Services.Models.CustomerqAttachment.ALL(SysWhere,PageNumber,RecsPerPage) 
									+SQL.ph5315
									+FieldName
									+SQL.ph5316
									+FieldValue.ToString(CultureInfo.InvariantCulture)
									)
			);
		}

        public static async Task<List<CustomerqAttachment>> CustomerqAttachment(
			String SysWhere, int PageNumber, int RecsPerPage,string SortOrder)
        {
			// SortOrder is appended verbatim after the paged text.
			return  DTO.CustomerqAttachment(
				await Utils.V(
						ErpWeb.Services.Models.CustomerqAttachment.ALL(SysWhere,PageNumber,RecsPerPage) 
                                							+SortOrder
									)
			);
		}

    }
}
