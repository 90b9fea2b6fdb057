/*
 * Provides the ValidateBeforePost and NotifyAfterPost overloads of the partial BusinessLogic class
 * for a run of WsRmt record types. C# chooses an overload by the compile-time type of the cc
 * argument, so a caller holding a value typed as one of these classes reaches the matching method.
 * Every method body here is empty: the returned Task has already completed when the call returns,
 * no record field is read or changed, and action, newUrlPath and isPopup have no effect. The
 * methods share no state and need no call order.
 */
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Awaiting this call continues synchronously because the task it returns has already
        /// completed. Nothing in the body runs that could throw, so an awaiting caller never sees
        /// an exception from here.
        /// </summary>
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqOut cc, CrudAction action,
                                          string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// The body never dereferences cc, so a null record or any CrudAction value passes through
        /// without error. The call returns having checked nothing and rejected nothing.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqStatusHdr cc, CrudAction action)
        { }
        /// <summary>
        /// The newUrlPath string is not inspected, so null or empty text is accepted the same as
        /// any other value. The isPopup flag leaves nothing here to branch on.
        /// </summary>
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqStatusHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqStatusIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqStatusIn cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Since the body is empty, a caller gets the same completed result whether action
        /// describes a create, an update or any other CrudAction value.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqStatusOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqStatusOut cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Overloads differ only by the cc parameter type. Passing an instance of
        /// WsRmtBulkSendPaymentReqStatusOutDetails selects this method rather than the one for
        /// WsRmtBulkSendPaymentReqStatusOut, because each overload takes exactly one of these
        /// types.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqStatusOutDetails cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqStatusOutDetails cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtDeactivateMerchantHdr cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtDeactivateMerchantHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtDeactivateMerchantIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtDeactivateMerchantIn cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtDeactivateMerchantOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtDeactivateMerchantOut cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Like the other overloads, this leaves the WsRmtGatewayFunctions record unchanged.
        /// Anything the caller posts afterwards carries exactly the values it had before this call.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtGatewayFunctions cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtGatewayFunctions cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtGetMerchantsHdr cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtGetMerchantsHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtGetMerchantsIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtGetMerchantsIn cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtGetMerchantsOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtGetMerchantsOut cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtReqLinkAccountHdr cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtReqLinkAccountHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtReqLinkAccountIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtReqLinkAccountIn cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtReqLinkAccountOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtReqLinkAccountOut cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// A call such as ValidateBeforePost(header, action) with header typed
        /// WsRmtSinglePaymentReqHdr binds here at compile time. It then returns a completed task
        /// without reading header.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqHdr cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqIn cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqOut cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqStatusHdr cc, CrudAction action)
        { }
        /// <summary>
        /// The overload is static and reads no fields, so concurrent calls for different records
        /// cannot affect one another through this method.
        /// </summary>
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqStatusHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqStatusIn cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqStatusIn cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsRmtSinglePaymentReqStatusOut cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtSinglePaymentReqStatusOut cc, CrudAction action,
                                 string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// cc is neither stored nor returned, so this call holds no reference to the record after
        /// it ends.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtUnLinkAccountHdr cc, CrudAction action)
        { }
        public static async Task NotifyAfterPost(WsRmtUnLinkAccountHdr cc, CrudAction action,
                                         string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// This is the last overload in the class body. Like every method before it, it returns a
        /// completed task and has no side effects for any input, including null.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtUnLinkAccountIn cc, CrudAction action)
        { }
    }
}
