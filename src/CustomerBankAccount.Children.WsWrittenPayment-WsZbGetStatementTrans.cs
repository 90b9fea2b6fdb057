/*
 * Each method fetches one kind of record linked to this account. It builds a text from a fixed
 * leading string, the account's EntryID, an optional caller filter and a shared closing string,
 * then awaits the matching DTO call and returns its list as an ICollection. Every method applies
 * the same rule to the filter before it is joined in. The only state read is EntryID, and the
 * methods can be called in any order.
 */
using A;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        
        #region SQL REQUESTED


        /// <summary>
        /// Filter rule shared by all methods: if where is non-blank after trimming, and its
        /// trimmed, lower-cased form does not start with the text from OTWB.B(1490789), the text
        /// from OTWB.B(1479106) is put in front. The untrimmed where is kept, so "  x " becomes
        /// that text followed by "  x ". An empty or all-blank where passes through unchanged.
        /// where must not be null, because Trim is called on it.
        /// </summary>
        public async Task<ICollection<WsWrittenPayment>> SQL_SelectTransferListForBank(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            // The order is leading text, then EntryID, then filter, then closing text. Across
            // methods, only the leading number and the DTO method differ.
            List<WsWrittenPayment> WsWrittenPaymentListNew = await DTO.WsWrittenPayment(OTWB.B(3994176) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsWrittenPaymentListNew;
        }

        /// <summary>
        /// Same steps as SQL_SelectTransferListForBank, with leading text OTWB.B(3994291) and the
        /// same WsWrittenPayment result type.
        /// </summary>
        public async Task<ICollection<WsWrittenPayment>> SQL_SelectTransferListForBankHistory(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsWrittenPayment> WsWrittenPaymentListNew = await DTO.WsWrittenPayment(OTWB.B(3994291) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsWrittenPaymentListNew;
        }

        /// <summary>
        /// Again the WsWrittenPayment steps, here with leading text OTWB.B(3994437).
        /// </summary>
        public async Task<ICollection<WsWrittenPayment>> SQL_SelectTransferListForBankHistory8(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsWrittenPayment> WsWrittenPaymentListNew = await DTO.WsWrittenPayment(OTWB.B(3994437) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsWrittenPaymentListNew;
        }


        /// <summary>
        /// Returns WsWrittenPaymentTrans records from DTO.WsWrittenPaymentTrans, with leading text
        /// OTWB.B(3994583).
        /// </summary>
        public async Task<ICollection<WsWrittenPaymentTrans>> SQL_SelectTransferListForBankTrans(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsWrittenPaymentTrans> WsWrittenPaymentTransNew = await DTO.WsWrittenPaymentTrans(OTWB.B(3994583) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsWrittenPaymentTransNew;
        }


        /// <summary>
        /// Returns WsZbCibUploadService records, with leading text OTWB.B(3994719).
        /// </summary>
        public async Task<ICollection<WsZbCibUploadService>> SQL_SelectBakkalTransferListForBank(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbCibUploadService> WsZbCibUploadServiceNew = await DTO.WsZbCibUploadService(OTWB.B(3994719) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbCibUploadServiceNew;
        }

        /// <summary>
        /// Returns WsZbCibUploadServiceTrans records, with leading text OTWB.B(3994842).
        /// </summary>
        public async Task<ICollection<WsZbCibUploadServiceTrans>> SQL_SelectBakkalTransferListForBankTrans(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbCibUploadServiceTrans> WsZbCibUploadServiceTransNew = await DTO.WsZbCibUploadServiceTrans(OTWB.B(3994842) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbCibUploadServiceTransNew;
        }



        /// <summary>
        /// Returns WsZbSendRequestUser records, with leading text OTWB.B(3995602).
        /// </summary>
        public async Task<ICollection<WsZbSendRequestUser>> SQL_SelectWsZbSendRequestUser(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbSendRequestUser> WsZbSendRequestUserNew = await DTO.WsZbSendRequestUser(OTWB.B(3995602) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbSendRequestUserNew;
        }

        /// <summary>
        /// Returns WsZbSendRequestTrans records, with leading text OTWB.B(3995468).
        /// </summary>
        public async Task<ICollection<WsZbSendRequestTrans>> SQL_SelectWsZbSendRequestTrans(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbSendRequestTrans> WsZbSendRequestTransNew = await DTO.WsZbSendRequestTrans(OTWB.B(3995468) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbSendRequestTransNew;
        }



        /// <summary>
        /// Returns WsZbGetAccountBal records, with leading text OTWB.B(3994986).
        /// </summary>
        public async Task<ICollection<WsZbGetAccountBal>> SQL_SelectWsZbGetAccountBal(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbGetAccountBal> WsZbGetAccountBalNew = await DTO.WsZbGetAccountBal(OTWB.B(3994986) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbGetAccountBalNew;
        }


        /// <summary>
        /// Returns WsZbGetStatement records, with leading text OTWB.B(3995126).
        /// </summary>
        public async Task<ICollection<WsZbGetStatement>> SQL_SelectWsZbGetStatement(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbGetStatement> WsZbGetStatementNew = await DTO.WsZbGetStatement(OTWB.B(3995126) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbGetStatementNew;
        }


        /// <summary>
        /// Returns WsZbGetStatementTrans records, with leading text OTWB.B(3995290). It ends with
        /// the same closing text OTWB.B(1490921) as every other method, so a filter passed here
        /// joins the same way as elsewhere.
        /// </summary>
        public async Task<ICollection<WsZbGetStatementTrans>> SQL_SelectWsZbGetStatementTrans(string where = "")
        {
            if (where.Trim() != "" && !(where.Trim().ToLower()).StartsWith(OTWB.B(1490789)))
                where = OTWB.B(1479106) + where;

            List<WsZbGetStatementTrans> WsZbGetStatementTransNew = await DTO.WsZbGetStatementTrans(OTWB.B(3995290) + this.EntryID.ToString() + where + OTWB.B(1490921));

            return WsZbGetStatementTransNew;
        }




        #endregion
    }
}
