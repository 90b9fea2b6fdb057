/*
 * Holds the per-record hooks of the shared BusinessLogic partial class for tax transaction types,
 * VAT collections and corporate and noncorporate duplicate records. The ValiDField and
 * ValidateStructure overloads pass each customer reference of a record to
 * CommonBusinessLogic.ValidateCustomer, one call after another. The SendMessageNotification
 * overloads ask Utils.GetEmailSmsAddress for an email address and a mobile number tied to the
 * record's table and entry. They then mail a subject-line summary of the change and text a short
 * fixed message, each only when its address came back non-empty. Which hook runs is chosen by
 * overload resolution on the record type passed in.
 */
using System;
using System.Web;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.Entity;
using System.Net.Mail;
using System.Web.Security;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task Datam(TaxTransType _TaxTransType, Utils.CrudAction _Action)
        {
            if (_Action == Utils.CrudAction.Create)
            { }

            if (_Action == Utils.CrudAction.Edit)
            {}

            if (_Action == Utils.CrudAction.Delete) 
            {}
        }

        /// <summary>
        /// Sends an email, not an SMS, saying that a new TaxTransType entry needs authorization.
        /// The subject upper-cases the table name, so a table named vat gives "New VAT Requires
        /// Authorization". The body is the client name in capitals followed by a fixed sentence.
        /// The action value does not change the mail.
        /// </summary>
        public async static Task SendSerializedSms(TaxTransType _TaxTransType, Utils.CrudAction _Action, string _MessageBody, bool _isCreatedOnlineOrIntegration)
        {
            string _EmailSubject = "New " + _TaxTransType._TableName.ToUpper() + " Requires Authorization";
            string _ClientName = Utils.GetClientName();

            // The current user's address is fetched before sending and goes in the second SendMail
            // argument, the same position the notification overloads use for it.
            string _LogicalUserEmailsAddress = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail("notifications@erp.example", _LogicalUserEmailsAddress, "system@erp.example", "", _EmailSubject, _ClientName.ToUpper() + " ERP System Automatic Message Notification.", true, "SMS Alert Notify");

            return;
        }

        /// <summary>
        /// Checks the two customer references of a VAT collection.
        /// </summary>
        public async static Task ValiDField(VatCollection _VatCollection, Utils.CrudAction _Action)
        {
            if (_Action == Utils.CrudAction.Create)
            {}

            if (_Action == Utils.CrudAction.Edit) 
            {}

            if (_Action == Utils.CrudAction.Delete) 
            {}

            // These calls sit after the action checks, so they run for create, edit and delete
            // alike. The customer collected by is validated first; if that call throws, the second
            // one never starts.
            await CommonBusinessLogic.ValidateCustomer(_VatCollection.CustomerCollectedBy);
            await CommonBusinessLogic.ValidateCustomer(_VatCollection.CustomerCollectedFrom);
        }


        /// <summary>
        /// Notifies about a VAT collection change only when the entry came from online capture or
        /// integration. With the default false, nothing is looked up or sent. Unlike the
        /// duplicate-record overloads, this flag gates the whole method.
        /// </summary>
        public async static Task SendMessageNotification(VatCollection _VatCollection, Utils.CrudAction _Action, string _MessageBody = "",  bool _isCreatedOnlineOrIntegration = false)
        {
            string _ClientName = Utils.GetClientName();

            if (_isCreatedOnlineOrIntegration == true)
            {
                // Both targets start empty and are replaced by the pair returned for this table
                // and entry. A channel whose value is still empty is skipped below.
                string _EmailAddress = "";
                string _Msisdn = "";
                (_EmailAddress, _Msisdn) = await Utils.GetEmailSmsAddress(_VatCollection._TableName, _VatCollection.EntryID, _EmailAddress, _Msisdn);

                if (_EmailAddress != "")
                {
                    // For table VatCollection and entry 42, the subject begins "New Entry for the
                    // Table VatCollection. Entry ID is 42.". A Create by user 7 then adds "
                    // Created By 7.", followed by the two customer lines.
                    string _EmailSubject = "New Entry for the Table " + _VatCollection._TableName;
                    _EmailSubject = _EmailSubject + ". Entry ID is " + _VatCollection.EntryID.ToString() + ".";

                    // At most one action suffix applies. Edit and delete both report UpdatedBy,
                    // and any other action adds no actor at all.
                    if (_Action == Utils.CrudAction.Create) _EmailSubject = _EmailSubject + " Created By " + _VatCollection.CreatedBy.ToString() + ".";
                    if (_Action == Utils.CrudAction.Edit) _EmailSubject = _EmailSubject + " Updated By " + _VatCollection.UpdatedBy.ToString() + ".";
                    if (_Action == Utils.CrudAction.Delete) _EmailSubject = _EmailSubject + " Deleted By " + _VatCollection.UpdatedBy.ToString() + ".";

                    _EmailSubject = _EmailSubject + " Customer Collected By is " + _VatCollection.CustomerCollectedBy.ToString() + ".";
                    _EmailSubject = _EmailSubject + " Customer Collected From is " + _VatCollection.CustomerCollectedFrom.ToString() + ".";
                    // The system reference is appended only when SysRef is not null.
                    if (_VatCollection.SysRef != null) _EmailSubject = _EmailSubject + " System Reference is " + _VatCollection.SysRef + ".";
                    string _EmailTo = _EmailAddress;
                    string _LogicalUserEmailsAddress = await CommonBusinessLogic.GetUserEmail();
                    string _EmailSettings_SuperSystemEmail = "";
                    string _EmailSettings_SuperSystemEmailPassword = "";
                    // The whole change summary travels in the subject line. The body carries only
                    // the upper-cased client name and a fixed sentence.
                    await Utils.SendMail(_EmailTo, _LogicalUserEmailsAddress, _EmailSettings_SuperSystemEmail, _EmailSettings_SuperSystemEmailPassword, _EmailSubject, _ClientName.ToUpper() + " ERP System Automatic Message Notification.", true, "ERP Notification");

                    _EmailTo = null;
                    _LogicalUserEmailsAddress = null;
                    _EmailSettings_SuperSystemEmailPassword = null;
                    _EmailSubject = null;
                }

                // The SMS is independent of the email, so a record with only a mobile number still
                // gets a text. The text never includes the entry details, only the client name.
                if (_Msisdn != "") 
                {
                    await Utils.SendSMS(_Msisdn, "New Entry for " + _ClientName + ". Please Review.", "", "9421", "", "");
                }
            }

            return;
        }

        /// <summary>
        /// Validates the duplicated corporate reference and then the corrected one. Both calls run
        /// for every action, and a throw from the first stops the second.
        /// </summary>
        public async static Task ValidateStructure(DuplicatedCorporate _DuplicatedCorporate, Utils.CrudAction _Action)
        {
            if (_Action == Utils.CrudAction.Create)
            {}

            if (_Action == Utils.CrudAction.Edit)
            {}

            if (_Action == Utils.CrudAction.Delete)
            {}

            await CommonBusinessLogic.ValidateCustomer(_DuplicatedCorporate.CorporateDuplicatedCorporateNameFK);
            await CommonBusinessLogic.ValidateCustomer(_DuplicatedCorporate.CorporateCorrectedCorporateNameFK);
        }

        /// <summary>
        /// Same check for noncorporate duplicates, but in the opposite order: the corrected
        /// reference is validated before the duplicated one, so a failure there surfaces first.
        /// </summary>
        public async static Task ValidateStructure(DuplicatedNoncorporate _DuplicatedNoncorporate, Utils.CrudAction _Action)
        {
            if (_Action == Utils.CrudAction.Create)
            { }

            if (_Action == Utils.CrudAction.Edit)
            { }

            if (_Action == Utils.CrudAction.Delete)
            { }

            await CommonBusinessLogic.ValidateCustomer(_DuplicatedNoncorporate.NoncorporateCorrectedNoncorporateNameFK);
            await CommonBusinessLogic.ValidateCustomer(_DuplicatedNoncorporate.NoncorporateDuplicatedNoncorporateNameFK);
        }

        /// <summary>
        /// Builds the same kind of notification as the VAT overload, but it always looks up
        /// addresses; neither the online/integration flag nor the message body changes what is
        /// sent.
        /// </summary>
        public async static Task SendMessageNotification(DuplicatedCorporate _DuplicatedCorporate, Utils.CrudAction _Action, string _MessageBody = "", bool _isCreatedOnlineOrIntegration = false)
        {
            string _ClientName = Utils.GetClientName();

            string _EmailAddress = "";
            string _Msisdn = "";
            (_EmailAddress, _Msisdn) = await Utils.GetEmailSmsAddress(_DuplicatedCorporate._TableName, _DuplicatedCorporate.EntryID, _EmailAddress, _Msisdn);

            if (_EmailAddress != "")
            {
                string _EmailSubject = "New Entry for the Table " + _DuplicatedCorporate._TableName;
                _EmailSubject = _EmailSubject + ". Entry ID is " + _DuplicatedCorporate.EntryID.ToString() + ".";

                if (_Action == Utils.CrudAction.Create) _EmailSubject = _EmailSubject + " Created By " + _DuplicatedCorporate.CreatedBy.ToString() + ".";
                if (_Action == Utils.CrudAction.Edit) _EmailSubject = _EmailSubject + " Updated By " + _DuplicatedCorporate.UpdatedBy.ToString() + ".";
                if (_Action == Utils.CrudAction.Delete) _EmailSubject = _EmailSubject + " Deleted By " + _DuplicatedCorporate.UpdatedBy.ToString() + ".";

                // The subject names the duplicated and corrected corporate keys in place of the
                // customer references. For keys 15 and 9, it gains " Corporate Duplicated Name is
                // 15. Corporate Corrected Name is 9.".
                _EmailSubject = _EmailSubject + " Corporate Duplicated Name is " + _DuplicatedCorporate.DuplicatedCorporateNameFK.ToString() + ".";
                _EmailSubject = _EmailSubject + " Corporate Corrected Name is " + _DuplicatedCorporate.CorrectedCorporateNameFK.ToString() + ".";
                if (_DuplicatedCorporate.SysRef != null) _EmailSubject = _EmailSubject + " System Reference is " + _DuplicatedCorporate.SysRef + ".";
                string _EmailTo = _EmailAddress;
                string _LogicalUserEmailsAddress = await CommonBusinessLogic.GetUserEmail();
                string _EmailSettings_SuperSystemEmail = "";
                string _EmailSettings_SuperSystemEmailPassword = "";
                await Utils.SendMail(_EmailTo, _LogicalUserEmailsAddress, _EmailSettings_SuperSystemEmail, _EmailSettings_SuperSystemEmailPassword, _EmailSubject, _ClientName.ToUpper() + " ERP System Automatic Message Notification.", true, "ERP Notification");

                _EmailTo = null;
                _LogicalUserEmailsAddress = null;
                _EmailSettings_SuperSystemEmailPassword = null;
                _EmailSubject = null;
            }

            // The text goes out whenever a mobile number was found, whether or not an email
            // address was.
            if (_Msisdn != "")
            {
                await Utils.SendSMS(_Msisdn, "New Entry for " + _ClientName + ". Please Review.", "", "9421", "", "");
            }

            return;
        }

        /// <summary>
        /// Noncorporate counterpart of the corporate notification. It differs only in the record
        /// type and in the labels of the two name keys in the subject.
        /// </summary>
        public async static Task SendMessageNotification(DuplicatedNoncorporate _DuplicatedNoncorporate, Utils.CrudAction _Action, string _MessageBody = "", bool _isCreatedOnlineOrIntegration = false)
        {
            string _ClientName = Utils.GetClientName();

            string _EmailAddress = "";
            string _Msisdn = "";
            (_EmailAddress, _Msisdn) = await Utils.GetEmailSmsAddress(_DuplicatedNoncorporate._TableName, _DuplicatedNoncorporate.EntryID, _EmailAddress, _Msisdn);

            if (_EmailAddress != "")
            {
                string _EmailSubject = "New Entry for the Table " + _DuplicatedNoncorporate._TableName;
                _EmailSubject = _EmailSubject + ". Entry ID is " + _DuplicatedNoncorporate.EntryID.ToString() + ".";

                // As in the other overloads, delete reads UpdatedBy, so the subject shows the last
                // updater as the deleter.
                if (_Action == Utils.CrudAction.Create) _EmailSubject = _EmailSubject + " Created By " + _DuplicatedNoncorporate.CreatedBy.ToString() + ".";
                if (_Action == Utils.CrudAction.Edit) _EmailSubject = _EmailSubject + " Updated By " + _DuplicatedNoncorporate.UpdatedBy.ToString() + ".";
                if (_Action == Utils.CrudAction.Delete) _EmailSubject = _EmailSubject + " Deleted By " + _DuplicatedNoncorporate.UpdatedBy.ToString() + ".";

                _EmailSubject = _EmailSubject + " Noncorporate Duplicated Name is " + _DuplicatedNoncorporate.DuplicatedNoncorporateNameFK.ToString() + ".";
                _EmailSubject = _EmailSubject + " Noncorporate Corrected Name is " + _DuplicatedNoncorporate.CorrectedNoncorporateNameFK.ToString() + ".";
                if (_DuplicatedNoncorporate.SysRef != null) _EmailSubject = _EmailSubject + " System Reference is " + _DuplicatedNoncorporate.SysRef + ".";
                string _EmailTo = _EmailAddress;
                string _LogicalUserEmailsAddress = await CommonBusinessLogic.GetUserEmail();
                string _EmailSettings_SuperSystemEmail = "";
                string _EmailSettings_SuperSystemEmailPassword = "";
                await Utils.SendMail(_EmailTo, _LogicalUserEmailsAddress, _EmailSettings_SuperSystemEmail, _EmailSettings_SuperSystemEmailPassword, _EmailSubject, _ClientName.ToUpper() + " ERP System Automatic Message Notification.", true, "ERP Notification");

                _EmailTo = null;
                _LogicalUserEmailsAddress = null;
                _EmailSettings_SuperSystemEmailPassword = null;
                _EmailSubject = null;
            }

            // The same fixed review text is sent as for the other record types, so the recipient
            // cannot tell from the SMS which table changed.
            if (_Msisdn != "")
            {
                await Utils.SendSMS(_Msisdn, "New Entry for " + _ClientName + ". Please Review.", "", "9421", "", "");
            }

            return;
        }
    }
}
