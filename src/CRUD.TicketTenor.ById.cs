/*
 * Loads the TicketTenor rows whose EntryID equals p1, writing the id in invariant-culture digits
 * and converting the rows with DTO.TicketTenor; EditGetEditObject expects exactly one row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// {NoPagingPostData}
        /// </summary>
        public static async Task<List<TicketTenor>> TicketTenor(int p1)
        {
            var x = DTO.TicketTenor(await Utils.V("SELECT * FROM dbo.TicketTenor WHERE EntryID=" + p1.ToString(CultureInfo.InvariantCulture) + ""));
            return x;
        }

    } 
}
