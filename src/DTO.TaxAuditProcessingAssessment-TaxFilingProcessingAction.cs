using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Fetch-then-map wrapper, repeated for every record type below. The query text goes
        /// unchanged to Utils.getData, and the awaited result is handed to the same-named overload,
        /// which builds the typed list. That argument is not a string, so the call binds to the
        /// mapping overload instead of recursing into this one.
        /// </summary>
        public static async Task<List<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessment(string query)
        {
            // Nothing is caught here, so an exception from getData or from mapping surfaces on the
            // returned task when the caller awaits it.
            return TaxAuditProcessingAssessment(await Utils.V(query));
        }

        #if REPEAT // built in DTO.TaxAuditComplaints-TaxAuditTeamAgent.cs
        private static async Task<List<TaxAuditProcessingPayments>> TaxAuditProcessingPayments(string query)
        {
            return TaxAuditProcessingPayments(await Utils.V(query));
        }
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(string query)
        {
            return TaxAuditProcessingPaymentsBeneficiaries(await Utils.V(query));
        }
        private static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(string query)
        {
            return TaxAuditTeamAgent(await Utils.V(query));
        }
        #endif
        public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff(string query)
        {
            return TaxAuditTeamStaff(await Utils.V(query));
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(string query)
        {
            return TaxAuthority(await Utils.V(query));
        }
        public static async Task<List<TaxCategory>> TaxCategory(string query)
        {
            return TaxCategory(await Utils.V(query));
        }
        public static async Task<List<TaxClassification>> TaxClassification(string query)
        {
            return TaxClassification(await Utils.V(query));
        }

        /// <summary>
        /// The filing loaders follow the same pattern. They are private, so only members of DTO can
        /// run a query through them.
        /// </summary>
        public static async Task<List<TaxFiling>> TaxFiling(string query)
        {
            return TaxFiling(await Utils.V(query));
        }
        public static async Task<List<TaxFilingAttachment>> TaxFilingAttachment(string query)
        {
            return TaxFilingAttachment(await Utils.V(query));
        }
        private static async Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string query)
        {
            return TaxFilingAttachmentType(await Utils.V(query));
        }
        public static async Task<List<TaxFilingDetails>> TaxFilingDetails(string query)
        {
            return TaxFilingDetails(await Utils.V(query));
        }
        public static async Task<List<TaxFilingParties>> TaxFilingParties(string query)
        {
            return TaxFilingParties(await Utils.V(query));
        }
        public static async Task<List<TaxFilingPayments>> TaxFilingPayments(string query)
        {
            return TaxFilingPayments(await Utils.V(query));
        }
        public static async Task<List<TaxFilingProcessing>> TaxFilingProcessing(string query)
        {
            return TaxFilingProcessing(await Utils.V(query));
        }
        #if REPEAT // built in DTO.TaxFilingPayments-TaxNoticeAttachmentType.cs
        private static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string query)
        {
            return TaxFilingProcessingAction(await Utils.V(query));
        }
        #endif
    }
}
