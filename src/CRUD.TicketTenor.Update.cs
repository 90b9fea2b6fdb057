/*
 * Saves an edited TicketTenor by sending only the columns that differ from the stored copy. Each
 * column's new and old values are formatted through Utils.valNull and compared as text. Every
 * difference adds ", [Column] = value" to the SET list, while EntryID alone forms the WHERE text.
 * When nothing differs, the method returns null and Utils.K is never called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Update<br />
        /// Writes only the columns that differ from the stored object, returns null when nothing changed
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static async Task<List<TicketTenor>> Update(TicketTenor o)
        {
            // Validation is awaited before the stored copy is read or anything is written.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string sql = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // crntO is the baseline, and every old value below is taken from it.
            var crntO = await EditGetEditObject(o);

            newValue = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + @"							" + "   [EntryID] = " + newValue;

            newValue = Utils.valNull(o.TenorName);
            oldValue = Utils.valNull(crntO.TenorName);
            if (newValue != oldValue)
                sql = sql + ", [TenorName] = " + newValue;

            newValue = Utils.valNull(o.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(crntO.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                sql = sql + ", [UpdatedBy] = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(crntO.UpdatedOn));
            if (newValue != oldValue)
                sql = sql + ", [UpdatedOn] = " + newValue;

            newValue = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(crntO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                sql = sql + ", [IsDeleted] = " + newValue;

            // An empty SET list means every compared column matched, so callers must expect null
            // here rather than an empty list.
            if (sql == "")
                return null;

            // Substring(2) strips the leading ", " of the first change. The WHERE text loses its
            // first five characters and all spaces, so EntryID 42 yields [EntryID]=42.
            SqlDataReader dr = await Utils.K("[dbo].[TicketTenor]", sql.Substring(2), where.Substring(5).Replace(" ", ""));
            var x = DTO.TicketTenor(dr);
            return x;
        }
    }
}
