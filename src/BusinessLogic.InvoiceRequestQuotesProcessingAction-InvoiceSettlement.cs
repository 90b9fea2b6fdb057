/*
 * Sends notifications about a request quotes processing action and validates an invoice settlement
 * before it is saved, as two static helpers of the partial BusinessLogic class. The notification
 * helper looks up an email address and a mobile number for the record's table and entry. It builds
 * an HTML body from the record's fields and sends the mail and the SMS independently of each
 * other. The validation helper requires the invoice's counterparty to have a primary phone, email
 * and address. It then requires an InvoiceProcessing row for each processing action of type -1
 * whose sort order is above 10.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends at most one email and one SMS, and only for channels where the lookup returns a
        /// non-empty value.
        /// </summary>
        static async Task SendRequestQuotesProcessingActionNotification(InvoiceRequestQuotesProcessingAction record, ErpWeb.Services.MyCode.Utils.CrudAction action, string pageName, bool isMailSent)
        {
            string clientName;
            string email;
            string mobile;

            clientName = Utils.GetClientName();
            email = "";
            mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, email, mobile);
            if (email != "")
            {
                string body = "Dear Manager,<br> Please action<p>request quotes processing action</p>";
                body = body + "<p>" + "B.EntryID: " + record.EntryID + "</p>";
                // At most one audit line is added, chosen by action. Both Edit and Delete report
                // UpdatedBy, and other actions add no audit line.
                if (action == Utils.CrudAction.Create)
                    body = body + "<p>" + "Created By: " + record.CreatedBy + "</p>"; ;
                if (action == Utils.CrudAction.Edit)
                    body = body + "<p>" + "Updated By: " + record.UpdatedBy + "</p>"; ;
                if (action == Utils.CrudAction.Delete)
                    body = body + "<p>" + "Deleted By: " + record.UpdatedBy + "</p>"; ;
                body = body + "<p>" + "ProcessingActionFK: " + record.ProcessingActionFK + "</p>";
                if (record.ParentFK != null)
                    body = body + "<p>" + "ParentFK: " + record.ParentFK.Value.ToString("#,###,##0.00") + "</p>";
                body = body + "<p>" + "ActionBy: " + record.ActionBy + "</p>";
                if (record.ActionRequired != null)
                    body = body + "<p>" + "ActionRequired: " + record.ActionRequired + "</p>";
                body = body + "<p>" + "ExpectedDuration: " + record.ExpectedDuration + "</p>";
                body = body + "<p>" + "DurationUnit: " + record.DurationUnit + "</p>";
                if (record.SortOrder != null)
                    body = body + "<p>" + "SortOrder: " + record.SortOrder + "</p>";
                body = body + "<p>" + "IsRequired: " + record.IsRequired + "</p>";
                if (record.SysRef != null)
                    body = body + "<p>" + "SysRef: " + record.SysRef + "</p>";

                var mailTo = email; ;
                var otherEmail = await CommonBusinessLogic.GetUserEmail();
                var attach = "";
                var attach2 = "";
                // The subject is the same for every action. For a client name "demo" it reads " @
                // DEMO WEB ERP!! New record is inserted".
                var strSubject = " @ " + clientName.ToUpper() + " WEB ERP!! New record is inserted";

                // The second address comes from CommonBusinessLogic.GetUserEmail, and both
                // attachment arguments are empty strings.
                await Utils.SendMail(mailTo, otherEmail, attach, attach2, body, strSubject, true, "", new string[] { });
                mailTo = null;
                otherEmail = null;
                body = null;
            }

            // The SMS is sent whether or not an email was sent.
            if (mobile != "")
            {
                var strBody2 = "Dear " + clientName + ", New request quotes processing action is added.";
                await Utils.SendSMS(mobile, strBody2, "", "9898", "", "");
            }
        }

        /// <summary>
        /// Returns normally only when every check passes. The first failing check throws an
        /// Exception with a user-facing message, so the checks after it do not run.
        /// </summary>
        static async Task ValidateInvoiceSettlement(InvoiceSettlement record, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            int processingActionType;
            Customer personData;
            Customer person;
            Customer customer;
            ICollection<CustomerPhone> CustomerPhone;
            ICollection<CustomerEmail> CustomerEmail;
            ICollection<NoncorporateLocation> NoncorporateLocation;
            ICollection<CorporateLocation> CorporateLocation;

            // If the invoice has a customer counterparty, that customer's contact data is checked.
            // Otherwise the customer linked to the employee's user data is checked, which requires
            // UserDataFK to have a value, or .Value throws.
            if (record.InvoiceInvoiceFK.ToFromCustomerFK != null)
            {
                customer = record.InvoiceInvoiceFK.CustomerToFromCustomerFK;
                CustomerPhone = await customer.CustomerPhoneCustomerFKs("Primary");
                if (CustomerPhone.Any() == false)
                {
                    CustomerPhone = null;
                    throw new Exception("Customer phone number is compalsory");
                }
                CustomerEmail = await customer.CustomerEmailCustomerFKs("Primary");
                if (CustomerEmail.Any() == false)
                {
                    CustomerEmail = null;
                    throw new Exception("Customer email id is compalsory");
                }

                // A customer's primary address is read from its noncorporate locations when
                // NoncorporateFK is set, and otherwise from its corporate locations.
                if (customer.NoncorporateFK != null)
                {
                    NoncorporateLocation = await customer.NoncorporateNoncorporateFK.NoncorporateLocationNoncorporateFKs("Primary");
                    if (NoncorporateLocation.Any() == false)
                    {
                        NoncorporateLocation = null;
                        throw new Exception("Customer address is compalsory");
                    }
                }
                else
                {
                    CorporateLocation = await customer.CorporateCorporateFK.CorporateLocationCorporateFKs("Primary");
                    if (CorporateLocation.Any() == false)
                    {
                        CorporateLocation = null;
                        throw new Exception("Customer address is compalsory");
                    }
                }
                customer = null;
            }
            else
            {
                personData = await CommonBusinessLogic.GetCustomerForUserdata(record.InvoiceInvoiceFK.EmployeeToFromEmployeeFK.UserDataFK.Value);
                person = personData;
                personData = null;

                CustomerPhone = await person.CustomerPhoneCustomerFKs("Primary");
                if (CustomerPhone.Any() == false)
                {
                    CustomerPhone = null;
                    throw new Exception("Person phone number is compalsory");
                }
                CustomerEmail = await person.CustomerEmailCustomerFKs("Primary");
                if (CustomerEmail.Any() == false)
                {
                    CustomerEmail = null;
                    throw new Exception("Person email id is compalsory");
                }
                // On the employee path the address check always uses noncorporate locations.
                NoncorporateLocation = await person.NoncorporateNoncorporateFK.NoncorporateLocationNoncorporateFKs("Primary");
                if (NoncorporateLocation.Any() == false)
                {
                    NoncorporateLocation = null;
                    throw new Exception("Person address is compalsory");
                }
                person = null;
            }

            // The filter strings below are built by concatenation, so this type value and the sort
            // orders are inserted as literal text.
            processingActionType = -1;

            List<InvoiceProcessingAction> InvoiceProcessingAction = await DTO.InvoiceProcessingAction("SortOrder > 10 " + " and ProcessingActionType = " + processingActionType);

            foreach (var processingAction in InvoiceProcessingAction)
            {
                // Each qualifying action needs a processing row for this invoice whose
                // ActionSortOrder equals the action's SortOrder. For actions with sort orders 20
                // and 30, the invoice needs rows with ActionSortOrder 20 and 30.
                List<InvoiceProcessing> InvoiceProcessing = await DTO.InvoiceProcessing("InvoiceFK = " + record.InvoiceFK + " and ActionSortOrder = " + processingAction.SortOrder);

                if (InvoiceProcessing.Count == 0)
                {
                    InvoiceProcessing = null;
                    // The message names the first action, in the returned list's order, that has
                    // no processing row.
                    throw new Exception("Processing is incomplete on Invoice Settlement form, Check this record " + processingAction.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }
        }

    }
}
