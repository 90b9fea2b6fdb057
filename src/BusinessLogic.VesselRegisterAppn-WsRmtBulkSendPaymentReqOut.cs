using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Stamps the current user name onto the record before it is saved. Only Create fills
        /// CreatedByName and only Update fills UpdatedByName. A create leaves UpdatedByName as
        /// supplied, an update leaves CreatedByName as supplied, and any other action changes
        /// nothing. There is no await, so the body runs synchronously and the returned task is
        /// already complete. A null cc with Create or Update faults the returned task instead of
        /// throwing at the call, so the caller must await it to see the error. With any other
        /// action a null cc passes through. The overload is chosen by the static type of cc.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppn cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule as the application hook: creator on Create, updater on Update,
        /// nothing otherwise.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppnAttachment cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppnAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Creator on Create, updater on Update; other actions leave the record untouched.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppnAttachmentType cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppnAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule; CreatedByName is never overwritten on Update.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppnProcessing cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppnProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule; UpdatedByName is not filled on Create.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppnProcessingAction cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppnProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule; other actions return without touching cc.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAppnProcessingException cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(VesselRegisterAppnProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Creator on Create, updater on Update; other actions leave the record untouched.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAttachment cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        #if REPEAT // built in BusinessLogic.VesselRegisterAttachment-WsRmtAccountEnquiryHdr.cs
        public static async Task NotifyAfterPost(VesselRegisterAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        /// <summary>
        /// Same stamping rule; the returned task is already complete on return.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegisterAttachmentType cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        #if REPEAT // built in BusinessLogic.VesselRegisterAttachment-WsRmtAccountEnquiryHdr.cs
        public static async Task NotifyAfterPost(VesselRegisterAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        /// <summary>
        /// Same stamping rule: creator on Create, updater on Update, nothing otherwise.
        /// </summary>
        public static async Task ValidateBeforePost(VesselRegistry cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        #if REPEAT // built in BusinessLogic.VesselRegisterAttachment-WsRmtAccountEnquiryHdr.cs
        public static async Task NotifyAfterPost(VesselRegistry cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        /// <summary>
        /// Same stamping rule; CreatedByName is never overwritten on Update.
        /// </summary>
        public static async Task ValidateBeforePost(VesselType cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        #if REPEAT // built in BusinessLogic.VesselRegisterAttachment-WsRmtAccountEnquiryHdr.cs
        public static async Task NotifyAfterPost(VesselType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        /// <summary>
        /// Stamps the user on the enquiry header: creator on Create, updater on Update.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAccountEnquiryHdr cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAccountEnquiryHdr cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the inbound enquiry record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAccountEnquiryIn cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAccountEnquiryIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the outbound enquiry record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAccountEnquiryOut cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAccountEnquiryOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Stamps the user on the merchant header: creator on Create, updater on Update.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAddMerchantHdr cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAddMerchantHdr cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the inbound merchant record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAddMerchantIn cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAddMerchantIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the outbound merchant record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtAddMerchantOut cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtAddMerchantOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Stamps the user on the bank enquiry header: creator on Create, updater on Update.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBankEnquiryHdr cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBankEnquiryHdr cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the inbound bank enquiry record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBankEnquiryIn cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBankEnquiryIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the outbound bank enquiry record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBankEnquiryOut cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBankEnquiryOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Stamps the user on the bulk payment header: creator on Create, updater on Update.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqHdr cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqHdr cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the inbound bulk payment record.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqIn cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule, applied to each detail record passed in, one at a time.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqInDetails cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
        public static async Task NotifyAfterPost(WsRmtBulkSendPaymentReqInDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Same stamping rule for the outbound bulk payment record; other actions change nothing.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtBulkSendPaymentReqOut cc, CrudAction action)
        {
            //----------Set the record Created By, Updated By
            if ((action == CrudAction.Create))
                cc.CreatedByName = ViewHelpers.GetUserName();
            else if (action == CrudAction.Update)
                cc.UpdatedByName = ViewHelpers.GetUserName();
        }
    }
}
