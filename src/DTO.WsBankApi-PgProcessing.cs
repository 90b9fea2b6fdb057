/*
 * Loads lists of records for a set of entity types, with one private async getter per type inside
 * the partial static DTO class. Each getter awaits Utils.V with the given connection string, then
 * passes the result to the DTO method of the same name, which builds the typed list. The getters
 * share no state and can be called in any order. Each passes Utils.V only the connection string,
 * so that argument never tells their results apart. Nothing is caught here, so any exception from
 * either step reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region WsBankApi

        // Get WsBankApi
        private static async Task<List<WsBankApi>> GetWsBankApiAsync(string connectionString)
        {
            // Execute the stored procedure and read the results
            var reader = await Utils.V(connectionString);

            // Call WsBankApi to convert the SqlDataReader to a list of WsBankApi
            return WsBankApi(reader);
        }
        #endregion

        #region GarvaliaApp

        // Get GarvaliaApp
        private static async Task<List<GarvaliaApp>> GetGarvaliaAppAsync(string connectionString)
        {
            // The awaited value is stored as is and passed on without being checked, closed or
            // read in this method.
            var reader = await Utils.V(connectionString);
            // The result comes only from the GarvaliaApp converter, and whatever it returns,
            // including an empty list, goes straight back to the caller.
            return GarvaliaApp(reader);
        }

        #endregion

        #region GarvaliaAppLock

        // Get GarvaliaAppLock
        private static async Task<List<GarvaliaAppLock>> GetGarvaliaAppLockAsync(string connectionString)
        {
            // This call is the same as the one in every other getter here, because only the
            // connection string reaches Utils.V.
            var reader = await Utils.V(connectionString);

            // Call GarvaliaAppLock to convert SqlDataReader to a list
            return GarvaliaAppLock(reader);
        }

        #endregion

        #region GarvaliaDevice

        // Get GarvaliaDevice
        private static async Task<List<GarvaliaDevice>> GetGarvaliaDeviceAsync(string connectionString)
        {
            // There is no ConfigureAwait, so where a synchronization context is captured, the
            // conversion on the next line resumes on that context.
            var reader = await Utils.V(connectionString);
            return GarvaliaDevice(reader);
        }
        #endregion

        #region GarvaliaPhone

        // Get GarvaliaPhone
        private static async Task<List<GarvaliaPhone>> GetGarvaliaPhoneAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            return GarvaliaPhone(reader);
        }
        #endregion

        #region GarvaliaQuery

        // Get GarvaliaQuery
        private static async Task<List<GarvaliaQuery>> GetGarvaliaQueryAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // Choosing the GarvaliaQuery converter is the only step that ties this getter to its
            // type.
            return GarvaliaQuery(reader);
        }

        #endregion

        #region GarvaliaTracking

        // Get GarvaliaTracking
        private static async Task<List<GarvaliaTracking>> GetGarvaliaTrackingAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // The list is returned with no filtering or sorting, in whatever order the converter
            // yields.
            return GarvaliaTracking(reader);
        }
        #endregion

        #region GarvaliaVehicle

        // Get GarvaliaVehicle
        private static async Task<List<GarvaliaVehicle>> GetGarvaliaVehicleAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            return GarvaliaVehicle(reader);
        }
        #endregion

        #region Customerq

        // Get Customerq
        private static async Task<List<Customerq>> GetCustomerqAsync(string connectionString)
        {
            // An exception thrown while awaiting here leaves the Customerq converter uncalled.
            var reader = await Utils.V(connectionString);
            return Customerq(reader);
        }

        #endregion

        #region CustomerqAttachment

        // Get CustomerqAttachment
        private static async Task<List<CustomerqAttachment>> GetCustomerqAttachmentAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // The reader passes to the converter unchanged, so the converter has to accept its
            // state as Utils.V leaves it.
            return CustomerqAttachment(reader);
        }

        #endregion

        #region CustomerqAttachmentType

        // Get CustomerqAttachmentType
        private static async Task<List<CustomerqAttachmentType>> GetCustomerqAttachmentTypeAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            return CustomerqAttachmentType(reader);
        }

        #endregion

        #region DateRequestq

        // Get DateRequestq
        private static async Task<List<DateRequestq>> GetDateRequestqAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // The element type is fixed by the converter's return type, which must match this
            // method's declared List of DateRequestq.
            return DateRequestq(reader);
        }

        #endregion

        #region PgActions

        // Get PgActions
        private static async Task<List<PgActions>> GetPgActionsAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // Because the getter is private, only code inside DTO can reach this list.
            return PgActions(reader);
        }

        #endregion

        #region PgLinks

        // Get PgLinks
        private static async Task<List<PgLinks>> GetPgLinksAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            return PgLinks(reader);
        }

        #endregion

        #region PgPayment

        // Get PgPayment
        private static async Task<List<PgPayment>> GetPgPaymentAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // A null returned by the converter is passed back unchanged, since nothing checks for
            // it here.
            return PgPayment(reader);
        }

        #endregion

        #region PgProcessing

        // Get PgProcessing
        private static async Task<List<PgProcessing>> GetPgProcessingAsync(string connectionString)
        {
            var reader = await Utils.V(connectionString);
            // The last getter follows the same two-step order as the rest: await the reader first,
            // then convert it.
            return PgProcessing(reader);
        }

        #endregion
    }
}
