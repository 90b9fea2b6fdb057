using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region EmployeeTerminatedProcessingException

        /// <summary>
        /// Get All EmployeeTerminatedProcessingException
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<EmployeeTerminatedProcessingException>> ListEmployeeTerminatedProcessingExceptionTaskAsync(string sqlQuery)
        {
            // The call has no new, so it invokes a member named like the type, on DTO or on the
            // statically imported Utils. It gets whatever awaiting V yields for the query text.
            // Errors from either step surface when the caller awaits the returned task, not when
            // this method is called.
            return EmployeeTerminatedProcessingException(await V(sqlQuery));
        }

        #endregion

        #region EmployeeTerminatedProcessingAction

        /// <summary>
        /// Get All EmployeeTerminatedProcessingAction
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<EmployeeTerminatedProcessingAction>> ListEmployeeTerminatedProcessingActionTaskAsync(string sqlQuery)
        {
            // The mapping member runs only after V's task completes. Every helper in this class
            // follows that same order.
            return EmployeeTerminatedProcessingAction(await V(sqlQuery));
        }

        #endregion

        #region FilingService

        /// <summary>
        /// Get All Filing Services
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<FilingService>> ListFilingServiceTaskAsync(string sqlQuery)
        {
            // sqlQuery is passed on unchanged. This method adds no parameters, filtering or
            // paging, so the caller's text fully decides which rows come back.
            return FilingService(await V(sqlQuery));
        }

        #endregion

        #region FilingServiceAttachment

        /// <summary>
        /// Get All Filing Service Attachments
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<FilingServiceAttachment>> ListFilingServiceAttachmentTaskAsync(string sqlQuery)
        {
            // Because await is used without ConfigureAwait(false), under ASP.NET on .NET Framework
            // the mapping step resumes on the request's context. Callers should await this task
            // rather than block on Result or Wait from that same context.
            return FilingServiceAttachment(await V(sqlQuery));
        }

        #endregion


        #region FilingServiceAttachmentType

        /// <summary>
        /// Get All Filing Service Attachment Types
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<FilingServiceAttachmentType>> ListFilingServiceAttachmentTypeTaskAsync(string sqlQuery)
        {
            return FilingServiceAttachmentType(await V(sqlQuery));
        }

        #endregion

        #region HealthProfileItemRange

        /// <summary>
        /// Get All Health Profile Item Ranges
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<HealthProfileItemRange>> ListHealthProfileItemRangeTaskAsync(string sqlQuery)
        {
            // Only the return type tells the ranges helper apart from the items helper below. The
            // query passed in must select rows that the matching mapping member expects.
            return HealthProfileItemRange(await V(sqlQuery));
        }

        #endregion

        #region HealthProfileItem

        /// <summary>
        /// Get All Health Profile Items
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<HealthProfileItem>> ListHealthProfileItemTaskAsync(string sqlQuery)
        {
            return HealthProfileItem(await V(sqlQuery));
        }

        #endregion

        #region HospitalBeds

        /// <summary>
        /// Get All hospital Beds
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<HospitalBeds>> ListHospitalBedsTaskAsync(string sqlQuery)
        {
            return HospitalBeds(await V(sqlQuery));
        }

        #endregion

        #region hospitalityTypes

        /// <summary>
        /// Get All Hospitality Types
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<HospitalityType>> ListHospitalityTypeTaskAsync(string sqlQuery)
        {
            return HospitalityType(await V(sqlQuery));
        }

        #endregion

        #region HospitalWards

        /// <summary>
        /// Get All hospital Wards
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<HospitalWards>> ListHospitalWardseTaskAsync(string sqlQuery)
        {
            return HospitalWards(await V(sqlQuery));
        }

        #endregion

        #region JudicialCase

        /// <summary>
        /// Get All JudicialCases
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<JudicialCase>> ListJudicialCaseTaskAsync(string sqlQuery)
        {
            // As with the other helpers, the list is whatever the mapping member returns. This
            // method adds no check for empty or null results.
            return JudicialCase(await V(sqlQuery));
        }

        #endregion

        #region NoncorporateGroup

        /// <summary>
        /// NoncorporateGroup Items
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<NoncorporateGroup>> ListNoncorporateGroupTaskAsync(string sqlQuery)
        {
            return NoncorporateGroup(await V(sqlQuery));
        }

        #endregion

        #region NoncorporateGroupMembers

        /// <summary>
        /// NoncorporateGroup Members
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<NoncorporateGroupMembers>> ListNoncorporateGroupMembersTaskAsync(string sqlQuery)
        {
            return NoncorporateGroupMembers(await V(sqlQuery));
        }

        #endregion

        #region NoncorporateGroupMembersManagement

        /// <summary>
        /// NoncorporateGroup Members Managements
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<NoncorporateGroupMembersManagement>> ListNoncorporateGroupMembersManagementTaskAsync(string sqlQuery)
        {
            return NoncorporateGroupMembersManagement(await V(sqlQuery));
        }

        #endregion

        #region PatientAccommodation

        /// <summary>
        /// Patient Accommodations
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<PatientAccommodation>> ListPatientAccommodationTaskAsync(string sqlQuery)
        {
            return PatientAccommodation(await V(sqlQuery));
        }

        #endregion

        #region PatientCare

        /// <summary>
        /// Patient Cares
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public async static Task<List<PatientCare>> ListPatientCareTaskAsync(string sqlQuery)
        {
            return PatientCare(await V(sqlQuery));
        }

        #endregion


    }
}
