/*
 * Returns one page of TicketTenor rows. The caller's clause sp2 must pass IsFilterCondition, or
 * the method throws. It is then appended to the query text that TicketTenor.ALL builds from p1, p2
 * and p3, and DTO.TicketTenor maps what Utils.V returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.TicketTenor;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// {NoPagingPostData}
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="sp2"></param>
        /// <returns></returns>
        public static async Task<List<TicketTenor>> TicketTenor(String p1, int p2, int p3, string sp2)
        {
            if (!IsFilterCondition(sp2)) throw new Exception("Invalid filter");
            var x = DTO.TicketTenor(await Utils.V(ErpWeb.Services.Models.TicketTenor.ALL(p1, p2, p3) + sp2));
            return x;
        }
    }
}
