/*
 * Builds and sends email and SMS notices for three kinds of records after a create, edit or
 * delete, as SendNoticeBackground overloads on the partial BusinessLogic class. Each overload
 * looks up an email address and phone number for the record's table and EntryID, then builds a
 * message body by concatenating record fields. It sends the mail and the SMS through Utils, each
 * one independently. String values pass through HttpUtility.HtmlEncode before they join the body,
 * and most nullable fields are added only when set. The three overloads share one shape and differ
 * only in the fields they add.
 */
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Notice
        
        /// <summary>
        /// For an account balance record, builds an email body from its request and response fields
        /// and sends it when an address is found, then sends a short SMS when a phone number is
        /// found; either, both or neither may go out.
        /// </summary>
        private async Task SendNoticeBackground(WsSynenexAccountBalance model, Utils.CrudAction action, string accountBalanceId, 
            bool previewOnly)
        {
            var client = Utils.GetClientName();
            var emailTo = "";
            var phoneNo = "";
            (emailTo, phoneNo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailTo, phoneNo);
            if (emailTo != "")
            {
                string mssg = A.OTWB.B(3180342);
                // Every value added to the body is followed by the same A.OTWB.B(1490130) piece;
                // HtmlEncode makes characters such as < and & in stored values show as text rather
                // than markup.
                mssg = mssg + A.OTWB.B(2951020) + HttpUtility.HtmlEncode(model.EntryID) + A.OTWB.B(1490130);
                // At most one of these three lines is added: Create reports CreatedBy, Edit and
                // Delete report UpdatedBy, and any other action adds no user line.
                if (action == CrudAction.Create)
                    mssg = mssg + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(model.CreatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Edit)
                    mssg = mssg + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Delete)
                    mssg = mssg + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3100962) + HttpUtility.HtmlEncode(model.WsNibssppApiFK) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3180504) + HttpUtility.HtmlEncode(model.RequestID) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3024033) + HttpUtility.HtmlEncode(model.Username) + A.OTWB.B(1490130);
                // RequestDate is formatted with no null check, while ResponseDate below is checked
                // first and uses its own format string.
                mssg = mssg + A.OTWB.B(3012396) + model.RequestDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                // A fixed eight-asterisk mask is appended in place of any model value, so this
                // field's content never appears in the email.
                mssg = mssg + A.OTWB.B(3180529) + "********" + A.OTWB.B(1490130);
                // Nullable fields are added only when set; a null ResponseCode, for example,
                // leaves its whole segment out rather than showing an empty value.
                if (model.WsSynenexChannelCodeFK != null)
                    mssg = mssg + A.OTWB.B(3180564) + model.WsSynenexChannelCodeFK?.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (model.ResponseCode != null)
                    mssg = mssg + A.OTWB.B(3013297) + HttpUtility.HtmlEncode(model.ResponseCode) + A.OTWB.B(1490130);
                if (model.ResponseDate != null)
                    mssg = mssg + A.OTWB.B(3084673) + model.ResponseDate?.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (model.NumberOfRecords != null)
                    mssg = mssg + A.OTWB.B(3180611) + model.NumberOfRecords?.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (model.SysRef != null)
                    mssg = mssg + A.OTWB.B(2951187) + HttpUtility.HtmlEncode(model.SysRef) + A.OTWB.B(1490130);
                // The looked-up address goes into _emailCc and the current user's address into
                // _emailTo; the subject carries the client name upper-cased, while the SMS uses it
                // unchanged.
                string _emailCc = emailTo;
                string _emailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_emailCc, _emailTo, "", "", mssg, A.OTWB.B(1490557) + client.ToUpper() + A.OTWB.B(3180650), true, "", new string[] { });
            }
            // This runs regardless of the email branch, so a record with only a phone number still
            // gets a text.
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, A.OTWB.B(3180695) + client + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region AccountBalanceTransTest
        private async Task SendNotice(WsSynenexAccountBalanceTrans model, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Same flow as the account balance overload, but the body lists the balance link, customer
        /// bank account, institution, account number and name, plus debit and credit balances when
        /// present.
        /// </summary>
        private async Task SendNoticeBackground(WsSynenexAccountBalanceTrans model, Utils.CrudAction action, string accountBalanceTransId, 
            bool previewOnly)
        {
            var client = Utils.GetClientName();
            var emailTo = "";
            var phoneNo = "";
            (emailTo, phoneNo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailTo, phoneNo);
            if (emailTo != "")
            {
                string mssg = A.OTWB.B(3180796);
                mssg = mssg + A.OTWB.B(2951020) + HttpUtility.HtmlEncode(model.EntryID) + A.OTWB.B(1490130);
                if (action == CrudAction.Create)
                    mssg = mssg + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(model.CreatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Edit)
                    mssg = mssg + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Delete)
                    mssg = mssg + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                // Unlike the guarded fields below, this segment is always added: a null
                // WsSynenexAccountBalanceFK makes ?. yield null, which concatenates as an empty
                // string, so the segment appears with no value.
                mssg = mssg + A.OTWB.B(3180970) + model.WsSynenexAccountBalanceFK?.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                // CustomerBankAccountFK is converted to a string first so HtmlEncode receives
                // text.
                mssg = mssg + A.OTWB.B(2953659) + HttpUtility.HtmlEncode(model.CustomerBankAccountFK.ToString()) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3181023) + HttpUtility.HtmlEncode(model.InstitutionCode) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3015983) + HttpUtility.HtmlEncode(model.AccountNumber) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3079952) + HttpUtility.HtmlEncode(model.AccountName) + A.OTWB.B(1490130);
                // DrAccountBalance and CrAccountBalance are each added only when non-null, with
                // SysRef placed between them.
                if (model.DrAccountBalance != null)
                    mssg = mssg + A.OTWB.B(3181060) + model.DrAccountBalance?.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (model.SysRef != null)
                    mssg = mssg + A.OTWB.B(2951187) + HttpUtility.HtmlEncode(model.SysRef) + A.OTWB.B(1490130);
                if (model.CrAccountBalance != null)
                    mssg = mssg + A.OTWB.B(3181101) + model.CrAccountBalance?.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                string _emailCc = emailTo;
                string _emailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_emailCc, _emailTo, "", "", mssg, A.OTWB.B(1490557) + client.ToUpper() + A.OTWB.B(3181142), true, "", new string[] { });
            }
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, A.OTWB.B(3181197) + client + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region ChannelCodeTest
        private async Task SendNotice(WsSynenexChannelCode model, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Same flow again for a channel code record, whose body holds only the audit lines plus
        /// ChannelCodeName and ChannelCodeValue.
        /// </summary>
        private async Task SendNoticeBackground(WsSynenexChannelCode model, Utils.CrudAction action, string channelCodeId, 
            bool previewOnly)
        {
            var client = Utils.GetClientName();
            var emailTo = "";
            var phoneNo = "";
            (emailTo, phoneNo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailTo, phoneNo);
            if (emailTo != "")
            {
                string mssg = A.OTWB.B(3181310);
                mssg = mssg + A.OTWB.B(2951020) + HttpUtility.HtmlEncode(model.EntryID) + A.OTWB.B(1490130);
                if (action == CrudAction.Create)
                    mssg = mssg + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(model.CreatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Edit)
                    mssg = mssg + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                if (action == CrudAction.Delete)
                    mssg = mssg + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(model.UpdatedBy) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3181466) + HttpUtility.HtmlEncode(model.ChannelCodeName) + A.OTWB.B(1490130);
                mssg = mssg + A.OTWB.B(3181505) + HttpUtility.HtmlEncode(model.ChannelCodeValue) + A.OTWB.B(1490130);
                string _emailCc = emailTo;
                string _emailTo = await CommonBusinessLogic.GetUserEmail();
                // Each overload passes a different A.OTWB.B key after the client name, so the
                // subject differs by record type.
                await Utils.SendMail(_emailCc, _emailTo, "", "", mssg, A.OTWB.B(1490557) + client.ToUpper() + A.OTWB.B(3181546), true, "", new string[] { });
            }
            if (phoneNo != "")
            {
                // The SMS text is the client name between two A.OTWB.B pieces and includes none of
                // the record's fields.
                await Utils.SendSMS(phoneNo, A.OTWB.B(3181585) + client + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region FundTransferTest
        private async Task SendNotice(WsSynenexFundTransfer model, Utils.CrudAction action)
        {
        }
        #endregion
    }
}
