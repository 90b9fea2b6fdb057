using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        public async Task<ICollection<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtReqLinkAccountHdr($"Select * from [ws_RmtReqLinkAccountHdr] inner join [ws_RmtReqLinkAccount] on [ws_RmtReqLinkAccountHdr].[Entryid] = [ws_RmtReqLinkAccount].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtReqLinkAccountHdr].[EntryId] " + qry);
        }
        #if REPEAT // built in CustomerBankAccount.Children.WsRmtGetMerchantsHdr-WsRmtFirsPmtIn.cs
        public async Task<ICollection<WsRmtGetMerchantsHdr>> WsRmtGetMerchantsHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtGetMerchantsHdr($"Select * from [ws_RmtGetMerchantsHdr] inner join [ws_RmtGetMerchants] on [ws_RmtGetMerchantsHdr].[Entryid] = [ws_RmtGetMerchants].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtGetMerchantsHdr].[EntryId] " + qry);
        }
        #endif
        public async Task<ICollection<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtSinglePaymentReqHdr($"Select * from [ws_RmtSinglePaymentReqHdr] inner join [ws_RmtSinglePaymentReq] on [ws_RmtSinglePaymentReqHdr].[Entryid] = [ws_RmtSinglePaymentReq].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtSinglePaymentReqHdr].[EntryId] " + qry);
        }
        public async Task<ICollection<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtSinglePaymentReqIn($"Select * from [ws_RmtSinglePaymentReqIn] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtSinglePaymentReqIn].[EntryId] " + qry);
        }
        public async Task<ICollection<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtSinglePaymentReqStatusHdr($"Select * from [ws_RmtSinglePaymentReqStatusHdr] inner join [ws_RmtSinglePaymentReqStatus] on [ws_RmtSinglePaymentReqStatusHdr].[Entryid] = [ws_RmtSinglePaymentReqStatus].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtSinglePaymentReqStatusHdr].[EntryId] " + qry);
        }
        public async Task<ICollection<WsRmtUnLinkAccountHdr>> WsRmtUnLinkAccountHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtUnLinkAccountHdr($"Select * from [ws_RmtUnLinkAccountHdr] inner join [ws_RmtUnLinkAccount] on [ws_RmtUnLinkAccountHdr].[Entryid] = [ws_RmtUnLinkAccount].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtUnLinkAccountHdr].[EntryId] " + qry);
        }
        public async Task<ICollection<WsRmtValidateLinkAccountReqHdr>> WsRmtValidateLinkAccountReqHdr(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsRmtValidateLinkAccountReqHdr($"Select * from [ws_RmtValidateLinkAccountReqHdr] inner join [ws_RmtValidateLinkAccountReq] on [ws_RmtValidateLinkAccountReqHdr].[Entryid] = [ws_RmtValidateLinkAccountReq].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_RmtValidateLinkAccountReqHdr].[EntryId] " + qry);
        }
        public async Task<ICollection<WsBrarerexAccountStmt>> WsBrarerexAccountStmt(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsBrarerexAccountStmt($"Select * from [ws_BrarerexAccountStmt] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_BrarerexAccountStmt].[EntryId] " +qry);
        }
        public async Task<ICollection<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsBrarerexAccountStmtTrans($"Select * from [ws_BrarerexAccountStmtTrans] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_BrarerexAccountStmtTrans].[EntryId] " +qry);
        }
        public async Task<ICollection<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequest(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsBrarerexApiPaymentRequest($"Select * from [ws_BrarerexApiPaymentRequest] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_BrarerexApiPaymentRequest].[EntryId] " +qry);
        }
        public async Task<ICollection<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsBrarerexApiPaymentRequestTrans($"Select * from [ws_BrarerexApiPaymentRequestTrans] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_BrarerexApiPaymentRequestTrans].[EntryId] " +qry);
        }
        public async Task<ICollection<WsStanbicAccountBalance>> WsStanbicAccountBalance(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsStanbicAccountBalance($"Select * from [ws_StanbicAccountBalance] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_StanbicAccountBalance].[EntryId]{qry}");
        }
        public async Task<ICollection<WsStanbicAccountStmt>> WsStanbicAccountStmt(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsStanbicAccountStmt($"Select * from [ws_StanbicAccountStmt] inner join [ws_StanbicAccountStmtDesc] on [ws_StanbicAccountStmt].[Entryid] = [ws_StanbicAccountStmtDesc].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_StanbicAccountStmt].[EntryId] {qry}");
        }
        public async Task<ICollection<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetail(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsStanbicAccountStmtDetail($"Select * from [ws_StanbicAccountStmtDetail] inner join [ws_StanbicAccountStmtDetailColumn] on [ws_StanbicAccountStmtDetail].[Entryid] = [ws_StanbicAccountStmtDetailColumn].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_StanbicAccountStmtDetail].[EntryId] {qry}");
        }
        public async Task<ICollection<WsSterlingAccountBalance>> WsSterlingAccountBalance(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsSterlingAccountBalance($"Select * from [ws_SterlingAccountBalance] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_SterlingAccountBalance].[EntryId] {qry}");
        }
        public async Task<ICollection<WsSterlingAccountStmt>> WsSterlingAccountStmt(string qry)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(qry)) throw new Exception("Invalid filter");
            if (qry.Trim() != "" && !qry.Trim().ToLower().StartsWith("where "))
            {
                qry = "Where " + qry;
            }
            return await DTO.WsSterlingAccountStmt($"Select * from [ws_SterlingAccountStmt] inner join [ws_SterlingAccountStmtDesc] on [ws_SterlingAccountStmt].[Entryid] = [ws_SterlingAccountStmtDesc].[headerid] inner join [CustomerMaster] on [CustomerMaster].[Entryid] = [ws_SterlingAccountStmtDesc].[EntryId] {qry}");
        }
    }
}
