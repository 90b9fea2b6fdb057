/*
 * Awaits a reader for the query text from MyCode.Utils.V and returns the EmailUser list built by
 * the reader overload.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public async static Task<List<EmailUser>> EmailUser(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return EmailUser(ad);
        }
    }
}
