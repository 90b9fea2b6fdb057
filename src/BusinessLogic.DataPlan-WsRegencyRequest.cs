/*
 * Sends notification messages about a created, edited or deleted record, with one overload per
 * record type: data plans, mobile networks, Ws Regency API entries and Ws Regency requests. Each
 * overload first looks up recipient email and SMS addresses using the record's table name and
 * EntryID. If an email address comes back, it builds an HTML body of label/value lines separated
 * by <br>, copies the current user and sends it. If an SMS address comes back, it sends a fixed
 * SMS text that carries no record details.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the data plan notification; the caller picks this overload by passing a
        /// DataPlan.
        /// </summary>
        public static async Task SendSingleTableEmailSms(DataPlan obj, CrudAction action, string note, bool notify)
        {
            var clientName = GetClientName();

            // Both addresses start as empty strings and are passed to GetEmailSmsAddress, which
            // returns the pair used below; an empty string means that channel is skipped.
            string userEmailAddress = "";
            string userSmsAddress = "";
            (userEmailAddress, userSmsAddress) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, userEmailAddress, userSmsAddress);

            // The email is sent only when the returned address is not empty. The SMS below is
            // checked on its own, so a record can trigger email only, SMS only, both or neither.
            if (userEmailAddress != "")
            {
                string body = "Data Plan<br>";
                body += "Id:" + obj.EntryID + "<br>";
                // At most one actor line is added, chosen by action. Any action other than Create,
                // Edit or Delete produces no actor line.
                if (action == CrudAction.Create) body += "Created by: " + obj.CreatedBy + "<br>";
                if (action == CrudAction.Edit) body += "Updated by: " + obj.UpdatedBy + "<br>";
                // A deletion reports UpdatedBy as the deleting user, since the record has no
                // separate deleted-by field here.
                if (action == CrudAction.Delete) body += "Deleted by: " + obj.UpdatedBy + "<br>";
                // MobileNetworkFK, DataPlanName and Price are always written, even if empty. Notes
                // and SysRef appear only when they are not null.
                body += "MobileNetworkFK: " + obj.MobileNetworkFK + "<br>";
                body += "Data Plan Name: " + obj.DataPlanName + "<br>";
                body += "Price: " + obj.Price + "<br>";
                if (obj.Notes != null) body += "Notes: " + obj.Notes + "<br>";
                if (obj.SysRef != null) body += "Sys Ref: " + obj.SysRef + "<br>";

                var emailAddress = userEmailAddress;
                // The current user's email is looked up and passed to SendMail as the copy
                // address, alongside the looked-up recipient.
                var copyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the client name in upper case, e.g. a client name of "acme"
                // gives "Notification from ACME Data Plan".
                await SendMail(emailAddress, copyEmailAddress, "", "", body, "Notification from " + clientName.ToUpper() + " Data Plan");

                emailAddress = null;
                copyEmailAddress = null;
                body = null;
            }

            if (userSmsAddress != "")
            {
                // The SMS text uses the client name as returned, not upper-cased, and has the same
                // wording for every record type and action.
                await SendSMS(userSmsAddress, "SMS from " + clientName + " Info", "", "Infodr", "", "");
            }

            clientName = null;
            userEmailAddress = null;
            userSmsAddress = null;
        }


        /// <summary>
        /// Same flow as the DataPlan overload, with a "Mobile Network" heading and subject suffix.
        /// </summary>
        public static async Task SendSingleTableEmailSms(MobileNetwork obj, CrudAction action, string note, bool notify)
        {
            var clientName = GetClientName();

            string userEmailAddress = "";
            string userSmsAddress = "";
            (userEmailAddress, userSmsAddress) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, userEmailAddress, userSmsAddress);

            if (userEmailAddress != "")
            {
                string body = "Mobile Network<br>";
                body += "Id:" + obj.EntryID + "<br>";
                if (action == CrudAction.Create) body += "Created by: " + obj.CreatedBy + "<br>";
                if (action == CrudAction.Edit) body += "Updated by: " + obj.UpdatedBy + "<br>";
                if (action == CrudAction.Delete) body += "Deleted by: " + obj.UpdatedBy + "<br>";
                // Only the network name is always listed. The country key, network code and SysRef
                // are omitted when null.
                body += "Mobile Network Name: " + obj.MobileNetworkName + "<br>";
                if (obj.AddressCountryFK != null) body += "AddressCountryFK: " + obj.AddressCountryFK + "<br>";
                if (obj.NetworkCode != null) body += "Network Code: " + obj.NetworkCode + "<br>";
                if (obj.SysRef != null) body += "Sys Ref: " + obj.SysRef + "<br>";

                var emailAddress = userEmailAddress;
                var copyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, copyEmailAddress, "", "", body, "Notification from " + clientName.ToUpper() + " Mobile Network");

                emailAddress = null;
                copyEmailAddress = null;
                body = null;
            }

            if (userSmsAddress != "")
            {
                await SendSMS(userSmsAddress, "SMS from " + clientName + " Info", "", "Infodr", "", "");
            }

            clientName = null;
            userEmailAddress = null;
            userSmsAddress = null;
        }


        /// <summary>
        /// Same flow for API definition records. The body lists the function name, endpoint and
        /// HTTP method, then any optional XML root settings, notes and response endpoint that are
        /// not null.
        /// </summary>
        public static async Task SendSingleTableEmailSms(WsRegencyAPI obj, CrudAction action, string note, bool notify)
        {
            var clientName = GetClientName();

            string userEmailAddress = "";
            string userSmsAddress = "";
            (userEmailAddress, userSmsAddress) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, userEmailAddress, userSmsAddress);

            if (userEmailAddress != "")
            {
                string body = "Ws Regency API<br>";
                body += "Id:" + obj.EntryID + "<br>";
                if (action == CrudAction.Create) body += "Created by: " + obj.CreatedBy + "<br>";
                if (action == CrudAction.Edit) body += "Updated by: " + obj.UpdatedBy + "<br>";
                if (action == CrudAction.Delete) body += "Deleted by: " + obj.UpdatedBy + "<br>";
                body += "Function Name: " + obj.FunctionName + "<br>";
                body += "Http Endpoint: " + obj.HttpEndPoint + "<br>";
                body += "Http Method: " + obj.HttpMethod + "<br>";
                // The three XML root fields are checked separately, so any subset of them may
                // appear.
                if (obj.XmlRoot != null) body += "Xml Root: " + obj.XmlRoot + "<br>";
                if (obj.XmlRootUser != null) body += "Xml Root User: " + obj.XmlRootUser + "<br>";
                if (obj.XmlRootTrans != null) body += "Xml Root Trans: " + obj.XmlRootTrans + "<br>";
                if (obj.Notes != null) body += "Notes: " + obj.Notes + "<br>";
                if (obj.HttpResponseEndPoint != null) body += "Http Response End Point: " + obj.HttpResponseEndPoint + "<br>";

                var emailAddress = userEmailAddress;
                var copyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, copyEmailAddress, "", "", body, "Notification from " + clientName.ToUpper() + " Ws Regency API");

                emailAddress = null;
                copyEmailAddress = null;
                body = null;
            }

            if (userSmsAddress != "")
            {
                await SendSMS(userSmsAddress, "SMS from " + clientName + " Info", "", "Infodr", "", "");
            }

            clientName = null;
            userEmailAddress = null;
            userSmsAddress = null;
        }


        /// <summary>
        /// Same flow for request records, but the body has no heading line and no record fields
        /// beyond the Id and the actor line.
        /// </summary>
        public static async Task SendSingleTableEmailSms(WsRegencyRequest obj, CrudAction action, string note, bool notify)
        {
            var clientName = GetClientName();

            string userEmailAddress = "";
            string userSmsAddress = "";
            (userEmailAddress, userSmsAddress) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, userEmailAddress, userSmsAddress);

            if (userEmailAddress != "")
            {
                // The body starts directly with the Id line, so with an action other than Create,
                // Edit or Delete the email holds only this line.
                string body = "Id:" + obj.EntryID + "<br>";
                if (action == CrudAction.Create) body += "Created by: " + obj.CreatedBy + "<br>";
                if (action == CrudAction.Edit) body += "Updated by: " + obj.UpdatedBy + "<br>";
                if (action == CrudAction.Delete) body += "Deleted by: " + obj.UpdatedBy + "<br>";

                var emailAddress = userEmailAddress;
                var copyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, copyEmailAddress, "", "", body, "Notification from " + clientName.ToUpper() + " Ws Regency Request");

                emailAddress = null;
                copyEmailAddress = null;
                body = null;
            }

            if (userSmsAddress != "")
            {
                // Same fixed SMS as the other overloads; request details are sent only by email.
                await SendSMS(userSmsAddress, "SMS from " + clientName + " Info", "", "Infodr", "", "");
            }

            clientName = null;
            userEmailAddress = null;
            userSmsAddress = null;
        }


    }
}
