using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains methods for Creating data transfer objects.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// DTO
        /// </summary>
        #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
        public static async Task<List<FilingType>> FilingType(string sql)
        {
            // Async entry point. The result comes from the FilingType reader overload.
            var rdr = await Utils.V(sql);
            return FilingType(rdr);
        }
        #endif
        /// <summary>
        /// Blocking counterpart. The _X suffix keeps its signature apart from the async method.
        /// </summary>
        public static List<FilingType> FilingType_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FilingType(rdr);
        }
    }
}
