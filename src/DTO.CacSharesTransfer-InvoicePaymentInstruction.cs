using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each helper shares its name with the record type it returns, so those types cannot be
        /// nested inside DTO, because a class may not hold a member and a nested type of the same
        /// name.
        /// </summary>
        public async static Task<List<CacSharesTransfer>> CacSharesTransfer(string query)
        {
            // An exception from the awaited call or from the conversion is stored in the returned
            // task rather than thrown here, so callers see it only when they await.
            var reader = await Utils.V(query);
            // This binds to the same-named overload by the static type of reader. If that type
            // were ever string, the call would pick this method again and recurse without end.
            return CacSharesTransfer(reader);
        }

        /// <summary>
        /// This and the helpers below follow the same two steps as CacSharesTransfer, so the notes
        /// above apply to all sixteen.
        /// </summary>
        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<LienType>> LienType(string query)
        {
            var reader = await Utils.V(query);
            return LienType(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string query)
        {
            var reader = await Utils.V(query);
            return PayrollPaymentInstruction(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacNameReservation>> CacNameReservation(string query)
        {
            var reader = await Utils.V(query);
            return CacNameReservation(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacNameReservationAppn>> CacNameReservationAppn(string query)
        {
            var reader = await Utils.V(query);
            return CacNameReservationAppn(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string query)
        {
            var reader = await Utils.V(query);
            return CacNameReservationAppnProcessing(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacNameReservationAppnProcessingAction>> CacNameReservationAppnProcessingAction(string query)
        {
            var reader = await Utils.V(query);
            return CacNameReservationAppnProcessingAction(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(string query)
        {
            var reader = await Utils.V(query);
            return CacNameReservationAppnProcessingException(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public async static Task<List<CacRegistrationAppn>> CacRegistrationAppn(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppn(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachment(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppnAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentType(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppnAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppnProcessing(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingAction(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppnProcessingAction(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingException(string query)
        {
            var reader = await Utils.V(query);
            return CacRegistrationAppnProcessingException(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiary(string query)
        {
            var reader = await Utils.V(query);
            return InvoiceItemDeductionBeneficiary(reader);
        }
        #endif

        #if REPEAT // built in DTO.CacRegistrationAppnAttachment-WsStanbicAccountBalance.cs
        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string query)
        {
            var reader = await Utils.V(query);
            return InvoicePaymentInstruction(reader);
        }
        #endif
    }
}
