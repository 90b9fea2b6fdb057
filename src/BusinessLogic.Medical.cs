using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the Medical records are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(Medical cc
            , CrudAction action
        ){}

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the Medical records has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(Medical cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ){}
    }
}
