/*
 * Reads BillDelivery rows, either all rows with an empty phrase and default paging through ALL, or
 * a single row by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillDelivery>> BillDelivery()
        {
            SqlDataReader dr = await Utils.V(Models.BillDelivery.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillDelivery(dr);
        }
        public static async Task<List<BillDelivery>> BillDelivery(int EntryID)
        {
            // The ID is formatted with the invariant culture; zero rows yields whatever
            // DTO.BillDelivery maps from an empty reader.
            SqlDataReader dr = await Utils.V("SELECT * FROM [Bills].[Complaints] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillDelivery(dr);
        }
    }
}
