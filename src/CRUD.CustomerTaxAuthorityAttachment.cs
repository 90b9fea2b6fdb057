/*
 * Reads CustomerTaxAuthorityAttachment rows for the shared CRUD class. Each method builds SQL
 * text, either from Models.CustomerTaxAuthorityAttachment.ALL or as a literal SELECT on
 * dbo.CustomerTaxAuthorityAttachment. It awaits Utils.V with that text and passes the reader to
 * DTO.CustomerTaxAuthorityAttachment, which produces the returned list. No state is kept between
 * calls.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Passes an empty search text with Utils.PageNumberDefault and Utils.PageSizeDefault. It
		/// gets the same page the paged overload would return for those arguments.
		/// </summary>
		public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachment()
        {
            SqlDataReader rdr = await Utils.V(Models.CustomerTaxAuthorityAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerTaxAuthorityAttachment(rdr);
        }
         
		public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachment(string SearchTxt, int Skip, int Take)
        {
			string sql = Models.CustomerTaxAuthorityAttachment.ALL(SearchTxt, Skip, Take);
            SqlDataReader rdr = await Utils.V(sql);
            return DTO.CustomerTaxAuthorityAttachment(rdr);
        }

		public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachmentSel(string khodrooj, string code)
        {
			// khodrooj must be non-null or ToLower throws. It is either the text "null" in any
			// case, which becomes an IS NULL test, or an integer, so "12" yields [EntryID]=12.
			if (khodrooj.ToLower() != "null" && !int.TryParse(khodrooj, out int intVal))
                throw new Exception("خطا در شماره ردیف");

			// A code over 250 characters is refused unless it reads "null". That value is turned
			// into an IS NULL test on [Filename] below.
			if (code.ToLower() != "null" && code.Length > 250)
                throw new Exception("حداکثر طول ایجازه 250 کاراکتر هست");

			SqlDataReader rdr = await Utils.V("SELECT * FROM dbo.CustomerTaxAuthorityAttachment WHERE [EntryID]" + (khodrooj.ToLower() == "null" ? " IS NULL" : "=" + khodrooj) + " AND [Filename]" + (code.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(code)));
            return DTO.CustomerTaxAuthorityAttachment(rdr);
        }

		public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachmentSelect(string SearchTxt, string fieldName, int fieldValue, int Skip, int Take)
		{
			// Appends " AND [field]=value" to the ALL text. Doubling every "]" keeps fieldName
			// inside one bracketed identifier, so "a]b" becomes [a]]b], and a null fieldName gives
			// []. The value is formatted with the invariant culture.
			SqlDataReader rdr = await Utils.V(Models.CustomerTaxAuthorityAttachment.ALL(SearchTxt, Skip, Take) + " AND [" + (fieldName ?? "").Replace("]", "]]") + "]=" + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.CustomerTaxAuthorityAttachment(rdr);
		}

		public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachment(int EntryID)
        {
			SqlDataReader rdr = await Utils.V("SELECT * FROM dbo.CustomerTaxAuthorityAttachment WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerTaxAuthorityAttachment(rdr);
        }

    }
}
