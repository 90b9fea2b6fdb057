using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic ValidateBeforePost: BusinessLogic event running before the MembershipNoncorporateBillingPayments rows are added, deleted or modified.
        /// </summary>
        public static async Task ValidateBeforePost(MembershipNoncorporateBillingPayments cc
            , CrudAction action
        ) { }

        /// <summary>
        /// BusinessLogic NotifyAfterPost: BusinessLogic event running after the MembershipNoncorporateBillingPayments rows has been added, delete or modified.
        /// </summary>
        public static async Task NotifyAfterPost(MembershipNoncorporateBillingPayments cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ) { }

    }
}
