/*
 * Sends notifications for LGA and ward records and validates driving licence applications as part
 * of the partial BusinessLogic class. Each notify method looks up an email and phone for the
 * record's table and EntryID. It builds a newline-separated summary of the record and sends it by
 * email, then sends a short SMS, each only when its contact is non-empty. The driving licence
 * validation passes customer keys to CommonBusinessLogic.ValidateCustomer, and the ward validation
 * does nothing.
 */
using Newtonsoft.Json;
using System;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        ///<summary>
        ///BLOCK notifyAddressLga
        ///</summary>
        public async Task notifyAddressLga(AddressLga item, CrudAction action, string externalRef = null, bool alertNotifiers = false)
        {

            // The client name appears uppercased in the email title and as typed in the SMS text.
            string clientID = GetClientName();

            // GetEmailSmsAddress returns the pair that replaces these empty defaults, and an empty
            // result turns that channel off.
            string email = ""; string phone = "";
            (email, phone) = await GetEmailSmsAddress(item._TableName, item.EntryID, email, phone);

            //SendEmail
            if (email != "")
            {
                //Build Email Body
                string subject = null;

                // Lines are header, EntryID, an actor line chosen by action, then fields; for
                // example Edit on entry 7 yields "EntryID: 7" then "UpdatedBy: …" with no
                // CreatedBy line, and actions other than Create, Edit or Delete add no actor line.
                subject = $"You Have an Operation On LGA";
                subject = subject + "\r\n" + "EntryID: " + item.EntryID;
                if (action == CrudAction.Create) subject = subject + "\r\n" + "CreatedBy: " + item.CreatedBy;
                if (action == CrudAction.Edit) subject = subject + "\r\n" + "UpdatedBy: " + item.UpdatedBy;
                if (action == CrudAction.Delete) subject = subject + "\r\n" + "UpdatedBy: " + item.UpdatedBy;

                subject = subject + "\r\n" + "AddressStateFK: " + item.AddressStateFK;
                subject = subject + "\r\n" + "LocalGovtArea: " + item.LocalGovtArea;
                // Notes and SysRef lines appear only when non-null, while the foreign key and name
                // lines are always written.
                if (item.Notes != null) subject = subject + "\r\n" + "Notes: " + item.Notes;
                if (item.SysRef != null) subject = subject + "\r\n" + "SysRef: " + item.SysRef;

                var fromEmail = email;
                // The looked-up address and the current user's address are passed as the first two
                // arguments of SendMail.
                var myEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, myEmail, "", "", subject, $"New Operation on LGA - {clientID.ToUpper()}", true);
            }

            // The SMS step does not depend on the email step, so a record with only a phone still
            // gets an SMS.
            if (phone != "")
            {
                await SendSMS(phone, $"New Operation on LGA from {clientID}", "", "PelriVik", "", "");
            }
        }
        ///<summary>
        ///BLOCK notifyAddressWard
        ///</summary>
        public async Task notifyAddressWard(AddressWard item, CrudAction action, string externalRef = null, bool alertNotifiers = false)
        {

            string clientID = GetClientName();

            string email = ""; string phone = "";
            (email, phone) = await GetEmailSmsAddress(item._TableName, item.EntryID, email, phone);

            //SendEmail
            if (email != "")
            {
                //Build Email Body
                string subject = null;

                // Same layout as the LGA message, with the ward's LGA key and name as fields.
                subject = $"You Have an Operation On WARD";
                subject = subject + "\r\n" + "EntryID: " + item.EntryID;
                if (action == CrudAction.Create) subject = subject + "\r\n" + "CreatedBy: " + item.CreatedBy;
                if (action == CrudAction.Edit) subject = subject + "\r\n" + "UpdatedBy: " + item.UpdatedBy;
                if (action == CrudAction.Delete) subject = subject + "\r\n" + "UpdatedBy: " + item.UpdatedBy;

                subject = subject + "\r\n" + "AddressLgaFK: " + item.AddressLgaFK;
                subject = subject + "\r\n" + "WardName: " + item.WardName;
                if (item.Notes != null) subject = subject + "\r\n" + "Notes: " + item.Notes;
                if (item.SysRef != null) subject = subject + "\r\n" + "SysRef: " + item.SysRef;

                var fromEmail = email;
                var myEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, myEmail, "", "", subject, $"New Operation on WARD - {clientID.ToUpper()}", true);
            }

            if (phone != "")
            {
                await SendSMS(phone, $"New Operation on WARD from {clientID}", "", "PelriVik", "", "");
            }
        }
        ///<summary>
        ///BLOCK validateDrivingLicenseAppn
        ///</summary>
        public async Task validateDrivingLicenseAppn(DrivingLicenseAppn item, CrudAction action)
        {
            // ValidateCustomer on CorporateDrivingSchoolFK runs only when DrivingSchoolFK is
            // non-null.
            if (item.DrivingSchoolFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(item.CorporateDrivingSchoolFK);
            }
            // The applicant key is validated on every call, after any school check, and the action
            // is not consulted.
            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateApplicantFK);
        }
        ///<summary>
        ///BLOCK validateAddressWard
        ///</summary>
        public async Task validateAddressWard(AddressWard item, CrudAction action)
        {
        }
    }
}
