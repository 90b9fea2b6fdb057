using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the MaritalStatus records are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(MaritalStatus cc
            , CrudAction action
        ){}

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the MaritalStatus records has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(MaritalStatus cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ){}

    }
}
