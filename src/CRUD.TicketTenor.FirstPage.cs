/*
 * Returns the first page of TicketTenor rows with no filter, using Utils.PageNumberDefault and
 * Utils.PageSizeDefault, and converts the reader with DTO.TicketTenor.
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
        public static async Task<List<TicketTenor>> TicketTenors()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TicketTenor.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var o = DTO.TicketTenor(dr);
            return o;
        }
    }
}
