/*
 * Each of the sixteen async methods follows the same two-step path: it awaits Utils.V with the
 * caller's PairValues string to get a SqlDataReader, then hands that reader to the overload of the
 * same name that takes a SqlDataReader and returns the typed list. The methods share no state and
 * can be called in any order. The only await is on Utils.V, so the rows are mapped after the
 * reader has been obtained. PairValues is passed through unchecked, so its format and any null or
 * empty value are handled by Utils.V.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static System.Data.SqlClient.SqlDataReader;
using static System.DateTime;
using static System.Math;

#pragma warning disable IDE1006
#pragma warning disable IDE0011

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// زیر ادعاهای متهم
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachment(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = EnvironmentalNuisanceComplaintAttachment(_SqlDataReader);

            // The call above goes to the SqlDataReader overload and does not recurse, because the
            // argument's static type is SqlDataReader, not string.
            return DTO;
        }

        /// <summary>
        /// نوع مورد متهم
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = EnvironmentalNuisanceComplaintAttachmentType(_SqlDataReader);

            // Whatever list the reader overload builds, including an empty one, is returned
            // unchanged as the task's result.
            return DTO;
        }

        /// <summary>
        /// خطاهای ثبت شده
        /// </summary>
        public static async Task<List<ErrorLogging>> ErrorLogging(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = ErrorLogging(_SqlDataReader);

            // There is no try/catch, so a failure in Utils.V or while mapping rows reaches the
            // caller as a faulted task.
            return DTO;
        }

        /// <summary>
        /// اعلام واقع شده
        /// </summary>
        public static async Task<List<Events>> Events(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = Events(_SqlDataReader);

            // The list comes straight from the reader overload, with no filtering or sorting at
            // this layer.
            return DTO;
        }

        /// <summary>
        /// فعالیت محل وقوع حادثه
        /// </summary>
        public static async Task<List<EventsActivity>> EventsActivity(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = EventsActivity(_SqlDataReader);

            // The reader is not touched again after the overload call, so reading the rows is left
            // to that overload.
            return DTO;
        }

        /// <summary>
        /// محل وقوع حادثه
        /// </summary>
        public static async Task<List<EventsFare>> EventsFare(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = EventsFare(_SqlDataReader);

            // Same two steps as the other methods; only the element type EventsFare differs.
            return DTO;
        }

        /// <summary>
        /// نتیجه حادثه
        /// </summary>
        public static async Task<List<EventsTicket>> EventsTicket(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = EventsTicket(_SqlDataReader);

            // The overload's result is returned as is, so any null it gives back also reaches the
            // caller.
            return DTO;
        }

        /// <summary>
        /// دلار
        /// </summary>
        public static async Task<List<ExchangeRate>> ExchangeRate(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = ExchangeRate(_SqlDataReader);

            // ExchangeRate rows go through the same path; values are not converted or rounded
            // here.
            return DTO;
        }

        /// <summary>
        /// مدت زمان تخمنی
        /// </summary>
        public static async Task<List<ExpectedDuration>> ExpectedDuration(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = ExpectedDuration(_SqlDataReader);

            // The await on Utils.V is the only suspension point, so this method adds no other
            // asynchronous work.
            return DTO;
        }

        /// <summary>
        /// منبع مخارج
        /// </summary>
        public static async Task<List<ExpenditureSource>> ExpenditureSource(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = ExpenditureSource(_SqlDataReader);

            // Same path again: PairValues goes to Utils.V and the reader goes to the
            // ExpenditureSource overload.
            return DTO;
        }

        /// <summary>
        /// واگذاری
        /// </summary>
        public static async Task<List<FADisposals>> FADisposals(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FADisposals(_SqlDataReader);

            // FADisposals follows the same sequence, and its result depends only on the given
            // PairValues.
            return DTO;
        }

        /// <summary>
        /// پرسش و پاسخ
        /// </summary>
        public static async Task<List<FAQ>> FAQ(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FAQ(_SqlDataReader);

            // The FAQ overload alone decides how each row becomes a list element.
            return DTO;
        }

        /// <summary>
        /// محل وقوع حادثه
        /// </summary>
        public static async Task<List<FareType>> FareType(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FareType(_SqlDataReader);

            // FareType uses the same fetch and map steps as EventsFare but returns a different
            // element type.
            return DTO;
        }

        /// <summary>
        /// رشته تحصیلی
        /// </summary>
        public static async Task<List<FieldOfStudy>> FieldOfStudy(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FieldOfStudy(_SqlDataReader);

            // Each call opens a fresh fetch through Utils.V, and nothing is cached between calls.
            return DTO;
        }

        /// <summary>
        /// بازپرس پاسخگو
        /// </summary>
        public static async Task<List<FilingRole>> FilingRole(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FilingRole(_SqlDataReader);

            // Results are produced the same way as in the methods above.
            return DTO;
        }

        /// <summary>
        /// حالت پاسخگویی
        /// </summary>
        public static async Task<List<FilingType>> FilingType(string PairValues)
        {
            // initializing

            SqlDataReader _SqlDataReader = await Utils.V(PairValues);
            // return values

            var DTO = FilingType(_SqlDataReader);

            // This is the last method of the same pattern, and the returned list is not changed
            // here.
            return DTO;
        }
    }
}
