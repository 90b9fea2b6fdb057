using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models.Utilities;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the SQL text and returns the rows as CourierTeamMembers records.
        /// </summary>
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public async static Task<List<CourierTeamMembers>> CourierTeamMembers(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return CourierTeamMembers(ad);
        }
        #endif
    }
}
