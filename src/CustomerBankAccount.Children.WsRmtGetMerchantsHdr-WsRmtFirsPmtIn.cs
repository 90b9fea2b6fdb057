/*
 * Fetches, for one customer bank account, the rows returned by a set of named database commands,
 * with one public method per command. Each method runs the same three steps. It passes the
 * caller's filter to CRUD.IsFilterCondition and throws if the filter is rejected. It adds a
 * leading WHERE when the filter is non-blank and lacks one. It then builds the text "exec
 * <command> <EntryID> <filter>" and hands it to the DTO method of the same name. The account's
 * EntryID is the only instance state read, so it must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
 using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
       


        public async Task<ICollection<WsRmtGetMerchantsHdr>> WsRmtGetMerchantsHdr(string strWhere)
        {
            // The filter check runs before any string work, so a rejected filter never reaches the
            // command text; the caller gets a plain Exception with the message "Invalid filter".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            // Trimming and lowercasing are used only for the test, so "  Where x" passes through
            // unchanged while "Amount > 5" becomes "WHERE Amount > 5"; a blank filter is left as
            // it is.
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            // With EntryID 42 and filter "Amount > 5" the text is "exec WsRmtGetMerchantsHdr 42
            // WHERE Amount > 5"; a blank filter leaves only a trailing space after the id.
            List<WsRmtGetMerchantsHdr> resourceList =
                await DTO.WsRmtGetMerchantsHdr($"exec WsRmtGetMerchantsHdr {this.EntryID} " + strWhere);
            // The List from DTO is returned as the ICollection itself, without reordering.
            return resourceList;

        }

        /// <summary>
        /// Same guard-then-prefix flow as WsRmtGetMerchantsHdr, running WsRmtBankEnquiryHdr for
        /// this account's EntryID.
        /// </summary>
        public async Task<ICollection<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtBankEnquiryHdr> resourceList =
                await DTO.WsRmtBankEnquiryHdr($"exec WsRmtBankEnquiryHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtAccountEnquiryHdr; results are typed by the matching DTO method.
        /// </summary>
        public async Task<ICollection<WsRmtAccountEnquiryHdr>> WsRmtAccountEnquiryHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtAccountEnquiryHdr> resourceList =
                await DTO.WsRmtAccountEnquiryHdr($"exec WsRmtAccountEnquiryHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtAddMerchantHdr with EntryID as the first argument.
        /// </summary>
        public async Task<ICollection<WsRmtAddMerchantHdr>> WsRmtAddMerchantHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtAddMerchantHdr> resourceList =
                await DTO.WsRmtAddMerchantHdr($"exec WsRmtAddMerchantHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtAddMerchantIn; the filter text follows EntryID after one space.
        /// </summary>
        public async Task<ICollection<WsRmtAddMerchantIn>> WsRmtAddMerchantIn(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtAddMerchantIn> resourceList =
                await DTO.WsRmtAddMerchantIn($"exec WsRmtAddMerchantIn {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtDeactivateMerchantHdr.
        /// </summary>
        public async Task<ICollection<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtDeactivateMerchantHdr> resourceList =
                await DTO.WsRmtDeactivateMerchantHdr($"exec WsRmtDeactivateMerchantHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtDeactivateMerchantIn.
        /// </summary>
        public async Task<ICollection<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtDeactivateMerchantIn> resourceList =
                await DTO.WsRmtDeactivateMerchantIn($"exec WsRmtDeactivateMerchantIn {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtBulkSendPaymentReqHdr.
        /// </summary>
        public async Task<ICollection<WsRmtBulkSendPaymentReqHdr>> WsRmtBulkSendPaymentReqHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtBulkSendPaymentReqHdr> resourceList =
                await DTO.WsRmtBulkSendPaymentReqHdr($"exec WsRmtBulkSendPaymentReqHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtBulkSendPaymentReqInDetails.
        /// </summary>
        public async Task<ICollection<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtBulkSendPaymentReqInDetails> resourceList =
                await DTO.WsRmtBulkSendPaymentReqInDetails($"exec WsRmtBulkSendPaymentReqInDetails {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtBulkSendPaymentReqIn.
        /// </summary>
        public async Task<ICollection<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtBulkSendPaymentReqIn> resourceList =
                await DTO.WsRmtBulkSendPaymentReqIn($"exec WsRmtBulkSendPaymentReqIn {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtBulkSendPaymentReqStatusHdr.
        /// </summary>
        public async Task<ICollection<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtBulkSendPaymentReqStatusHdr> resourceList =
                await DTO.WsRmtBulkSendPaymentReqStatusHdr($"exec WsRmtBulkSendPaymentReqStatusHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsNqrRequest with this account's EntryID.
        /// </summary>
        public async Task<ICollection<WsNqrRequest>> WsNqrRequest(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsNqrRequest> resourceList =
                await DTO.WsNqrRequest($"exec WsNqrRequest {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsPmtGateWayRequest.
        /// </summary>
        public async Task<ICollection<WsPmtGateWayRequest>> WsPmtGateWayRequest(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsPmtGateWayRequest> resourceList =
                await DTO.WsPmtGateWayRequest($"exec WsPmtGateWayRequest {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtFirsPmtHdr.
        /// </summary>
        public async Task<ICollection<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdr(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtFirsPmtHdr> resourceList =
                await DTO.WsRmtFirsPmtHdr($"exec WsRmtFirsPmtHdr {this.EntryID} " + strWhere);
            return resourceList;

        }

        /// <summary>
        /// Same flow, running WsRmtFirsPmtIn. Any change to the shared steps has to be repeated in
        /// every method of this part.
        /// </summary>
        public async Task<ICollection<WsRmtFirsPmtIn>> WsRmtFirsPmtIn(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (!strWhere.Trim().Equals("") && !strWhere.Trim().ToLower().StartsWith(@"where"))
            { strWhere = "WHERE " + strWhere; }
            List<WsRmtFirsPmtIn> resourceList =
                await DTO.WsRmtFirsPmtIn($"exec WsRmtFirsPmtIn {this.EntryID} " + strWhere);
            return resourceList;

        }

    }
}
