/*
 * Declares static asynchronous hooks, named for running before and after a post, for a list of
 * billing, payroll, address and driving-licence record types. The hooks are overloaded on the
 * record type, so the compiler picks one from the static type of the record passed in. Every body
 * shown is empty, so each call returns a task that has already completed successfully, and the
 * record and the other arguments are left untouched. The hooks share no state and need no call
 * order: a validate hook and its notify hook can be awaited in either order, or not at all.
 */
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
#region BusinessLogic

    public partial class BusinessLogic
    {
        /// <summary>
        /// Chosen by overload resolution on the static type of cc. A variable typed
        /// BillingServicePayment reaches this method, while a bare null literal as the first
        /// argument is ambiguous across the overloads and does not compile unless cast, as in
        /// (BillingServicePayment)null.
        /// </summary>
        public static async Task ValidateBeforePost(BillingServicePayment cc, MyCode.Utils.CrudAction action )
        {
        }

        /// <summary>
        /// Takes newUrlPath and isPopup alongside the action and reads none of them. Because the
        /// async body has no await, it runs to its end on the caller's thread and hands back a
        /// completed task.
        /// </summary>
        public static async Task NotifyAfterPost(BillingServicePayment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        /// <summary>
        /// Reads nothing from cc, so a null instruction passes through without a
        /// NullReferenceException and the returned task still completes successfully.
        /// </summary>
        public static async Task ValidateBeforePost(BillingServicePaymentInstruction cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(BillingServicePaymentInstruction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(BillingServiceRecurring cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(BillingServiceRecurring cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(BillingServiceRecurringMembers cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(BillingServiceRecurringMembers cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        /// <summary>
        /// Throws nothing, so no tax record is rejected here. If a check here were to throw, async
        /// would place the exception in the returned task rather than raise it at the call, and it
        /// would surface only when the task is awaited.
        /// </summary>
        public static async Task ValidateBeforePost(BillingServiceTax cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(BillingServiceTax cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        /// <summary>
        /// Does not branch on the CrudAction value, so every action on a PayrollService behaves the
        /// same here.
        /// </summary>
        public static async Task ValidateBeforePost(PayrollService cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollService cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServiceItem cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServiceItem cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServicePayment cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServicePayment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServicePaymentInstruction cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServicePaymentInstruction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServiceRecurring cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServiceRecurring cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServiceRecurringMembers cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServiceRecurringMembers cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(PayrollServiceTax cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(PayrollServiceTax cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(BillPaymentInstruction cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(BillPaymentInstruction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(AddressLocationAmenity cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(AddressLocationAmenity cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(AddressLocationAmenityMtce cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(AddressLocationAmenityMtce cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(AddressLga cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(AddressLga cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(AddressWard cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(AddressWard cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        /// <summary>
        /// The DrivingLicenseAppn overload is picked from the argument's compile-time type. A
        /// record held in an object variable matches none of these overloads without a cast, even
        /// if its runtime type is DrivingLicenseAppn.
        /// </summary>
        public static async Task ValidateBeforePost(DrivingLicenseAppn cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAppn cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(DrivingLicenseAppnAttachment cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAppnAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(DrivingLicenseAppnAttachmentType cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAppnAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(DrivingLicenseAppnProcessing cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAppnProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        public static async Task ValidateBeforePost(DrivingLicenseAppnProcessingAction cc, MyCode.Utils.CrudAction action )
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAppnProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup )
        {
        }

        /// <summary>
        /// Unlike the types above, DrivingLicenseAppnProcessingException has only a validate hook
        /// in this class body; like the others, it completes at once whatever action is passed.
        /// </summary>
        public static async Task ValidateBeforePost(DrivingLicenseAppnProcessingException cc, MyCode.Utils.CrudAction action )
        {
        }
    }
    #endregion BusinessLogic
}
