/*
 * Follows the same flow as the four-argument TicketTenor overload, but appends two values after
 * the ALL text: the string p4, then p5 as digits. Utils.V is then awaited and DTO.TicketTenor
 * builds the list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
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
        /// <param name="p4"></param>
        /// <param name="p5"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <returns></returns>
        public static async Task<List<TicketTenor>> TicketTenor(string p1, string p4, int p5, int p2, int p3)
        {
            // InvariantCulture keeps the text of p5, including any minus sign, independent of the
            // current culture.
            var x = DTO.TicketTenor(await Utils.V(ErpWeb.Services.Models.TicketTenor.ALL(p1, p2, p3) + p4 + p5.ToString(CultureInfo.InvariantCulture)));
            return x;
        }
    }
}
