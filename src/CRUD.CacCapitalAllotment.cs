/*
 * Returns the capital allotment rows for one id after a view check, mapping them from a reader
 * that is closed even when mapping throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CacCapitalAllotment>> CacCapitalAllotment(int id)
        {
            // Starts as null outside the try, so the finally block skips Close when the check or V
            // throws before a reader exists.
            SqlDataReader dr = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(id, CrudAction.View);
                dr = await V(Models.CacCapitalAllotment.GET(id));
                return DTO.CacCapitalAllotment(dr);
            }
            finally { if (dr != null) dr.Close(); }
        }
    }
}
