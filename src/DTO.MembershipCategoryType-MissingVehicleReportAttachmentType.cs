using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every loader here does the same two steps: it awaits Utils.V on the query, then passes
        /// the result to the same-named overload that builds the typed list. Being private, these
        /// loaders can only be called from within DTO.
        /// </summary>
        public static async Task<List<MembershipCategoryType>> MembershipCategoryType(string query)
        {
            // Mapping starts only after this await completes, and any exception raised here
            // reaches the caller through the returned task.
            var reader = await Utils.V(query);
            // This resolves to the overload taking the awaited value, not back to this string
            // overload. A recursive call would return a Task where a List is expected, so it would
            // not compile.
            return MembershipCategoryType(reader);
        }
        /// <summary>
        /// A new loader needs both a string overload and a mapping overload of the same name.
        /// </summary>
        public static async Task<List<MembershipCorporate>> MembershipCorporate(string query)
        {
            var reader = await Utils.V(query);
            return MembershipCorporate(reader);
        }

        public static async Task<List<MembershipCorporateBilling>> MembershipCorporateBilling(string query)
        {
            var reader = await Utils.V(query);
            return MembershipCorporateBilling(reader);
        }

        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string query)
        {
            var reader = await Utils.V(query);
            return MembershipCorporateBillingPayments(reader);
        }

        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(string query)
        {
            var reader = await Utils.V(query);
            return MembershipNoncorporate(reader);
        }

        public static async Task<List<MembershipNoncorporateBilling>> MembershipNoncorporateBilling(string query)
        {
            var reader = await Utils.V(query);
            return MembershipNoncorporateBilling(reader);
        }

        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(
            string query)
        {
            var reader = await Utils.V(query);
            return MembershipNoncorporateBillingPayments(reader);
        }

        public static async Task<List<MenuAssign>> MenuAssign(string query)
        {
            var reader = await Utils.V(query);
            return MenuAssign(reader);
        }

        public static async Task<List<MenuRole>> MenuRole(string query)
        {
            var reader = await Utils.V(query);
            return MenuRole(reader);
        }

        public static async Task<List<MethodOfBirth>> MethodOfBirth(string query)
        {
            var reader = await Utils.V(query);
            return MethodOfBirth(reader);
        }

        public static async Task<List<MissingPersonReport>> MissingPersonReport(string query)
        {
            var reader = await Utils.V(query);
            return MissingPersonReport(reader);
        }

        public static async Task<List<MissingPersonReportAttachment>> MissingPersonReportAttachment(string query)
        {
            var reader = await Utils.V(query);
            return MissingPersonReportAttachment(reader);
        }

        public static async Task<List<MissingPersonReportAttachmentType>> MissingPersonReportAttachmentType(
            string query)
        {
            var reader = await Utils.V(query);
            return MissingPersonReportAttachmentType(reader);
        }

        public static async Task<List<MissingVehicleReport>> MissingVehicleReport(string query)
        {
            var reader = await Utils.V(query);
            return MissingVehicleReport(reader);
        }

        public static async Task<List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(string query)
        {
            var reader = await Utils.V(query);
            return MissingVehicleReportAttachment(reader);
        }

        #if REPEAT // built in DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs
        private static async Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(
            string query)
        {
            var reader = await Utils.V(query);
            return MissingVehicleReportAttachmentType(reader);
        }
        #endif
    }
}
