/*
 * Holds paired hooks for a set of record types in the partial BusinessLogic class:
 * ValidateBeforePost takes a record and its CRUD action, and NotifyAfterPost also takes a URL path
 * and a popup flag. Every body here is empty, so each call returns a task that has already
 * completed, and no input is read, changed or rejected. The overloads differ only in the type of
 * cc, so the type of the argument at the call decides which one runs.
 */
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Ignores all four arguments, including newUrlPath and isPopup. Posting a ShopPhone record
        /// starts no follow-up work here, and the caller gets a finished task at once.
        /// </summary>
        public static async Task NotifyAfterPost(ShopPhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// With no body, this never throws. A SharesForfeitureType record passes for any CrudAction
        /// value, and so does a null cc, because nothing reads it.
        /// </summary>
        public static async Task ValidateBeforePost(SharesForfeitureType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(SharesForfeitureType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same empty check for ShareType. The return type is a plain Task with no result, so a
        /// rule added here could report a rejection only through an exception or shared state, not
        /// through a returned value.
        /// </summary>
        public static async Task ValidateBeforePost(ShareType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(ShareType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// ProjectBilling records pass through unchecked, whatever action is given.
        /// </summary>
        public static async Task ValidateBeforePost(ProjectBilling cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(ProjectBilling cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// AssignedTaskDetails and AssignedTask, below, have separate overloads, so a rule added to
        /// one does not apply to the other.
        /// </summary>
        public static async Task ValidateBeforePost(AssignedTaskDetails cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(AssignedTaskDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(AssignedTask cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(AssignedTask cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// The WsCalraria and WsElvedorPay hooks also do nothing. Posting these records makes no outside
        /// call from this class.
        /// </summary>
        public static async Task ValidateBeforePost(WsCalrariaApi cc, CrudAction action)
        {
        }
        /// <summary>
        /// Runs after the record is posted but reads neither newUrlPath nor isPopup, so nothing
        /// here changes with the page path or the popup flag.
        /// </summary>
        public static async Task NotifyAfterPost(WsCalrariaApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsCalrariaGetBalance cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsCalrariaGetBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsCalrariaGetStatement cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsCalrariaGetStatement cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsCalrariaGetStatementTrans cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsCalrariaGetStatementTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsElvedorPayApi cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsElvedorPayApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsElvedorPayMerchant cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsElvedorPayMerchant cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(WsElvedorPayTrans cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(WsElvedorPayTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// PaySalaryScale records are accepted for any action, with no range or value check on
        /// their fields.
        /// </summary>
        public static async Task ValidateBeforePost(PaySalaryScale cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(PaySalaryScale cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// CacNameReservation and the Appn, Processing, Action and Exception types below each have
        /// their own empty pair. None of them looks up a related record.
        /// </summary>
        public static async Task ValidateBeforePost(CacNameReservation cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacNameReservation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacNameReservationAppn cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacNameReservationAppn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacNameReservationAppnProcessing cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacNameReservationAppnProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacNameReservationAppnProcessingAction cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacNameReservationAppnProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacNameReservationAppnProcessingException cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacNameReservationAppnProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacRegisteredAddress cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacRegisteredAddress cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Accepts a CacRegistrationAppn in any state. The attachment and attachment-type overloads
        /// that follow are just as empty, so attachments are not checked against their application
        /// here.
        /// </summary>
        public static async Task ValidateBeforePost(CacRegistrationAppn cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacRegistrationAppn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacRegistrationAppnAttachment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(CacRegistrationAppnAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        public static async Task ValidateBeforePost(CacRegistrationAppnAttachmentType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Last hook in the class. Like every method in this file, it finishes without awaiting
        /// anything, so awaiting it never leaves the caller waiting.
        /// </summary>
        public static async Task NotifyAfterPost(CacRegistrationAppnAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
    }
}
