using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public static class BusinessLogic
    {

        public static async Task ValidateBeforePost(BilledVehicle BilledVehicle, CrudAction crudAction)
        {
        }


    }
}
