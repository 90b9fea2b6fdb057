/*
 * Turns a query string into an EmploymentApplicationAttachment list by awaiting a reader and
 * passing it to the reader overload.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {public async static Task<List<EmploymentApplicationAttachment>> EmploymentApplicationAttachment(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return EmploymentApplicationAttachment(ad);
        }
    }
}
