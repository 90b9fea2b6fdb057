/*
 * Builds typed lists for sixteen record kinds, and every method follows the same two steps. It
 * passes its string argument unchanged to MyCode.Utils.V and awaits the SqlDataReader that call
 * yields. It then hands that reader to the same-named synchronous overload of the partial DTO
 * class, which takes a SqlDataReader and returns the list. The methods share no state, and each
 * call gets its own reader.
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
        /// <summary>
        /// The await completes before any mapping starts. Because the method is async, an exception
        /// thrown while awaiting V is stored in the returned task rather than thrown to the caller
        /// directly.
        /// </summary>
        public static async Task<List<PgProcessing>> PgProcessingAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            // The reader variable is typed SqlDataReader, so overload resolution picks the reader
            // overload rather than calling this string overload again.
            return PgProcessing(reader);
        }
        public static async Task<List<PgSelf>> PgSelfAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return PgSelf(reader);
        }
        public static async Task<List<PgSource>> PgSourceAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return PgSource(reader);
        }
        public static async Task<List<ProcessorDateq>> ProcessorDateqAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return ProcessorDateq(reader);
        }
        public static async Task<List<Queue>> QueueAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return Queue(reader);
        }
        public static async Task<List<QueueLocation>> QueueLocationAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return QueueLocation(reader);
        }
        public static async Task<List<Requestq>> RequestqAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return Requestq(reader);
        }
        public static async Task<List<WeekDayq>> WeekDayqAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return WeekDayq(reader);
        }
        /// <summary>
        /// Unlike the others, this method has no Async suffix, so it shares its exact name with the
        /// overload it calls. The two differ only by parameter type: string here, SqlDataReader
        /// there.
        /// </summary>
        public static async Task<List<WsPmtGateWayApi>> WsPmtGateWayApi(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            // The SqlDataReader argument selects the other overload, so this call does not recurse
            // into itself.
            return WsPmtGateWayApi(reader);
        }
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequestAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return WsPmtGateWayRequest(reader);
        }
        public static async Task<List<WsPmtGateWayResponse>> WsPmtGateWayResponseAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return WsPmtGateWayResponse(reader);
        }

        public static async Task<List<GarvaliaContact>> GarvaliaContactAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return GarvaliaContact(reader);
        }
        public static async Task<List<BillAccount>> BillAccountAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return BillAccount(reader);
        }
        public static async Task<List<BillPayment>> BillPaymentAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return BillPayment(reader);
        }
        public static async Task<List<BillPeriod>> BillPeriodAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return BillPeriod(reader);
        }
        /// <summary>
        /// This is the last wrapper. Like the rest, it adds no using block around the reader, and
        /// it returns the mapped list directly.
        /// </summary>
        public static async Task<List<BillProvider>> BillProviderAsync(string connStr)
        {
            SqlDataReader reader = await MyCode.Utils.V(connStr);
            return BillProvider(reader);
        }

    }
}
