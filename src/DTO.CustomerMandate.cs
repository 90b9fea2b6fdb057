/*
 * Four query-string methods, for mandates, approvals, limits and signatories, each awaiting a
 * reader from MyCode.Utils.V and converting it with the matching reader overload.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        public async static Task<List<CustomerMandate>> CustomerMandate(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            // Because ad is a SqlDataReader, overload resolution picks the reader version here, so
            // the string method does not call itself.
            return CustomerMandate(ad);
        }

        public async static Task<List<CustomerMandateApproval>> CustomerMandateApproval(string query)
        {
            // Approval rows go through the same await-then-convert steps as the mandate query
            // above.
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CustomerMandateApproval(ad);
        }

        public async static Task<List<CustomerMandateLimit>> CustomerMandateLimit(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CustomerMandateLimit(ad);
        }

        /// <summary>
        /// The result type follows the method name, here a List&lt;CustomerMandateSignatory&gt;.
        /// </summary>
        public async static Task<List<CustomerMandateSignatory>> CustomerMandateSignatory(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CustomerMandateSignatory(ad);
        }
    }
}
