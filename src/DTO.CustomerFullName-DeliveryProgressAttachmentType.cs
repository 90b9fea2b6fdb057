namespace ErpWeb.Services.Models
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// The data transfer object [DTO] class.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// The Create the customer full name list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{CustomerFullName}}"/>.</returns>
        public static async Task<List<CustomerFullName>> CustomerFullName(string query)
        {
            // The query text reaches V unchanged. Any exception from V, or from the mapping call
            // below, is not caught here and surfaces through the returned task to whoever awaits
            // it.
            SqlDataReader sqlDataReader = await query.V();
            // The argument is a SqlDataReader, so this binds to the overload of the same name that
            // takes the reader and builds the list. The string overload is not re-entered, so
            // there is no recursion. The reader passes to that overload, and this method does not
            // close it afterwards.
            return CustomerFullName(sqlDataReader);
        }

        /// <summary>
        /// The Create the Courier Street list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{CourierStreet}}"/>.</returns>
        public static async Task<List<CourierStreet>> CourierStreet(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            // As with the customer list, the reader overload does the row mapping. Each async
            // method here pairs with a reader overload of the same name and element type, so
            // adding a new list kind needs both halves.
            return CourierStreet(sqlDataReader);
        }

        /// <summary>
        /// The Create the Weight Range list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{WeightRange}}"/>.</returns>
        public static async Task<List<WeightRange>> WeightRange(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            // Rows are mapped in whatever order the query returns them. This method neither sorts
            // nor filters, so any ordering must come from the query text.
            return WeightRange(sqlDataReader);
        }

        /// <summary>
        /// The Create the package type list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PackageType}}"/>.</returns>
        public static async Task<List<PackageType>> PackageType(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PackageType(sqlDataReader);
        }

        /// <summary>
        /// The Create the Urgency list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{Urgency}}"/>.</returns>
        public static async Task<List<Urgency>> Urgency(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return Urgency(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup request list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupRequest}}"/>.</returns>
        public static async Task<List<PickupRequest>> PickupRequest(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            // An empty result set still completes the task normally. Any handling of zero rows is
            // left to the reader overload.
            return PickupRequest(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup request schedule list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupRequestSchedule}}"/>.</returns>
        public static async Task<List<PickupRequestSchedule>> PickupRequestSchedule(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PickupRequestSchedule(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup schedule list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupSchedule}}"/>.</returns>
        public static async Task<List<PickupSchedule>> PickupSchedule(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PickupSchedule(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup details list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupDetails}}"/>.</returns>
        public static async Task<List<PickupDetails>> PickupDetails(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            // The extra info and attachments are loaded by their own methods below, each from a
            // separate query. Nothing here joins them to these details.
            return PickupDetails(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup details additional info.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupDetailsExtra}}"/>.</returns>
        public static async Task<List<PickupDetailsExtra>> PickupDetailsExtra(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PickupDetailsExtra(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup details attachments.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupDetailsAttachment}}"/>.</returns>
        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PickupDetailsAttachment(sqlDataReader);
        }

        /// <summary>
        /// The Create the pickup details attachment type list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{PickupDetailsAttachmentType}}"/>.</returns>
        public static async Task<List<PickupDetailsAttachmentType>> PickupDetailsAttachmentType(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return PickupDetailsAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// The Create the delivery action list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{DeliveryAction}}"/>.</returns>
        public static async Task<List<DeliveryAction>> DeliveryAction(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return DeliveryAction(sqlDataReader);
        }

        /// <summary>
        /// The Create the delivery progress details list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{DeliveryProgress}}"/>.</returns>
        public static async Task<List<DeliveryProgress>> DeliveryProgress(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            // Progress attachments and their types likewise come from separate calls. The caller
            // decides how the lists relate to each other.
            return DeliveryProgress(sqlDataReader);
        }

        /// <summary>
        /// The Create the delivery progress attachments.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{DeliveryProgressAttachment}}"/>.</returns>
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return DeliveryProgressAttachment(sqlDataReader);
        }

        /// <summary>
        /// The Create the delivery progress attachment type list.
        /// </summary>
        /// <param name="query">The query<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{List{DeliveryProgressAttachmentType}}"/>.</returns>
        public static async Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(string query)
        {
            SqlDataReader sqlDataReader = await query.V();
            return DeliveryProgressAttachmentType(sqlDataReader);
        }
    }
}
