/*
 * Sends notifications about subscription and data-change-request records, one async method per
 * record type. Each method gets the client name, looks up an email address and a phone number for
 * the record from its table name and entry ID, and builds an HTML body with one line per field.
 * Optional fields appear only when they are set. The method emails that body with the current user
 * in copy, then sends a fixed SMS if a phone number came back. The email and SMS branches are
 * checked separately, so a record can get either, both or neither. No state is shared between the
 * methods.
 */
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //-----SUBSCRIPTIONS SECTION------
        public async Task EmailHasManyBills(SubscriptionPayment sp, MyCode.Utils.CrudAction action)
        {
            // The client name appears upper-cased in the email subject and unchanged in the SMS
            // text.
            string _from = MyCode.Utils.GetClientName();

            // Both contacts start empty and go to the lookup with the table name and entry ID; the
            // returned tuple overwrites them, and the checks below treat an empty string as no
            // contact on that channel.
            string subscriberAddress = "";
            string subscriberPhone = "";
            (subscriberAddress, subscriberPhone) = await MyCode.Utils.GetEmailSmsAddress(sp._TableName, sp.EntryID, subscriberAddress, subscriberPhone);
            if (subscriberAddress != "")
            {
                String eMailMessage;

                //Email body
                eMailMessage = "Your bill is ready.<br/>";
                // Fields are joined with <br/> tags, so each one shows on its own line in the mail
                // body.
                eMailMessage += "Payment.EntryID: " + sp.EntryID + "<br/>";

                // These are three separate checks, and only one can match a given action. Create
                // names CreatedBy, while Edit and Delete both name UpdatedBy. Any other action
                // adds no "by" line.
                if (action == MyCode.Utils.CrudAction.Create)
                    eMailMessage += "by Payment.CreatedBy: " + sp.CreatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit)
                    eMailMessage += "by Payment.UpdatedBy: " + sp.UpdatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete)
                    eMailMessage += "by Payment.UpdatedBy: " + sp.UpdatedBy + "<br/>";

                eMailMessage += "Subscription: " + sp.SubscriptionSubscribersFK + "<br/>";
                // Only the date part is shown, in year-month-day order with dashes, and the time
                // of day is dropped.
                eMailMessage += "Invoice Date: " + sp.InvoiceDate.ToString("yyyy-MM-dd") + "<br/>";
                // Commas between digit placeholders turn on the culture's own grouping wherever
                // they sit. Under en-US, 1234567.5 prints as 1,234,567.50, and 0 prints as 0.00
                // because of the zero placeholders.
                eMailMessage += "Invoice Amount: " + sp.InvoiceAmount.ToString("#,####,##0.00") + "<br/>";
                eMailMessage += "Bill No.: " + sp.InvoiceRef + "<br/>";
                // A null DatePaid, PaymentRef or SysRef leaves its line out entirely rather than
                // printing an empty value.
                if (sp.DatePaid.HasValue) eMailMessage += "Date Paid: " + sp.DatePaid.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (sp.PaymentRef != null) eMailMessage += "Receipt No: " + sp.PaymentRef + "<br/>";
                if (sp.SysRef != null) eMailMessage += "SysRef: " + sp.SysRef + "<br/>";
                // The key uses the same two-decimal pattern as the amount, so a value of 42 prints
                // as 42.00.
                if (sp.BankTransactionFK != null) eMailMessage += "BankTransactionFK: " + sp.BankTransactionFK.Value.ToString("#,####,##0.00") + "<br/>";
                if (sp.BankTransactionObjectFK != null) eMailMessage += "BankTransactionObjectFK: " + sp.BankTransactionObjectFK.Value.ToString("#,####,##0.00") + "<br/>";

                String _to = subscriberAddress;
                // The copy goes to the current user's email address, and the other empty arguments
                // and the empty array are passed as they are.
                string _cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_to, _cc, "", "", eMailMessage, "Automated Message from " + _from.ToUpper() + " on Your Bill in the Subscriptions Dept", true, "", new string[] { });
            }

            // This runs whether or not an email was sent, so a record with only a phone number
            // still gets an SMS.
            if (subscriberPhone != "")
            {
                // The SMS has fixed text plus the client name and carries no invoice details.
                await MyCode.Utils.SendSMS(subscriberPhone, "Your bill payment at " + _from + " received. Regards.", "", "25466", "", "");
            }
        }
        /// <summary>
        /// Follows the same lookup, email and SMS sequence for a pricing record.
        /// </summary>
        public async Task EmailHasManyPricing(SubscriptionPricing ssp, MyCode.Utils.CrudAction action, string EID, bool isWhatsapp)
        {
            string _from = MyCode.Utils.GetClientName();

            string subscriberAddress = "";
            string subscriberPhone = "";
            (subscriberAddress, subscriberPhone) = await MyCode.Utils.GetEmailSmsAddress(ssp._TableName, ssp.EntryID, subscriberAddress, subscriberPhone);
            if (subscriberAddress != "")
            {
                String eMailMessage;

                //Email body
                eMailMessage = "You have a new price .<br/>";
                eMailMessage += "Pricing.EntryID: " + ssp.EntryID + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create)
                    eMailMessage += "by Pricing.CreatedBy: " + ssp.CreatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit)
                    eMailMessage += "by Pricing.UpdatedBy: " + ssp.UpdatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete)
                    eMailMessage += "by Pricing.UpdatedBy: " + ssp.UpdatedBy + "<br/>";

                eMailMessage += "Service: " + ssp.SubscriptionServiceFK + "<br/>";
                eMailMessage += "Amount: " + ssp.Amount.ToString("#,####,##0.00") + "<br/>";
                // Reads CurrencyCurrencyFK.CurrencyName directly, so the currency navigation must
                // be loaded whenever CurrencyFK is set, or this line throws.
                if (ssp.CurrencyFK != null) eMailMessage += "Currency: " + ssp.CurrencyFK + " - " + ssp.CurrencyCurrencyFK.CurrencyName + "<br/>";
                // The period flags print through bool.ToString, as True or False, and every flag
                // is listed whether it is set or not.
                eMailMessage += "IsHourly: " + ssp.IsHourly + "<br/>";
                eMailMessage += "IsDaily: " + ssp.IsDaily + "<br/>";
                eMailMessage += "IsMonthly: " + ssp.IsMonthly + "<br/>";
                eMailMessage += "IsQuarterly: " + ssp.IsQuarterly + "<br/>";
                eMailMessage += "IsAnnual: " + ssp.IsAnnual + "<br/>";
                eMailMessage += "IsArrears: " + ssp.IsArrears + "<br/>";
                if (ssp.SysRef != null) eMailMessage += "SysRef: " + ssp.SysRef + "<br/>";
                // The posting chart key is printed with the amount pattern, so 1500 shows as
                // 1,500.00.
                if (ssp.PostingChartFK != null) eMailMessage += "PostingChartFK: " + ssp.PostingChartFK.Value.ToString("#,####,##0.00") + "<br/>";


                String _to = subscriberAddress;
                string _cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_to, _cc, "", "", eMailMessage, "Automated message from " + _from.ToUpper() + " on Your price in the Subscriptions Dept", true, "", new string[] { });
            }

            if (subscriberPhone != "")
            {
                // The SMS text is fixed and does not include the amount or the service.
                await MyCode.Utils.SendSMS(subscriberPhone, "A price for your service at " + _from + ". Regards.", "", "25466", "", "");
            }
        }
        /// <summary>
        /// Follows the same lookup, email and SMS sequence for a subscriber record.
        /// </summary>
        public async Task EmailHasManySubscribers(SubscriptionSubscribers ss, MyCode.Utils.CrudAction action, string EID, bool isWhatsapp)
        {
            string _from = MyCode.Utils.GetClientName();

            string subscriberAddress = "";
            string subscriberPhone = "";
            (subscriberAddress, subscriberPhone) = await MyCode.Utils.GetEmailSmsAddress(ss._TableName, ss.EntryID, subscriberAddress, subscriberPhone);
            if (subscriberAddress != "")
            {
                String eMailMessage;

                //Email body
                eMailMessage = "You have a new subscription.<br/>";
                eMailMessage += "Subscribers.EntryID: " + ss.EntryID + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create)
                    eMailMessage += "by Subscribers.CreatedBy: " + ss.CreatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit)
                    eMailMessage += "by Subscribers.UpdatedBy: " + ss.UpdatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete)
                    eMailMessage += "by Subscribers.UpdatedBy: " + ss.UpdatedBy + "<br/>";

                // CustomerCustomerFK must be non-null here. If both the corporate and the
                // non-corporate keys are set, two Customer lines are written; if neither is set,
                // none is.
                if (ss.CustomerCustomerFK.CorporateFK != null) eMailMessage += "Customer: " + ss.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
                if (ss.CustomerCustomerFK.NoncorporateFK != null) eMailMessage += "Customer: " + ss.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
                eMailMessage += "Service: " + ss.SubscriptionServiceFK + "<br/>";
                if (ss.SubscriptionLabel != null) eMailMessage += "Subscription Ref: " + ss.SubscriptionLabel + "<br/>";
                // DateStarted is printed on every mail, while DateStopped, Notes and SysRef are
                // added only when present.
                eMailMessage += "Date Started: " + ss.DateStarted.ToString("yyyy-MM-dd") + "<br/>";
                if (ss.DateStopped != null) eMailMessage += "Date Stopped: " + ss.DateStopped.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (ss.Notes != null) eMailMessage += "Notes: " + ss.Notes + "<br/>";
                if (ss.SysRef != null) eMailMessage += "SysRef: " + ss.SysRef + "<br/>";


                String _to = subscriberAddress;
                string _cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_to, _cc, "", "", eMailMessage, "Automated message from " + _from.ToUpper() + " on Your Subscriptions", true, "", new string[] { });
            }

            if (subscriberPhone != "")
            {
                // This SMS is sent for any action value, including edits and deletes.
                await MyCode.Utils.SendSMS(subscriberPhone, "You have a new service from " + _from + ". Regards.", "", "25466", "", "");
            }
        }
        //-----DataChangeRequest SECTION-------
        public async Task EmailHasManyDataChangeRequest(DataChangeRequestInsert dd, MyCode.Utils.CrudAction action, string EID, bool isWhatsapp)
        {
            // Handles a newly inserted change request; the contacts are those the lookup returns
            // for this request's table and entry ID.
            string _from = MyCode.Utils.GetClientName();
            string userAddress = "";
            string userPhone = "";
            (userAddress, userPhone) = await MyCode.Utils.GetEmailSmsAddress(dd._TableName, dd.EntryID, userAddress, userPhone);
            if (userAddress != "")
            {
                String eMailMessage;

                //Email body
                eMailMessage = "You Have A New Change Requests.<br/>";
                eMailMessage += "DataChangeRequest.EntryID: " + dd.EntryID + "<br/>";
                if (action == MyCode.Utils.CrudAction.Create)
                    eMailMessage += "by DataChangeRequest.CreatedBy: " + dd.CreatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit)
                    eMailMessage += "by DataChangeRequest.UpdatedBy: " + dd.UpdatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete)
                    eMailMessage += "by DataChangeRequest.UpdatedBy: " + dd.UpdatedBy + "<br/>";

                // The object key and Eid are printed even when empty, because concatenating a null
                // gives an empty string.
                eMailMessage += "Object: " + dd.ObjectsFK + "<br/>";
                eMailMessage += "Eid : " + dd.Eid + "<br/>";
                // ReviewedBy and ApprovedBy use the two-decimal pattern here, so a reviewer ID of
                // 7 prints as 7.00.
                if (dd.ReviewedBy != null) eMailMessage += "ReviewedBy: " + dd.ReviewedBy.Value.ToString("#,####,##0.00") + "<br/>";
                if (dd.ReviewedOn != null) eMailMessage += "ReviewedOn: " + dd.ReviewedOn.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (dd.ApprovedBy != null) eMailMessage += "ApprovedBy: " + dd.ApprovedBy.Value.ToString("#,####,##0.00") + "<br/>";
                if (dd.ApprovedOn != null) eMailMessage += "ApprovedOn: " + dd.ApprovedOn.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (dd.SysRef != null) eMailMessage += "SysRef: " + dd.SysRef + "<br/>";


                String _to = userAddress;
                string _cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_to, _cc, "", "", eMailMessage, "Automated message from " + _from.ToUpper() + " on Your Change Requests in the Data Department", true, "", new string[] { });
            }

            if (userPhone != "")
            {
                // The insert and update methods send the same SMS text.
                await MyCode.Utils.SendSMS(userPhone, "your has a change from " + _from + ". Regards.", "", "25466", "", "");
            }
        }
        /// <summary>
        /// Handles an updated change request. Unlike the insert method, it lists the object name,
        /// the action taken, the review comments and the review state.
        /// </summary>
        public async Task EmailHasManyDataChangeRequestU(DataChangeRequestUpdate dd, MyCode.Utils.CrudAction action, string EID, bool isWhatsapp)
        {
            string _from = MyCode.Utils.GetClientName();
            string userAddress = "";
            string userPhone = "";
            (userAddress, userPhone) = await MyCode.Utils.GetEmailSmsAddress(dd._TableName, dd.EntryID, userAddress, userPhone);
            if (userAddress != "")
            {
                String eMailMessage;

                //Email body
                eMailMessage = "You Have Changed A Requests.<br/>";
                eMailMessage += "DataChangeRequest.EntryID: " + dd.EntryID + "<br/>";
                if (action == MyCode.Utils.CrudAction.Create)
                    eMailMessage += "by DataChangeRequest.CreatedBy: " + dd.CreatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit)
                    eMailMessage += "by DataChangeRequest.UpdatedBy: " + dd.UpdatedBy + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete)
                    eMailMessage += "by DataChangeRequest.UpdatedBy: " + dd.UpdatedBy + "<br/>";

                // The object line is skipped when no object name is present, while Eid and
                // ActionTaken are always printed.
                if (dd.ObjectOIDFKName != null) eMailMessage += "Object: " + dd.ObjectOIDFKName + "<br/>";
                eMailMessage += "Eid : " + dd.Eid + "<br/>";
                eMailMessage += "ActionTaken : " + dd.ActionTaken + "<br/>";
                // The review comments line depends on ReviewedBy, not on ReviewComments. It
                // appears only once a reviewer is recorded, and if the comments are null it prints
                // a blank value.
                if (dd.ReviewedBy != null) eMailMessage += "ReviewComments: " + dd.ReviewComments + "<br/>";
                // ReviewStatesFK is printed only when it is set.
                if (dd.ReviewStatesFK != null) eMailMessage += "ReviewStatesFK: " + dd.ReviewStatesFK + "<br/>";
                // The plain ToString here prints a reviewer ID of 7 as 7, while ApprovedBy below
                // still uses the two-decimal pattern and prints 7 as 7.00.
                if (dd.ReviewedBy != null) eMailMessage += "ReviewedBy: " + dd.ReviewedBy.Value.ToString() + "<br/>";
                if (dd.ReviewedOn != null) eMailMessage += "ReviewedOn: " + dd.ReviewedOn.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (dd.ApprovedBy != null) eMailMessage += "ApprovedBy: " + dd.ApprovedBy.Value.ToString("#,####,##0.00") + "<br/>";
                if (dd.ApprovedOn != null) eMailMessage += "ApprovedOn: " + dd.ApprovedOn.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (dd.SysRef != null) eMailMessage += "SysRef: " + dd.SysRef + "<br/>";


                String _to = userAddress;
                string _cc = await CommonBusinessLogic.GetUserEmail();
                // The subject line is the same as in the insert method, so only the body tells an
                // update apart from a new request.
                await MyCode.Utils.SendMail(_to, _cc, "", "", eMailMessage, "Automated message from " + _from.ToUpper() + " on Your Change Requests in the Data Department", true, "", new string[] { });
            }

            if (userPhone != "")
            {
                await MyCode.Utils.SendSMS(userPhone, "your has a change from " + _from + ". Regards.", "", "25466", "", "");
            }
        }
    }
}
