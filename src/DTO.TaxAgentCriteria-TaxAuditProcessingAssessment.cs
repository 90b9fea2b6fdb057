/*
 * Provides async loaders for the tax agent and tax audit record types. Each one passes its SQL
 * query string to Utils.V, awaits a SqlDataReader, and hands that reader to the DTO overload of
 * the same name that takes a reader, returning the List that overload produces. The methods share
 * no state and need no call order, and the query text passes through unchanged. Because DTO is
 * partial, these wrappers and the reader-based overloads they call belong to one class.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Tax Agents Criteria
        /// <summary>
        /// The query string is passed on without any check, so an empty or null query reaches
        /// Utils.V unchanged.
        /// </summary>
        async public static Task<List<TaxAgentCriteria>> TaxAgentCriteriaAsync(string sqlQuery)
        {
            // The reader exists only once Utils.V completes, and an exception from that call
            // faults this Task before any row mapping starts.
            SqlDataReader dr = await Utils.V(sqlQuery);
            // Overload resolution by argument type picks the overload taking a SqlDataReader, not
            // this async method, so there is no recursion here.
            return TaxAgentCriteria(dr);
        }
        #endregion
        #region Tax Agent Rating
        /// <summary>
        /// Follows the criteria loader step for step; only the element type of the returned list
        /// differs.
        /// </summary>
        async public static Task<List<TaxAgentRating>> TaxAgentRatingAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAgentRating(dr);
        }
        #endregion
        #region Tax Audit
        /// <summary>
        /// Audit rows are loaded the same way; the returned list's contents come entirely from the
        /// reader-based TaxAudit overload.
        /// </summary>
        async public static Task<List<TaxAudit>> TaxAuditAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAudit(dr);
        }
        #endregion
        #region Tax Audit Attachment
        /// <summary>
        /// Attachment records use the same query, reader and overload sequence.
        /// </summary>
        async public static Task<List<TaxAuditAttachment>> TaxAuditAttachmentAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditAttachment(dr);
        }
        #endregion
        #region Tax Audit Attachment Type
        async public static Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentTypeAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditAttachmentType(dr);
        }
        #endregion
        #region TaxAudit Complaint Notes
        /// <summary>
        /// The awaited reader is handed straight to the reader-based TaxAuditComplaintNotes
        /// overload, with no filtering or post-processing here.
        /// </summary>
        async public static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotesAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditComplaintNotes(dr);
        }
        #endregion
        #region Tax Audit Complaint Notes Attachment
        async public static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditComplaintNotesAttachment(dr);
        }
        #endregion
        #region Tax Audit Complaint Notes Attachment Type
        async public static Task<List<TaxAuditComplaintNotesAttachmentType>> TaxAuditComplaintNotesAttachmentTypeAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditComplaintNotesAttachmentType(dr);
        }
        #endregion
        #region Tax Audit Complaint Type
        async public static Task<List<TaxAuditComplaintType>> TaxAuditComplaintTypeAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditComplaintType(dr);
        }
        #endregion
        #region TaxAuditComplaints
        /// <summary>
        /// Whatever the reader-based overload returns, including an empty list, is returned
        /// unchanged.
        /// </summary>
        async public static Task<List<TaxAuditComplaints>> TaxAuditComplaintsAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditComplaints(dr);
        }
        #endregion
        #region Tax Audit Details
        async public static Task<List<TaxAuditDetails>> TaxAuditDetailsAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditDetails(dr);
        }
        #endregion
        #region Tax Audit Payments
        /// <summary>
        /// Payment rows follow the same flow; any shaping of amounts happens in the reader-based
        /// overload, not here.
        /// </summary>
        async public static Task<List<TaxAuditPayments>> TaxAuditPaymentsAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditPayments(dr);
        }
        #endregion
        #region Tax Audit Payments Beneficiaries
        async public static Task<List<TaxAuditPaymentsBeneficiaries>> TaxAuditPaymentsBeneficiariesAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditPaymentsBeneficiaries(dr);
        }
        #endregion
        #region Tax Audit Processing
        /// <summary>
        /// Processing records are loaded by the same two steps: await the reader, then map it.
        /// </summary>
        async public static Task<List<TaxAuditProcessing>> TaxAuditProcessingAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditProcessing(dr);
        }
        #endregion
        #region Tax Audit Processing Action
        async public static Task<List<TaxAuditProcessingAction>> TaxAuditProcessingActionAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditProcessingAction(dr);
        }
        #endregion
        #region Tax Audit Processing Assessment
        /// <summary>
        /// Assessment rows complete the set and use the identical await-then-map sequence.
        /// </summary>
        async public static Task<List<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentAsync(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);
            return TaxAuditProcessingAssessment(dr);
        }
        #endregion
    }
}
