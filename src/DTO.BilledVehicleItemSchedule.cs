/*
 * Provides the two SQL string entry points for BilledVehicleItemSchedule. The async one awaits
 * V(sql), the _X one calls W(sql), and both delegate to the same-named overload that takes the
 * reader result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleItemSchedule
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleItemSchedule(rdr);
        }

        public static List<BilledVehicleItemSchedule> BilledVehicleItemSchedule_X(string sql)
        {
            return BilledVehicleItemSchedule(ErpWeb.Services.MyCode.Utils.W(sql));
        }
    }
}
