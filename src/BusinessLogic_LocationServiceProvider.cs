/*
 * Sends an email and SMS notice after a LocationServiceProvider record is posted. NotifyAfterPost
 * fetches the recipients for the record's table and ID. It then builds an HTML body describing the
 * provider, customer, address and dates, and mails it under a subject carrying the upper-cased
 * client name. Any SMS recipients get a fixed English message.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Hosting;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LocationServiceProvider sysTable, CrudAction crudAction, string LocationServiceProviders = "", bool EmailMetaData = false)
        {
            string sClientName = GetClientName();
            string sEmails = "";
            string sMobile = "";
            (sEmails, sMobile) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, sEmails, sMobile);

            // send email and sms
            if (sEmails != "")
            {
                string sBody = "<br>";
                sBody += "<B>ID : </B>" + sysTable.EntryID.ToString() + "<br>";
                if (crudAction == CrudAction.Create) sBody += "<B> Created By : </B>" + sysTable.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) sBody += "<B> Updated By : </B>" + sysTable.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) sBody += "<B> Deleted By : </B>" + sysTable.UpdatedBy.ToString() + "<br>";
                sBody += "<B> Service Provider : </B>" + sysTable.ServiceProviderFK.ToString() + "<br>";
                // The corporate and noncorporate customer keys are checked independently. A record
                // with both keys set lists two Customer lines, and one with neither lists none.
                if (sysTable.CustomerCustomerFK.CorporateFK.HasValue) sBody += "<B> Customer : </B>" + sysTable.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br>";
                if (sysTable.CustomerCustomerFK.NoncorporateFK.HasValue) sBody += "<B> Customer : </B>" + sysTable.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br>";
                // The raw address key is shown, followed by the text that
                // CommonBusinessLogic.GetAddressLocation builds from the linked address record.
                sBody += "<B> Address Location : </B>" + sysTable.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(sysTable.AddressLocationAddressLocationFK) + "<br>";
                // Dates use a day, abbreviated month and four-digit year pattern, and the month
                // abbreviation follows the current culture.
                sBody += "<B> Date Started : </B>" + sysTable.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                // DateStopped is optional, so this line appears only once a stop date is set.
                if (sysTable.DateStopped.HasValue) sBody += "<B> Date Stopped : </B>" + (sysTable.DateStopped.Value).ToString("dd-MMM-yyyy") + "<br>";
                if (sysTable.SysRef != null) sBody += "<B>Sys Ref : </B>" + sysTable.SysRef + "<br>";

                var sSubject = "";
                sSubject = "(" + sClientName.ToUpper() + ") Location Service Provider Notification";

                var CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sEmails, CurrentUserEmail, "", "", sBody, sSubject, true, "");
            }
            if (sMobile != "")
            {
                // This text is a literal rather than a resource string, and the sender label is
                // "ERP" instead of a constant.
                await SendSMS(sMobile, "You have received an email from " + sClientName + ". Please check your inbox and reply ASAP", "", "ERP", "", "");
            }
        }
    }
}
