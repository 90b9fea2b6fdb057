using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rules of [FsVehicle] that BusinessLogic runs before and after a create, edit or delete.
    /// </summary>
    public class FsVehicleBusinessLogic
    {
        // FsVehicle has no pre-save rules of its own: no error is added, so every action passes.
        public async static Task ValidateBeforePost(FsVehicle cc, CrudAction action)
        {
            return;
        }
    }
}
