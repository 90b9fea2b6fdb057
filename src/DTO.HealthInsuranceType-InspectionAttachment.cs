/*
 * Loads typed lists of records from a named connection, one entity kind per method. Each method
 * awaits MyCode.Utils.V with the connection name to get a SqlDataReader, then hands that reader to
 * a same-named overload that builds the list. The methods share no state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
// holidays
// hospitals, hospitalvisits & hospitalvisitsattachements, hospitalvisitsattachementtype
// hotels, hotelstays & hotelstaysattachments, hotelstaysattachmenttypes
// hotelexpenses
// healtInsuranceTypes
// inspections & inspectionsattachments
// incorporationTypes
// identificationTypes
// industryClassification 
// incomeSource

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Mappers

        /// <summary>
        /// The string parameter keeps this method apart from its overload:
        /// HealthInsuranceType(reader) resolves to the overload taking a SqlDataReader, so the call
        /// is not recursion into this method.
        /// </summary>
        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string connName)
        {
            // Awaiting V first means mapping only starts once V's task completes; if V throws, the
            // exception surfaces from this task and no mapping runs.
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HealthInsuranceType(reader);
        }
        /// <summary>
        /// Same two steps as above: Holidays(reader) picks the reader overload by argument type,
        /// and its list becomes this task's result unchanged.
        /// </summary>
        public static async Task<List<Holidays>> Holidays(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return Holidays(reader);
        }
        public static async Task<List<Hospital>> Hospital(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return Hospital(reader);
        }
        public static async Task<List<HospitalVisits>> HospitalVisits(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HospitalVisits(reader);
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HospitalVisitsAttachment(reader);
        }
        public static async Task<List<HospitalVisitsAttachmentType>> HospitalVisitsAttachmentType(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HospitalVisitsAttachmentType(reader);
        }
        /// <summary>
        /// Every loader calls V afresh, so back-to-back loads each make their own V call; this
        /// class caches no reader or list between calls.
        /// </summary>
        public static async Task<List<HotelExpense>> HotelExpense(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HotelExpense(reader);
        }
        public static async Task<List<HotelStays>> HotelStays(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HotelStays(reader);
        }
        public static async Task<List<HotelStaysAttachment>> HotelStaysAttachment(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HotelStaysAttachment(reader);
        }
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return HotelStaysAttachmentType(reader);
        }
        public static async Task<List<IdentificationType>> IdentificationType(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return IdentificationType(reader);
        }
        public static async Task<List<IncomeSource>> IncomeSource(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return IncomeSource(reader);
        }
        public static async Task<List<IncorporationType>> IncorporationType(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return IncorporationType(reader);
        }
        /// <summary>
        /// The reader's static type is SqlDataReader, not string, so this call reaches the mapping
        /// overload rather than re-entering this async method.
        /// </summary>
        public static async Task<List<IndustryClassification>> IndustryClassification(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return IndustryClassification(reader);
        }
        public static async Task<List<Inspection>> Inspection(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return Inspection(reader);
        }
        /// <summary>
        /// Like every loader here, connName goes to V exactly as given; this method makes no null
        /// or empty check of its own.
        /// </summary>
        public static async Task<List<InspectionAttachment>> InspectionAttachment(string connName)
        {
            SqlDataReader reader = await MyCode.Utils.V(connName);
            return InspectionAttachment(reader);
        }

        #endregion
    }
}
