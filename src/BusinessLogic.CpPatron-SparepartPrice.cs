using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// These hooks are overloads chosen at compile time by the static type of the entity, so a
        /// caller holding a base-typed reference will not reach these bodies. Each pair runs
        /// validation before the save and notification after it.
        /// </summary>
        public static async Task ValidateBeforePost(CpPatron cc, CrudAction action)
        {
            // Awaiting an already completed task makes the method finish synchronously. It raises
            // no error, so a patron passes validation for every CrudAction value, including a null
            // entity.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Runs only after the save, so it cannot block or undo it. The newUrlPath and isPopup
        /// arguments are accepted but not read here, and no one is notified.
        /// </summary>
        public static async Task NotifyAfterPost(CpPatron cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Same contract as the patron hook. Throwing from here is the only way this method could
        /// stop a rider from being posted.
        /// </summary>
        public static async Task ValidateBeforePost(CpRider cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CpRider cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// A rider closing is accepted as given. Nothing here checks its values against the rider
        /// it closes.
        /// </summary>
        public static async Task ValidateBeforePost(CpRiderClosing cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CpRiderClosing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(CpTravelFromDestination cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CpTravelFromDestination cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(CpTravelToDestination cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CpTravelToDestination cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(CpVehicle cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CpVehicle cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Donations pass validation with no check on amount, purpose or request. Any rule added
        /// here runs before the save and can reject it.
        /// </summary>
        public static async Task ValidateBeforePost(Donation cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(Donation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(DonationPurpose cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(DonationPurpose cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Requests and their attachments are validated separately, each through its own overload.
        /// A rule about a request's attachments cannot rely on this hook seeing them.
        /// </summary>
        public static async Task ValidateBeforePost(DonationRequest cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(DonationRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(DonationRequestAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(DonationRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(DonationRequestAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(DonationRequestAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(PlateLicenseType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(PlateLicenseType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(ItemSize cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(ItemSize cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(SparepartAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(SparepartAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(SparepartAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(SparepartAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// A spare part is accepted without reference to its prices, models or categories, which go
        /// through their own hooks.
        /// </summary>
        public static async Task ValidateBeforePost(Sparepart cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(Sparepart cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(SparepartCombo cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(SparepartCombo cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(SparePartCategoryAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs
        public static async Task NotifyAfterPost(SparePartCategoryAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif

        public static async Task ValidateBeforePost(SparePartCategoryAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs
        public static async Task NotifyAfterPost(SparePartCategoryAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif

        public static async Task ValidateBeforePost(SparePartCategory cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs
        public static async Task NotifyAfterPost(SparePartCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif

        public static async Task ValidateBeforePost(SparePartCategoryList cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs
        public static async Task NotifyAfterPost(SparePartCategoryList cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif

        public static async Task ValidateBeforePost(SparepartModel cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs
        public static async Task NotifyAfterPost(SparepartModel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif

        /// <summary>
        /// Prices are validated one by one. A check that spans several prices, such as overlapping
        /// ranges, would have to load the others itself.
        /// </summary>
        public static async Task ValidateBeforePost(SparepartPrice cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Completes at once, like every NotifyAfterPost overload here, so a caller awaiting it
        /// gains no ordering or delay from it.
        /// </summary>
        public static async Task NotifyAfterPost(SparepartPrice cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
    }
}
