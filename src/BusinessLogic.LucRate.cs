using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the LucRate records are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(LucRate cc
            , CrudAction action
        ) { }

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the LucRate records has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(LucRate cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ) { }
    }
}
