using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region InsurancePlanPremium
        /// <summary>
        /// Overloads are chosen by the static type of the argument at compile time. A caller
        /// holding the record as a base type or object will not reach these typed hooks. The body
        /// is empty, so the returned task has already completed and no record of this type is
        /// rejected, whatever the action. A null argument does not throw, because the argument is
        /// never read.
        /// </summary>
        public static async Task ValidateBeforePost(InsurancePlanPremium cc, CrudAction action)
        {
        }
        /// <summary>
        /// The body is empty, so newUrlPath and isPopup have no effect here. Any URL, including
        /// null, is accepted. The returned task completes without doing anything.
        /// </summary>
        public static async Task NotifyAfterPost(InsurancePlanPremium cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InsurancePlanPremium

        #region InsuranceRatingItem
        /// <summary>
        /// As with the other ValidateBeforePost overloads, the body is empty, so every
        /// InsuranceRatingItem passes for every CrudAction.
        /// </summary>
        public static async Task ValidateBeforePost(InsuranceRatingItem cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InsuranceRatingItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InsuranceRatingItem

        #region InsuranceSubscription
        public static async Task ValidateBeforePost(InsuranceSubscription cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InsuranceSubscription cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InsuranceSubscription

        #region InsuranceSubscriptionBeneficiary
        /// <summary>
        /// Each beneficiary is checked on its own here. Nothing in this body looks at the parent
        /// subscription.
        /// </summary>
        public static async Task ValidateBeforePost(InsuranceSubscriptionBeneficiary cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InsuranceSubscriptionBeneficiary cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InsuranceSubscriptionBeneficiary

        #region InsuranceType
        public static async Task ValidateBeforePost(InsuranceType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InsuranceType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InsuranceType

        #region Interview
        public static async Task ValidateBeforePost(Interview cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(Interview cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion Interview

        #region Investment
        public static async Task ValidateBeforePost(Investment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(Investment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion Investment

        #region InvestmentReturns
        public static async Task ValidateBeforePost(InvestmentReturns cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvestmentReturns cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvestmentReturns

        #region InvestmentType
        public static async Task ValidateBeforePost(InvestmentType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvestmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvestmentType

        #region Invoice
        /// <summary>
        /// Invoice and its child records (advance payments, settlements, attachments, details,
        /// items, processing) each have separate hooks. Posting an invoice calls only this pair,
        /// never the child hooks.
        /// </summary>
        public static async Task ValidateBeforePost(Invoice cc, CrudAction action)
        {
        }
        /// <summary>
        /// This runs only after the save. Throwing from a future body here cannot undo the stored
        /// record.
        /// </summary>
        public static async Task NotifyAfterPost(Invoice cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion Invoice

        #region InvoiceAdvancePayment
        public static async Task ValidateBeforePost(InvoiceAdvancePayment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceAdvancePayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceAdvancePayment

        #region InvoiceAdvancePaymentSettlement
        /// <summary>
        /// The body is empty, so a settlement is not compared against its advance payment or
        /// invoice here.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceAdvancePaymentSettlement cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceAdvancePaymentSettlement cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceAdvancePaymentSettlement

        #region InvoiceAttachment
        public static async Task ValidateBeforePost(InvoiceAttachment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceAttachment

        #region InvoiceAttachmentType
        public static async Task ValidateBeforePost(InvoiceAttachmentType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceAttachmentType

        #region InvoiceDetails
        /// <summary>
        /// The body is empty, so no detail line is checked against the invoice totals here.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceDetails cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceDetails

        #region InvoiceItem
        public static async Task ValidateBeforePost(InvoiceItem cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceItem

        #region InvoiceProcessing
        public static async Task ValidateBeforePost(InvoiceProcessing cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceProcessing

        #region InvoiceProcessingAction
        public static async Task ValidateBeforePost(InvoiceProcessingAction cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceProcessingAction

        #region InvoiceRequest
        /// <summary>
        /// InvoiceRequest and Invoice have separate hooks. A rule added to one does not apply to
        /// the other.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceRequest cc, CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.InvoiceRequest-InvoiceRequestAttachmentType.cs
        public static async Task NotifyAfterPost(InvoiceRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion InvoiceRequest

        #region InvoiceRequestAttachment
        public static async Task ValidateBeforePost(InvoiceRequestAttachment cc, CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.InvoiceRequest-InvoiceRequestAttachmentType.cs
        public static async Task NotifyAfterPost(InvoiceRequestAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion InvoiceRequestAttachment

        #region InvoiceRequestAttachmentType
        public static async Task ValidateBeforePost(InvoiceRequestAttachmentType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceRequestAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceRequestAttachmentType

        #region InvoiceRequestDetails
        public static async Task ValidateBeforePost(InvoiceRequestDetails cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceRequestDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceRequestDetails

        #region InvoiceRequestProcessing
        /// <summary>
        /// Like every hook in this class, this one completes at once. Awaiting it adds no delay to
        /// the save.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceRequestProcessing cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(InvoiceRequestProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion InvoiceRequestProcessing
    }
}
