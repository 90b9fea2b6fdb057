/*
 * Each public method here takes a name string, awaits V with it, and passes the awaited result to
 * the synchronous converter named after the same entity, such as InvoiceSettlement or
 * LeaveEntitlement. The method then returns the converter's list unchanged. The methods keep only
 * locals, so calls are independent and can run side by side. Within a method, the order is fixed:
 * the converter consumes V's result, so it can run only after the await completes.
 */
using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Invoice settlement

        //Invoice settlement
        public async static Task<List<InvoiceSettlement>> GetInvoiceSettlements(string theSPName)
        {
            // theSPName is forwarded exactly as received, with no check for null or empty text, so
            // V alone decides how such input is handled. If V faults, the await rethrows that
            // exception, and the task returned by this method faults before any conversion runs.
            var reader = await V(theSPName);

            // This call runs after the await resumes, so conversion happens on whatever thread
            // continues the method and is not awaited itself.
            var dTO = InvoiceSettlement(reader);

            // The list is returned as the converter built it, with no filtering or null check, so
            // an empty result from V reaches the caller as whatever the converter produces for it.
            return dTO;
        }
        #endregion

        #region List of Ips
        //List of Ips
        public async static Task<List<IpList>> GetIpLists(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = IpList(reader);

            return dTO;
        }
        #endregion

        #region Issue type
        //Issue type
        public async static Task<List<IssueType>> GetIssueTypes(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = IssueType(reader);

            return dTO;
        }
        #endregion

        #region Item category
        /// <summary>
        /// Here the method name is plural but the converter is the singular ItemCategory, while the
        /// returned element type is also ItemCategory.
        /// </summary>
        public async static Task<List<ItemCategory>> GetItemCategories(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = ItemCategory(reader);

            return dTO;
        }
        #endregion

        #region Job
        public async static Task<List<Job>> GetJobs(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = Job(reader);

            return dTO;
        }
        #endregion

        #region Job applicant
        public async static Task<List<JobApplicant>> GetJobApplicants(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = JobApplicant(reader);

            return dTO;
        }
        #endregion

        #region Job applicant attachment
        public async static Task<List<JobApplicantAttachment>> GetJobApplicantAttachments(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = JobApplicantAttachment(reader);

            return dTO;
        }
        #endregion

        #region Job applicant attachment type
        public async static Task<List<JobApplicantAttachmentType>> GetJobApplicantAttachmentTypes(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = JobApplicantAttachmentType(reader);

            return dTO;
        }
        #endregion

        #region Job opening
        public async static Task<List<JobOpening>> GetJobOpenings(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = JobOpening(reader);

            return dTO;
        }
        #endregion

        #region KeyPerformanceIndicator
        public async static Task<List<KeyPerformanceIndicator>> GetKeyPerformanceIndicators(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = KeyPerformanceIndicator(reader);

            return dTO;
        }
        #endregion

        #region LandFeeDetail
        /// <summary>
        /// Unlike its neighbours, this method's converter and element type are both the plural
        /// LandFeeDetails, matching the method name.
        /// </summary>
        public async static Task<List<LandFeeDetails>> GetLandFeeDetails(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LandFeeDetails(reader);

            return dTO;
        }
        #endregion

        #region LandFeeHeader
        /// <summary>
        /// GetLandFeeHeaders pairs with GetLandFeeDetails, but each makes its own V call with its
        /// own name string, and nothing here links headers to details.
        /// </summary>
        public async static Task<List<LandFeeHeader>> GetLandFeeHeaders(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LandFeeHeader(reader);

            return dTO;
        }
        #endregion

        #region Land layout
        public async static Task<List<LandLayout>> GetLandLayouts(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LandLayout(reader);

            return dTO;
        }
        #endregion

        #region LandSizeUnit
        public async static Task<List<LandSizeUnit>> GetLandSizeUnits(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LandSizeUnit(reader);

            return dTO;
        }
        #endregion

        #region Land Surveyors
        /// <summary>
        /// Method, converter and element type all use the plural LandSurveyors, so a rename must
        /// touch all three together.
        /// </summary>
        public async static Task<List<LandSurveyors>> GetLandSurveyors(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LandSurveyors(reader);

            return dTO;
        }
        #endregion

        #region LeaveEntitlement
        /// <summary>
        /// Like every method above, this one needs the caller to supply the matching name string,
        /// since nothing here ties theSPName to the LeaveEntitlement converter it feeds.
        /// </summary>
        public async static Task<List<LeaveEntitlement>> GetLeaveEntitlements(string theSPName)
        {
            var reader = await V(theSPName);

            var dTO = LeaveEntitlement(reader);

            return dTO;
        }
        #endregion
    }
}
