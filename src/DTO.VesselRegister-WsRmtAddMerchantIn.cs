using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Every method in this class follows one pattern: await Utils.V on the given string, then
        /// pass the result to the same-named synchronous overload, which returns the list.
        /// </summary>
        public static async Task<List<VesselRegister>> VesselRegister(string sqlDataReader)
        {
            // The string goes to Utils.V unchanged, and nothing here checks it, so null or empty
            // input gets whatever handling Utils.V gives it.
            var reader = await Utils.V(sqlDataReader);

            // Since this method is async, the overload must return List<VesselRegister> itself,
            // not a task. Overload resolution binds it by the awaited value's type, so changing
            // what Utils.V yields changes which overload is called.
            return VesselRegister(reader);

        }





        public static async Task<List<VesselRegisterAppn>> VesselRegisterAppn(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAppn(reader);

        }

        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAppnAttachment(reader);

        }

        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAppnAttachmentType(reader);

        }

        public static async Task<List<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessing(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAppnProcessing(reader);

        }

        public static async Task<List<VesselRegisterAppnProcessingAction>> VesselRegisterAppnProcessingAction(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);


            return VesselRegisterAppnProcessingAction(reader);

        }

        public static async Task<List<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingException(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAppnProcessingException(reader);

        }

        public static async Task<List<VesselRegisterAttachment>> VesselRegisterAttachment(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAttachment(reader);

        }

        public static async Task<List<VesselRegisterAttachmentType>> VesselRegisterAttachmentType(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegisterAttachmentType(reader);

        }

        public static async Task<List<VesselRegistry>> VesselRegistry(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselRegistry(reader);

        }

        public static async Task<List<VesselType>> VesselType(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return VesselType(reader);

        }





        /// <summary>
        /// The remittance methods keep the same await-then-map order. An exception from Utils.V or
        /// from the mapping comes out through the returned task, not at the call.
        /// </summary>
        public static async Task<List<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdr(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return WsRmtAccountEnquiryHdr(reader);

        }

        public static async Task<List<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryIn(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return WsRmtAccountEnquiryIn(reader);

        }

        public static async Task<List<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOut(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return WsRmtAccountEnquiryOut(reader);

        }

        public static async Task<List<WsRmtAddMerchantHdr>> WsRmtAddMerchantHdr(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return WsRmtAddMerchantHdr(reader);

        }

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantIn(string sqlDataReader)
        {
            var reader = await Utils.V(sqlDataReader);

            return WsRmtAddMerchantIn(reader);

        }
        #endif

    }
}
