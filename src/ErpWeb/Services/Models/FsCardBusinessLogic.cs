using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Rules of [FsCard] that BusinessLogic runs before and after a create, edit or delete.
    /// </summary>
    public class FsCardBusinessLogic
    {
        // FsCard has no pre-save rules of its own: no error is added, so every action passes.
        public async static Task ValidateBeforePost(FsCard cc, CrudAction action)
        {
            return;
        }

        // No notice is sent for FsCard.
        public async static Task NotifyAfterPost(FsCard cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
    }
}
