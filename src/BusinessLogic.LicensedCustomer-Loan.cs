using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds and sends the e-mail and text notifications for a business record after it is
    /// created, changed or deleted.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes a value for the HTML e-mail body, so that free text such as notes or names
        /// cannot add markup to the message. A null value becomes an empty string, because
        /// Convert.ToString turns null into an empty string.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
        //This code will perform the following:
        //1. Send Email to the address held for the record
        //2. Send SMS to the telephone held for the record
        public async Task OIPB(LicensedCustomer _rLicensedCustomer, Utils.CrudAction _Action)
        {
            // The e-mail is sent only when an address has been found, and the text message only
            // when a phone number has been found. Each check tests for the empty string these
            // locals start with.
            string _ClientName;
            string _EmailAddress, _tel;
            string _body;

            _ClientName = Utils.GetClientName();
            _EmailAddress = "";
            _tel = "";

            //----------------Get Email and Telephone--------------------------

            (_EmailAddress, _tel) = await Utils.GetEmailSmsAddress(_rLicensedCustomer._TableName, _rLicensedCustomer.EntryID, _EmailAddress, _tel);

            //Send Email
            if (_EmailAddress != "")
            {
                //EMAIL

                string _ToSendTo;

                // The body is HTML and uses <BR> tags for line breaks. Each field line starts with
                // <BR> and ends with <BR>, so a blank line separates the fields.
                _body = "<BR><BR>Dear Team Member," +
                        "<BR><BR>A new Outlet has just been created with the following details:";

                _body = _body + "<BR><BR>EntryID: " + _rLicensedCustomer.EntryID.ToString() +
                        "<BR>";

                // Only one of these three lines is added, chosen by the action. Delete reports
                // UpdatedBy, so the deleting user has to be recorded in UpdatedBy before this
                // call.
                if (_Action == Utils.CrudAction.Create)
                    _body = _body + "<BR>Created By: " + _rLicensedCustomer.CreatedBy.ToString() +
                    "<BR>";

                if (_Action == Utils.CrudAction.Edit)
                    _body = _body + "<BR>Updated By: " + _rLicensedCustomer.UpdatedBy.ToString() +
                    "<BR>";

                if (_Action == Utils.CrudAction.Delete)
                    _body = _body + "<BR>Deleted By: " + _rLicensedCustomer.UpdatedBy.ToString() +
                    "<BR>";

                // This reads CustomerCustomerFK without a null check, so the record must come with
                // its customer loaded. The corporate and non-corporate lines are separate checks,
                // so both are printed when both keys are set.
                if (_rLicensedCustomer.CustomerCustomerFK.CorporateFK != null)
                    _body = _body + "<BR>Customer: " + HtmlText(_rLicensedCustomer.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) +
                    "<BR>";

                if (_rLicensedCustomer.CustomerCustomerFK.NoncorporateFK != null)
                    _body = _body + "<BR>Customer: " + HtmlText(_rLicensedCustomer.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) +
                    "<BR>";

                // Numbers, keys and dates are added without HtmlText, because their ToString
                // output holds no user text. Free-text fields, however, go through HtmlText.
                _body = _body + "<BR>Licensed Activity: " + _rLicensedCustomer.LicensedActivityTypeFK.ToString() +
               "<BR>";

                // Optional fields are printed only when they have a value. A null field leaves out
                // the whole line, label included.
                if (_rLicensedCustomer.ActivityLocationFK != null)
                    _body = _body + "<BR>Activity Location: " + _rLicensedCustomer.ActivityLocationFK.Value.ToString("d") +
                "<BR>";

                if (_rLicensedCustomer.LicenseID != null)
                    _body = _body + "<BR>LicenseID: " + HtmlText(_rLicensedCustomer.LicenseID) +
                "<BR>";

                if (_rLicensedCustomer.Notes != null)
                    _body = _body + "<BR>Notes: " + HtmlText(_rLicensedCustomer.Notes) +
                "<BR>";

                if (_rLicensedCustomer.SysRef != null)
                    _body = _body + "<BR>SysRef: " + HtmlText(_rLicensedCustomer.SysRef) +
                "<BR>";

                // "G" is the general date and long time pattern of the current culture, so the
                // text depends on the server's culture. For example, 5 March 2024 at 14:30 prints
                // as 3/5/2024 2:30:00 PM in en-US.
                _body = _body + "<BR>StartDate: " + _rLicensedCustomer.StartDate.ToString("G") +"<BR>";

                if (_rLicensedCustomer.EndDate != null)
                    _body = _body + "<BR>EndDate: " + _rLicensedCustomer.EndDate.Value.ToString("G") + "<BR>";



                _ToSendTo = _EmailAddress;
                // The current user's address is passed to SendMail after the recipient's.
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                //----------------send an email-------------------------------
                await Utils.SendMail(_ToSendTo, _UserEmail, "", "", _body, "Outlet Notification from " + _ClientName.ToUpper() + global::A.OTWB.B(3674460), true, "");

                _ToSendTo = null; _UserEmail = null;

                _body=null;
               
            }

            //SMS
            if (_tel != "")

            {

                //-------------send sms-------------

                await Utils.SendSMS(_tel, "Outlet Notification from " + _ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");

            }

        }

        //This code will perform the following:
        //1. Send Email to the address held for the record
        //2. Send SMS to the telephone held for the record
        public async Task UIPB(LinkBook _rLinkBook, Utils.CrudAction _Action,string HostName, bool IsTouchPoint)
        {
            // Has the same flow as OIPB, for a LinkBook record. HostName and IsTouchPoint are
            // taken as parameters but are not read in this method.
            string _ClientName;
            string _EmailAddress, _tel;
            string _body;

            _ClientName = Utils.GetClientName();
            _EmailAddress = "";
            _tel = "";

            //----------------Get Email and Telephone--------------------------

            (_EmailAddress, _tel) = await Utils.GetEmailSmsAddress(_rLinkBook._TableName, _rLinkBook.EntryID, _EmailAddress, _tel);

            //Send Email
            if (_EmailAddress != "")
            {
                //----------send to transaction holder------------
                string _ToSendTo, _UserEmail;

                // The labels and the line-break separator come from A.OTWB.B. The same key is used
                // for the same separator after every field.
                _body = global::A.OTWB.B(3674906);

                _body = _body + global::A.OTWB.B(2951020) + _rLinkBook.EntryID.ToString() +
                        global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Create)
                    _body = _body + global::A.OTWB.B(2951041) + _rLinkBook.CreatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Edit)
                    _body = _body + global::A.OTWB.B(2951066) + _rLinkBook.UpdatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Delete)
                    _body = _body + global::A.OTWB.B(2951089) + _rLinkBook.UpdatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(2983181) + _rLinkBook.UserDataFK.ToString() +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3555959) + _rLinkBook.LinkTypeFK.ToString() +
                global::A.OTWB.B(1490130);

                // LinkAddress is always encoded and added, even when it is null, in which case it
                // becomes an empty value.
                _body = _body + global::A.OTWB.B(3555982) + HtmlText(_rLinkBook.LinkAddress) +
                    global::A.OTWB.B(1490130);

                if (_rLinkBook.Notes != null)
                    _body = _body + global::A.OTWB.B(2953118) + HtmlText(_rLinkBook.Notes) +
                    global::A.OTWB.B(1490130);

                // A bool is printed as "True" or "False".
                _body = _body + global::A.OTWB.B(3498774) + _rLinkBook.IsActive.ToString() +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3415684) + _rLinkBook.IsPrimary.ToString() +
                global::A.OTWB.B(1490130);

                if (_rLinkBook.VerificationCode != null)
                    _body = _body + global::A.OTWB.B(3265453) + HtmlText(_rLinkBook.VerificationCode) +
                    global::A.OTWB.B(1490130);

                if (_rLinkBook.DateVerificationCodeSent != null)
                    _body = _body + global::A.OTWB.B(3265492) + _rLinkBook.DateVerificationCodeSent.Value.ToString("G") +
                    global::A.OTWB.B(1490130);

                if (_rLinkBook.DateCodeVerified != null)
                    _body = _body + global::A.OTWB.B(3265551) + _rLinkBook.DateCodeVerified.Value.ToString("G") +
                    global::A.OTWB.B(1490130);

                if (_rLinkBook.CodeVerifiedBy != null)
                    _body = _body + global::A.OTWB.B(3265592) + _rLinkBook.CodeVerifiedBy.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                if (_rLinkBook.SysRef != null)
                    _body = _body + global::A.OTWB.B(2951187) + HtmlText(_rLinkBook.SysRef) +
                    global::A.OTWB.B(1490130);

                _ToSendTo = _EmailAddress;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                //----------------send an email-------------------------------

                await Utils.SendMail(_ToSendTo, _UserEmail, "", "", _body, global::A.OTWB.B(1490557) + _ClientName.ToUpper() + global::A.OTWB.B(3675038), true,"");

                _ToSendTo = null; _UserEmail = null;

                _body=null;
               
            }

            //SMS
            if (_tel != "")

            {

                //-------------send sms-------------

                await Utils.SendSMS(_tel,  global::A.OTWB.B(3675057) + _ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");

            }

        }

        //This code will perform the following:
        //1. Send Email to the address held for the record
        //2. Send SMS to the telephone held for the record
        public async Task AJPB(Loan _rLoan, Utils.CrudAction _Action, string HostName, bool IsTouchPoint)
        {
            // Has the same flow as OIPB, for a Loan record.
            string _ClientName;
            string _EmailAddress, _tel;
            string _body;

            _ClientName = Utils.GetClientName();
            _EmailAddress = "";
            _tel = "";

            //----------------Get Email and Telephone--------------------------

            (_EmailAddress, _tel) = await Utils.GetEmailSmsAddress(_rLoan._TableName, _rLoan.EntryID, _EmailAddress, _tel);

            //Send Email
            if (_EmailAddress != "")
            {

                _body = global::A.OTWB.B(3675731);

                _body = _body + global::A.OTWB.B(2951020) + _rLoan.EntryID.ToString() +
                        global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Create)
                    _body = _body + global::A.OTWB.B(2951041) + _rLoan.CreatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Edit)
                    _body = _body + global::A.OTWB.B(2951066) + _rLoan.UpdatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                if (_Action == Utils.CrudAction.Delete)
                    _body = _body + global::A.OTWB.B(2951089) + _rLoan.UpdatedBy.ToString() +
                    global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3094053) + _rLoan.BankNameFK.ToString() +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3675852) + _rLoan.FacilityTypeFK.ToString() +
                global::A.OTWB.B(1490130);

                if (_rLoan.DaysTenor != null)
                    _body = _body + global::A.OTWB.B(3629061) + _rLoan.DaysTenor.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                if (_rLoan.GracePeriod != null)
                    _body = _body + global::A.OTWB.B(3675883) + _rLoan.GracePeriod.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                // Amounts and rates use a format string from A.OTWB.B, so all money values in this
                // e-mail share one format.
                _body = _body + global::A.OTWB.B(3465453) + _rLoan.LoanAmount.ToString(global::A.OTWB.B(1485974)) +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3134814) + _rLoan.DateGranted.ToString("G") +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3675912) + _rLoan.DateDrawn.ToString("G") +
                global::A.OTWB.B(1490130);

                _body = _body + global::A.OTWB.B(3675937) + _rLoan.DateRepaymentStart.ToString("G") +
                global::A.OTWB.B(1490130);

                if (_rLoan.MaturityDate != null)
                    _body = _body + global::A.OTWB.B(3629125) + _rLoan.MaturityDate.Value.ToString("G") +
                    global::A.OTWB.B(1490130);

                if (_rLoan.InterestRate != null)
                    _body = _body + global::A.OTWB.B(3629156) + _rLoan.InterestRate.Value.ToString(global::A.OTWB.B(1485974)) +
                    global::A.OTWB.B(1490130);

                if (_rLoan.UpfrontCharges != null)
                    _body = _body + global::A.OTWB.B(3675982) + _rLoan.UpfrontCharges.Value.ToString(global::A.OTWB.B(1485974)) +
                    global::A.OTWB.B(1490130);

                if (_rLoan.RepaymentFrequencyFK != null)
                    _body = _body + global::A.OTWB.B(3676017) + _rLoan.RepaymentFrequencyFK.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                if (_rLoan.LoanPrincipalPostingFK != null)
                    _body = _body + global::A.OTWB.B(3676060) + _rLoan.LoanPrincipalPostingFK.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                if (_rLoan.LoanRepaymentPostingFK != null)
                    _body = _body + global::A.OTWB.B(3676109) + _rLoan.LoanRepaymentPostingFK.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                if (_rLoan.LoanInterestPostingFK != null)
                    _body = _body + global::A.OTWB.B(3676158) + _rLoan.LoanInterestPostingFK.Value.ToString("d") +
                    global::A.OTWB.B(1490130);

                // Notes is added without a null check. A null value gives the label with an empty
                // value rather than leaving the line out.
                _body = _body + global::A.OTWB.B(2953118) + HtmlText(_rLoan.Notes) +
                global::A.OTWB.B(1490130);

                if (_rLoan.SysRef != null)
                    _body = _body + global::A.OTWB.B(2951187) + HtmlText(_rLoan.SysRef) +
                    global::A.OTWB.B(1490130);

                //EMAIL


                string _ToSendTo, _UserEmail;


                _ToSendTo = _EmailAddress;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                //----------------send an email-------------------------------

                await Utils.SendMail(_ToSendTo, _UserEmail, "", "", _body, global::A.OTWB.B(1490557) + _ClientName.ToUpper() + global::A.OTWB.B(3676205), true,"");
                
                _ToSendTo = null; _UserEmail = null;

                _body=null;
               
            }

            //SMS
            if (_tel != "")

            {

                //-------------send sms-------------

                await Utils.SendSMS(_tel, global::A.OTWB.B(3676216) + _ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");

            }

        }

        //This code will perform the following:
        //1. Send Email to the address held for the record
        public async Task EJPB(LinkBook _rLinkBook, Utils.CrudAction _Action, string HostName, bool IsTouchPoint)
        {
            // Sends only an e-mail for a LinkBook record. When a phone number is
            // found, no text message is sent.
            string _ClientName;
            string _EmailAddress, _tel;
            string _body;

            // The body starts out empty so that it can be appended to whatever the action is.
            _body = "";
            _ClientName = Utils.GetClientName();
            _EmailAddress = "";
            _tel = "";

            //----------------Get Email and Telephone--------------------------

            (_EmailAddress, _tel) = await Utils.GetEmailSmsAddress(_rLinkBook._TableName, _rLinkBook.EntryID, _EmailAddress, _tel);

            //Send Email
            if (_EmailAddress != "")
            {


                string _Subject, _From;

               
                string A = "";


                string _ToSendTo, _UserEmail;

                // The greeting and heading are added only for Create. For Edit or Delete, the body
                // starts straight at the "Updated By" or "Deleted By" line, with no greeting or
                // EntryID.
                if (_Action == Utils.CrudAction.Create)
                {
                    _body = A + "<BR><BR>Dear Team Member, <BR>For assistance with this email kindly contact us on 0800 000 0000, +000 000 000 0000" +
                            "<BR><BR>A new Link Book has just been created with the following details:" +
                            "<BR><BR>EntryID: " + _rLinkBook.EntryID.ToString() +
                            "<BR>";
                }

                if (_Action == Utils.CrudAction.Create)
                    _body = _body + "<BR>Created By: " + _rLinkBook.CreatedBy.ToString() +
                    "<BR>";

                if (_Action == Utils.CrudAction.Edit)
                    _body = _body + "<BR>Updated By: " + _rLinkBook.UpdatedBy.ToString() +
                    "<BR>";

                if (_Action == Utils.CrudAction.Delete)
                    _body = _body + "<BR>Deleted By: " + _rLinkBook.UpdatedBy.ToString() +
                    "<BR>";

                // UserDataFK is always printed, whatever the action.
                _body = _body + "<BR>UserDataFK: " + _rLinkBook.UserDataFK.ToString() +
                "<BR>";

                _ToSendTo = _EmailAddress;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                //----------------send an email-------------------------------

                await Utils.SendMail(_ToSendTo, _UserEmail, "", "", _body, "Link Book Notification from " + _ClientName.ToUpper() + "", true,"");

                _ToSendTo = null; _UserEmail = null;

                _EmailAddress = null;_Subject = null;_From = null;_body=null;
               
            }

            //SMS
            if (_tel != "")

            {

                _tel = null;
            }

        }
    }
}
