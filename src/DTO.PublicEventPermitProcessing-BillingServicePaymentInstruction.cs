/*
 * Supplies asynchronous loaders that each turn a parameters string into a typed list for permit,
 * religion, vehicle plate, bill payment and billing service record types. Every method takes the
 * same two steps: it awaits Utils.V with the parameters string unchanged to get a SqlDataReader,
 * then passes that reader to an overload taking a SqlDataReader, which returns the list. Those
 * overloads have the same name as the method, or the same name without the Async suffix. The
 * methods share no state, so they can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region PublicEventPermitProcessing
        /// <summary>
        /// Returns the list the reader overload builds; the parameters string is forwarded as is,
        /// so its expected format is whatever Utils.V accepts.
        /// </summary>
        public async static Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessingAsync(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            // The reader is already available once the await finishes, so the mapping call runs
            // synchronously on the continuation.
            return PublicEventPermitProcessing(sqlDataReader);
        }
        public async static Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingActionAsync(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return PublicEventPermitProcessingAction(sqlDataReader);
        }
        public async static Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionAsync(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return PublicEventPermitProcessingException(sqlDataReader);
        }
        #endregion
        #region religion
        /// <summary>
        /// The inner call reaches the SqlDataReader overload only because sqlDataReader is typed as
        /// SqlDataReader; passing parameters there would select this method itself and not compile,
        /// since it returns a Task rather than a List.
        /// </summary>
        public async static Task<List<Religion>> Religion(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return Religion(sqlDataReader);
        }
        #endregion
        #region VehiclePlateNumberAppn
        /// <summary>
        /// From here on the async methods drop the Async suffix and share the exact name of their
        /// reader overloads; the argument types alone keep each pair apart.
        /// </summary>
        public async static Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppn(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppn(sqlDataReader);
        }
        public async static Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachment(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppnAttachment(sqlDataReader);
        }
        public async static Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppnAttachmentType(sqlDataReader);
        }
        public async static Task<List<VehiclePlateNumberAppnProcessing>> VehiclePlateNumberAppnProcessing(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppnProcessing(sqlDataReader);
        }
        public async static Task<List<VehiclePlateNumberAppnProcessingAction>> VehiclePlateNumberAppnProcessingAction(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppnProcessingAction(sqlDataReader);
        }
        public async static Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return VehiclePlateNumberAppnProcessingException(sqlDataReader);
        }
        #endregion
        #region BillPaymentInstruction
        /// <summary>
        /// Each method has one await and one mapping call, with no filtering or error handling, so
        /// an exception from either step reaches the caller through the returned Task.
        /// </summary>
        public async static Task<List<BillPaymentInstruction>> BillPaymentInstruction(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillPaymentInstruction(sqlDataReader);
        }
        #endregion
        #region BillingService
        public async static Task<List<BillingService>> BillingService(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillingService(sqlDataReader);
        }
        public async static Task<List<BillingServiceDiscount>> BillingServiceDiscount(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillingServiceDiscount(sqlDataReader);
        }
        public async static Task<List<BillingServiceItem>> BillingServiceItem(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillingServiceItem(sqlDataReader);
        }
        public async static Task<List<BillingServicePayment>> BillingServicePayment(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillingServicePayment(sqlDataReader);
        }
        /// <summary>
        /// An empty result set yields whatever the reader overload returns for no rows; nothing
        /// here checks for that case.
        /// </summary>
        public async static Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstruction(string parameters)
        {
            SqlDataReader sqlDataReader = await Utils.V(parameters);
            return BillingServicePaymentInstruction(sqlDataReader);
        }
        #endregion
    }
}
