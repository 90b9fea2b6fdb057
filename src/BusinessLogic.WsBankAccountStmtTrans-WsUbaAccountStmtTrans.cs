/*
 * Sends change notifications for bank-statement and bank-API records after a create, edit or
 * delete. Each method first asks Utils.GetEmailSmsAddress for the email and SMS recipients
 * registered against the entity's table name and EntryID. When an email recipient exists, it
 * builds a body from label and value pairs fetched through LookupString and mails it from the
 * current user's address. When an SMS recipient exists, it then sends a short text naming the
 * client. The email step is always awaited before the SMS step, and the last method resolves
 * recipients but sends nothing.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Remoting.Contexts;
using System.Security.Policy;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models

{
    #region Business Logic Section
    public partial class BusinessLogic
    {
        #region CrudLogs
        /// <summary>
        /// Builds the notification for one bank-statement transaction row; action decides which
        /// audit user appears in the body.
        /// </summary>
        public async System.Threading.Tasks.Task CrudLogWsBankAccountStmtTrans(WsBankAccountStmtTrans entity, Utils.CrudAction action)
        {
            // Both addresses start as empty strings and are passed in, then replaced by the tuple
            // the lookup returns; an empty result means that channel has no recipient and its step
            // is skipped.
            string clientName = Utils.GetClientName(); string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            // Email is sent only when a recipient was found; SMS is checked separately below, so
            // either channel can fire without the other.
            if (emailAddress != "")
            {
                // Every segment is a label from LookupString, the value, then the same closing
                // LookupString(1490130), so each field is added as its own self-contained piece.
                string body = LookupString(3024703) + LookupString(2951020) + entity.EntryID + LookupString(1490130);
                // At most one of these three lines applies: Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy; any other action value adds no audit line.
                if (action == Utils.CrudAction.Create) body += LookupString(2951041) + entity.CreatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Edit) body += LookupString(2951066) + entity.UpdatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Delete) body += LookupString(2951089) + entity.UpdatedBy + LookupString(1490130);
                // The statement key, both dates and Remarks are appended without a presence check;
                // a null Remarks still adds its label, because string concatenation treats null as
                // empty.
                body += LookupString(3024869) + entity.WsBankAccountStmtFK.ToString() + LookupString(1490130);
                // TransDate and ValueDate share the date format string returned by
                // LookupString(2954571).
                body += LookupString(2952318) + entity.TransDate.ToString(LookupString(2954571)) + LookupString(1490130);
                body += LookupString(2969197) + entity.ValueDate.ToString(LookupString(2954571)) + LookupString(1490130);
                // Nullable numeric fields are added only when HasValue is true, each formatted
                // with the format string from LookupString(1485974); for example a null Debit with
                // Credit set adds only the Credit line.
                if (entity.Debit.HasValue) body += LookupString(3024914) + entity.Debit.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.Credit.HasValue) body += LookupString(3024929) + entity.Credit.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.DrBalance.HasValue) body += LookupString(3024946) + entity.DrBalance.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.CrBalance.HasValue) body += LookupString(3024971) + entity.CrBalance.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                body += LookupString(3024996) + entity.Remarks + LookupString(1490130);
                // Reference-typed fields are skipped only when null; an empty string still adds
                // its label with an empty value.
                if (entity.Reference != null) body += LookupString(3000373) + entity.Reference + LookupString(1490130);
                if (entity.TransPartyBankSortcode != null) body += LookupString(3025015) + entity.TransPartyBankSortcode + LookupString(1490130);
                if (entity.TransPartyBankAccountNumber != null) body += LookupString(3025070) + entity.TransPartyBankAccountNumber + LookupString(1490130);
                if (entity.TransPartyEmailCsv != null) body += LookupString(3025137) + entity.TransPartyEmailCsv + LookupString(1490130);
                if (entity.TransPartyPhoneCsv != null) body += LookupString(3025184) + entity.TransPartyPhoneCsv + LookupString(1490130);
                if (entity.BankUniqueID != null) body += LookupString(3025231) + entity.BankUniqueID + LookupString(1490130);
                if (entity.TransPartyBankAccountFK.HasValue) body += LookupString(3025264) + entity.TransPartyBankAccountFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.SysRef != null) body += LookupString(2951187) + entity.SysRef + LookupString(1490130);
                if (entity.PayerFK.HasValue) body += LookupString(3023153) + entity.PayerFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.PayeeFK.HasValue) body += LookupString(3025317) + entity.PayeeFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.PostingChartFK.HasValue) body += LookupString(2964917) + entity.PostingChartFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.IcePaymentFK.HasValue) body += LookupString(2969975) + entity.IcePaymentFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.IceCheckFK.HasValue) body += LookupString(2969952) + entity.IceCheckFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.ErpBalance.HasValue) body += LookupString(3025332) + entity.ErpBalance.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.Notes != null) body += LookupString(2953118) + entity.Notes + LookupString(1490130);
                if (entity.JobFK.HasValue) body += LookupString(2969713) + entity.JobFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.TaxableTransactionFK.HasValue) body += LookupString(2983906) + entity.TaxableTransactionFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);

                // The sender is the email of the user performing the change, fetched after the
                // body is complete.
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is a shared looked-up prefix, the client name in upper case, then a
                // suffix specific to this entity type.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, LookupString(1490557) + clientName.ToUpper() + LookupString(3025359), true, "", Array.Empty<string>());
                toAddress = null; fromAddress = null; body = null;
            }

            if (smsAddress != "")
            {
                // The SMS carries no field values, only a looked-up text around the client name as
                // returned, not upper-cased; LookupString(9421) is passed in the same position by
                // every SMS call here.
                await Utils.SendSMS(smsAddress, LookupString(3025406) + clientName + LookupString(2951288), "", LookupString(9421), "", "");
            }
        }
        /// <summary>
        /// Same notify flow for a bank API configuration row; extraInfo and option are accepted but
        /// not read in this body.
        /// </summary>
        public async System.Threading.Tasks.Task CrudLogWsBankApi(WsBankApi entity, Utils.CrudAction action, string extraInfo = "", bool option = false)
        {
            string clientName = Utils.GetClientName(); string emailAddress = ""; string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // This body opens with its own heading string, added as a separate statement
                // before the EntryID segment.
                string body = LookupString(3025511);
                body += LookupString(2951020) + entity.EntryID + LookupString(1490130);
                if (action == Utils.CrudAction.Create) body += LookupString(2951041) + entity.CreatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Edit) body += LookupString(2951066) + entity.UpdatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Delete) body += LookupString(2951089) + entity.UpdatedBy + LookupString(1490130);
                // FunctionName, HttpEndPoint and HttpMethod are appended unconditionally, so a
                // null in any of them still yields its label with no value.
                body += LookupString(3022514) + entity.FunctionName + LookupString(1490130);
                body += LookupString(3022545) + entity.HttpEndPoint + LookupString(1490130);
                body += LookupString(3022578) + entity.HttpMethod + LookupString(1490130);
                // Each XML root setting is listed only when it is non-null, so a row with only
                // XmlRootIn set adds just that one XML line.
                if (entity.XmlRoot != null) body += LookupString(3022605) + entity.XmlRoot + LookupString(1490130);
                if (entity.XmlRootUser != null) body += LookupString(3022626) + entity.XmlRootUser + LookupString(1490130);
                if (entity.XmlRootTrans != null) body += LookupString(3022657) + entity.XmlRootTrans + LookupString(1490130);
                if (entity.XmlRootHdr != null) body += LookupString(3022690) + entity.XmlRootHdr + LookupString(1490130);
                if (entity.XmlRootIn != null) body += LookupString(3022719) + entity.XmlRootIn + LookupString(1490130);
                if (entity.XmlRootOut != null) body += LookupString(3022746) + entity.XmlRootOut + LookupString(1490130);
                if (entity.Notes != null) body += LookupString(2953118) + entity.Notes + LookupString(1490130);
                if (entity.HttpResponseEndPoint != null) body += LookupString(3022775) + entity.HttpResponseEndPoint + LookupString(1490130);
                // BankFK is converted with ToString and no format string, unlike the formatted
                // nullable keys in the first method.
                body += LookupString(2962470) + entity.BankFK.ToString() + LookupString(1490130);
                if (entity.SysRef != null) body += LookupString(2951187) + entity.SysRef + LookupString(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix LookupString(3025647) distinguishes this entity type from the
                // others while sharing the same prefix.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, LookupString(1490557) + clientName.ToUpper() + LookupString(3025647), true, "", Array.Empty<string>());
                toAddress = null; fromAddress = null; body = null;


            }

            if (smsAddress != "")
            {
                // Same SMS shape as the other methods, with a different leading looked-up text.
                await Utils.SendSMS(smsAddress, LookupString(3025668) + clientName + LookupString(2951288), "", LookupString(9421), "", "");
            }
        }
        /// <summary>
        /// Notification for a UBA account statement request row; it follows the same recipient
        /// lookup, email body and SMS sequence as above.
        /// </summary>
        public async System.Threading.Tasks.Task CrudLogWsUbaAccountStmt(WsUbaAccountStmt entity, Utils.CrudAction action, string extraInfo = "", bool option = false)
        {
            string clientName = Utils.GetClientName(); string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = LookupString(3025743);
                body += LookupString(2951020) + entity.EntryID + LookupString(1490130);
                if (action == Utils.CrudAction.Create) body += LookupString(2951041) + entity.CreatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Edit) body += LookupString(2951066) + entity.UpdatedBy + LookupString(1490130);
                if (action == Utils.CrudAction.Delete) body += LookupString(2951089) + entity.UpdatedBy + LookupString(1490130);
                // The API key, customer account key, account number and the start and end dates
                // are always appended.
                body += LookupString(3025895) + entity.WsUbaApiFK.ToString() + LookupString(1490130);
                body += LookupString(2953659) + entity.CustomerBankAccountFK.ToString() + LookupString(1490130);
                body += LookupString(3015983) + entity.AccountNumber + LookupString(1490130);
                // StartDate, EndDate and RequestDate use the format from LookupString(2953735),
                // while DateConfirmed uses LookupString(2954571), so the two kinds of date can
                // render differently.
                body += LookupString(2956435) + entity.StartDate.ToString(LookupString(2953735)) + LookupString(1490130);
                body += LookupString(2956460) + entity.EndDate.ToString(LookupString(2953735)) + LookupString(1490130);
                if (entity.ProcessingCode != null) body += LookupString(3025920) + entity.ProcessingCode + LookupString(1490130);
                if (entity.CurrencyCode != null) body += LookupString(3025955) + entity.CurrencyCode + LookupString(1490130);
                if (entity.CountryCode != null) body += LookupString(3025986) + entity.CountryCode + LookupString(1490130);
                // NumTrans and the optional keys and balances are added only when HasValue is
                // true, each formatted with LookupString(1485974).
                if (entity.NumTrans.HasValue) body += LookupString(3026015) + entity.NumTrans.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                body += LookupString(3012396) + entity.RequestDate.ToString(LookupString(2953735)) + LookupString(1490130);
                // ResponseCode is skipped only when null; an empty response code still produces
                // its label.
                if (entity.ResponseCode != null) body += LookupString(3013297) + entity.ResponseCode + LookupString(1490130);
                if (entity.DateConfirmed.HasValue) body += LookupString(2959328) + entity.DateConfirmed.Value.ToString(LookupString(2954571)) + LookupString(1490130);
                if (entity.CustomerMandateFK.HasValue) body += LookupString(2967378) + entity.CustomerMandateFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.IppFundingAccountFK.HasValue) body += LookupString(2968846) + entity.IppFundingAccountFK.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.DrAvailableBalance.HasValue) body += LookupString(3026038) + entity.DrAvailableBalance.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.CrAvailableBalance.HasValue) body += LookupString(3026083) + entity.CrAvailableBalance.Value.ToString(LookupString(1485974)) + LookupString(1490130);
                if (entity.SysRef != null) body += LookupString(2951187) + entity.SysRef + LookupString(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix LookupString(3026128) marks this entity type.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, LookupString(1490557) + clientName.ToUpper() + LookupString(3026128), true, "", Array.Empty<string>());
                toAddress = null; fromAddress = null; body = null;
            }

            if (smsAddress != "")
            {
                // The SMS text for this entity begins with LookupString(3026163) and ends with the
                // same closing string as the other SMS calls.
                await Utils.SendSMS(smsAddress, LookupString(3026163) + clientName + LookupString(2951288), "", LookupString(9421), "", "");
            }
        }
        /// <summary>
        /// Takes the same parameters as the other handlers for a statement transaction row.
        /// </summary>
        public async System.Threading.Tasks.Task CrudLogWsUbaAccountStmtTrans(WsUbaAccountStmtTrans entity, Utils.CrudAction action, string extraInfo = "", bool option = false)
        {
            // Only the recipients are resolved here; no email or SMS is composed or sent, and the
            // returned addresses are not read afterwards.
            string clientName = Utils.GetClientName(); string emailAddress = ""; string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
        }
        #endregion CrudLogs
    }
    #endregion Business Logic Section

}
