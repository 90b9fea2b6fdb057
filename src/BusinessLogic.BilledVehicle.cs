using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #if REPEAT // built in BusinessLogic.GoodsIssuance-BilledVehicleItemSchedule.cs
        public static async Task ValidateBeforePost(BilledVehicle BilledVehicle, CrudAction crudAction)
        {
        }
        #endif


    }
}
