/*
 * Exposes one async wrapper per record kind. Each wrapper awaits MyCode.Utils.V with the caller's
 * command string, then hands the awaited result to the DTO method named after the element type,
 * which returns the typed list. The wrappers share no state and need no particular call order. Any
 * exception from V or from the conversion surfaces through the returned task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// InputCommand is passed through unchanged, and null or empty input is not checked here,
        /// so how such input is handled rests entirely on V.
        /// </summary>
        public async static Task<List<FormqAttachment>> GetFormqAttachmentAsync(string InputCommand)
        {
            // The conversion runs only after V's task completes, so a faulted or cancelled V task
            // never reaches the converter.
            return FormqAttachment(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<FormqAttachmentType>> GetFormqAttachmentTypeAsync(string InputCommand)
        {
            return FormqAttachmentType(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<FormqDutyAssessment>> GetFormqDutyAssessmentAsync(string InputCommand)
        {
            return FormqDutyAssessment(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<FormqDutyPayment>> GetFormqDutyPaymentAsync(string InputCommand)
        {
            return FormqDutyPayment(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<FormqItems>> GetFormqItemsAsync(string InputCommand)
        {
            return FormqItems(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<FormqWireTransfer>> GetFormqWireTransferAsync(string InputCommand)
        {
            return FormqWireTransfer(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<AttendanceType>> GetAttendanceTypeAsync(string InputCommand)
        {
            return AttendanceType(await MyCode.Utils.V(InputCommand));
        }

        /// <summary>
        /// Attendance headers and their details come from separate calls, so a caller who needs
        /// both sends two commands, and this code does nothing to match the two lists to each
        /// other.
        /// </summary>
        public async static Task<List<EmployeeAttendance>> GetEmployeeAttendanceAsync(string InputCommand)
        {
            return EmployeeAttendance(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<EmployeeAttendanceDetails>> GetEmployeeAttendanceDetailsAsync(string InputCommand)
        {
            return EmployeeAttendanceDetails(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<DealerPlateNumber>> GetDealerPlateNumberAsync(string InputCommand)
        {
            return DealerPlateNumber(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetailsAsync(string InputCommand)
        {
            return DealerPlateNumberDetails(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<EmployeeNetpay>> GetEmployeeNetpayAsync(string InputCommand)
        {
            return EmployeeNetpay(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<RoadType>> GetRoadTypeAsync(string InputCommand)
        {
            return RoadType(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingAsync(string InputCommand)
        {
            return DealerPlateNumberBilling(await MyCode.Utils.V(InputCommand));
        }

        public async static Task<List<OwnershipChangeType>> GetOwnershipChangeTypeAsync(string InputCommand)
        {
            return OwnershipChangeType(await MyCode.Utils.V(InputCommand));
        }

        /// <summary>
        /// Every wrapper follows this shape, so a new record kind needs a wrapper like this one
        /// plus a converter with the same name as its type.
        /// </summary>
        public async static Task<List<HospitalManager>> GetHospitalManagerAsync(string InputCommand)
        {
            return HospitalManager(await MyCode.Utils.V(InputCommand));
        }
    }
}
