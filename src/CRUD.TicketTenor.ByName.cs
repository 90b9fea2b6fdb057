/*
 * Looks up TicketTenor rows by TenorName. The text "null" in any letter case becomes an IS NULL
 * test, and any other value is quoted and may be at most 50 characters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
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
        public static async Task<List<TicketTenor>> TicketTenorByName(string p)
        {
            // p must be non-null, because ToLower is called on it.
            if (p.ToLower() != "null" && p.Length>50)
                throw new Exception("Reference Value Length Exeeds 50");
            var x = DTO.TicketTenor(await Utils.V("SELECT * FROM dbo.TicketTenor WHERE TenorName" + (p.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(p)) + ""));
            return x;
        }

    }
}
