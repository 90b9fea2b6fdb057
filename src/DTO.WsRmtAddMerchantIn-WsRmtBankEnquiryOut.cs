using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    { 
        // ADD MERCHANT.
        public async static Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantIn(string PxmlIn)
        {
            // Every wrapper here takes the same two steps: await Utils.V on the payload, then map
            // the reader it returns. Only the record type differs between them.
            SqlDataReader dr = await Utils.V(PxmlIn);

            // The argument is a SqlDataReader, not a string, so this resolves to the same-named
            // overload that takes the reader instead of calling this method again. The reader is
            // not closed here, so closing it is left to that overload.
            return WsRmtAddMerchantIn(dr);
        }

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOut(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtAddMerchantOut(dr);
        }
        #endif
        // ADD MERCHANT END.
        // DEACTIVATE MERCHANT.
        public async static Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtDeactivateMerchantHdr(dr);
        }

        public async static Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtDeactivateMerchantIn(dr);
        }

        public async static Task<List<WsRmtDeactivateMerchantOut>> WsRmtDeactivateMerchantOut(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtDeactivateMerchantOut(dr);
        }
        // DEACTIVATE MERCHANT END.
        // BULK SEND.
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBulkSendPaymentReqHdr>> WsRmtBulkSendPaymentReqHdr(string PxmlIn)
        {
            // Header, item and detail records come back from separate methods, so reading a whole
            // batch takes one call per list on the same payload.
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBulkSendPaymentReqHdr(dr);
        }
        #endif

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBulkSendPaymentReqIn(dr);
        }
        #endif

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBulkSendPaymentReqInDetails(dr);
        }
        #endif

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(string PxmlOut)
        {
            // Response payloads go through the same Utils.V call as requests. Only the parameter
            // name marks this as the outgoing side.
            SqlDataReader dr = await Utils.V(PxmlOut);

            return WsRmtBulkSendPaymentReqOut(dr);
        }
        #endif
        // BULK SEND END.
        // BULK SEND STATUS.
        public async static Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBulkSendPaymentReqStatusHdr(dr);
        }

        public async static Task<List<WsRmtBulkSendPaymentReqStatusIn>> WsRmtBulkSendPaymentReqStatusIn(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBulkSendPaymentReqStatusIn(dr);
        }

        public async static Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(string PxmlOut)
        {
            SqlDataReader dr = await Utils.V(PxmlOut);

            return WsRmtBulkSendPaymentReqStatusOut(dr);
        }

        public async static Task<List<WsRmtBulkSendPaymentReqStatusOutDetails>> WsRmtBulkSendPaymentReqStatusOutDetails(string PxmlOut)
        {
            SqlDataReader dr = await Utils.V(PxmlOut);

            return WsRmtBulkSendPaymentReqStatusOutDetails(dr);
        }
        // BULK SEND STATUS END.
        // BANK ENQUIRY.
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdr(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBankEnquiryHdr(dr);
        }
        #endif

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(string PxmlIn)
        {
            SqlDataReader dr = await Utils.V(PxmlIn);

            return WsRmtBankEnquiryIn(dr);
        }
        #endif

        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBulkSendPaymentReqOut.cs
        public async static Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut(string PxmlOut)
        {
            SqlDataReader dr = await Utils.V(PxmlOut);

            return WsRmtBankEnquiryOut(dr);
        }
        #endif
        // BANK ENQUIRY END
    }
}
