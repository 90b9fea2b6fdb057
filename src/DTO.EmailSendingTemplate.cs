using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the SQL text as given and hands the awaited reader to the reader overload, which
        /// builds the list.
        /// </summary>
        #if REPEAT // built in DTO.CourierTeam-FrequencyPerMinute.cs
        public async static Task<List<EmailSendingTemplate>> EmailSendingTemplate(string query)
        {
            SqlDataReader ad = await MyCode.Utils.V(query);
            return EmailSendingTemplate(ad);
        }
        #endif
    }
}
