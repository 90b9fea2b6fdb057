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
        /// Returns the InsuranceCompanyAttachmentType rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string where)
        {
            // The where string goes to Utils.V unchanged. Nothing here checks or edits it, so the
            // caller decides its full content. Any exception raised while awaiting V reaches the
            // caller through the returned task, not at the call itself.
            var objDR = await Utils.V(where);
            // This call is picked by the type of objDR. It goes to the overload of the same name
            // that takes that value, not back to this string overload. The rows become the list
            // synchronously, after the await has finished.
            return InsuranceCompanyAttachmentType(objDR);
        }
        /// <summary>
        /// Returns the InsuranceCompanyManager rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceCompanyManager>> InsuranceCompanyManager(string where)
        {
            // Every wrapper below follows the same two steps: await Utils.V with the caller's
            // where string, then pass the result to the overload of the same name. A new wrapper
            // needs that matching overload for the type V returns.
            var objDR = await Utils.V(where);
            return InsuranceCompanyManager(objDR);
        }
        /// <summary>
        /// Returns the InsuranceCompanyRating rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceCompanyRating(objDR);
        }
        /// <summary>
        /// Returns the InsurancePlan rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsurancePlan>> InsurancePlan(string where)
        {
            var objDR = await Utils.V(where);
            return InsurancePlan(objDR);
        }
        /// <summary>
        /// Returns the InsurancePlanBenefits rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsurancePlanBenefits>> InsurancePlanBenefits(string where)
        {
            var objDR = await Utils.V(where);
            return InsurancePlanBenefits(objDR);
        }
        /// <summary>
        /// Returns the InsurancePlanPremium rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(string where)
        {
            var objDR = await Utils.V(where);
            return InsurancePlanPremium(objDR);
        }
        /// <summary>
        /// Returns the InsuranceRatingItem rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceRatingItem(objDR);
        }
        /// <summary>
        /// Returns the InsuranceSubscription rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceSubscription>> InsuranceSubscription(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceSubscription(objDR);
        }
        /// <summary>
        /// Returns the InsuranceSubscriptionBeneficiary rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiary(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceSubscriptionBeneficiary(objDR);
        }
        /// <summary>
        /// Returns the InsuranceBroker rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceBroker>> InsuranceBroker(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceBroker(objDR);
        }
        /// <summary>
        /// Returns the InsuranceBrokerage rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<InsuranceBrokerage>> InsuranceBrokerage(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceBrokerage(objDR);
        }
        /// <summary>
        /// Returns the InsuranceBrokerManager rows of the given query asynchronously.
        /// </summary>
        #if REPEAT // built in DTO.InsuranceBrokerage-LoanProvider.cs
        public static async Task<List<InsuranceBrokerManager>> InsuranceBrokerManager(string where)
        {
            var objDR = await Utils.V(where);
            return InsuranceBrokerManager(objDR);
        }
        #endif
        /// <summary>
        /// Returns the Expertise rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<Expertise>> Expertise(string where)
        {
            var objDR = await Utils.V(where);
            return Expertise(objDR);
        }
        /// <summary>
        /// Returns the ExpertiseArea rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<ExpertiseArea>> ExpertiseArea(string where)
        {
            var objDR = await Utils.V(where);
            return ExpertiseArea(objDR);
        }
        /// <summary>
        /// Returns the ExpertiseLevel rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<ExpertiseLevel>> ExpertiseLevel(string where)
        {
            var objDR = await Utils.V(where);
            return ExpertiseLevel(objDR);
        }
        /// <summary>
        /// Returns the JobApplicantEmail rows of the given query asynchronously.
        /// </summary>
        public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string where)
        {
            // None of these awaits uses ConfigureAwait(false). The conversion therefore resumes on
            // the captured context, which under ASP.NET is the request's, and runs there.
            var objDR = await Utils.V(where);
            return JobApplicantEmail(objDR);
        }
    }
}
