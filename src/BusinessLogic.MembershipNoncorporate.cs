using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the MembershipNoncorporate rows are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(MembershipNoncorporate cc
            , CrudAction action
        ) { }
        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the MembershipNoncorporate rows has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(MembershipNoncorporate cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ) { }

    }
}
