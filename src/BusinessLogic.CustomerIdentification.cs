/*
 * Checks a customer identification record before it is saved and, after a post, notifies the
 * addresses found for it. BeforePostCustomerIdentification validates each referenced customer
 * whose key is set through CommonBusinessLogic.ValidateCustomer. It rejects the post by throwing
 * if the verifier has no linked employees or is the same noncorporate customer as the bearer.
 * NotifyAfterPost looks up an email and a phone for the record's table and EntryID. It emails a
 * field-by-field summary with the current user in copy and texts a short message to the phone,
 * skipping either channel whose address comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Collections;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// crudAction is not read, so the same checks run for every action; any exception thrown
        /// here reaches the caller and stops the post.
        /// </summary>
        public static async Task BeforePostCustomerIdentification(CustomerIdentification _CustomerIdentification
            , Utils.CrudAction crudAction)
        {
            // Each reference is validated only when its matching nullable key has a value, so
            // unset links are never checked.
            if (_CustomerIdentification.CorporateFK.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(_CustomerIdentification.CorporateCorporateFK);
            }
            if (_CustomerIdentification.NoncorporateFK.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(_CustomerIdentification.NoncorporateNoncorporateFK);
            }
            if (_CustomerIdentification.VerifiedBy.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(_CustomerIdentification.NoncorporateVerifiedBy);
                // An empty employee collection for the verifying noncorporate record rejects the
                // post below.
                ICollection<Employee> _Employee = await _CustomerIdentification.NoncorporateVerifiedBy.EmployeeNoncorporateFKs(B(3264968));
                if (!_Employee.Any())
                {
                    _Employee = null;
                    throw new Exception(B(3264991));
                }
                if (_CustomerIdentification.NoncorporateFK.HasValue)
                {
                    // With ==, this compares the two referenced objects by reference unless their
                    // type defines its own operator; a match means the bearer verified its own
                    // identification and the post is rejected.
                    if (_CustomerIdentification.NoncorporateNoncorporateFK == _CustomerIdentification.NoncorporateVerifiedBy)
                    {
                        throw new Exception(B(3470363));
                    }
                }
            }
        }

        /// <summary>
        /// SmsTemplate and SendEmail are not read; whether mail or SMS goes out depends only on the
        /// addresses returned by the lookup.
        /// </summary>
        public static async Task NotifyAfterPost(CustomerIdentification _CustomerIdentification
            , Utils.CrudAction crudAction, string SmsTemplate = null, bool SendEmail = false)
        {
            string ClientName = Utils.GetClientName();
            string CustomerEmail = "", CustomerPhone = "";
            (CustomerEmail, CustomerPhone) = await Utils.GetEmailSmsAddress(_CustomerIdentification._TableName, _CustomerIdentification.EntryID, CustomerEmail, CustomerPhone);
            if (CustomerEmail != "")
            {
                // The body is built as label, value and closing piece for each field; optional
                // fields are appended only when they have a value or are non-null, so absent ones
                // add nothing.
                string strMsgBody = B(3470434);
                strMsgBody += B(2951020) + _CustomerIdentification.EntryID.ToString() + B(1490130);
                // At most one user line is added: Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy; any other action adds none.
                if (crudAction == Utils.CrudAction.Create) strMsgBody += B(2951041) + _CustomerIdentification.CreatedBy.ToString() + B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strMsgBody += B(2951066) + _CustomerIdentification.UpdatedBy.ToString() + B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strMsgBody += B(2951089) + _CustomerIdentification.UpdatedBy.ToString() + B(1490130);
                strMsgBody += B(3470594) + _CustomerIdentification.IdentificationTypeFK.ToString() + B(1490130);
                strMsgBody += B(3470637) + _CustomerIdentification.IdentificationNumber + B(1490130);
                strMsgBody += B(3470684) + _CustomerIdentification.BearerName + B(1490130);
                // All dates use one shared format argument and the key fields below use another,
                // so the date and key layouts can each be changed in one place.
                if (_CustomerIdentification.IssuedDate.HasValue) { strMsgBody += B(3059349) + _CustomerIdentification.IssuedDate.Value.ToString(B(2953735)) + B(1490130); }
                if (_CustomerIdentification.ExpiryDate.HasValue) { strMsgBody += B(3007579) + _CustomerIdentification.ExpiryDate.Value.ToString(B(2953735)) + B(1490130); }
                if (_CustomerIdentification.Emails != null) strMsgBody += B(3470711) + _CustomerIdentification.Emails + B(1490130);
                if (_CustomerIdentification.Phones != null) strMsgBody += B(3470728) + _CustomerIdentification.Phones + B(1490130);
                if (_CustomerIdentification.AddressLocation != null) strMsgBody += B(3174884) + _CustomerIdentification.AddressLocation + B(1490130);
                if (_CustomerIdentification.SysRef != null) strMsgBody += B(2951187) + _CustomerIdentification.SysRef + B(1490130);
                if (_CustomerIdentification.ParentFK.HasValue) { strMsgBody += B(2959059) + _CustomerIdentification.ParentFK.Value.ToString(B(1485974)) + B(1490130); }
                if (_CustomerIdentification.CorporateFK.HasValue) { strMsgBody += B(3031765) + _CustomerIdentification.CorporateFK.Value.ToString(B(1485974)) + B(1490130); }
                if (_CustomerIdentification.NoncorporateFK.HasValue) { strMsgBody += B(2971987) + _CustomerIdentification.NoncorporateFK.Value.ToString(B(1485974)) + B(1490130); }
                if (_CustomerIdentification.VerifiedBy.HasValue) { strMsgBody += B(3090592) + _CustomerIdentification.VerifiedBy.Value.ToString(B(1485974)) + B(1490130); }
                if (_CustomerIdentification.DateVerified.HasValue) { strMsgBody += B(3336521) + _CustomerIdentification.DateVerified.Value.ToString(B(2953735)) + B(1490130); }
                if (_CustomerIdentification.VerificationRef != null) strMsgBody += B(3470745) + _CustomerIdentification.VerificationRef + B(1490130);
                string EmailTo = CustomerEmail;
                // The current user's email goes in copy and BCC is left empty, so the customer's
                // address is the only direct recipient.
                string CCEmail = await CommonBusinessLogic.GetUserEmail();
                string BccEmail = "";

                await Utils.SendMail(EmailTo, CCEmail, BccEmail, "", strMsgBody, B(1490557) + ClientName.ToUpper() + B(3470782), true);
            }
            if (CustomerPhone != "")
            {
                // The SMS carries only the client name between fixed pieces, not any field of the
                // record.
                await Utils.SendSMS(CustomerPhone
                   , B(3470829) + ClientName + B(2951288)
                   , ""
                   , B(9421), "", "");
            }
        }
    }
}
