using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Overloads in this class are picked by the compile-time type of cc, so the declared type
        /// of the caller's variable decides which hook runs. This body has no await, so it runs
        /// synchronously and returns a task that is already complete. Neither newUrlPath nor
        /// isPopup is read.
        /// </summary>
        public static async Task NotifyAfterPost(JobGenFuel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        /// <summary>
        /// Awaiting Task.CompletedTask finishes at once on the calling thread. No CrudAction value
        /// makes this throw, so create, change and delete of a JobGenMtce all pass this step
        /// unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(JobGenMtce cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// The after-post hooks from here down share one shape. Each returns a completed task,
        /// sends no notice and leaves the redirect path and popup flag as the caller passed them.
        /// </summary>
        public static async Task NotifyAfterPost(JobGenMtce cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            return;
        }

        /// <summary>
        /// The job expense checks that follow never read cc, so a null record completes without
        /// error as readily as a filled one.
        /// </summary>
        public static async Task ValidateBeforePost(JobHotelStay cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobHotelStay cc, CrudAction action, string newUrlPath, bool isPopup)
        {
         
            return;
        }

        public static async Task ValidateBeforePost(JobMedical cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobMedical cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            return;
        }
        public static async Task ValidateBeforePost(JobSupplies cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobSupplies cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
            return;
        }

        public static async Task ValidateBeforePost(JobTelephone cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobTelephone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            return;
        }

        public static async Task ValidateBeforePost(JobTransportFare cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobTransportFare cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            return;
        }

        public static async Task ValidateBeforePost(JobVehicleFuel cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobVehicleFuel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
           
            return;
        }

        public static async Task ValidateBeforePost(JobVehicleMtce cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(JobVehicleMtce cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        /// <summary>
        /// Generator and supplies type records are accepted here for every action. Any rule on them
        /// has to be added to this body before the save, because the after-post hook runs too late
        /// to stop it.
        /// </summary>
        public static async Task ValidateBeforePost(PowerGenerator cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(PowerGenerator cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(SuppliesType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(SuppliesType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(ExpatriateQuota cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(ExpatriateQuota cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(TravelHistory cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        
        public static async Task NotifyAfterPost(TravelHistory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(TransportMode cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(TransportMode cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        /// <summary>
        /// The bank balance, statement, API and token records pass this check for any action. Rows
        /// arriving through the feed are not filtered at this point.
        /// </summary>
        public static async Task ValidateBeforePost(WsUbnAccountBalance cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(WsUbnAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(WsUbnAccountStmt cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(WsUbnAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(WsUbnAccountStmtTrans cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(WsUbnAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(WsUbnApi cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(WsUbnApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(WsUbnAuthorizationToken cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(WsUbnAuthorizationToken cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(AssessmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(AssessmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        /// <summary>
        /// The cheque mandate, cheque and escrow checks also complete at once. Any rule that must
        /// block a save for these types belongs in these ValidateBeforePost bodies.
        /// </summary>
        public static async Task ValidateBeforePost(IceCheckMandate cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(IceCheckMandate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(IceCheck cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(IceCheck cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        public static async Task ValidateBeforePost(IcePaymentEscrow cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        #if REPEAT // built in BusinessLogic.IcePaymentEscrow-IcePayment.cs
        public static async Task NotifyAfterPost(IcePaymentEscrow cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif

        public static async Task ValidateBeforePost(IcePaymentEscrowAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
    }
}
