/*
 * Builds notification messages about changes to several registration, fee and valuation records
 * and sends them by mail, and for one record type by SMS. Each SendMail method joins labelled
 * fields into one body, taking every label, heading and line end from OTWB.B lookups. It adds the
 * creating or updating user depending on the CRUD action, and it adds nullable values and null
 * strings only when present. Three of the mail methods pass fixed OTWB.B values as addresses. The
 * property valuation method first looks up email and mobile targets for the record and sends only
 * to the targets that are non-empty.
 */
using A;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.UI;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region RegistrationFee
        /// <summary>
        /// Tests the action with three separate if statements rather than else-if, so each enum
        /// value is compared against Create, Edit and Delete in turn.
        /// </summary>
        public async Task CrudRegistrationFee(RegistrationType RegistrationType, Utils.CrudAction CrudAction)
        {
            #region CrudAction
            if (CrudAction == Utils.CrudAction.Create)
            {

            }
            if (CrudAction == Utils.CrudAction.Edit)
            {
            }
            if (CrudAction == Utils.CrudAction.Delete)
            {
            }
            #endregion

        }

        public async Task SendMailRegistrationFee(RegistrationType RegistrationType, Utils.CrudAction CrudAction, string Subject, bool Alert)
        {
            string MessageBody = "";
            // The body opens with a heading specific to this record type, and the entry ID line
            // follows it. Every field line then ends with the same OTWB.B(1490130) terminator, so
            // each value sits between its label and that terminator.
            MessageBody = OTWB.B(3830010);
            MessageBody = MessageBody + OTWB.B(2951020) + RegistrationType.EntryID.ToString() + OTWB.B(1490130);
            // Create reports CreatedBy, while Edit and Delete both report UpdatedBy under
            // different labels. Any other action adds no user line, and the rest of the body is
            // still built.
            if (CrudAction == Utils.CrudAction.Create) MessageBody = MessageBody + OTWB.B(2951041) + RegistrationType.CreatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + OTWB.B(2951066) + RegistrationType.UpdatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + OTWB.B(2951089) + RegistrationType.UpdatedBy.ToString() + OTWB.B(1490130);
            MessageBody = MessageBody + OTWB.B(3830158) + RegistrationType.RegistrationTypeName + OTWB.B(1490130);
            // Because of the HasValue check, a record without a revenue link gets no revenue line
            // at all rather than an empty one.
            if (RegistrationType.RevenueFK.HasValue) MessageBody = MessageBody + OTWB.B(3104447) + RegistrationType.RevenueFK.ToString() + OTWB.B(1490130);
            // SysRef is a string, so it is tested against null. An empty string still passes and
            // produces a label with nothing after it.
            if (RegistrationType.SysRef != null) MessageBody = MessageBody + OTWB.B(2951187) + RegistrationType.SysRef + OTWB.B(1490130);
            string strWebsiteNm = Utils.GetClientName();
            // The current user's email is fetched only after the body is complete and is passed as
            // the sender address.
            string senderEmail = await CommonBusinessLogic.GetUserEmail();
            // The subject joins an OTWB.B prefix, the client name in upper case and a suffix
            // particular to this record type. The fourth address argument is always an empty
            // string here.
            await Utils.SendMail(OTWB.B(2953133), senderEmail, OTWB.B(2953162), "", MessageBody, OTWB.B(1490557) + strWebsiteNm.ToUpper() + OTWB.B(3830207), true);
        }
        #endregion

        #region RegistryFees
        public async Task CrudRegistryFees(RegistryFees RegistryFee, Utils.CrudAction CrudAction)
        {
            #region CrudAction
            if (CrudAction == Utils.CrudAction.Create)
            {

            }
            if (CrudAction == Utils.CrudAction.Edit)
            {
            }
            if (CrudAction == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        public async Task SendMailRegistryFees(RegistryFees RegistryFee, Utils.CrudAction CrudAction, string Subject, bool Alert)
        {
            string MessageBody = "";
            // This follows the same layout as the registration fee message but uses its own
            // heading and subject suffix.
            MessageBody = OTWB.B(3830242);
            MessageBody = MessageBody + OTWB.B(2951020) + RegistryFee.EntryID.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Create) MessageBody = MessageBody + OTWB.B(2951041) + RegistryFee.CreatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + OTWB.B(2951066) + RegistryFee.UpdatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + OTWB.B(2951089) + RegistryFee.UpdatedBy.ToString() + OTWB.B(1490130);
            // RegistrationTypeFK and AccountNameFK are written without a presence check, unlike
            // CurrencyFK and EndDate below, which appear only when they have a value.
            MessageBody = MessageBody + OTWB.B(3830382) + RegistryFee.RegistrationTypeFK.ToString() + OTWB.B(1490130);
            // The fee is formatted with the OTWB.B(1485974) format string, and the probate amount
            // uses the same one, so money values look alike in both messages.
            MessageBody = MessageBody + OTWB.B(3830421) + RegistryFee.RegistryFee.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
            if (RegistryFee.CurrencyFK.HasValue) MessageBody = MessageBody + OTWB.B(2961605) + RegistryFee.CurrencyFK.ToString() + OTWB.B(1490130);
            // StartDate and the optional EndDate share the OTWB.B(2953735) date format. EndDate
            // goes through .Value because only the underlying DateTime overload of ToString
            // accepts a format.
            MessageBody = MessageBody + OTWB.B(2956435) + RegistryFee.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            if (RegistryFee.EndDate.HasValue) MessageBody = MessageBody + OTWB.B(2956460) + RegistryFee.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            MessageBody = MessageBody + OTWB.B(3079952) + RegistryFee.AccountNameFK.ToString() + OTWB.B(1490130);
            if (RegistryFee.SysRef != null) MessageBody = MessageBody + OTWB.B(2951187) + RegistryFee.SysRef + OTWB.B(1490130);
            string strWebsiteNm = Utils.GetClientName();
            string senderEmail = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(OTWB.B(2953133), senderEmail, OTWB.B(2953162), "", MessageBody, OTWB.B(1490557) + strWebsiteNm.ToUpper() + OTWB.B(3830450), true);
        }
        #endregion

        #region Wedding Registration Fee
        public async Task CrudWeddingRegistrationFee(WeddingRegistrationFee WeddingRegistrationFee, Utils.CrudAction CrudAction)
        {
            #region CrudAction
            if (CrudAction == Utils.CrudAction.Create)
            {

            }
            if (CrudAction == Utils.CrudAction.Edit)
            {
            }
            if (CrudAction == Utils.CrudAction.Delete)
            {
            }

            #endregion

        }

        public async Task SendMailWeddingRegistrationFee(WeddingRegistrationFee WeddingRegistrationFee, Utils.CrudAction CrudAction, string Subject, bool Alert)
        {
            string MessageBody = "";

        }
        #endregion

        #region ProbateRegistrationPayment
        public async Task CrudProbateRegistrationPayment(ProbateRegistrationPayment ProbateRegistrationPayment, Utils.CrudAction CrudAction)
        {
            #region CrudAction
            if (CrudAction == Utils.CrudAction.Create)
            {

            }
            if (CrudAction == Utils.CrudAction.Edit)
            {
            }
            if (CrudAction == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        public async Task SendMailProbateRegistrationPayment(ProbateRegistrationPayment ProbateRegistrationPayment, Utils.CrudAction CrudAction, string Subject, bool Alert)
        {
            string MessageBody = "";
            MessageBody = OTWB.B(3829369);
            MessageBody = MessageBody + OTWB.B(2951020) + ProbateRegistrationPayment.EntryID.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Create) MessageBody = MessageBody + OTWB.B(2951041) + ProbateRegistrationPayment.CreatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + OTWB.B(2951066) + ProbateRegistrationPayment.UpdatedBy.ToString() + OTWB.B(1490130);
            if (CrudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + OTWB.B(2951089) + ProbateRegistrationPayment.UpdatedBy.ToString() + OTWB.B(1490130);
            // The probate fee link, amount, transaction date and bank account are always written.
            // ValueDate and PaidBy are added only when they have a value.
            MessageBody = MessageBody + OTWB.B(3829539) + ProbateRegistrationPayment.ProbateApplicationFeeFK.ToString() + OTWB.B(1490130);
            MessageBody = MessageBody + OTWB.B(2953101) + ProbateRegistrationPayment.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
            MessageBody = MessageBody + OTWB.B(2952318) + ProbateRegistrationPayment.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            if (ProbateRegistrationPayment.ValueDate.HasValue) MessageBody = MessageBody + OTWB.B(2969197) + ProbateRegistrationPayment.ValueDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            MessageBody = MessageBody + OTWB.B(2963864) + ProbateRegistrationPayment.BankAccountFK.ToString() + OTWB.B(1490130);
            if (ProbateRegistrationPayment.PaidBy.HasValue) MessageBody = MessageBody + OTWB.B(3016366) + ProbateRegistrationPayment.PaidBy.ToString() + OTWB.B(1490130);
            // PaymentRef is appended without a null check. C# concatenation turns a null string
            // into an empty one, so its label line always appears, possibly with no value.
            MessageBody = MessageBody + OTWB.B(2983254) + ProbateRegistrationPayment.PaymentRef + OTWB.B(1490130);
            if (ProbateRegistrationPayment.ReceiptRef != null) MessageBody = MessageBody + OTWB.B(3525342) + ProbateRegistrationPayment.ReceiptRef + OTWB.B(1490130);
            // Notes and ReceiptRef are skipped when null, so a payment with neither produces two
            // fewer lines.
            if (ProbateRegistrationPayment.Notes != null) MessageBody = MessageBody + OTWB.B(2953118) + ProbateRegistrationPayment.Notes + OTWB.B(1490130);
            if (ProbateRegistrationPayment.SysRef != null) MessageBody = MessageBody + OTWB.B(2951187) + ProbateRegistrationPayment.SysRef + OTWB.B(1490130);
            string strWebsiteNm = Utils.GetClientName();
            string senderEmail = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(OTWB.B(2953133), senderEmail, OTWB.B(2953162), "", MessageBody, OTWB.B(1490557) + strWebsiteNm.ToUpper() + OTWB.B(3829590), true);
        }
        #endregion

        #region PropertyValuationCode

        public async Task CrudPropertyValuationCode(PropertyValuationCode PropertyValuationCode, Utils.CrudAction CrudAction)
        {
            #region CrudAction
            if (CrudAction == Utils.CrudAction.Create)
            {

            }
            if (CrudAction == Utils.CrudAction.Edit)
            {
            }
            if (CrudAction == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        public async Task SendMailPropertyValuationCode(PropertyValuationCode PropertyValuationCode, Utils.CrudAction CrudAction, string Subject, bool Alert)
        {
            string strWebsiteNm = Utils.GetClientName();
            // Both targets start as empty strings and are passed into GetEmailSmsAddress, whose
            // returned tuple overwrites them. Each target is judged by comparing it with the empty
            // string.
            string sendToEmail = ""; string sendToMobile = "";
            (sendToEmail, sendToMobile) = await Utils.GetEmailSmsAddress(PropertyValuationCode._TableName, PropertyValuationCode.EntryID, sendToEmail, sendToMobile);
            // The body is built and the sender looked up only when an email target exists, so a
            // record with only a mobile target never reaches the mail path.
            if (sendToEmail != "")
            {
                string MessageBody = "";
                MessageBody = OTWB.B(3829645);
                MessageBody = MessageBody + OTWB.B(2951020) + PropertyValuationCode.EntryID.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Create) MessageBody = MessageBody + OTWB.B(2951041) + PropertyValuationCode.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) MessageBody = MessageBody + OTWB.B(2951066) + PropertyValuationCode.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) MessageBody = MessageBody + OTWB.B(2951089) + PropertyValuationCode.UpdatedBy.ToString() + OTWB.B(1490130);
                // Only the entry ID, the action user and the code name go into this message, which
                // is fewer fields than the other record types.
                MessageBody = MessageBody + OTWB.B(3829805) + PropertyValuationCode.PropertyValuationCodeName + OTWB.B(1490130);
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address goes in the first argument, and the third address argument
                // is left empty, where the other senders pass a fixed OTWB.B value.
                await Utils.SendMail(sendToEmail, senderEmail, "", "", MessageBody, OTWB.B(1490557) + strWebsiteNm.ToUpper() + OTWB.B(3829866), true);
            }

            // SMS is checked independently of email, so a record may get both, either one, or
            // neither.
            if (sendToMobile != "")
            {
                // The SMS text uses the client name as returned, without the upper-casing that the
                // mail subject applies.
                await Utils.SendSMS(sendToMobile, OTWB.B(3829911) + strWebsiteNm + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        #endregion

    }
}
