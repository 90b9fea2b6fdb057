/*
 * Sends email and SMS notifications about insurance records after a create, edit or delete, and
 * holds the validation hooks for those records. Each Manage method looks up the email and SMS
 * addresses for the record's table and ID. If an email address comes back, it builds an HTML body
 * from the record ID, the actor for the action and fields specific to the record type, then mails
 * it with the current user's email. If an SMS address comes back, it sends a short text as well.
 * Subscription validation passes the subscriber customer to the shared customer check.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Single Rating

        private async Task ManageSingleRating(InsuranceRatingItem entry, Utils.CrudAction action, string message, bool sendNotification)
        {
            // The client name goes into the mail subject in upper case and into the SMS text as it
            // is.
            string cn = Utils.GetClientName();
            // Both start empty and are replaced by the lookup. An empty value afterwards means
            // that channel is skipped.
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, sms);

            // Email is sent only when the lookup returned a non-empty address.
            if (email != "")
            {
                string body = "Insurance Subscription #";
                body += "NO." + entry.EntryID + "<br/>";

                // At most one of these three lines matches. Create reports CreatedBy, while Edit
                // and Delete report UpdatedBy. Any other action value adds no actor line.
                if (action == Utils.CrudAction.Create) body += "<b>Created By:</b>" + entry.CreatedBy + "<br/>";
                if (action == Utils.CrudAction.Edit) body += "<b>Changed By:</b>" + entry.UpdatedBy + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "<b>Deleted By:</b>" + entry.UpdatedBy + "<br/>";

                body += "<b>InsuranceRatingItemName:</b>" + entry.InsuranceRatingItemName + "<br/>";

                // The looked-up address is passed as the first address argument of SendMail, and
                // the current user's email as the second.
                string ccAddresses = email;

                string myEmail = await CommonBusinessLogic.GetUserEmail();

                // For a client named "abc", the subject is "Notification from ABC ERP System". The
                // body is HTML, using <b> labels and <br/> line breaks.
                await Utils.SendMail(ccAddresses, myEmail, "", "", body, "Notification from " + cn.ToUpper() + " ERP System", true, "");

                ccAddresses = null;
                myEmail = null;
                body = null;
            }

            // The SMS is checked separately from the email, so both, either or neither may be sent
            // for one call.
            if (sms != "")
            {
                // The SMS text carries only the client name, not the record's details.
                await Utils.SendSMS(sms,
                    "Insurance Rating/Quote From " + cn + " System has ", "", "+9421", "", "");
            }
        }

        #endregion Single Rating

        #region Insurance Type

        private async Task ManageInsuranceType(InsuranceType entry, Utils.CrudAction action, string message, bool sendNotification)
        {
            // Follows the same lookup, email and SMS steps as ManageSingleRating, with the type
            // name as the only record-specific field.
            string cn = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, sms);

            if (email != "")
            {
                string body = "Insurance Subscription #";
                body += "NO." + entry.EntryID + "<br/>";

                // As above, Create reports CreatedBy, Edit and Delete report UpdatedBy, and other
                // actions add no actor line.
                if (action == Utils.CrudAction.Create) body += "<b>Created By:</b>" + entry.CreatedBy + "<br/>";
                if (action == Utils.CrudAction.Edit) body += "<b>Changed By:</b>" + entry.UpdatedBy + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "<b>Deleted By:</b>" + entry.UpdatedBy + "<br/>";
                body += "<b>InsuranceTypeName:</b>" + entry.InsuranceTypeName + "<br/>";

                string ccAddresses = email;

                string myEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(ccAddresses, myEmail, "", "", body, "Notification from " + cn.ToUpper() + " ERP System", true, "");

                ccAddresses = null;
                myEmail = null;
                body = null;
            }

            if (sms != "")
            {
                // The SMS text names the client but none of the record's fields.
                await Utils.SendSMS(sms,
                    "Insurance Subscription From " + cn + " System has ", "", "+9421", "", "");
            }
        }

        private async Task ValidateInsuranceType(InsuranceType entry, Utils.CrudAction action)
        {
        }

        #endregion Insurance Type

        #region Insurance Subscription

        private async Task ManageInsuranceSubscription(InsuranceSubscription entry, Utils.CrudAction action, string message, bool sendNotification)
        {
            // Builds the fullest body of the Manage methods: fixed subscription fields first, then
            // optional fields only when they are set.
            string cn = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, sms);

            if (email != "")
            {
                string body = "Insurance Subscription #";
                body += "NO." + entry.EntryID + "<br/>";

                if (action == Utils.CrudAction.Create) body += "<b>Created By:</b>" + entry.CreatedBy + "<br/>";
                if (action == Utils.CrudAction.Edit) body += "<b>Changed By:</b>" + entry.UpdatedBy + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "<b>Deleted By:</b>" + entry.UpdatedBy + "<br/>";
                body += "<b>Subscriber:</b>" + entry.Subscriber + "<br/>";
                body += "<b>InsurancePlanPremiumFK:</b>" + entry.InsurancePlanPremiumFK + "<br/>";
                // The coverage dates are formatted as year-month-day with no time part, so times
                // of day are dropped from the mail.
                body += "<b>CoverageStartDate:</b>" + entry.CoverageStartDate.ToString("yyyy-MM-dd") + "<br/>";
                body += "<b>CoverageExpiryDate:</b>" + entry.CoverageExpiryDate.ToString("yyyy-MM-dd") + "<br/>";

                // Optional fields are appended only when present. BillDetailsFK and
                // InsuranceBrokerFK are read through .Value, and the null check keeps that read
                // from throwing on an empty nullable.
                if (entry.PolicyNumber != null) body += "<b>PolicyNumber:</b>" + entry.PolicyNumber + "<br/>";
                if (entry.BillDetailsFK != null) body += "<b>BillDetailsFK:</b>" + entry.BillDetailsFK.Value.ToString() + "<br/>";
                if (entry.SysRef != null) body += "<b>SysRef:</b>" + entry.SysRef + "<br/>";
                if (entry.InsuranceBrokerFK != null) body += "<b>InsuranceBrokerFK:</b>" + entry.InsuranceBrokerFK.Value.ToString() + "<br/>";

                string ccAddresses = email;

                string myEmail = await CommonBusinessLogic.GetUserEmail();

                // Uses the same subject form as the other notifications, so the message does not
                // say which record type changed.
                await Utils.SendMail(ccAddresses, myEmail, "", "", body, "Notification from " + cn.ToUpper() + " ERP System", true, "");

                ccAddresses = null;
                myEmail = null;
                body = null;
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms,
                    "Insurance Subscription From " + cn + " System has ", "", "+9421", "", "");
            }
        }

        private async Task ValidateInsuranceSubscription(InsuranceSubscription entry, Utils.CrudAction action)
        {
            // The only check made for a subscription is on CustomerSubscriber, through the shared
            // customer validation. Whatever that call raises reaches the caller unchanged.
            await CommonBusinessLogic.ValidateCustomer(entry.CustomerSubscriber);
        }

        #endregion Insurance Subscription

        #region Insurance Subscription Beneficiary

        private async Task ManageInsuranceSubscriptionBeneficiary(InsuranceSubscriptionBeneficiary entry, Utils.CrudAction action, string message, bool sendNotification)
        {
            // Follows the same lookup, email and SMS steps, headed "Subscription Beneficiary"
            // rather than "Insurance Subscription".
            string cn = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, sms);

            if (email != "")
            {
                string body = "Subscription Beneficiary #";
                body += "NO." + entry.EntryID + "<br/>";

                if (action == Utils.CrudAction.Create) body += "<b>Created By:</b>" + entry.CreatedBy + "<br/>";
                if (action == Utils.CrudAction.Edit) body += "<b>Changed By:</b>" + entry.UpdatedBy + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "<b>Deleted By:</b>" + entry.UpdatedBy + "<br/>";
                // Both foreign keys are written every time with no null check. SysRef is the only
                // optional line.
                body += "<b>InsuranceSubscriptionFK:</b>" + entry.InsuranceSubscriptionFK + "<br/>";
                body += "<b>BeneficiaryFK:</b>" + entry.BeneficiaryFK + "<br/>";
                if (entry.SysRef != null) body += "<b>SysRef:</b>" + entry.SysRef + "<br/>";

                string ccAddresses = email;

                string myEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(ccAddresses, myEmail, "", "", body, "Notification from " + cn.ToUpper() + " ERP System", true, "");

                ccAddresses = null;
                myEmail = null;
                body = null;
            }

            if (sms != "")
            {
                // The SMS names the client and the record kind, with no ID or field values.
                await Utils.SendSMS(sms,
                    "Subscription Beneficiary From " + cn + " System has ", "", "+9421", "", "");
            }
        }

        private async Task ValidateInsuranceSubscriptionBeneficiary(InsuranceSubscriptionBeneficiary entry, Utils.CrudAction action)
        {
        }

        #endregion Insurance Subscription Beneficiary

        #region Interview

        private async Task ValidateInterview(Interview entry, Utils.CrudAction action)
        {
        }

        #endregion Interview
    }
}
