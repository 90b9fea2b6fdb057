/*
 * Sends email and SMS notices when subscription pricing, services, service features and
 * subscribers are created, edited or deleted, as part of the partial BusinessLogic class. Each
 * Notify method looks up the addresses registered for the record's table and entry ID. It builds
 * an HTML body from the record's fields when an email address comes back, and sends a short SMS
 * when a phone number comes back. Neither channel depends on the other, so both, one or neither
 * may fire. The methods share no state and leave the client name, the address lookup, the sender
 * address and delivery to Utils and CommonBusinessLogic.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a subscription pricing record, taking the lookup key from the record's
        /// own _TableName and EntryID.
        /// </summary>
        public async Task NotifyHostedSubscription(SubscriptionPricing Pricing, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            // Empty strings are the "no address" sentinel; the lookup result replaces both, and
            // each send below runs only if its value is still not empty.
            string Email = "";
            string Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(Pricing._TableName, Pricing.EntryID, Email, Phone);
            if (Email != "")
            {
                string Body = "<b>SUBSCRIPTION FOR HOSTED SERVICES</b><p/>";
                Body += "Entry ID: " + Pricing.EntryID + "<br/>";
                // Only one audit line appears per action: Create shows CreatedBy, while Edit and
                // Delete show UpdatedBy. Any other action value adds neither line.
                if (Action == Utils.CrudAction.Create) Body += "Created By: " + Pricing.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) Body += "Updated By: " + Pricing.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) Body += "Updated By: " + Pricing.UpdatedBy + "<br/>";
                Body += "Service: " + Pricing.SubscriptionServiceFK + "<br/>";
                // The "#,##0.00" pattern groups thousands and keeps two decimals, so 1234.5
                // renders as "1,234.50".
                Body += "Amount: " + Pricing.Amount.ToString("#,##0.00") + "<br/>";
                // When CurrencyFK is set, the related CurrencyCurrencyFK record must already be
                // loaded, because its CurrencyName is read directly.
                if (Pricing.CurrencyFK != null) Body += "Currency: " + Pricing.CurrencyFK + "-" + Pricing.CurrencyCurrencyFK.CurrencyName + "<br/>";
                Body += "IsHourly: " + Pricing.IsHourly + "<br/>";
                Body += "IsDaily: " + Pricing.IsDaily + "<br/>";
                Body += "IsMonthly: " + Pricing.IsMonthly + "<br/>";
                Body += "IsQuarterly: " + Pricing.IsQuarterly + "<br/>";
                Body += "IsAnnual: " + Pricing.IsAnnual + "<br/>";
                Body += "IsArrears: " + Pricing.IsArrears + "<br/>";
                if (Pricing.SysRef != null) Body += "SysRef: " + Pricing.SysRef + "<br/>";
                // The account number uses the same numeric pattern as the amount, so a
                // PostingChartFK of 4010 prints as "4,010.00".
                if (Pricing.PostingChartFK != null) Body += "AccountNo: " + Pricing.PostingChartFK.Value.ToString("#,##0.00") + "<br/>";
                string ReplyEmail = Email;
                // The current user's address is passed alongside the looked-up address, which goes
                // first as ReplyEmail. The subject is the upper-cased client name followed by " -
                // NOTIFICATIONS".
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ReplyEmail, SenderEmail, "", "", Body, "" + ClientName.ToUpper() + " - NOTIFICATIONS", true);
            }
            // This runs independently of the email branch, so a record with only a phone number
            // still gets the SMS.
            if (Phone != "")
            {
                // The SMS text is fixed apart from the client name and points the reader to the
                // email for details.
                await Utils.SendSMS(Phone, "ERP RECORD UPDATED: " + ClientName + "-Subscription created. Check email on details.", "", "SMS");
            }
        }

        public async Task ValidateSubscription(SubscriptionService Service, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Follows the same lookup, compose and send sequence as NotifyHostedSubscription, but for
        /// a subscription service record.
        /// </summary>
        public async Task NotifySubscription(SubscriptionService Service, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(Service._TableName, Service.EntryID, Email, Phone);
            if (Email != "")
            {
                string Body = "<b>SUBSCRIBED SERVICES</b><p/>";
                Body += "Entry ID: " + Service.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create) Body += "Created By: " + Service.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) Body += "Updated By: " + Service.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) Body += "Updated By: " + Service.UpdatedBy + "<br/>";
                // ParentFK is a nullable number and is printed with the grouped two-decimal
                // pattern, so 12 becomes "12.00".
                if (Service.ParentFK != null) Body += "Under: " + Service.ParentFK.Value.ToString("#,##0.00") + "<br/>";
                Body += "Service Name: " + Service.ServiceName + "<br/>";
                if (Service.Notes != null) Body += "Notes: " + Service.Notes + "<br/>";
                if (Service.SysRef != null) Body += "SysRef: " + Service.SysRef + "<br/>";
                string ReplyEmail = Email;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ReplyEmail, SenderEmail, "", "", Body, "" + ClientName.ToUpper() + " - NOTIFICATIONS", true);
            }
            if (Phone != "")
            {
                await Utils.SendSMS(Phone, "ERP RECORD UPDATED: " + ClientName + "-Subscription created. Check email on details.", "", "SMS");
            }
        }

        public async Task ValidateSubscriptionFeatures(SubscriptionServiceFeatures Service, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Uses the same flow for a service feature record, listing the service and feature keys
        /// together with the configured value range.
        /// </summary>
        public async Task NotifySubscriptionFeatures(SubscriptionServiceFeatures Service, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(Service._TableName, Service.EntryID, Email, Phone);
            if (Email != "")
            {
                string Body = "<b>SUBSCRIBED SERVICE FEATURES</b><p/>";
                Body += "Entry ID: " + Service.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create) Body += "Created By: " + Service.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) Body += "Updated By: " + Service.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) Body += "Updated By: " + Service.UpdatedBy + "<br/>";
                Body += "Service: " + Service.SubscriptionServiceFK + "<br/>";
                Body += "Feature: " + Service.SubscriptionFeaturesFK + "<br/>";
                // The minimum value is always printed, while the maximum value and the notes are
                // added only when they are not null.
                Body += "Min Value: " + Service.ConfigMinValue + "<br/>";
                if (Service.ConfigMaxValue != null) Body += "Max Value: " + Service.ConfigMaxValue + "<br/>";
                if (Service.Notes != null) Body += "Notes: " + Service.Notes + "<br/>";
                if (Service.SysRef != null) Body += "SysRef: " + Service.SysRef + "<br/>";
                string ReplyEmail = Email;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ReplyEmail, SenderEmail, "", "", Body, "" + ClientName.ToUpper() + " - NOTIFICATIONS", true);
            }
            if (Phone != "")
            {
                await Utils.SendSMS(Phone, "ERP RECORD UPDATED: " + ClientName + "-Subscription created. Check email on details.", "", "SMS");
            }
        }

        /// <summary>
        /// Unlike the methods above, this one passes the literal table name
        /// "SubscriptionSubscribers" to the address lookup instead of reading _TableName.
        /// </summary>
        public async Task NotifySubscriptionSubscribers(SubscriptionSubscribers Subscribe, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress("SubscriptionSubscribers", Subscribe.EntryID, Email, Phone);
            if (Email != "")
            {
                // The heading follows the action: Create and Edit each have their own text, and
                // every other action falls through to the "DELETED" heading.
                string Heading = Action == Utils.CrudAction.Create ? "SUBSCRIPTION FOR HOSTED SERVICES CREATED" :
                    (Action == Utils.CrudAction.Edit ? "SUBSCRIPTION FOR HOSTED SERVICES UPDATED" :
                    "SUBSCRIPTIONS FOR HOSTED SERVICES DELETED");
                string Body = "<b>" + Heading + "</b><p/>";
                Body += "Entry ID: " + Subscribe.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create) Body += "Created By: " + Subscribe.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) Body += "Updated By: " + Subscribe.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) Body += "Updated By: " + Subscribe.UpdatedBy + "<br/>";
                // The customer line appears only when the CustomerCustomerFK navigation is not
                // null, and it prints CustomerFK with the numeric pattern, so 57 shows as "57.00".
                if (Subscribe.CustomerCustomerFK != null) Body += "Customer: " + Subscribe.CustomerFK.ToString("#,##0.00") + "<br/>";
                // The parent key is printed with the default ToString, with no grouping or
                // decimals.
                if (Subscribe.ParentFK != null) Body += "Under: " + Subscribe.ParentFK.Value.ToString() + "<br/>";
                if (Subscribe.SysRef != null) Body += "SysRef: " + Subscribe.SysRef + "<br/>";
                string ReplyEmail = Email;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ReplyEmail, SenderEmail, "", "", Body, "" + ClientName.ToUpper() + " - NOTIFICATIONS", true);
            }
            if (Phone != "")
            {
                // Sent whenever a phone number was found, with the same text whether the record
                // was created, edited or deleted.
                await Utils.SendSMS(Phone, "ERP RECORD UPDATED: " + ClientName + "-Subscription created. Check email on details..", "", "SMS");
            }
        }

        /// <summary>
        /// Hands the subscriber's CustomerCustomerFK navigation to
        /// CommonBusinessLogic.ValidateCustomer, which decides how the customer reference is
        /// checked.
        /// </summary>
        public async Task ValidateCustomerSubscription(SubscriptionSubscribers Subscribe, Utils.CrudAction Action)
        {
            await CommonBusinessLogic.ValidateCustomer(Subscribe.CustomerCustomerFK);
        }
    }
}
