using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Both overloads pass their reader to an TalviniaApplicationProcessingAction(SqlDataReader)
        /// overload that maps the rows and decides what a null reader or zero rows return.
        /// </summary>
        public static async
            Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(
            string sql)
        {
            var rdr = await MyCode.Utils.V(sql);
            return TalviniaApplicationProcessingAction(rdr);
        }

        public static List<TalviniaApplicationProcessingAction>
            TalviniaApplicationProcessingAction_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return TalviniaApplicationProcessingAction(rdr);
        }
    }
}
