/*
 * Provides async methods that each turn a query string into a typed list for one model. Every
 * method takes the same two steps: it awaits Utils.V with the caller's query unchanged, then
 * passes the awaited value to the DTO member named after the list's element type and returns that
 * member's list. No state is shared between calls, so the methods can be called in any order. What
 * the query must select and how values become objects is left to Utils.V and those converters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // ReSharper disable once InconsistentNaming
    public static partial class DTO
    {
        public static async Task<List<Rank>> _RankAsync(string query)
        {
			// Because the method is async, an exception from Utils.V or from the converter is
			// stored in the returned task and is raised only when the caller awaits it.
			var reader = await Utils.V(query);
			// The converter runs only after Utils.V has completed, so it always receives the
			// finished value and never a pending task.
			return Rank(reader);
        }
		public static async Task<List<QualificationVerification>> V_QualificationVerificationAsync(string query)
        {
			// Same two-step pattern as _RankAsync; only the converter, QualificationVerification,
			// and the element type change.
			var reader = await Utils.V(query);
			return QualificationVerification(reader);
        }
		public static async Task<List<QualificationVerificationAttachment>> V_QualificationVerificationAttachmentAsync(string query)
        {
			var reader = await Utils.V(query);
			return QualificationVerificationAttachment(reader);
        }
		public static async Task<List<QualificationVerificationAttachmentType>> V_QualificationVerificationAttachmentTypeAsync(string query)
        {
			var reader = await Utils.V(query);
			return QualificationVerificationAttachmentType(reader);
        }

        public static async Task<List<QualificationAttachment>> V_QualificationAttachmentAsync(string query)
        {
            // The qualification methods differ only in which converter receives the awaited value.
            var reader = await Utils.V(query);
            return QualificationAttachment(reader);
        }
        public static async Task<List<QualificationAttachmentType>> V_QualificationAttachmentTypeAsync(string query)
        {
            var reader = await Utils.V(query);
            return QualificationAttachmentType(reader);
        }
        public static async Task<List<QualificationType>> V_QualificationTypeAsync(string query)
        {
            var reader = await Utils.V(query);
            return QualificationType(reader);
        }
        public static async Task<List<Qualification>> V_QualificationAsync(string query)
        {
            var reader = await Utils.V(query);
            return Qualification(reader);
        }

        /// <summary>
        /// For Property Usage
        /// </summary>
        public static async Task<List<PropertyUsage>> V_PropertyUsageAttachmentAsync(string query)
        {
            // Although its name mentions attachments, this method converts with PropertyUsage and
            // returns PropertyUsage items.
            var reader = await Utils.V(query);
            return PropertyUsage(reader);
        }
        public static async Task<List<ProjectStaffing>> V_ProjectStaffingAttachmentAsync(string query)
        {
            // Likewise, this returns ProjectStaffing items built by the ProjectStaffing converter,
            // not a separate attachment type.
            var reader = await Utils.V(query);
            return ProjectStaffing(reader);
        }
        public static async Task<List<PropertyInsurance>> V_PropertyInsuranceAsync(string query)
        {
            var reader = await Utils.V(query);
            return PropertyInsurance(reader);
        }
        public static async Task<List<PropertyInsuranceType>> V_PropertyInsuranceTypeAsync(string query)
        {
            var reader = await Utils.V(query);
            return PropertyInsuranceType(reader);
        }
        public static async Task<List<PropertyInsurancePayments>> V_PropertyInsurancePaymentsAsync(string query)
        {
            // The element type and converter are both the plural name PropertyInsurancePayments.
            var reader = await Utils.V(query);
            return PropertyInsurancePayments(reader);
        }
        public static async Task<List<ProjectReporting>> V_ProjectReportingAsync(string query)
        {
            var reader = await Utils.V(query);
            return ProjectReporting(reader);
        }
        public static async Task<List<ProjectReportingAttachment>> V_ProjectReportingAttachmentAsync(string query)
        {
            var reader = await Utils.V(query);
            return ProjectReportingAttachment(reader);
        }
        public static async Task<List<ProjectReportingAttachmentType>> V_ProjectReportingAttachmentTypeAsync(string query)
        {
            // Like every method here, the query is passed through unchanged, so any filtering must
            // already be in the caller's string.
            var reader = await Utils.V(query);
            return ProjectReportingAttachmentType(reader);
        }
    }
}
