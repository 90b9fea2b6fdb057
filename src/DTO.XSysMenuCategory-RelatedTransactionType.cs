using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region XSysMenuCategory
        /// <summary>
        /// Every lookup in this class follows one pattern: await the query for the given text, then
        /// pass the result to the same-named overload that builds the list. The method shares its
        /// name with its record type. Inside a type argument, C# looks up only types, so
        /// List&lt;XSysMenuCategory&gt; still refers to the record.
        /// </summary>
        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(string querystring)
        {
            // The query text goes to V unchanged. Awaiting it first means the list is built only
            // after the query has finished.
            var dr = await MyCode.Utils.V(querystring);
            // Overload resolution picks the overload that takes the query result rather than this
            // string overload.
            return XSysMenuCategory(dr);
        }
        #endregion

        #region FacilityType
        /// <summary>
        /// Same pattern as XSysMenuCategory. A new lookup needs both this async wrapper and a
        /// matching overload that takes the query result.
        /// </summary>
        public static async Task<List<FacilityType>> FacilityType(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return FacilityType(dr);
        }
        #endregion

        #region PostingChart
        public static async Task<List<PostingChart>> PostingChart(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PostingChart(dr);
        }
        #endregion

        #region MaintenanceSchedule
        public static async Task<List<MaintenanceSchedule>> MaintenanceSchedule(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return MaintenanceSchedule(dr);
        }
        #endregion

        #region MaintenanceType
        public static async Task<List<MaintenanceType>> MaintenanceType(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return MaintenanceType(dr);
        }
        #endregion

        #region ParkingZoneCoverage
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return ParkingZoneCoverage(dr);
        }
        #endregion

        #region ParkingZoneRate
        public static async Task<List<ParkingZoneRate>> ParkingZoneRate(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return ParkingZoneRate(dr);
        }
        #endregion

        #region PrepaidDuration
        public static async Task<List<PrepaidDuration>> PrepaidDuration(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PrepaidDuration(dr);
        }
        #endregion

        #region PrepaidParking
        public static async Task<List<PrepaidParking>> PrepaidParking(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PrepaidParking(dr);
        }
        #endregion

        #region PrepaidParkingAttachment
        public static async Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PrepaidParkingAttachment(dr);
        }
        #endregion

        #region PrepaidParkingAttachmentType
        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentType(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PrepaidParkingAttachmentType(dr);
        }
        #endregion

        #region PrepaidParkingZone
        public static async Task<List<PrepaidParkingZone>> PrepaidParkingZone(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return PrepaidParkingZone(dr);
        }
        #endregion

        #region BillDetailsPenalty
        public static async Task<List<BillDetailsPenalty>> BillDetailsPenalty(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return BillDetailsPenalty(dr);
        }
        #endregion

        #region BillDetailsTax
        public static async Task<List<BillDetailsTax>> BillDetailsTax(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return BillDetailsTax(dr);
        }
        #endregion

        #region CustomerTaxAgent
        public static async Task<List<CustomerTaxAgent>> CustomerTaxAgent(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return CustomerTaxAgent(dr);
        }
        #endregion

        #region RelatedTransactionType
        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(string querystring)
        {
            var dr = await MyCode.Utils.V(querystring);
            return RelatedTransactionType(dr);
        }
        #endif
        #endregion
    }
}
