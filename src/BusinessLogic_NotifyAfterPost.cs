/*
 * Sends change notifications for a ServiceProviderBilling record. BeforePost does nothing.
 * NotifyAfterPost looks up the email and SMS recipients for the record's table and ID. It emails
 * an HTML summary of the billed period, amount, credit flag and payment date under a subject
 * carrying the upper-cased client name, and sends a fixed SMS to any mobile numbers.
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
        public static async Task BeforePost(ServiceProviderBilling ServiceProviderBilling, CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(ServiceProviderBilling ServiceProviderBilling, CrudAction crudAction, string LocationServiceProviders = "", bool EmailMetaData = false)
        {
            string sClientName = GetClientName();
            string sEmails = "";
            string sMobile = "";
            (sEmails, sMobile) = await GetEmailSmsAddress(ServiceProviderBilling._TableName, ServiceProviderBilling.EntryID, sEmails, sMobile);

            // send email and sms
            if (sEmails != "")
            {
                string sBody = "<br>";
                sBody += "<B>ID : </B>" + ServiceProviderBilling.EntryID.ToString() + "<br>";
                if (crudAction == CrudAction.Create) sBody += "<B> Created By : </B>" + ServiceProviderBilling.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) sBody += "<B> Updated By : </B>" + ServiceProviderBilling.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) sBody += "<B> Deleted By : </B>" + ServiceProviderBilling.UpdatedBy.ToString() + "<br>";
                // The location service provider is shown by its key only, not by a looked-up name.
                sBody += "<B> Location Service Provider : </B>" + ServiceProviderBilling.LocationServiceProviderFK.ToString() + "<br>";
                sBody += "<B> Bill Start Date : </B>" + ServiceProviderBilling.BillStartDate.ToString("dd-MMM-yyyy") + "<br>";
                sBody += "<B> Bill End Date : </B>" + ServiceProviderBilling.BillEndDate.ToString("dd-MMM-yyyy") + "<br>";
                // The two-section format rounds to two decimals and prints negatives in
                // parentheses without a minus sign. For example, 1234.5 gives 1,234.50 and -1234.5
                // gives (1,234.50), while the 0 before the point keeps 0.75 as 0.75.
                sBody += "<B> Bill Amount : </B>" + ServiceProviderBilling.BillAmount.ToString("###,###,##0.00;(###,###,##0.00)") + "<br>";
                sBody += "<B> Is Credit : </B>" + ServiceProviderBilling.IsCredit.ToString() + "<br>";
                // DatePaid appears only when it is set, so an unpaid bill omits this line.
                if (ServiceProviderBilling.DatePaid.HasValue) sBody += "<B> Date Paid : </B>" + (ServiceProviderBilling.DatePaid.Value).ToString("dd-MMM-yyyy") + "<br>";
                // SysRef is appended directly, without ToString, whenever it is not null.
                if (ServiceProviderBilling.SysRef != null) sBody += "<B>Sys Ref : </B>" + ServiceProviderBilling.SysRef + "<br>";

                var sSubject = "";
                sSubject = "(" + sClientName.ToUpper() + ") Service Provider Billing Notification";

                var CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(sEmails, CurrentUserEmail, "", "", sBody, sSubject, true, "");
            }
            if (sMobile != "")
            {
                // The SMS is sent independently of the email branch, so recipients who have only a
                // mobile number still get the message.
                await SendSMS(sMobile, "You have received an email from " + sClientName + ". Please check your inbox and reply ASAP", "", "ERP", "", "");
            }
        }
    }
}
