using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Runs the SQL text and returns the rows as WebServiceLogging records.
        /// </summary>
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public async static Task<List<WebServiceLogging>> WebServiceLogging(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return WebServiceLogging(ad);
        }
        #endif
    }
}
