using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// These hooks are overloads picked by the compile-time type of the first argument, so a
        /// caller holding the record as a base or object type will not reach the matching overload
        /// here. Each body is empty, so every create, update or delete is accepted as it is for all
        /// actions.
        /// </summary>
        public static async Task ValidateBeforePost(IceCheckDate cc, CrudAction action)
        {
        }

        /// <summary>
        /// With no await in the body, the returned task is already complete when the method
        /// returns. Any exception later added before the first await is stored in the task and
        /// surfaces only when the caller awaits it.
        /// </summary>
        public static async Task NotifyAfterPost(IceCheckDate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(IcePaymentDate cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(IcePaymentDate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// This type has an after-post hook here but no before-post hook, so nothing in this class
        /// runs before it is posted.
        /// </summary>
        #if REPEAT // built in BusinessLogic.IcePaymentEscrow-IcePayment.cs
        public static async Task NotifyAfterPost(IcePaymentEscrowAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /// <summary>
        /// An empty before-post hook accepts every value of action, including delete, with no check
        /// on cc.
        /// </summary>
        public static async Task ValidateBeforePost(IcePaymentEscrowAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.IcePaymentEscrow-IcePayment.cs
        public static async Task NotifyAfterPost(IcePaymentEscrowAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// cc is never read, so a null record passes this hook without error. Any check added here
        /// must handle null itself.
        /// </summary>
        public static async Task ValidateBeforePost(IcePayment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.IcePaymentEscrow-IcePayment.cs
        public static async Task NotifyAfterPost(IcePayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        /// <summary>
        /// This hook and its after-post partner take the same CrudAction, so branching on action
        /// must be done in both if the two hooks are to agree.
        /// </summary>
        public static async Task ValidateBeforePost(CacCapitalAllotmentCallUp cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacCapitalAllotmentCallUp cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(CacCapitalChangeDiscount cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacCapitalChangeDiscount cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        public static async Task ValidateBeforePost(CacCapitalAllotmentForfeiture cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacCapitalAllotmentForfeiture cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(CacCompanyLienDiscount cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacCompanyLienDiscount cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// The attachment hooks and their type hooks are separate overloads, so a rule on the type
        /// does not run when the attachment itself is posted.
        /// </summary>
        public static async Task ValidateBeforePost(ChatUserAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ChatUserAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        public static async Task ValidateBeforePost(ChatUserAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ChatUserAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(AffiliateType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(AffiliateType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(CacReturns cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacReturns cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(CacReturnsFinancials cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CacReturnsFinancials cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(ReturnsType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ReturnsType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(PickupProduct cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PickupProduct cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(PickupRequestProduct cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PickupRequestProduct cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(ShopAttendant cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ShopAttendant cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Shop and its attendants, emails, locations and phones each have their own hooks, so a
        /// rule meant for a shop's children must be added to each child's overload.
        /// </summary>
        public static async Task ValidateBeforePost(Shop cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Shop cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }


        public static async Task ValidateBeforePost(ShopEmail cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ShopEmail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(ShopLocation cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.ShopEmail-ShopLocationAttachmentType.cs
        public static async Task NotifyAfterPost(ShopLocation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(ShopLocationAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.ShopEmail-ShopLocationAttachmentType.cs
        public static async Task NotifyAfterPost(ShopLocationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


        public static async Task ValidateBeforePost(ShopLocationAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.ShopEmail-ShopLocationAttachmentType.cs
        public static async Task NotifyAfterPost(ShopLocationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// This type has a before-post hook here but no after-post hook.
        /// </summary>
        public static async Task ValidateBeforePost(ShopPhone cc, CrudAction action)
        {
        }
    }
}
