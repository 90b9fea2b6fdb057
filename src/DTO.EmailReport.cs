/*
 * Two query-string wrappers, for EmailReport and EmailReportList, each awaiting a reader from
 * MyCode.Utils.V and passing it to the overload of the same name.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public async static Task<List<EmailReport>> EmailReport(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return EmailReport(ad);
        }

        /// <summary>
        /// Gives a different record type from EmailReport above, using the same steps.
        /// </summary>
        public async static Task<List<EmailReportList>> EmailReportList(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return EmailReportList(ad);
        }
    }
}
