using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the SQL text and returns the rows as CourierTeam records.
        /// </summary>
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public async static Task<List<CourierTeam>> CourierTeam(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CourierTeam(ad);
        }
        #endif
    }
}
