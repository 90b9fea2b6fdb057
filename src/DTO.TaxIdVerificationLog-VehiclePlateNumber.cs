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
        /// Each loader awaits Utils.V with the query text unchanged and hands its result to the
        /// same-named overload, which builds the typed list. The caller alone shapes the SQL;
        /// nothing here adds parameters or checks it. An exception from Utils.V is stored in the
        /// returned task and rethrown when that task is awaited, so no mapping runs.
        /// </summary>
        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string sql)
            => TaxIdVerificationLog(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<VehicleVerificationLog>> VehicleVerificationLog(string sql)
            => VehicleVerificationLog(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearance>> TaxClearance(string sql)
            => TaxClearance(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearanceAttachment>> TaxClearanceAttachment(string sql)
            => TaxClearanceAttachment(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearanceAttachmentType>> TaxClearanceAttachmentType(string sql)
            => TaxClearanceAttachmentType(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearanceProcessing>> TaxClearanceProcessing(string sql)
            => TaxClearanceProcessing(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string sql)
            => TaxClearanceProcessingAction(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<TaxClearanceProcessingException>> TaxClearanceProcessingException(string sql)
            => TaxClearanceProcessingException(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.CustomerTaxAgent-VerificationAuthorisation.cs
        public static async Task<List<VerificationAuthorisation>> VerificationAuthorisation(string sql)
            => VerificationAuthorisation(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<VerificationLog>> VerificationLog(string sql)
            => VerificationLog(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<VerificationPin>> VerificationPin(string sql)
            => VerificationPin(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string sql)
            => VerificationPinAttempt(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<VerifyResource>> VerifyResource(string sql)
            => VerifyResource(await Utils.V(sql));
        #endif

        /// <summary>
        /// The customs duty and plate loaders follow the same rule: one query and one awaited read
        /// per call.
        /// </summary>
        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<CustomsDuty>> CustomsDuty(string sql)
            => CustomsDuty(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VerificationAuthorisation-AddressBuildingLease.cs
        public static async Task<List<VehiclePlateAssigned>> VehiclePlateAssigned(string sql)
            => VehiclePlateAssigned(await Utils.V(sql));
        #endif

        #if REPEAT // built in DTO.VehiclePlateNumber-TalviniaPurpose.cs
        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string sql)
            => VehiclePlateNumber(await Utils.V(sql));
        #endif
    }
}
