/*
 * Builds and sends change notifications for LucBuildingAttachmentType, LucCharge, LucPayments and
 * LucRate records, and holds per-record validation hooks. Each Send...Notifications method turns
 * one record and the CRUD action into a message body by appending one line per field, adding
 * optional fields only when they hold a value, then passes the body to Utils.SendMail. The
 * attachment-type, charge and rate notifiers first ask Utils.GetEmailSmsAddress for the recipients
 * of that table and entry, and also send an SMS when a phone number comes back. The payments
 * notifier mails a fixed recipient instead and sends no SMS. Among the Validate methods, only the
 * charge validator does real work, by checking the customer, and the marital-profile validator
 * always throws.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Looks up the email and phone for this table and entry. When an address comes back, it
        /// builds and sends a body holding the record's ID, the acting user, its name and its
        /// IsRequired flag.
        /// </summary>
        private async Task SendLucBuildingAttachmentTypeNotifications(LucBuildingAttachmentType _LucBuildingAttachmentType, Utils.CrudAction _FormToolAction)
        {
            // send emails and sms - start
            var _ClientName = Utils.GetClientName();
            var _Email = "";
            var _Phoneno = "";
            (_Email, _Phoneno) = await Utils.GetEmailSmsAddress(_LucBuildingAttachmentType._TableName, _LucBuildingAttachmentType.EntryID, _Email, _Phoneno);
            if (_Email != "")
            {
                var _HtmlMsg = "";
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                // Assignment rather than append starts the body from a fixed opening piece. Every
                // line after it appends a prefix, a value and the same closing piece
                // OTWB.B(1490130).
                _HtmlMsg = OTWB.B(3677933);
                _HtmlMsg += OTWB.B(2951020) + _LucBuildingAttachmentType.EntryID.ToString() + OTWB.B(1490130);
                // Action is a single value, so at most one of these three lines is added. Create
                // shows CreatedBy, Edit and Delete show UpdatedBy, and any other action adds none.
                // For example, an Edit by user 42 adds only the UpdatedBy line, carrying 42.
                if (_FormToolAction == Utils.CrudAction.Create) _HtmlMsg += OTWB.B(2951041) + _LucBuildingAttachmentType.CreatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Edit) _HtmlMsg += OTWB.B(2951066) + _LucBuildingAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Delete) _HtmlMsg += OTWB.B(2951089) + _LucBuildingAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3678103) + _LucBuildingAttachmentType.LucBuildingAttachmentTypeName + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(2955534) + _LucBuildingAttachmentType.IsRequired.ToString() + OTWB.B(1490130);

                // The current user's email is fetched inline as the second argument. The last
                // string combines the client name in upper case with a piece specific to this
                // record type.
                await Utils.SendMail(_Email, await CommonBusinessLogic.GetUserEmail(), "", "", _HtmlMsg, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3678174), true);
                _HtmlMsg = null;
            }
            // The SMS check does not depend on the email branch, so a record with only a phone
            // number still gets a text.
            if (_Phoneno != "")
            {
                // The text carries only the client name between two fixed pieces, with none of the
                // record's fields, and here the name is not upper-cased.
                await Utils.SendSMS(_Phoneno, OTWB.B(3678227) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
            // send emails and sms - stop
        }





        /// <summary>
        /// The Create, Edit and Delete branches contribute nothing, so every action reaches the
        /// customer check on CustomerOccupantFK. If ValidateCustomer throws, the exception surfaces
        /// through this method's returned task.
        /// </summary>
        private async Task ValidateLucCharge(LucCharge _LucCharge, Utils.CrudAction _FormToolAction)
        {
            // Business Validations - Start
            if (_FormToolAction == Utils.CrudAction.Create)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Edit)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Delete)
            {
            }
            // Buyer(Customer or Occupant) Validation
            await CommonBusinessLogic.ValidateCustomer(_LucCharge.CustomerOccupantFK);

            // Business Validations - End
        }





        /// <summary>
        /// Uses the same lookup, email and SMS flow as the attachment-type notifier. The body
        /// carries the charge's building, area, occupant, dates, bill link and SysRef.
        /// </summary>
        private async Task SendLucChargeNotifications(LucCharge _LucCharge, Utils.CrudAction _FormToolAction, string _SMSMobileNos = "", bool _MobileSMS = false)
        {
            // send emails and sms - start
            var _ClientName = Utils.GetClientName();
            var _Email = "";
            var _Phoneno = "";
            (_Email, _Phoneno) = await Utils.GetEmailSmsAddress(_LucCharge._TableName, _LucCharge.EntryID, _Email, _Phoneno);
            if (_Email != "")
            {
                var _HtmlMsg = "";
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                _HtmlMsg = OTWB.B(3678336);
                _HtmlMsg += OTWB.B(2951020) + _LucCharge.EntryID.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Create) _HtmlMsg += OTWB.B(2951041) + _LucCharge.CreatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Edit) _HtmlMsg += OTWB.B(2951066) + _LucCharge.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Delete) _HtmlMsg += OTWB.B(2951089) + _LucCharge.UpdatedBy.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3678470) + _LucCharge.LucBuildingFK.ToString() + OTWB.B(1490130);
                // Nullable fields (the area here, and EndDate, BillDetailsFK and SysRef below) add
                // their line only when set. So a charge with no end date and no bill yields a body
                // without those two lines.
                if (_LucCharge.SquareMeterAreaOccupied != null) _HtmlMsg += OTWB.B(3678499) + _LucCharge.SquareMeterAreaOccupied.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3678556) + _LucCharge.OccupantFK.ToString() + OTWB.B(1490130);
                // StartDate is always written and shares the format string OTWB.B(2953735) with
                // EndDate, so both dates render alike.
                _HtmlMsg += OTWB.B(2956435) + _LucCharge.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_LucCharge.EndDate != null) _HtmlMsg += OTWB.B(2956460) + _LucCharge.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Value is read only after the null test, because reading .Value on an empty
                // nullable throws InvalidOperationException.
                if (_LucCharge.BillDetailsFK != null) _HtmlMsg += OTWB.B(2969724) + _LucCharge.BillDetailsFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_LucCharge.SysRef != null) _HtmlMsg += OTWB.B(2951187) + _LucCharge.SysRef + OTWB.B(1490130);

                await Utils.SendMail(_Email, await CommonBusinessLogic.GetUserEmail(), "", "", _HtmlMsg, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3678577), true);
                _HtmlMsg = null;
            }
            if (_Phoneno != "")
            {
                await Utils.SendSMS(_Phoneno, OTWB.B(3678598) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
            // send emails and sms - stop
        }





        /// <summary>
        /// Completes with no effect for every action, since each branch is empty and nothing is
        /// awaited.
        /// </summary>
        private async Task ValidateLucPayments(LucPayments _LucPayments, Utils.CrudAction _FormToolAction)
        {
            if (_FormToolAction == Utils.CrudAction.Create)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Edit)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Delete)
            {
            }
        }







        /// <summary>
        /// Unlike the other notifiers, there is no address lookup and no SMS. The body is always
        /// built and always mailed to OTWB.B(2953133), with another OTWB.B value in the third
        /// argument.
        /// </summary>
        private async Task SendLucPaymentsNotifications(LucPayments _LucPayments, Utils.CrudAction _FormToolAction, string _SMSMobileNos = "", bool _MobileSMS = false)
        {
            var _HtmlMsg = "";
            if (_FormToolAction == Utils.CrudAction.Create)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Edit)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Delete)
            {
            }
            _HtmlMsg = OTWB.B(3678671);
            _HtmlMsg += OTWB.B(2951020) + _LucPayments.EntryID.ToString() + OTWB.B(1490130);
            if (_FormToolAction == Utils.CrudAction.Create) _HtmlMsg += OTWB.B(2951041) + _LucPayments.CreatedBy.ToString() + OTWB.B(1490130);
            if (_FormToolAction == Utils.CrudAction.Edit) _HtmlMsg += OTWB.B(2951066) + _LucPayments.UpdatedBy.ToString() + OTWB.B(1490130);
            if (_FormToolAction == Utils.CrudAction.Delete) _HtmlMsg += OTWB.B(2951089) + _LucPayments.UpdatedBy.ToString() + OTWB.B(1490130);
            // LucBillingFK, TransDate, BankAccountFK, Amount and PaymentRef are written
            // unconditionally. PaymentRef is concatenated directly, so a null there adds an empty
            // value rather than failing.
            _HtmlMsg += OTWB.B(3678809) + _LucPayments.LucBillingFK.ToString() + OTWB.B(1490130);
            _HtmlMsg += OTWB.B(2952318) + _LucPayments.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            if (_LucPayments.ValueDate != null) _HtmlMsg += OTWB.B(2969197) + _LucPayments.ValueDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            _HtmlMsg += OTWB.B(2963864) + _LucPayments.BankAccountFK.ToString() + OTWB.B(1490130);
            // Amount uses the same format string as BillDetailsFK in the charge body.
            _HtmlMsg += OTWB.B(2953101) + _LucPayments.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
            _HtmlMsg += OTWB.B(2983254) + _LucPayments.PaymentRef + OTWB.B(1490130);
            if (_LucPayments.ReceiptRef != null) _HtmlMsg += OTWB.B(3525342) + _LucPayments.ReceiptRef + OTWB.B(1490130);
            if (_LucPayments.CurrencyFK != null) _HtmlMsg += OTWB.B(2961605) + _LucPayments.CurrencyFK.ToString() + OTWB.B(1490130);
            if (_LucPayments.PaidBy != null) _HtmlMsg += OTWB.B(3016366) + _LucPayments.PaidBy.ToString() + OTWB.B(1490130);
            if (_LucPayments.SysRef != null) _HtmlMsg += OTWB.B(2951187) + _LucPayments.SysRef + OTWB.B(1490130);
            // The client name and user email are read only after the body is complete, and neither
            // affects the body.
            var _ClientName = Utils.GetClientName();
            var AuthUserEmail = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(OTWB.B(2953133), AuthUserEmail, OTWB.B(2953162), "", _HtmlMsg, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3678836), true);
        }







        /// <summary>
        /// Like ValidateLucPayments, this returns a completed task without checking anything,
        /// whatever the action.
        /// </summary>
        private async Task ValidateLucRate(LucRate _LucRate, Utils.CrudAction _FormToolAction)
        {
            if (_FormToolAction == Utils.CrudAction.Create)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Edit)
            {
            }
            if (_FormToolAction == Utils.CrudAction.Delete)
            {
            }
        }






        /// <summary>
        /// Rate notifications add street, property usage, rate per square meter and the start and
        /// end dates, using the same recipient lookup and SMS step as the charge notifier.
        /// </summary>
        private async Task SendLucRateNotifications(LucRate _LucRate, Utils.CrudAction _FormToolAction, string _SMSMobileNos = "", bool _MobileSMS = false)
        {
            // send emails and sms - start
            var _ClientName = Utils.GetClientName();
            var _Email = "";
            var _Phoneno = "";
            (_Email, _Phoneno) = await Utils.GetEmailSmsAddress(_LucRate._TableName, _LucRate.EntryID, _Email, _Phoneno);
            if (_Email != "")
            {
                var _HtmlMsg = "";
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                if (_FormToolAction == Utils.CrudAction.Create)
                {
                }
                _HtmlMsg = OTWB.B(3678861);
                _HtmlMsg += OTWB.B(2951020) + _LucRate.EntryID.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Create) _HtmlMsg += OTWB.B(2951041) + _LucRate.CreatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Edit) _HtmlMsg += OTWB.B(2951066) + _LucRate.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_FormToolAction == Utils.CrudAction.Delete) _HtmlMsg += OTWB.B(2951089) + _LucRate.UpdatedBy.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3376872) + _LucRate.AddressStreetFk.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3221368) + _LucRate.PropertyUsageFK.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(3678991) + _LucRate.RatePerSquareMeter.ToString() + OTWB.B(1490130);
                _HtmlMsg += OTWB.B(2956435) + _LucRate.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_LucRate.EndDate != null) _HtmlMsg += OTWB.B(2956460) + _LucRate.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Assumes FrequencyFrequencyFK is loaded whenever FrequencyFK has a value. The
                // line shows the key and the related FrequencyName separated by OTWB.B(9524), and
                // a null related object would throw NullReferenceException here.
                if (_LucRate.FrequencyFK != null) _HtmlMsg += OTWB.B(2956412) + _LucRate.FrequencyFK.ToString() + OTWB.B(9524) + _LucRate.FrequencyFrequencyFK.FrequencyName + OTWB.B(1490130);
                if (_LucRate.SysRef != null) _HtmlMsg += OTWB.B(2951187) + _LucRate.SysRef + OTWB.B(1490130);

                await Utils.SendMail(_Email, await CommonBusinessLogic.GetUserEmail(), "", "", _HtmlMsg, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3679038), true);
                _HtmlMsg = null;
            }
            if (_Phoneno != "")
            {
                await Utils.SendSMS(_Phoneno, OTWB.B(3679055) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
            // send emails and sms - stop
        }










        private async Task ValidateMaritalProfile(MaritalProfile _MaritalProfile, Utils.CrudAction _FormToolAction)
        {
            // Because the method is async, the exception does not escape the call itself but
            // faults the returned task, so every caller sees it when awaiting.
            throw new Exception(OTWB.B(185439));
        }
    }
}
