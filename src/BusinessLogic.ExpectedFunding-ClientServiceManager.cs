#nullable disable
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Security;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Overloads are chosen by the compile-time type of cc, so a caller holding a base-typed
        /// reference will not reach these typed versions. This one returns at once, so every
        /// ExpectedFunding record passes the check and the save goes ahead.
        /// </summary>
        public static async Task ValidateBeforePost(ExpectedFunding cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(ExpectedFunding cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // A popup save stops here. Related data is not refreshed and no redirect is issued, so
            // the popup's host page keeps control of what the user sees next.
            if (isPopup)
                return;
            // The ?? operator replaces only null. An empty string passed as newUrlPath is kept as
            // it is, and the default page is not used. For example, with EntityGroup "Finance",
            // UrlController "Funding" and Message.Id 42, the default is
            // "/ApiServices/Finance/Funding/Action?id=42". cc.Message is read only when newUrlPath
            // is null, so a caller that passes a path does not need Message set. Without a path, a
            // null Message throws here before anything is refreshed.
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            // Related data is refreshed before the redirect is built. If this call throws,
            // WebQueryString never runs and the user gets no redirect.
            await BiCommon.Utils.UpdateRelatedData(cc);
            // This is the last step and only ever runs for non-popup saves. It receives whichever
            // path was settled above, either the caller's or the default.
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every NfcCollection record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(NfcCollection cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(NfcCollection cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // The same popup rule applies: a popup save gets neither a refresh nor a redirect.
            if (isPopup)
                return;
            // The default record page is used only when newUrlPath is null. A null cc.Message
            // throws here.
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every NfcCollector record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(NfcCollector cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(NfcCollector cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionFeatures record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionFeatures cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionFeatures cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionPayment record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionPayment cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionPricing record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionPricing cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionPricing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionService record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionService cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionService cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionServiceFeatures record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionServiceFeatures cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionServiceFeatures cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SubscriptionSubscribers record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SubscriptionSubscribers cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SubscriptionSubscribers cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every DataChangeRequestInsert record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestInsert cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(DataChangeRequestInsert cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every DataChangeRequestUpdate record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestUpdate cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(DataChangeRequestUpdate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every DataChangeRequest record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequest cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        #if REPEAT // built in BusinessLogic.DataChangeRequestProcessing-DataChangeRequestAttachment.cs
        public static async Task NotifyAfterPost(DataChangeRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }
        #endif

        /// <summary>
        /// Returns at once, so every DataChangeRequestAttachment record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestAttachment cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        #if REPEAT // built in BusinessLogic.DataChangeRequestProcessing-DataChangeRequestAttachment.cs
        public static async Task NotifyAfterPost(DataChangeRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }
        #endif

        /// <summary>
        /// Returns at once, so every DataChangeRequestAttachmentType record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestAttachmentType cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        #if REPEAT // built in BusinessLogic.DataChangeRequestProcessing-DataChangeRequestAttachment.cs
        public static async Task NotifyAfterPost(DataChangeRequestAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }
        #endif

        /// <summary>
        /// Returns at once, so every DataChangeRequestProcessing record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestProcessing cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(DataChangeRequestProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every DataChangeRequestProcessingAction record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestProcessingAction cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(DataChangeRequestProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every DataChangeRequestProcessingException record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(DataChangeRequestProcessingException cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(DataChangeRequestProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every SmsLog record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(SmsLog cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(SmsLog cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every WsElvedorTransactionRequery record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(WsElvedorTransactionRequery cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(WsElvedorTransactionRequery cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every WsElvedorUploadFileToken record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(WsElvedorUploadFileToken cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(WsElvedorUploadFileToken cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every WsElvedorUploadFileTokenTrans record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(WsElvedorUploadFileTokenTrans cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(WsElvedorUploadFileTokenTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }

        /// <summary>
        /// Returns at once, so every WsElvedorValidateToken record passes the check.
        /// </summary>
        public static async Task ValidateBeforePost(WsElvedorValidateToken cc, CrudAction action)
        {
            return;
        }
        //After posting run one of these functions
        public static async Task NotifyAfterPost(WsElvedorValidateToken cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (isPopup)
                return;
            newUrlPath = newUrlPath ?? $"/ApiServices/{action.EntityGroup}/{cc.UrlController}/Action?id={cc.Message.Id}";
            await BiCommon.Utils.UpdateRelatedData(cc);
            await BiCommon.Utils.WebQueryString(action, newUrlPath);
        }


        /// <summary>
        /// ClientServiceManager has only this pre-save check in this class. It has no
        /// NotifyAfterPost overload here, so nothing after saving is routed for it from this class.
        /// </summary>
        public static async Task ValidateBeforePost(ClientServiceManager cc, CrudAction action)
        {
            return;
        }
    }
}
