/*
 * Builds and sends change notices for saved WsSynenexCppMerchant, WsSynenexCppTrans and
 * WsSynenexBvn records. Each method passes the record's table name and EntryID to
 * Utils.GetEmailSmsAddress, which returns an email address and an SMS address. If the email
 * address is not empty, the method mails an HTML body that lists the record's fields. If the SMS
 * address is not empty, it sends a short fixed text. The mail is awaited before the SMS, so an
 * exception while mailing propagates and the SMS is not sent. The address passed as SendMail's
 * second argument comes from CommonBusinessLogic.GetUserEmail, fetched just before each mail.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region CRUD Code
    public partial class BusinessLogic
    {
        #region Crud Action Methods
        
        //CRUD
        public async Task NotifyWsSynenexCppMerchantCrud(WsSynenexCppMerchant _ClassObject, Utils.CrudAction _Action, string _UserSignOn = "", bool _ForceGB = false)
        {
            // The client name is upper-cased in the mail's sixth argument and used as written in
            // the SMS text.
            string _ClientName = Utils.GetClientName();
            // Both values start empty and are replaced by the lookup; an empty string returned for
            // either one skips that channel below.
            string _ClientEmail = "";
            string _ClientGSM = "";
            (_ClientEmail, _ClientGSM) = await Utils.GetEmailSmsAddress(_ClassObject._TableName, _ClassObject.EntryID, _ClientEmail, _ClientGSM);
            // The test compares only against the empty string, so any other returned value,
            // including null, leads into the mail branch.
            if (_ClientEmail != "")
            {
                // Lines are joined with <br> tags, so the body is meant for HTML display. The
                // header ends with W and the EntryID, so EntryID 57 gives ": W57".
                string _Msg = "EF: Listed below are the new and old ids for WsSynenexCppMerchant" + ": W" + _ClassObject.EntryID;

                // At most one audit line is added, chosen by _Action, and any other action value
                // adds none. Edit and Delete both report UpdatedBy.
                if (_Action == Utils.CrudAction.Create)
                    _Msg += "<br>CreatedBy: " + _ClassObject.CreatedBy;

                if (_Action == Utils.CrudAction.Edit)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                if (_Action == Utils.CrudAction.Delete)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                // Fields without a null check are always listed. A null string concatenates as
                // empty, so such a field appears with a blank value rather than being left out.
                _Msg += "<br>wsSynenexCppApiFK: " + _ClassObject.WsSynenexCppApiFK;
                _Msg += "<br>MerchantName: " + _ClassObject.MerchantName;
                _Msg += "<br>BatchId: " + _ClassObject.BatchId;
                _Msg += "<br>MerchantID: " + _ClassObject.MerchantID;
                // The password value is never written into the message. A masked line only shows
                // that one is set, and nothing appears when it is null.
                if (_ClassObject.MerchantPassword != null)
                    _Msg += "<br>MerchantPassword: ********";

                _Msg += "<br>SenderFK: " + _ClassObject.SenderFK;
                // Optional fields are appended only when they are non-null, so the email leaves
                // them out entirely instead of showing a blank.
                if (_ClassObject.GwayName != null)
                    _Msg += "<br>GwayName: " + _ClassObject.GwayName;

                _Msg += "<br>IsGwayFirst: " + _ClassObject.IsGwayFirst;
                if (_ClassObject.IcePaymentFK != null)
                    _Msg += "<br>IcePaymentFK: " + _ClassObject.IcePaymentFK;

                if (_ClassObject.DateConfirmed != null)
                    _Msg += "<br>DateConfirmed: " + _ClassObject.DateConfirmed.Value.ToString("d");

                if (_ClassObject.CustomerMandateFK != null)
                    _Msg += "<br>CustomerMandateFK: " + _ClassObject.CustomerMandateFK;

                if (_ClassObject.SysRef != null)
                    _Msg += "<br>SysRef: " + _ClassObject.SysRef;

                // _Subject holds the looked-up email address and is passed as SendMail's first
                // argument; the NoReply text built from the client name is the sixth argument.
                string _Subject = _ClientEmail;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Subject, _UserEmail, "", "", _Msg, "NoReply: " + _ClientName.ToUpper() + " admin is notified", true);
            }
            
            if (_ClientGSM != "")
            {

                // The SMS text is the same for every action and carries no record data, only the
                // client name.
                string _Msg = "NoReply: on " + _ClientName + ", a record has been saved";
                await Utils.SendSMS(_ClientGSM, _Msg, "", "alerts");
            }
        }

        //CRUD
        public async Task NotifyWsSynenexCppTransCrud(WsSynenexCppTrans _ClassObject, Utils.CrudAction _Action, string _UserSignOn = "", bool _ForceGB = false)
        {
            string _ClientName = Utils.GetClientName();
            string _ClientEmail = "";
            string _ClientGSM = "";
            (_ClientEmail, _ClientGSM) = await Utils.GetEmailSmsAddress(_ClassObject._TableName, _ClassObject.EntryID, _ClientEmail, _ClientGSM);
            if (_ClientEmail != "")
            {
                string _Msg = "EF: Listed below are the new and old ids for WsSynenexCppTrans" + ": W" + _ClassObject.EntryID;

                if (_Action == Utils.CrudAction.Create)
                    _Msg += "<br>CreatedBy: " + _ClassObject.CreatedBy;

                if (_Action == Utils.CrudAction.Edit)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                if (_Action == Utils.CrudAction.Delete)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                _Msg += "<br>wsSynenexCppMerchantFK: " + _ClassObject.WsSynenexCppMerchantFK;
                _Msg += "<br>PayingCustomerFK: " + _ClassObject.PayingCustomerFK;
                _Msg += "<br>TransRef: " + _ClassObject.TransRef;
                _Msg += "<br>TransAmount: " + _ClassObject.TransAmount;
                // CurrencyName is read through CurrencyCurrencyFK, so that related object must be
                // populated. If it is null, this line throws and neither the mail nor the SMS goes
                // out.
                _Msg += "<br>CurrencyFK: " + _ClassObject.CurrencyFK + " " + _ClassObject.CurrencyCurrencyFK.CurrencyName;
                // TransDate is always listed in short-date form. LastStatusCheckDate is printed
                // only when it has a value.
                _Msg += "<br>TransDate: " + _ClassObject.TransDate.ToString("d");
                if (_ClassObject.PaymentMethodFK != null)
                    _Msg += "<br>PaymentMethodFK: " + _ClassObject.PaymentMethodFK;

                if (_ClassObject.PaymentStatus != null)
                    _Msg += "<br>PaymentStatus: " + _ClassObject.PaymentStatus;

                if (_ClassObject.LastStatusCheckDate != null)
                    _Msg += "<br>LastStatusCheckDate: " + _ClassObject.LastStatusCheckDate.Value.ToString("d");

                if (_ClassObject.Narration != null)
                    _Msg += "<br>Narration: " + _ClassObject.Narration;

                if (_ClassObject.Display != null)
                    _Msg += "<br>Display: " + _ClassObject.Display;

                if (_ClassObject.PaymentStatusRef != null)
                    _Msg += "<br>PaymentStatusRef: " + _ClassObject.PaymentStatusRef;

                if (_ClassObject.ResponseDescription != null)
                    _Msg += "<br>ResponseDescription: " + _ClassObject.ResponseDescription;

                if (_ClassObject.ResponseCode != null)
                    _Msg += "<br>ResponseCode: " + _ClassObject.ResponseCode;

                if (_ClassObject.SysRef != null)
                    _Msg += "<br>SysRef: " + _ClassObject.SysRef;

                string _Subject = _ClientEmail;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Subject, _UserEmail, "", "", _Msg, "NoReply: " + _ClientName.ToUpper() + " admin is notified", true);
            }
            
            if (_ClientGSM != "")
            {

                string _Msg = "NoReply: on " + _ClientName + ", a record has been saved";
                await Utils.SendSMS(_ClientGSM, _Msg, "", "alerts");
            }
        }

        //CRUD
        public async Task NotifyWsSynenexBvnCrud(WsSynenexBvn _ClassObject, Utils.CrudAction _Action, string _UserSignOn = "", bool _ForceGB = false)
        {
            string _ClientName = Utils.GetClientName();
            string _ClientEmail = "";
            string _ClientGSM = "";
            (_ClientEmail, _ClientGSM) = await Utils.GetEmailSmsAddress(_ClassObject._TableName, _ClassObject.EntryID, _ClientEmail, _ClientGSM);
            if (_ClientEmail != "")
            {
                string _Msg = "EF: Listed below are the new and old ids for WsSynenexBvn" + ": W" + _ClassObject.EntryID;

                if (_Action == Utils.CrudAction.Create)
                    _Msg += "<br>CreatedBy: " + _ClassObject.CreatedBy;

                if (_Action == Utils.CrudAction.Edit)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                if (_Action == Utils.CrudAction.Delete)
                    _Msg += "<br>UpdatedBy: " + _ClassObject.UpdatedBy;

                _Msg += "<br>WsNibssppApiFK: " + _ClassObject.WsNibssppApiFK;
                _Msg += "<br>ClientId: " + _ClassObject.ClientId;
                // Bvn is optional and listed only when set. Surname, Firstname, Phonenumber, Sex
                // and HomeAddress are always listed, blank if null.
                if (_ClassObject.Bvn != null)
                    _Msg += "<br>Bvn: " + _ClassObject.Bvn;

                _Msg += "<br>Surname: " + _ClassObject.Surname;
                _Msg += "<br>Firstname: " + _ClassObject.Firstname;
                if (_ClassObject.Othernames != null)
                    _Msg += "<br>Othernames: " + _ClassObject.Othernames;

                _Msg += "<br>Phonenumber: " + _ClassObject.Phonenumber;
                // Birthdate is read without a null check and always printed with the culture's
                // short date pattern.
                _Msg += "<br>Birthdate: " + _ClassObject.Birthdate.ToString("d");
                _Msg += "<br>Sex: " + _ClassObject.Sex;
                _Msg += "<br>HomeAddress: " + _ClassObject.HomeAddress;
                if (_ClassObject.Status != null)
                    _Msg += "<br>Status: " + _ClassObject.Status;

                if (_ClassObject.Reason != null)
                    _Msg += "<br>Reason: " + _ClassObject.Reason;

                if (_ClassObject.NoncorporateFK != null)
                    _Msg += "<br>NoncorporateFK: " + _ClassObject.NoncorporateFK;

                if (_ClassObject.SysRef != null)
                    _Msg += "<br>SysRef: " + _ClassObject.SysRef;

                string _Subject = _ClientEmail;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Subject, _UserEmail, "", "", _Msg, "NoReply: " + _ClientName.ToUpper() + " admin is notified", true);
            }
            
            if (_ClientGSM != "")
            {

                string _Msg = "NoReply: on " + _ClientName + ", a record has been saved";
                await Utils.SendSMS(_ClientGSM, _Msg, "", "alerts");
            }
        }

        //CRUD
        public async Task NotifyRestrictedIpCrud(RestrictedIp _ClassObject, Utils.CrudAction _Action, string _UserSignOn = "", bool _ForceGB = false)
        {
            string _ClientName = Utils.GetClientName();
            string _ClientEmail = "";
            string _ClientGSM = "";



        }
        #endregion Crud Action Methods
    }
    #endregion CRUD Code
}
