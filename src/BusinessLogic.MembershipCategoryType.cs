using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the MembershipCategoryType rows are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(MembershipCategoryType cc
            , CrudAction action
        ){}

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the MembershipCategoryType rows has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(MembershipCategoryType cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ){}

    }
}
