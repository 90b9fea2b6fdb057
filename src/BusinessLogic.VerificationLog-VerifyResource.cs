/*
 * Holds per-entity hooks on the partial BusinessLogic class for four verification records:
 * VerificationLog, VerificationPin, VerificationPinAttempt and VerifyResource. Each
 * SendBusinessNotification overload looks up the email and SMS addresses configured for the
 * record's table and entry. It builds an HTML body from the record's fields and sends an email, an
 * SMS, both or neither. The TriggerBeforeNew overloads run before a new record is stored: they
 * validate the linked customer and, for a PIN attempt, fill in the client IP. The methods keep no
 * shared state of their own and rely only on the static helpers in Utils and CommonBusinessLogic.
 */
using System;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region VerificationLog

        /// <summary>
        /// Sends the notice for a VerificationLog change. Every field line ends in "&lt;br /&gt;"
        /// so each value lands on its own line of the HTML body. Nullable fields are written only
        /// when they hold a value.
        /// </summary>
        private async Task SendBusinessNotification(VerificationLog _VerificationLog, Utils.CrudAction _Action)
        {
            // Used twice: upper-cased in the email subject, and as typed in the SMS text.
            string clientName = Utils.GetClientName();
            // Both addresses start empty and GetEmailSmsAddress returns the pair. An empty result
            // means that channel has nothing configured for this table and entry, so the checks
            // below skip it.
            string EmailNotifyAddress = "";
            string SmsNotifyAddress = "";

            (EmailNotifyAddress, SmsNotifyAddress) = await Utils.GetEmailSmsAddress(_VerificationLog._TableName, _VerificationLog.EntryID, EmailNotifyAddress, SmsNotifyAddress);

            // Email and SMS are decided independently, so a record may produce either, both or
            // neither.
            if (EmailNotifyAddress != "")
            {
                string NotifyMail = "";
                NotifyMail = "Table: VerificationLog<br />";
                NotifyMail = NotifyMail + "Entry ID: " + _VerificationLog.EntryID.ToString() + "<br />";
                // At most one of these three lines matches. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other action value adds no author line.
                if (_Action == Utils.CrudAction.Create) NotifyMail = NotifyMail + "Created By: " + _VerificationLog.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) NotifyMail = NotifyMail + "Updated By: " + _VerificationLog.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) NotifyMail = NotifyMail + "Updated By: " + _VerificationLog.UpdatedBy.ToString() + "<br />";
                NotifyMail = NotifyMail + " VerifyResourceFK: " + _VerificationLog.VerifyResourceFK.ToString() + "<br />";
                NotifyMail = NotifyMail + " VerificationAuthorisationFK: " + _VerificationLog.VerificationAuthorisationFK.ToString() + "<br />";
                NotifyMail = NotifyMail + " ResourceID: " + _VerificationLog.ResourceID.ToString() + "<br />";
                NotifyMail = NotifyMail + " VerifiedBy: " + _VerificationLog.VerifiedBy.ToString() + "<br />";
                // Fixed pattern with a two-digit day, abbreviated month name, four-digit year and
                // 24-hour time. The month name follows the current culture.
                NotifyMail = NotifyMail + " VerificationDate: " + _VerificationLog.VerificationDate.ToString("dd MMM yyyy HH:mm:ss") + "<br />";
                // "#0" prints a whole number with no separators. A fractional value is rounded, so
                // 1234.56 would print as 1235.
                if (_VerificationLog.VerificationLocationFK.HasValue) NotifyMail = NotifyMail + " VerificationLocationFK: " + _VerificationLog.VerificationLocationFK.Value.ToString("#0") + "<br />";
                if (_VerificationLog.RelatedTransactionTypeFK.HasValue) NotifyMail = NotifyMail + " RelatedTransactionTypeFK: " + _VerificationLog.RelatedTransactionTypeFK.Value.ToString("#0") + "<br />";
                if (_VerificationLog.TransactionAmount.HasValue) NotifyMail = NotifyMail + " TransactionAmount: " + _VerificationLog.TransactionAmount.Value.ToString("#0") + "<br />";
                // Text fields are checked only against null, so an empty string still adds a label
                // with no value. HtmlEncode escapes characters such as < and & so that user text
                // cannot alter the markup of the body.
                if (_VerificationLog.Notes != null) NotifyMail = NotifyMail + " Notes: " + HttpUtility.HtmlEncode(_VerificationLog.Notes) + "<br />";
                if (_VerificationLog.BillDetailsFK.HasValue) NotifyMail = NotifyMail + " BillDetailsFK: " + _VerificationLog.BillDetailsFK.Value.ToString("#0") + "<br />";
                if (_VerificationLog.UsageCharge.HasValue) NotifyMail = NotifyMail + " UsageCharge: " + _VerificationLog.UsageCharge.Value.ToString("#0") + "<br />";
                if (_VerificationLog.ServiceCharge.HasValue) NotifyMail = NotifyMail + " ServiceCharge: " + _VerificationLog.ServiceCharge.Value.ToString("#0") + "<br />";
                if (_VerificationLog.PostingChartUsageFK.HasValue) NotifyMail = NotifyMail + " PostingChartUsageFK: " + _VerificationLog.PostingChartUsageFK.Value.ToString("#0") + "<br />";
                if (_VerificationLog.PostingServiceChartFK.HasValue) NotifyMail = NotifyMail + " PostingServiceChartFK: " + _VerificationLog.PostingServiceChartFK.Value.ToString("#0") + "<br />";
                if (_VerificationLog.SysRef != null) NotifyMail = NotifyMail + "SysRef: " + HttpUtility.HtmlEncode(_VerificationLog.SysRef) + "<br />";
                // The configured notify address is used as the sender. The recipient is the
                // current user's email, as returned by GetUserEmail.
                string EmailSendFrom = EmailNotifyAddress;
                string EmailSendTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailSendFrom, EmailSendTo, "", "", NotifyMail, "VMD Notification from " + clientName.ToUpper() + " Limited database. New Vehicle Reservation", true, "", new string[] { });
                EmailSendFrom = null;
                EmailSendTo = null;
                NotifyMail = null;
            }
            if (SmsNotifyAddress != "")
            {
                // The SMS carries no record fields; only the client name varies between messages.
                await Utils.SendSMS(SmsNotifyAddress, "New Data Entry on " + clientName + " HRMS", "", "9421", "", "");
            }
            clientName = null;
            EmailNotifyAddress = null;
            SmsNotifyAddress = null;
        }



        #endregion VerificationLog



        #region VerificationPin			

		/// <summary>
		/// Before a new VerificationPin is stored, the linked customer is passed to
		/// ValidateCustomer. Because the call is awaited, any exception it throws reaches the
		/// caller of this hook.
		/// </summary>
		private async Task TriggerBeforeNew(VerificationPin _VerificationPin, Utils.CrudAction _Action)
        {
            await CommonBusinessLogic.ValidateCustomer(_VerificationPin.CustomerCustomerFK);
		}
		

        /// <summary>
        /// Builds the buyer PIN notice in the same way as the VerificationLog one, but it adds the
        /// customer's company name and the PIN.
        /// </summary>
        private async Task SendBusinessNotification(VerificationPin _VerificationPin, Utils.CrudAction _Action)
        {
            string clientName = Utils.GetClientName();
            string EmailNotifyAddress = "";
            string SmsNotifyAddress = "";
            
            (EmailNotifyAddress, SmsNotifyAddress) = await Utils.GetEmailSmsAddress(_VerificationPin._TableName, _VerificationPin.EntryID, EmailNotifyAddress, SmsNotifyAddress);

            if (EmailNotifyAddress != "")
            {
                string NotifyMail = "";
                NotifyMail = "Buyer PIN Details<br />";
                NotifyMail = NotifyMail + "Entry ID: " + _VerificationPin.EntryID.ToString() + "<br />";
				if (_Action == Utils.CrudAction.Create) NotifyMail = NotifyMail + "Created By: " + _VerificationPin.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) NotifyMail = NotifyMail + "Updated By: " + _VerificationPin.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) NotifyMail = NotifyMail + "Updated By: " + _VerificationPin.UpdatedBy.ToString() + "<br />";
                // The corporate and noncorporate checks are separate. A customer with both keys
                // set yields two "Vehicle's Company" lines, and one with neither yields none. Both
                // lines dereference CustomerCustomerFK, so a null customer here throws
                // NullReferenceException.
                if (_VerificationPin.CustomerCustomerFK.CorporateFK.HasValue) NotifyMail = NotifyMail + "Vehicle's Company: " + HttpUtility.HtmlEncode(_VerificationPin.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
                if (_VerificationPin.CustomerCustomerFK.NoncorporateFK.HasValue) NotifyMail = NotifyMail + "Vehicle's Company: " + HttpUtility.HtmlEncode(_VerificationPin.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
				NotifyMail = NotifyMail + "Assigned to Resource: " + _VerificationPin.VerifyResourceFK.ToString() + "<br />";
                // The value under the "Status Code" label is the Pin field itself.
                NotifyMail = NotifyMail + "Status Code: " + _VerificationPin.Pin.ToString() + "<br />";                
				
				
                if (_VerificationPin.SysRef != null) NotifyMail = NotifyMail + "SysRef: " + HttpUtility.HtmlEncode(_VerificationPin.SysRef) + "<br />";
				
				string EmailSendFrom = EmailNotifyAddress;
                string EmailSendTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailSendFrom, EmailSendTo, "", "", NotifyMail, "VMD Notification from " + clientName.ToUpper() + " Limited database. New buyer", true, "", new string[] { });
                EmailSendFrom = null;
                EmailSendTo = null;
                NotifyMail = null;
            }
            if (SmsNotifyAddress != "")
            {
                await Utils.SendSMS(SmsNotifyAddress, "New Buyer notification from " + clientName + " HRMS", "", "9421", "", "");

            }
            clientName = null;
            EmailNotifyAddress = null;
            SmsNotifyAddress = null;
        }


		#endregion VerificationPin


		#region VerificationPinAttempt			

		/// <summary>
		/// The customer is validated first, then ipAddress is filled from Utils.GetIP only when it
		/// is still null. An address already set on the record is therefore kept.
		/// </summary>
		private async Task TriggerBeforeNew(VerificationPinAttempt _VerificationPinAttempt, Utils.CrudAction _Action)
        {
            await CommonBusinessLogic.ValidateCustomer(_VerificationPinAttempt.CustomerCustomerFK);
            if (_VerificationPinAttempt.ipAddress == null) _VerificationPinAttempt.ipAddress = Utils.GetIP();
        }

        /// <summary>
        /// Builds the notice for a PIN attempt. Besides the customer's company, it reports the
        /// attempt count and the recorded IP address.
        /// </summary>
        private async Task SendBusinessNotification(VerificationPinAttempt _VerificationPinAttempt, Utils.CrudAction _Action)
        {
            string clientName = Utils.GetClientName();
            string EmailNotifyAddress = "";
            string SmsNotifyAddress = "";
            
            (EmailNotifyAddress, SmsNotifyAddress) = await Utils.GetEmailSmsAddress(_VerificationPinAttempt._TableName, _VerificationPinAttempt.EntryID, EmailNotifyAddress, SmsNotifyAddress);

            if (EmailNotifyAddress != "")
            {
                string NotifyMail = "";
                NotifyMail = "Buyer PIN Attempt Details<br />";
                NotifyMail = NotifyMail + "Entry ID: " + _VerificationPinAttempt.EntryID.ToString() + "<br />";
				if (_Action == Utils.CrudAction.Create) NotifyMail = NotifyMail + "Created By: " + _VerificationPinAttempt.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) NotifyMail = NotifyMail + "Updated By: " + _VerificationPinAttempt.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) NotifyMail = NotifyMail + "Updated By: " + _VerificationPinAttempt.UpdatedBy.ToString() + "<br />";
                if (_VerificationPinAttempt.CustomerCustomerFK.CorporateFK.HasValue) NotifyMail = NotifyMail + "Vehicle's Company: " + HttpUtility.HtmlEncode(_VerificationPinAttempt.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
                if (_VerificationPinAttempt.CustomerCustomerFK.NoncorporateFK.HasValue) NotifyMail = NotifyMail + "Vehicle's Company: " + HttpUtility.HtmlEncode(_VerificationPinAttempt.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
                // PinCount is printed under the failed-attempts label exactly as stored.
                NotifyMail = NotifyMail + "Buyer Failed Attempts: " + _VerificationPinAttempt.PinCount.ToString() + "<br />";
                // Unlike the other text fields, ipAddress is encoded without a null check.
                NotifyMail = NotifyMail + "IP Address: " + HttpUtility.HtmlEncode(_VerificationPinAttempt.ipAddress) + "<br />";
				if (_VerificationPinAttempt.SysRef != null) NotifyMail = NotifyMail + "SysRef: " + HttpUtility.HtmlEncode(_VerificationPinAttempt.SysRef) + "<br />";
				
				string EmailSendFrom = EmailNotifyAddress;
                string EmailSendTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailSendFrom, EmailSendTo, "", "", NotifyMail, "VMD Notification from " + clientName.ToUpper() + " Limited database. New buyer tried to use a corrupt PIN", true, "", new string[] { });
                EmailSendFrom = null;
                EmailSendTo = null;
                NotifyMail = null;
            }
            if (SmsNotifyAddress != "")
            {
                await Utils.SendSMS(SmsNotifyAddress, "Attempt to use PIN notification from " + clientName + " HRMS", "", "9421", "", "");

            }
            clientName = null;
            EmailNotifyAddress = null;
            SmsNotifyAddress = null;
        }


		#endregion VerificationPinAttempt


		#region VerifyResource			

		/// <summary>
		/// The hook for a new VerifyResource awaits nothing and leaves the record unchanged.
		/// </summary>
		private async Task TriggerBeforeNew(VerifyResource _VerifyResource, Utils.CrudAction _Action)
        {
		}
		

        /// <summary>
        /// Builds the VerifyResource notice. Its email subject ends with NotifySubjectHeading,
        /// which is set from the action.
        /// </summary>
        private async Task SendBusinessNotification(VerifyResource _VerifyResource, Utils.CrudAction _Action)
        {
            string clientName = Utils.GetClientName();
            string EmailNotifyAddress = "";
            string SmsNotifyAddress = "";
            
            (EmailNotifyAddress, SmsNotifyAddress) = await Utils.GetEmailSmsAddress(_VerifyResource._TableName, _VerifyResource.EntryID, EmailNotifyAddress, SmsNotifyAddress);

            if (EmailNotifyAddress != "")
            {
                // The heading starts empty, so for any action that the checks below do not set,
                // the subject ends right after "Limited database. ".
                string NotifySubjectHeading = "";
                if (_Action == Utils.CrudAction.Create) NotifySubjectHeading = "New {{Make this good}}";
                if (_Action == Utils.CrudAction.Create) NotifySubjectHeading = "New {{Make this good}}";
                if (_Action == Utils.CrudAction.Create) NotifySubjectHeading = "New {{Make this good}}";

                string NotifyMail = "";
                NotifyMail = "{{Make this good}} Created in {{Make this good}} HRMS System<br />";
                NotifyMail = NotifyMail + "{{Make this good}}EntryID: " + _VerifyResource.EntryID.ToString() + "<br />";
				if (_Action == Utils.CrudAction.Create) NotifyMail = NotifyMail + "{{Make this good}}Created By: " + _VerifyResource.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) NotifyMail = NotifyMail + "{{Make this it good}}Updated By: " + _VerifyResource.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) NotifyMail = NotifyMail + "{{Make this good}}Updated By: " + _VerifyResource.UpdatedBy.ToString() + "<br />";
                // Only Name among these four lines is HTML-encoded. ResourceType and the two
                // assignment fields are printed through ToString without encoding.
                NotifyMail = NotifyMail + "Name: " + HttpUtility.HtmlEncode(_VerifyResource.Name) + "<br />";
                NotifyMail = NotifyMail + "Status Code: " + _VerifyResource.ResourceType.ToString() + "<br />";
                NotifyMail = NotifyMail + "Assigned To: " + _VerifyResource.AssignedToResource.ToString() + "<br />";
                NotifyMail = NotifyMail + "Authorisation: " + _VerifyResource.AssignedToAuthorisation.ToString() + "<br />";
                // Each address and contact field is optional and appears only when it is non-null.
                if (_VerifyResource.Street != null) NotifyMail = NotifyMail + "Street: " + HttpUtility.HtmlEncode(_VerifyResource.Street) + "<br />";
                if (_VerifyResource.District != null) NotifyMail = NotifyMail + "District: " + HttpUtility.HtmlEncode(_VerifyResource.District) + "<br />";
                if (_VerifyResource.Town != null) NotifyMail = NotifyMail + "Town: " + HttpUtility.HtmlEncode(_VerifyResource.Town) + "<br />";
                if (_VerifyResource.PostalAddress != null) NotifyMail = NotifyMail + "Postal Address: " + HttpUtility.HtmlEncode(_VerifyResource.PostalAddress) + "<br />";
                if (_VerifyResource.TelephoneNos != null) NotifyMail = NotifyMail + "Telephone No(s): " + HttpUtility.HtmlEncode(_VerifyResource.TelephoneNos) + "<br />";
                if (_VerifyResource.FaxNos != null) NotifyMail = NotifyMail + "Fax No(s): " + HttpUtility.HtmlEncode(_VerifyResource.FaxNos) + "<br />";
                if (_VerifyResource.Email != null) NotifyMail = NotifyMail + "Email: " + HttpUtility.HtmlEncode(_VerifyResource.Email) + "<br />";
				if (_VerifyResource.SysRef != null) NotifyMail = NotifyMail + "SysRef: " + HttpUtility.HtmlEncode(_VerifyResource.SysRef) + "<br />";
				
				// The sender and recipient are chosen the same way as in the other notices: the
				// configured address sends, and the current user receives.
				string EmailSendFrom = EmailNotifyAddress;
                string EmailSendTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailSendFrom, EmailSendTo, "", "", NotifyMail, "VMD Notification from " + clientName.ToUpper() + " Limited database. " + NotifySubjectHeading, true, "", new string[] { });
                EmailSendFrom = null;
                EmailSendTo = null;
                NotifyMail = null;
            }
            // As in the other overloads, the SMS goes only to a non-empty configured number, and
            // its text includes only the client name.
            if (SmsNotifyAddress != "")
            {
                await Utils.SendSMS(SmsNotifyAddress, "{{Make this good}} notification from " + clientName + " HRMS", "", "9421", "", "");

            }
            clientName = null;
            EmailNotifyAddress = null;
            SmsNotifyAddress = null;
        }


		#endregion VerifyResource

    }

}
