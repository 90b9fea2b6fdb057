using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each async wrapper here follows one pattern: await MyCode.Utils.V on the connection
        /// string, then hand its result to the same-named overload, which overload resolution picks
        /// by that argument's type. Because these methods are async, exceptions from V or the
        /// overload are stored in the returned task and surface when it is awaited, not when the
        /// method is called.
        /// </summary>
        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string connString)
        {
            // The await has no ConfigureAwait(false), so the overload runs back on the captured
            // ASP.NET request context. Blocking on this task from that context with .Result or
            // .Wait() would stall.
            return VehiclePlateNumber(await MyCode.Utils.V(connString));
        }

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string connString)
        {
            return PrepaidParkingVehicle(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<AddressBuildingLease>> AddressBuildingLease(string connString)
        {
            return AddressBuildingLease(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.AddressLocationLease.cs
        public static async Task<List<AddressLocationLease>> AddressLocationLease(string connString)
        {
            return AddressLocationLease(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.AuditPlan.cs
        public static async Task<List<AuditPlan>> AuditPlan(string connString)
        {
            return AuditPlan(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.AuditPlanWork.cs
        public static async Task<List<AuditPlanWork>> AuditPlanWork(string connString)
        {
            return AuditPlanWork(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.AuditPlanWorkAttachment.cs
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment(string connString)
        {
            return AuditPlanWorkAttachment(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.AuditPlanWorkAttachmentType.cs
        public static async Task<List<AuditPlanWorkAttachmentType>> AuditPlanWorkAttachmentType(string connString)
        {
            return AuditPlanWorkAttachmentType(await MyCode.Utils.V(connString));
        }
        #endif
        
        #if REPEAT // built in DTO.TalviniaApplication.cs
        public static async Task<List<TalviniaApplication>> TalviniaApplication(string connString)
        {
            return TalviniaApplication(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationAttachment.cs
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(string connString)
        {
            return TalviniaApplicationAttachment(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationAttachmentType.cs
        public static async Task<List<TalviniaApplicationAttachmentType>> TalviniaApplicationAttachmentType(string connString)
        {
            return TalviniaApplicationAttachmentType(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationProcessing.cs
        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(string connString)
        {
            return TalviniaApplicationProcessing(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationProcessingAction.cs
        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(string connString)
        {
            return TalviniaApplicationProcessingAction(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationProcessingAction-ParkingReservation.cs
        public static async Task<List<TalviniaApplicationProcessingException>> TalviniaApplicationProcessingException(string connString)
        {
            return TalviniaApplicationProcessingException(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationProcessingAction-ParkingReservation.cs
        public static async Task<List<TalviniaItems>> TalviniaItems(string connString)
        {
            return TalviniaItems(await MyCode.Utils.V(connString));
        }
        #endif

        #if REPEAT // built in DTO.TalviniaApplicationProcessingAction-ParkingReservation.cs
        public static async Task<List<TalviniaPurpose>> TalviniaPurpose(string connString)
        {
            return TalviniaPurpose(await MyCode.Utils.V(connString));
        }
        #endif
    }
}
