/*
 * Loads lists of typed records from SQL query text. Every Get…Async method here takes the same two
 * steps: it awaits ErpWeb.Services.MyCode.Utils.V with the caller's query to get a SqlDataReader,
 * then passes that reader to the DTO method named after the record type, whose list it returns.
 * The methods share no state, so they can be called in any order. Each query must return the
 * columns that its matching DTO method reads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The sql text goes on unchanged, and this method adds no checks or parameters. The reader
        /// from V goes straight to DTO.CustomerIndustryClassification, and the resulting list is
        /// returned as it is.
        /// </summary>
        public static async Task<List<CustomerIndustryClassification>> GetCustomerIndustryClassificationsAsync(string sql)
        {
            List<CustomerIndustryClassification> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            // Nothing runs between the await and the mapping call, and there is no try/catch. An
            // exception from V or from the mapper therefore reaches the caller through the
            // returned task.
            result = DTO.CustomerIndustryClassification(reader);

            return result;
        }
        public static async Task<List<ExpertiseAssessment>> GetExpertiseAssessmentsAsync(string sql)
        {
            List<ExpertiseAssessment> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.ExpertiseAssessment(reader);

            return result;
        }
        public static async Task<List<AssessmentBasis>> GetAssessmentBasesAsync(string sql)
        {
            List<AssessmentBasis> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.AssessmentBasis(reader);

            return result;
        }
        /// <summary>
        /// The loan request loader adds no filter of its own, so the caller's query alone decides
        /// which rows are read.
        /// </summary>
        public static async Task<List<DirectLoanRequest>> GetDirectLoanRequestsAsync(string sql)
        {
            List<DirectLoanRequest> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.DirectLoanRequest(reader);

            return result;
        }
        public static async Task<List<DirectLoanRepayment>> GetDirectLoanRepaymentsAsync(string sql)
        {
            List<DirectLoanRepayment> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.DirectLoanRepayment(reader);

            return result;
        }
        public static async Task<List<DirectLoanRequestAttachment>> GetDirectLoanRequestAttachmentsAsync(string sql)
        {
            List<DirectLoanRequestAttachment> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.DirectLoanRequestAttachment(reader);

            return result;
        }
        public static async Task<List<DirectLoanRequestAttachmentType>> GetDirectLoanRequestAttachmentTypesAsync(string sql)
        {
            List<DirectLoanRequestAttachmentType> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.DirectLoanRequestAttachmentType(reader);

            return result;
        }
        /// <summary>
        /// Street lists, and street adjoins in the next method, use the same read-then-map steps,
        /// and only the DTO method called differs.
        /// </summary>
        public static async Task<List<AddressStreetList>> GetAddressStreetListsAsync(string sql)
        {

            List<AddressStreetList> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.AddressStreetList(reader);

            return result;
        }
        public static async Task<List<AddressStreetAdjoin>> GetAddressStreetAdjoinsAsync(string sql)
        {

            List<AddressStreetAdjoin> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.AddressStreetAdjoin(reader);

            return result;
        }
        /// <summary>
        /// The element type and its mapper are spelled Vacancylocation, with a lowercase l, unlike
        /// the method name GetVacancyLocationsAsync. Code that refers to the type must use that
        /// spelling.
        /// </summary>
        public static async Task<List<Vacancylocation>> GetVacancyLocationsAsync(string sql)
        {
            List<Vacancylocation> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.Vacancylocation(reader);

            return result;
        }
        /// <summary>
        /// The list is whatever DTO.PpcaCashBalance builds from the reader, and this method neither
        /// caches nor changes it. Each call awaits V again.
        /// </summary>
        public static async Task<List<PpcaCashBalance>> GetPpcaCashBalancesAsync(string sql)
        {
            List<PpcaCashBalance> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.PpcaCashBalance(reader);

            return result;
        }
        /// <summary>
        /// The name has no plural ending, but the method still returns a
        /// List&lt;VacancyRecruited&gt; built by the mapper.
        /// </summary>
        public static async Task<List<VacancyRecruited>> GetVacancyRecruitedAsync(string sql)
        {
            List<VacancyRecruited> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.VacancyRecruited(reader);

            return result;
        }
        public static async Task<List<VacancyAttachment>> GetVacancyAttachmentsAsync(string sql)
        {
            List<VacancyAttachment> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.VacancyAttachment(reader);

            return result;
        }
        public static async Task<List<VacancyAttachmentType>> GetVacancyAttachmentTypesAsync(string sql)
        {
            List<VacancyAttachmentType> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.VacancyAttachmentType(reader);

            return result;
        }
        public static async Task<List<VacancyQualification>> GetVacancyQualificationsAsync(string sql)
        {
            List<VacancyQualification> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.VacancyQualification(reader);

            return result;
        }
        /// <summary>
        /// This loader keeps the same contract: it takes a query whose columns suit
        /// DTO.VacancyExpertise and returns a List&lt;VacancyExpertise&gt;.
        /// </summary>
        public static async Task<List<VacancyExpertise>> GetVacancyExpertisesAsync(string sql)
        {
            List<VacancyExpertise> result;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            result = DTO.VacancyExpertise(reader);

            return result;
        }
    }
}
