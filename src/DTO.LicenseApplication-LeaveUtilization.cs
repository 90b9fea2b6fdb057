using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region License Application

        /// <summary>
        /// The model type is written with its full namespace because inside this class the simple
        /// name LicenseApplication means this method group, not the model class. The same holds for
        /// every helper below.
        /// </summary>
        public static async Task<List<LicenseApplication>> LicenseApplication(string query)
        {
            // Callers supply the whole query text. Nothing here adds filters or parameters before
            // it runs.
            var reader = await Utils.V(query);
            // The argument's type picks the overload that takes the reader, so this does not call
            // back into the string version. If the awaited value were ever a string, this line
            // would recurse.
            return LicenseApplication(reader);
        }

        public static async Task<List<LicenseApplicationAddress>> LicenseApplicationAddress(
            string query)
        {
            var reader = await Utils.V(query);
            return LicenseApplicationAddress(reader);
        }


        #if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
        public static async Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(
            string query)
        {
            var reader = await Utils.V(query);
            return LicenseApplicationAttachment(reader);
        }
        #endif

        #endregion
        #region **************** Legal Proceeding ****************
        /// <summary>
        /// Legal proceeding helpers keep the same shape: one awaited reader per call, handed to the
        /// overload of the same name that takes it.
        /// </summary>
        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LegalProceeding>> LegalProceeding(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceeding(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceedingAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LegalProceedingAttachmentType>> LegalProceedingAttachmentType(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceedingAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceedingDetails(reader);
        }
        #endif

        public static async Task<List<LegalProceedingParty>> LegalProceedingParty(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceedingParty(reader);
        }

        public static async Task<List<LegalProceedingRole>> LegalProceedingRole(string query)
        {
            var reader = await Utils.V(query);
            return LegalProceedingRole(reader);
        }
        #endregion
        #region **************** Employee Management ****************
        #region Leave Management
        /// <summary>
        /// Each leave helper awaits its own reader, so two helpers never share one result set. They
        /// can be awaited in any order.
        /// </summary>
        #if REPEAT // built in DTO.JobApplicant-LeaveSchedule.cs
        public static async Task<List<LeaveSchedule>> LeaveSchedule(string query)
        {
            var reader = await Utils.V(query);
            return LeaveSchedule(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string query)
        {
            var reader = await Utils.V(query);
            return LeaveScheduleAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LeaveScheduleAttachmentType>> LeaveScheduleAttachmentType(string query)
        {
            var reader = await Utils.V(query);
            return LeaveScheduleAttachmentType(reader);
        }
        #endif

        public static async Task<List<LeaveScheduleProcessing>> LeaveScheduleProcessing(
            string query)
        {
            var reader = await Utils.V(query);
            return LeaveScheduleProcessing(reader);
        }

        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction(
            string query)
        {
            var reader = await Utils.V(query);
            return LeaveScheduleProcessingAction(reader);
        }

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LeaveType>> LeaveType(string query)
        {
            var reader = await Utils.V(query);
            return LeaveType(reader);
        }
        #endif

        #if REPEAT // built in DTO.LeaveSchedule-LegalProceedingDetails.cs
        public static async Task<List<LeaveUtilization>> LeaveUtilization(string query)
        {
            var reader = await Utils.V(query);
            return LeaveUtilization(reader);
        }
        #endif
        #endregion
        #endregion

    }
}
