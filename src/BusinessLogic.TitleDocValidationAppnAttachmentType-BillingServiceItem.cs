using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each record type gets its own pair of overloads. The compiler picks one by the static
        /// type of the first argument, so a caller holding the record as a base type or object will
        /// not bind to these.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BD.cs
        public static Task NotifyAfterPost(TitleDocValidationAppnAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            // This returns the cached completed task rather than marking the method async. No
            // state machine is built, and awaiting it continues synchronously.
            return Task.CompletedTask;
        }
        #endif


        /// <summary>
        /// No member of cc is read here, so a null record or any CrudAction value passes through
        /// without an exception. Any checks added later must handle null themselves.
        /// </summary>
        public static Task ValidateBeforePost(TitleDocValidationAppnProcessing cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// The newUrlPath and isPopup arguments are accepted but unused. Any value, including null
        /// or an empty path, has no effect here.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BD.cs
        public static Task NotifyAfterPost(TitleDocValidationAppnProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        public static Task ValidateBeforePost(TitleDocValidationAppnProcessingAction cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(TitleDocValidationAppnProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(TitleDocValidationAppnProcessingException cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(TitleDocValidationAppnProcessingException cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// The hooks are static, so no per-request state is kept between ValidateBeforePost and
        /// NotifyAfterPost. Anything the second needs from the first must travel through cc or
        /// action.
        /// </summary>
        public static Task ValidateBeforePost(AutoSweepSetup cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(AutoSweepSetup cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// A faulted task returned from here would surface to whoever awaits it. A completed task
        /// means this hook never raises an error for this record type.
        /// </summary>
        public static Task ValidateBeforePost(PaymentGatewayRedirect cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(PaymentGatewayRedirect cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(BankAccountGroup cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(BankAccountGroup cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// CustomerBankTsa and CustomerBankAccountGroup have separate overloads from
        /// BankAccountGroup. Changing one pair leaves the others untouched.
        /// </summary>
        public static Task ValidateBeforePost(CustomerBankTsa cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(CustomerBankTsa cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(CustomerBankAccountGroup cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(CustomerBankAccountGroup cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// The Processing, ProcessingAction and ProcessingException types each have their own pair.
        /// A rule meant for all three must be repeated in each.
        /// </summary>
        public static Task ValidateBeforePost(PayRollProcessProcessing cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(PayRollProcessProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(PayRollProcessProcessingAction cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(PayRollProcessProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(PayRollProcessProcessingException cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(PayRollProcessProcessingException cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(EmployeeVerification cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(EmployeeVerification cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(EmployeeVerificationAttachment cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        #if REPEAT // built in BusinessLogic.EmployeeVerificationAttachment-WsGlobalPayApi.cs
        public static Task NotifyAfterPost(EmployeeVerificationAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        public static Task ValidateBeforePost(EmployeeVerificationAttachmentType cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        #if REPEAT // built in BusinessLogic.EmployeeVerificationAttachment-WsGlobalPayApi.cs
        public static Task NotifyAfterPost(EmployeeVerificationAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        public static Task ValidateBeforePost(VerificationMode cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        #if REPEAT // built in BusinessLogic.EmployeeVerificationAttachment-WsGlobalPayApi.cs
        public static Task NotifyAfterPost(VerificationMode cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        public static Task ValidateBeforePost(PaymentMethod cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        #if REPEAT // built in BusinessLogic.EmployeeVerificationAttachment-WsGlobalPayApi.cs
        public static Task NotifyAfterPost(PaymentMethod cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        /// <summary>
        /// The WsGlobalPay overloads return the same completed task as the rest. Any work added
        /// here that awaits I/O would change the method to async.
        /// </summary>
        public static Task ValidateBeforePost(WsGlobalPayApi cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        #if REPEAT // built in BusinessLogic.EmployeeVerificationAttachment-WsGlobalPayApi.cs
        public static Task NotifyAfterPost(WsGlobalPayApi cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
        #endif


        public static Task ValidateBeforePost(WsGlobalPayMerchant cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(WsGlobalPayMerchant cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(WsGlobalPayTrans cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(WsGlobalPayTrans cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        /// <summary>
        /// BillingService, BillingServiceDiscount and BillingServiceItem are handled independently.
        /// Saving an item does not invoke the BillingService hooks from this code.
        /// </summary>
        public static Task ValidateBeforePost(BillingService cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(BillingService cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(BillingServiceDiscount cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(BillingServiceDiscount cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }


        public static Task ValidateBeforePost(BillingServiceItem cc, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }


        public static Task NotifyAfterPost(BillingServiceItem cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

    }
}
