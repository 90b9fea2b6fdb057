/*
 * Turns caller-written SQL into typed lists for bore-hole, invoice, inspection-fee and meeting
 * records. Each method passes its SQL string unchanged to Utils.V and awaits the SqlDataReader it
 * yields. It then hands that reader to the DTO method named after the element type and returns the
 * list that method builds. The methods hold no shared state and do not call one another, so they
 * can be used in any order. The query text alone decides which rows reach the converter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region BoreHole

        public static async Task<List<BoreHole>> search(string SQL)
        {
            // The SQL is neither checked nor altered here, so any filtering or ordering has to be
            // written into the string by the caller.
            SqlDataReader reader = await Utils.V(SQL);
            // This converter shares its name with the BoreHole type, and C# tells them apart
            // because it is called with an argument.
            return BoreHole(reader);
        }

        public static async Task<List<BoreHoleUsage>> boreholeusage__search(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleUsage(reader);
        }

        public static async Task<List<BoreHoleUsageType>> search_boreholeusagetype(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleUsageType(reader);
        }

        public static async Task<List<BoreHoleIssue>> search_boreholeissue(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleIssue(reader);
        }

        public static async Task<List<BoreHoleIssueDetails>> search_boreholeissuesdetail(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleIssueDetails(reader);
        }

        #region BoreHoleCriteria

        public static async Task<List<BoreHoleCriteria>> search_v_boreholecriteria(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleCriteria(reader);
        }

        #endregion

        /// <summary>
        /// يحصل علي مرفقات مجسة حفر
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static async Task<List<BoreHoleAttachment>> boreholeissueattachment__ByIssueDeatilsId(string SQL)
        {
            // The filter by issue-detail id that the name suggests comes only from the SQL the
            // caller passes; nothing here adds it.
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleAttachment(reader);
        }

        /// <summary>
        /// يحصل علي انواع مرفقات مجسة 
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentType__GetData(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return BoreHoleAttachmentType(reader);
        }

        #endregion
        #region Invoice

        /// <summary>
        /// VehicleDriver, DiscountType and InvoiceDiscount are grouped under this region but share
        /// no code, and each is fetched with its own query.
        /// </summary>
        public static async Task<List<VehicleDriver>> search_vehicledriver(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return VehicleDriver(reader);
        }

        public static async Task<List<DiscountType>> search_discounttype(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return DiscountType(reader);
        }

        public static async Task<List<InvoiceDiscount>> search_invoicediscount(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return InvoiceDiscount(reader);
        }
        #endregion
        #region InspectionType

        public static async Task<List<InspectionTypeFees>> search_InspectionTypeFees(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return InspectionTypeFees(reader);
        }
        #endregion

        #region Meeting

        /// <summary>
        /// The four meeting searches are independent. Loading a meeting with its minutes,
        /// participants and to-dos takes four separate calls, each with its own SQL, and their
        /// results are not linked here.
        /// </summary>
        public static async Task<List<Meeting>> meeting__search(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return Meeting(reader);
        }

        public static async Task<List<MeetingMinutes>> meetingminutes__search(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return MeetingMinutes(reader);
        }

        public static async Task<List<MeetingParticipants>> meetingparticipants__search(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return MeetingParticipants(reader);
        }

        public static async Task<List<MeetingToDos>> meetingtodos__search(string SQL)
        {
            SqlDataReader reader = await Utils.V(SQL);
            return MeetingToDos(reader);
        }

        #endregion
    }

}
