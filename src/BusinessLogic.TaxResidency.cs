/*
 * Sends a tax-residency notice by email and SMS to the addresses found for the record's table and
 * entry. The HTML body shows the entry id, the actor for the CRUD action, the customer's full name
 * from its corporate or non-corporate link, the local address id with its formatted address, the
 * start date and each optional field that is set. Text values are HTML-encoded. Email and SMS are
 * decided separately from the lookup result.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendAlertToRecipient(TaxResidency taxResidency, Utils.CrudAction crud, string remarks, bool notify)
        {
            var clientName = GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await GetEmailSmsAddress(taxResidency._TableName, taxResidency.EntryID, email, phone);
            if (email != "")
            {
                #region EMAIL RECIPIENT
                string body = @"<h1>Tax Residency</h1>";
                body += "<p>EntryID : " + taxResidency.EntryID.ToString() + ", </p>";
                // A single actor line is added for Create, Edit or Delete; Delete shows UpdatedBy.
                if (crud == Utils.CrudAction.Create) body += "<p>CreatedBy : " + taxResidency.CreatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Edit) body += "<p>UpdatedBy : " + taxResidency.UpdatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Delete) body += "<p>DeletedBy : " + taxResidency.UpdatedBy.ToString() + ", </p>";
                // Each link is checked on its own, so a customer with both links set gets two
                // Client Name lines and one with neither gets none.
                if (taxResidency.CustomerCustomerFK.CorporateFK != null) body += @"<p>Client Name : " + HttpUtility.HtmlEncode(taxResidency.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + ", </p>";
                if (taxResidency.CustomerCustomerFK.NoncorporateFK != null) body += @"<p>Client Name : " + HttpUtility.HtmlEncode(taxResidency.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + ", </p>";
                // The address id is followed by a slash and the text that GetAddressLocation
                // builds from the linked address record.
                body += "<p>Local Address : " + taxResidency.AddressLocationFK.ToString() + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(taxResidency.AddressLocationAddressLocationFK)) + ", </p>";
                // DateStarted is always written, while DateStopped below only appears once it has
                // a value.
                body += "<p>DateStarted : " + taxResidency.DateStarted.ToString("yyyy-MM-dd") + ", </p>";
                if (taxResidency.DateStopped != null) body += "<p>DateStopped : " + taxResidency.DateStopped.Value.ToString("yyyy-MM-dd") + ", </p>";
                if (taxResidency.ResidencyID != null) body += "<p>ResidencyID : " + HttpUtility.HtmlEncode(taxResidency.ResidencyID) + ", </p>";
                if (taxResidency.Notes != null) body += "<p>Notes : " + HttpUtility.HtmlEncode(taxResidency.Notes) + ", </p>";
                if (taxResidency.SysRef != null) body += "<p>SysRef : " + HttpUtility.HtmlEncode(taxResidency.SysRef) + ", </p>";

                string From = email;
                string SenderCC = await CommonBusinessLogic.GetUserEmail();
                // The current user's email is passed as the second address, and the subject names
                // the client in upper case.
                await Utils.SendMail(From, SenderCC, "", "", body, @"Tax Residency - " + clientName.ToUpper() + " ERP", true);
                From = null;
                SenderCC = null;
                body = null;
                #endregion EMAIL RECIPIENT
            }
            if (phone != "")
            {
                #region SMS RECIPIENT
                // The SMS text names only the client and the Tax Residency screen.
                await Utils.SendSMS(phone, @"ERP Demo: A request has been made by <" + clientName + @">. ERP Login and check the Tax Residency.", "", "MyDefaultSms", "", "");
                #endregion SMS RECIPIENT
            }
        }
    }
}
