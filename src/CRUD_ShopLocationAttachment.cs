/*
 * Partial CRUD methods that return ShopLocationAttachment lists. Each builds a query string,
 * awaits Utils.V with it to get a SqlDataReader, and passes that reader to
 * DTO.ShopLocationAttachment, whose result it returns. The paged overloads start from
 * ShopLocationAttachment.ALL, and two of them append ordering text only after IsFilterCondition
 * accepts it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty condition with the default page number and page size from Utils.
        /// </summary>
        public async Task<List<ShopLocationAttachment>> ShopLocationAttachment()
        {
            SqlDataReader rd = await Utils.V(Models.ShopLocationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShopLocationAttachment(rd);
        }

        public async Task<List<ShopLocationAttachment>> ReadById(int entryId)
        {
            // The id is formatted with InvariantCulture so the current culture cannot change the
            // text that gets concatenated.
            SqlDataReader rd = await Utils.V(OTWB.B(2378741) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ShopLocationAttachment(rd);
        }

        public async Task<List<ShopLocationAttachment>> ShopLocationAttachment(string number, string text)
        {
            int parsed;
            // Each argument skips its check when its lowercase form equals OTWB.B(1525). Otherwise
            // number must parse as an int and text must be at most 250 characters, or an Exception
            // is thrown.
            if (number.ToLower() != OTWB.B(1525) && !int.TryParse(number, out parsed))
                throw new Exception(OTWB.B(2377173));
            if (text.ToLower() != OTWB.B(1525) && text.Length > 250)
                throw new Exception(OTWB.B(1510688));
            // number is appended as given, while text first goes through
            // Utils.SingleQuotesExceptNull.
            SqlDataReader rd = await Utils.V(OTWB.B(2378873) + number + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(text));
            return DTO.ShopLocationAttachment(rd);
        }

        public async Task<List<ShopLocationAttachment>> ShopLocationAttachment(string whereCondition , int pageNo , int recordsPerPage)
        {
            SqlDataReader rd = await Utils.V(Models.ShopLocationAttachment.ALL(whereCondition, pageNo, recordsPerPage));
            return DTO.ShopLocationAttachment(rd);
        }

        public async Task<List<ShopLocationAttachment>> ShopLocationAttachment(
            string whereCondition , 
            string orderBy , 
            int number , 
            int pageNo , 
            int recordsPerPage)
        {
            // orderBy must pass IsFilterCondition before being appended, and number follows it in
            // invariant format.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V( Models.ShopLocationAttachment.ALL(whereCondition, pageNo, recordsPerPage) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + number.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ShopLocationAttachment(rd);
        }

        public async Task<List<ShopLocationAttachment>> ShopLocationAttachment(
            string whereCondition , 
            int pageNo , 
            int recordsPerPage , 
            string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // Unlike the overload above, orderBy is appended directly, with no separator text and
            // no count.
            SqlDataReader rd = await Utils.V( Models.ShopLocationAttachment.ALL(whereCondition, pageNo, recordsPerPage) + orderBy);
            return DTO.ShopLocationAttachment(rd);
        }
    }
}
