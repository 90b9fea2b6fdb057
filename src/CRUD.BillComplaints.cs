/*
 * Reads one page of bill complaints: checks the caller's ORDER BY text with IsFilterCondition,
 * appends it to the paged query built by BillComplaints.ALL, and maps the reader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillComplaints>> BillComplaints(string Where, int PageIndex, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.BillComplaints.ALL(Where,PageIndex,PageSize) + OrderBy);
            return DTO.BillComplaints(dr);
        }
    }
}
