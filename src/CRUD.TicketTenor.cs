/*
 * Deletes one TicketTenor. After validation for the Delete action, the stored object is fetched. A
 * condition on EntryID alone is then passed with the table name to Utils.M, and its integer result
 * is returned unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Timers;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.TicketTenor;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static async Task<int> Delete(TicketTenor o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string sql = "";
            string eidstr = "";

            var ox = await EditGetEditObject(o);

            eidstr = o.EntryID.ToString(CultureInfo.InvariantCulture);
            // Empty key text falls back to the literal null, giving [EntryID] = null.
            if (String.IsNullOrEmpty(eidstr))
                eidstr = "null";
            sql = sql + @"							" + "   [EntryID] = " + eidstr;
            // The first five indentation characters and every space are removed, so EntryID 42 is
            // sent as [EntryID]=42.
            var ax = await MyCode.Utils.M("[dbo].[TicketTenor]", sql.Substring(5).Replace(" ", ""));
            return ax;
        }


    }
}
