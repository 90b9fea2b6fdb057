/*
 * Awaits a reader from MyCode.Utils.V for the query string and returns the PpcaCashBalance list
 * that the reader overload builds.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        public async static Task<List<PpcaCashBalance>> PpcaCashBalance(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return PpcaCashBalance(ad);
        }
    }
}
