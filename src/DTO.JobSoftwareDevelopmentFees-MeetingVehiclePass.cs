/*
 * Sixteen async loaders each pass a caller-supplied SQL string to Utils.V, await the SqlDataReader
 * it yields, and hand that reader to the DTO method named after the entity type, returning that
 * method's list. The loaders share no state and need no call order. The SQL text alone decides
 * which rows the converter receives.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
	public static partial class DTO {
		/// <summary>
		/// The sql string reaches Utils.V unchanged, so the caller fully controls the query text.
		/// </summary>
		public static async Task<List<JobSoftwareDevelopmentFees>> GetJobSoftwareDevelopmentFeesAsync(string sql) {
			// Because the call is awaited, any exception from Utils.V ends this task before
			// conversion begins.
			SqlDataReader reader = await Utils.V(sql);
			// The conversion runs synchronously after the await. The call binds to the method
			// named like the entity type, so renaming either one means renaming the other.
			return JobSoftwareDevelopmentFees(reader);
		}
		public static async Task<List<JobSoftwareLicenseFees>> GetJobSoftwareLicenseFeesAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return JobSoftwareLicenseFees(reader);
		}
		public static async Task<List<JobTradingLicensePermits>> GetJobTradingLicensePermitsAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return JobTradingLicensePermits(reader);
		}
		public static async Task<List<JobTraining>> GetJobTrainingAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return JobTraining(reader);
		}
		public static async Task<List<JobVehicleInsurance>> GetJobVehicleInsuranceAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return JobVehicleInsurance(reader);
		}
		public static async Task<List<JobVehicleLicense>> GetJobVehicleLicenseAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return JobVehicleLicense(reader);
		}
		public static async Task<List<LicenseType>> GetLicenseTypeAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return LicenseType(reader);
		}
		/// <summary>
		/// The pattern is the same here: query text goes in and a converted list comes out.
		/// </summary>
		public static async Task<List<EmployeeEquipment>> GetEmployeeEquipmentAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return EmployeeEquipment(reader);
		}
		public static async Task<List<PhaseType>> GetPhaseTypeAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return PhaseType(reader);
		}
		public static async Task<List<ProjectPhase>> GetProjectPhaseAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return ProjectPhase(reader);
		}
		/// <summary>
		/// Each loader from here on differs only in the converter it calls and the element type of
		/// its list.
		/// </summary>
		public static async Task<List<MeetingAgenda>> GetMeetingAgendaAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return MeetingAgenda(reader);
		}
		public static async Task<List<MeetingAttachment>> GetMeetingAttachmentAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return MeetingAttachment(reader);
		}
		public static async Task<List<MeetingAttachmentType>> GetMeetingAttachmentTypeAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return MeetingAttachmentType(reader);
		}
		public static async Task<List<MeetingParticipant>> GetMeetingParticipantAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return MeetingParticipant(reader);
		}
		public static async Task<List<MeetingResource>> GetMeetingResourceAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			return MeetingResource(reader);
		}
		public static async Task<List<MeetingVehiclePass>> GetMeetingVehiclePassAsync(string sql) {
			SqlDataReader reader = await Utils.V(sql);
			// The list built from the reader is returned as is, with no extra filtering here.
			return MeetingVehiclePass(reader);
		}
	}
}
