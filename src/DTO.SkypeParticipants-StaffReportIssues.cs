/*
 * Loads typed lists of Skype and staff records (participants, topics, users, activity reports,
 * attendance, issue monitoring, loans and report issues) from a query string. Each private async
 * loader awaits Utils.V with the caller's query to get a SqlDataReader. It then passes that reader
 * to the same-named method of this partial class and returns the resulting list. The loaders use
 * no fields of their own.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// The caller's query text reaches Utils.V unchanged; this method adds no filtering or
        /// parameters of its own.
        /// </summary>
        private static async Task<List<SkypeParticipants>> LoadSkypeParticipantsAsync( string query ) {
            // Awaiting here lets the caller's thread continue while Utils.V is pending. The
            // mapping call below then runs synchronously on the reader it returns.
            SqlDataReader sqlDataReader = await Utils.V ( query );
            // Inside DTO, this simple name with a reader argument binds to the SkypeParticipants
            // method rather than the type. Its result must be a List<SkypeParticipants>, because
            // it becomes the task's value directly.
            return SkypeParticipants ( sqlDataReader );
        }

        private static async Task<List<SkypeTopic>> LoadSkypeTopicAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return SkypeTopic ( sqlDataReader );
        }

        private static async Task<List<SkypeUser>> LoadSkypeUserAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return SkypeUser ( sqlDataReader );
        }

        /// <summary>
        /// This follows the same two steps as the Skype loaders. An exception from either Utils.V
        /// or StaffActivityReport faults the returned task instead of being thrown at the call
        /// site.
        /// </summary>
        private static async Task<List<StaffActivityReport>> LoadStaffActivityReportAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffActivityReport ( sqlDataReader );
        }

        private static async Task<List<StaffActivityReportAttachment>> LoadStaffActivityReportAttachmentAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffActivityReportAttachment ( sqlDataReader );
        }

        private static async Task<List<StaffActivityReportAttachmentType>> LoadStaffActivityReportAttachmentTypeAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffActivityReportAttachmentType ( sqlDataReader );
        }

        private static async Task<List<StaffAttendance>> LoadStaffAttendanceAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffAttendance ( sqlDataReader );
        }

        private static async Task<List<StaffAttendanceAttachment>> LoadStaffAttendanceAttachmentAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffAttendanceAttachment ( sqlDataReader );
        }

        private static async Task<List<StaffAttendanceAttachmentType>> LoadStaffAttendanceAttachmentTypeAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffAttendanceAttachmentType ( sqlDataReader );
        }

        private static async Task<List<StaffIssuesMonitoring>> LoadStaffIssuesMonitoringAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffIssuesMonitoring ( sqlDataReader );
        }

        private static async Task<List<StaffLoanDetail>> LoadStaffLoanDetailAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffLoanDetail ( sqlDataReader );
        }

        /// <summary>
        /// StaffLoanRepmt is used as it stands; the method and the element type share that name,
        /// and the argument selects the method.
        /// </summary>
        private static async Task<List<StaffLoanRepmt>> LoadStaffLoanRepmtAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffLoanRepmt ( sqlDataReader );
        }

        private static async Task<List<StaffLoanRequest>> LoadStaffLoanRequestAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffLoanRequest ( sqlDataReader );
        }

        private static async Task<List<StaffLoanRequestProcessing>> LoadStaffLoanRequestProcessingAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffLoanRequestProcessing ( sqlDataReader );
        }

        private static async Task<List<StaffLoanRequestProcessingAction>> LoadStaffLoanRequestProcessingActionAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffLoanRequestProcessingAction ( sqlDataReader );
        }

        /// <summary>
        /// The reader's rows are not inspected here. What an empty result yields depends entirely
        /// on what StaffReportIssues builds from a reader with no rows.
        /// </summary>
        private static async Task<List<StaffReportIssues>> LoadStaffReportIssuesAsync ( string query ) {
            SqlDataReader sqlDataReader = await Utils.V ( query );
            return StaffReportIssues ( sqlDataReader );
        }
    }
}
