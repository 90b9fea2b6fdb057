/*
 * Sends a new-pickup-request notice by email and SMS to the addresses found for the request's
 * table and entry. The HTML body holds the entry id, the actor for the CRUD action, the customer
 * FK, request time and IP address, plus each optional field that has a value. Nullable numbers are
 * unwrapped only after a null check, and text is HTML-encoded. No attachments are handled.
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
        public async Task SendAlertToCourierCustomer(PickupRequest pickupRequest, Utils.CrudAction crud, string remarks, bool notify)
        {
            var clientName = GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await GetEmailSmsAddress(pickupRequest._TableName, pickupRequest.EntryID, email, phone);
            if (email != "")
            {
                #region EMAIL RECIPIENT
                string body = @"<h1>New Pickup Request</h1>";
                body += "<p>EntryID : " + pickupRequest.EntryID.ToString() + ", </p>";
                // Only the line matching crud is added; Delete prints UpdatedBy.
                if (crud == Utils.CrudAction.Create) body += "<p>CreatedBy : " + pickupRequest.CreatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Edit) body += "<p>UpdatedBy : " + pickupRequest.UpdatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Delete) body += "<p>DeletedBy : " + pickupRequest.UpdatedBy.ToString() + ", </p>";
                body += "<p>CourierCustomerFK : " + pickupRequest.CourierCustomerFK.ToString() + ", </p>";
                // The request time is shown with a 24-hour clock, e.g. 2024-03-05 14:07:09.
                body += "<p>RequestedOn : " + pickupRequest.RequestedOn.ToString("yyyy-MM-dd HH:mm:ss") + ", </p>";
                if (pickupRequest.CourierAgentFK != null) body += "<p>CourierAgentFK : " + pickupRequest.CourierAgentFK.Value + ", </p>";
                if (pickupRequest.CourierServiceProviderFK != null) body += "<p>CourierServiceProviderFK : " + pickupRequest.CourierServiceProviderFK.Value + ", </p>";
                // IpAddress is written without a null check, unlike the optional fields after it.
                body += "<p>IpAddress : " + HttpUtility.HtmlEncode(pickupRequest.IpAddress) + ", </p>";
                if (pickupRequest.Lat != null) body += "<p>Lat : " + pickupRequest.Lat.Value + ", </p>";
                if (pickupRequest.Lng != null) body += "<p>Lng : " + pickupRequest.Lng.Value + ", </p>";
                if (pickupRequest.SysRef != null) body += "<p>SysRef : " + HttpUtility.HtmlEncode(pickupRequest.SysRef) + ", </p>";
                if (pickupRequest.GoogleStreetName != null) body += "<p>GoogleStreetName : " + HttpUtility.HtmlEncode(pickupRequest.GoogleStreetName) + ", </p>";
                if (pickupRequest.CourierTeamFK != null) body += "<p>CourierTeamFK : " + pickupRequest.CourierTeamFK.Value + ", </p>";

                string From = email;
                string SenderCC = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address goes first and the current user's email second.
                await Utils.SendMail(From, SenderCC, "", "", body, @"Pickup Request - " + clientName.ToUpper() + " ERP", true);
                From = null;
                SenderCC = null;
                body = null;
                #endregion EMAIL RECIPIENT
            }
            if (phone != "")
            {
                #region SMS RECIPIENT
                // The SMS names only the client and the Pickup Requests screen.
                await Utils.SendSMS(phone, @"ERP Demo: A request has been made by <" + clientName + @">. ERP Login and check the Pickup Requests.", "", "MyDefaultSms", "", "");
                #endregion SMS RECIPIENT
            }
        }
    }
}
