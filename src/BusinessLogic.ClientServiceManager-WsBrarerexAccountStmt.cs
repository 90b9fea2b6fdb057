using System;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Transactions;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region ClientServiceManager
        /// <summary>
        /// Runs after a ClientServiceManager record has been posted. This region has no
        /// ValidateBeforePost, so no pre-save check runs for this type. The body has no await, so
        /// the method finishes synchronously and returns an already completed task; a caller
        /// awaiting it resumes at once.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(ClientServiceManager cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            // There are no case labels, so every CrudAction value leaves without effect, including
            // a number outside the enum. A case added here runs only for the action it names; any
            // other action still falls through silently.
            switch (action)
            {
            }
        }
        #endregion ClientServiceManager

        #region JobProfessionalFees
        /// <summary>
        /// Pre-save check for JobProfessionalFees. It throws nothing, so every record passes for
        /// every action. cc is never read, so a null record passes too. Because the method is
        /// async, an exception thrown by a later check would travel on the returned task and
        /// surface only when the caller awaits it, not at the call itself.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(JobProfessionalFees cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        /// <summary>
        /// After-post hook for the same type. It runs no step and changes no state, so the outcome
        /// is the same for any action or popup flag.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(JobProfessionalFees cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion JobProfessionalFees

        #region ServiceType
        public async static System.Threading.Tasks.Task ValidateBeforePost(ServiceType cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(ServiceType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion ServiceType

        #region ServiceMenu
        public async static System.Threading.Tasks.Task ValidateBeforePost(ServiceMenu cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(ServiceMenu cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion ServiceMenu

        #region PayrollManager
        public async static System.Threading.Tasks.Task ValidateBeforePost(PayrollManager cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PayrollManager cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PayrollManager

        #region PropertyOwnershipChange
        /// <summary>
        /// The parent record gets its own overloads, separate from the attachment, attachment type,
        /// processing, action and exception records below. A rule added here runs only when a
        /// PropertyOwnershipChange itself is posted, never for its related records.
        /// </summary>
        #if REPEAT // built in BusinessLogic.PropertyOwnershipChange-PropertyOwnershipChangeProcessing.cs
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChange cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChange cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endif
        #endregion PropertyOwnershipChange

        #region PropertyOwnershipChangeAttachment
        /// <summary>
        /// Overload resolution picks this hook by the static type of cc. An attachment passed where
        /// the declared type is a different one reaches a different overload.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChangeAttachment cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        #if REPEAT // built in BusinessLogic.PropertyOwnershipChange-PropertyOwnershipChangeProcessing.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChangeAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endif
        #endregion PropertyOwnershipChangeAttachment

        #region PropertyOwnershipChangeAttachmentType
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChangeAttachmentType cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        #if REPEAT // built in BusinessLogic.PropertyOwnershipChange-PropertyOwnershipChangeProcessing.cs
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChangeAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endif
        #endregion PropertyOwnershipChangeAttachmentType

        #region PropertyOwnershipChangeProcessing
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChangeProcessing cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChangeProcessing cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PropertyOwnershipChangeProcessing

        #region PropertyOwnershipChangeProcessingAction
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChangeProcessingAction cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChangeProcessingAction cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PropertyOwnershipChangeProcessingAction

        #region PropertyOwnershipChangeProcessingException
        public async static System.Threading.Tasks.Task ValidateBeforePost(PropertyOwnershipChangeProcessingException cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PropertyOwnershipChangeProcessingException cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PropertyOwnershipChangeProcessingException

        #region WsRmtFirsPmtHdr
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsRmtFirsPmtHdr cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsRmtFirsPmtHdr cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsRmtFirsPmtHdr

        #region WsRmtFirsPmtIn
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsRmtFirsPmtIn cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsRmtFirsPmtIn cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsRmtFirsPmtIn

        #region MobileApp
        public async static System.Threading.Tasks.Task ValidateBeforePost(MobileApp cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(MobileApp cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion MobileApp

        #region UserDeviceApp
        public async static System.Threading.Tasks.Task ValidateBeforePost(UserDeviceApp cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(UserDeviceApp cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion UserDeviceApp

        #region UserDeviceToken
        public async static System.Threading.Tasks.Task ValidateBeforePost(UserDeviceToken cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(UserDeviceToken cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion UserDeviceToken

        #region PayerPayee
        /// <summary>
        /// PayerPayee and PayerPayeeTrans are handled by separate overloads. A rule placed on one
        /// does not run when the other is posted.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(PayerPayee cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PayerPayee cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PayerPayee

        #region PayerPayeeTrans
        public async static System.Threading.Tasks.Task ValidateBeforePost(PayerPayeeTrans cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PayerPayeeTrans cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PayerPayeeTrans

        #region PaymentGateway
        /// <summary>
        /// Accepts every PaymentGateway record for every action. The empty switch rejects nothing.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(PaymentGateway cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(PaymentGateway cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion PaymentGateway

        #region WsElvedorApi
        /// <summary>
        /// WsElvedorApi, WsElvedorApiUploadFile and WsElvedorApiUploadTrans each have their own pair of hooks.
        /// A check on one is not shared with the others.
        /// </summary>
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsElvedorApi cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsElvedorApi cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsElvedorApi

        #region WsElvedorApiUploadFile
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsElvedorApiUploadFile cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsElvedorApiUploadFile cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsElvedorApiUploadFile

        #region WsElvedorApiUploadTrans
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsElvedorApiUploadTrans cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsElvedorApiUploadTrans cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsElvedorApiUploadTrans

        #region WsBrarerexAccountStmt
        public async static System.Threading.Tasks.Task ValidateBeforePost(WsBrarerexAccountStmt cc, CrudAction action)
        {
            switch (action)
            {
            }
        }
        public async static System.Threading.Tasks.Task NotifyAfterPost(WsBrarerexAccountStmt cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            switch (action)
            {
            }
        }
        #endregion WsBrarerexAccountStmt
    }
}
