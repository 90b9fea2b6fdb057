/*
 * Sends email and SMS notifications after a create, edit or delete of MDA payment, MDA validation,
 * meeting role and meeting roles records. Each four-argument method gets the client name and asks
 * Utils.GetEmailSmsAddress for an email and an SMS address, keyed by the record's table name and
 * EntryID. It then builds an HTML body of labelled lines and mails it between the looked-up
 * address and the one from CommonBusinessLogic.GetUserEmail. Finally it sends a fixed SMS when an
 * SMS address came back. The two-argument overloads and SplResetUserPassword test the action but
 * do nothing in any branch, and the methods share no state beyond static helpers.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;
using static ErpWeb.Services.Models.BusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Every CrudAction branch is empty, so awaiting this finishes with no side effects
        /// whatever action is passed.
        /// </summary>
        public static async Task SplResetUserPassword(Utils.CrudAction CrudAction)
        {
            if (CrudAction == Utils.CrudAction.Create) { }
            if (CrudAction == Utils.CrudAction.Edit) { }
            if (CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Email and SMS are decided separately, so a record can get an SMS with no email, or the
        /// reverse.
        /// </summary>
        public static async Task TableActionMdaPayment(MdaPayment MdaPayment, Utils.CrudAction CrudAction, string _ip, bool SendNotification)
        {
            string ClientName = Utils.GetClientName();
            // Empty strings go into the lookup as starting values, and an empty result is what
            // turns each channel off below.
            string EmailAddress = "", SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(MdaPayment._TableName, MdaPayment.EntryID, EmailAddress, SmsAddress);

            // The body is built and the mail sent only inside this block, so nothing is composed
            // when no email address was found.
            if (EmailAddress != "")
            {
                string MessageBody = @"Payment receipted for MDA Transaction.<br/>";
                MessageBody += @" EntryID : " + MdaPayment.EntryID.ToString() + "<br/>";
                // Only the line that matches CrudAction is added, and any other action adds none.
                // For Delete, the value printed under DeletedBy is UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) MessageBody += @" CreatedBy : " + MdaPayment.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) MessageBody += @" UpdateddBy : " + MdaPayment.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) MessageBody += @" DeletedBy : " + MdaPayment.UpdatedBy.ToString() + "<br/>";

                MessageBody += @" MDA Transaction : " + MdaPayment.MdaFK.ToString() + "<br/>";
                MessageBody += @" Customer : " + MdaPayment.MdaCustomerFK.ToString() + "<br/>";
                // DatePaid uses the shared date format. In an English culture, "N2" turns an
                // AmountPaid of 1234.5 into "1,234.50".
                MessageBody += @" Date Paid : " + MdaPayment.DatePaid.ToString(Global.Tools._dateFormat) + "<br/>";
                MessageBody += @" Amount Paid : " + MdaPayment.AmountPaid.ToString("N2") + "<br/>";
                // Optional fields are added only when non-null. The nullable numbers are read
                // through .Value with "N2", so an IcePaymentFK of 42 prints as "42.00".
                if (MdaPayment.ReceiptNo != null) MessageBody = MessageBody + @"Receipt No : " + MdaPayment.ReceiptNo + "<br/>";
                if (MdaPayment.IcePaymentFK != null) MessageBody = MessageBody + @"IcePaymentFK : " + MdaPayment.IcePaymentFK.Value.ToString("N2") + "<br/>";
                if (MdaPayment.DuplicateCount != null) MessageBody = MessageBody + @"Duplicate No : " + MdaPayment.DuplicateCount.Value.ToString("N2") + "<br/>";
                if (MdaPayment.AgencyCode != null) MessageBody = MessageBody + @"Agency Code : " + MdaPayment.AgencyCode + "<br/>";
                if (MdaPayment.RevCode != null) MessageBody = MessageBody + @"Collection Head : " + MdaPayment.RevCode + "<br/>";
                if (MdaPayment.Header != null) MessageBody = MessageBody + @"Collection Head Name : " + MdaPayment.Header + "<br/>";
                if (MdaPayment.FileNo != null) MessageBody = MessageBody + @"File Number : " + MdaPayment.FileNo + "<br/>";
                if (MdaPayment.MdaOfficerFK != null) MessageBody = MessageBody + @"Coder : " + MdaPayment.MdaOfficerFK.Value.ToString("N2") + "<br/>";
                if (MdaPayment.SysRef != null) MessageBody = MessageBody + @"SysRef : " + MdaPayment.SysRef + "<br/>";

                string SenderEmail = EmailAddress;
                // The lookup is awaited, so the receiver address is known before SendMail runs.
                string ReceiverEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name, a dash and a fixed suffix. The empty
                // strings and empty array fill the call's other parameters.
                await Utils.SendMail(SenderEmail, ReceiverEmail, "", "", MessageBody, "" + ClientName.ToUpper() + " - " + "Notification XXXXX", true, "", new string[] { });

                SenderEmail = null;
                ReceiverEmail = null;
                MessageBody = null;
            }

            // The SMS text uses only the client name and none of the record's fields.
            // Global.Tools._senderID is passed as the last argument.
            if (SmsAddress != "")
                await Utils.SendSMS(SmsAddress, "Dear Customer, Your App is created for " + ClientName + " *" + @",", "", Global.Tools._senderID);
        }

        /// <summary>
        /// A no-op overload, the same shape as the other two-argument handlers.
        /// </summary>
        public static async Task TableActionMdaValidation(MdaValidation MdaValidation, Utils.CrudAction CrudAction)
        {
            if (CrudAction == Utils.CrudAction.Create) { }
            if (CrudAction == Utils.CrudAction.Edit) { }
            if (CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Same lookup-then-notify flow as the payment handler, with a shorter body.
        /// </summary>
        public static async Task TableActionMdaValidation(MdaValidation MdaValidation, Utils.CrudAction CrudAction, string _ip, bool SendNotification)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "", SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(MdaValidation._TableName, MdaValidation.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string MessageBody = @"Validation POSTED for MDA Payment.<br/>";
                MessageBody += @" EntryID : " + MdaValidation.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) MessageBody += @" CreatedBy : " + MdaValidation.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) MessageBody += @" UpdateddBy : " + MdaValidation.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) MessageBody += @" DeletedBy : " + MdaValidation.UpdatedBy.ToString() + "<br/>";

                // The body shows the linked payment key and ActualAmount, which "N2" formats to
                // two decimals.
                MessageBody += @" MDA Payment : " + MdaValidation.MdaPaymentFK.ToString() + "<br/>";
                MessageBody += @" Validation Amt : " + MdaValidation.ActualAmount.ToString("N2") + "<br/>";

                // SysRef is the only optional field here and is added only when non-null.
                if (MdaValidation.SysRef != null) MessageBody = MessageBody + @"SysRef : " + MdaValidation.SysRef + "<br/>";

                string SenderEmail = EmailAddress;
                string ReceiverEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(SenderEmail, ReceiverEmail, "", "", MessageBody, "" + ClientName.ToUpper() + " - " + "Notification XXXXX", true, "", new string[] { });

                SenderEmail = null;
                ReceiverEmail = null;
                MessageBody = null;
            }

            // Sent whenever the lookup returned a non-empty SMS address, whether or not an email
            // went out.
            if (SmsAddress != "")
                await Utils.SendSMS(SmsAddress, "Dear Customer, Your App is created for " + ClientName + " *" + @",", "", Global.Tools._senderID);
        }

        /// <summary>
        /// A no-op overload, with nothing done for any action.
        /// </summary>
        public static async Task TableActionMeetingRole(MeetingRole MeetingRole, Utils.CrudAction CrudAction)
        {
            if (CrudAction == Utils.CrudAction.Create) { }
            if (CrudAction == Utils.CrudAction.Edit) { }
            if (CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Same flow again, for a single meeting role record.
        /// </summary>
        public static async Task TableActionMeetingRole(MeetingRole MeetingRole, Utils.CrudAction CrudAction, string _ip, bool SendNotification)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "", SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(MeetingRole._TableName, MeetingRole.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string MessageBody = @"Can override staffing.<br/>";
                MessageBody += @" EntryID : " + MeetingRole.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) MessageBody += @" CreatedBy : " + MeetingRole.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) MessageBody += @" UpdateddBy : " + MeetingRole.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) MessageBody += @" DeletedBy : " + MeetingRole.UpdatedBy.ToString() + "<br/>";

                // The value printed under this label is MeetingRoleName.
                MessageBody += @"Meeting Role ID: " + MeetingRole.MeetingRoleName + "<br/>";

                string SenderEmail = EmailAddress;
                string ReceiverEmail = await CommonBusinessLogic.GetUserEmail();

                // The mail call and subject are the same as in the other handlers, so only the
                // body tells the notifications apart.
                await Utils.SendMail(SenderEmail, ReceiverEmail, "", "", MessageBody, "" + ClientName.ToUpper() + " - " + "Notification XXXXX", true, "", new string[] { });

                SenderEmail = null;
                ReceiverEmail = null;
                MessageBody = null;
            }

            if (SmsAddress != "")
                await Utils.SendSMS(SmsAddress, "Dear Customer, Your App is created for " + ClientName + " *" + @",", "", Global.Tools._senderID);
        }

        /// <summary>
        /// A no-op overload for the MeetingRoles mapping record.
        /// </summary>
        public static async Task TableActionMeetingRoles(MeetingRoles MeetingRoles, Utils.CrudAction CrudAction)
        {
            if (CrudAction == Utils.CrudAction.Create) { }
            if (CrudAction == Utils.CrudAction.Edit) { }
            if (CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notifies about a staff-to-meeting-role mapping, with a body that lists both foreign keys
        /// and an address location.
        /// </summary>
        public static async Task TableActionMeetingRoles(MeetingRoles MeetingRoles, Utils.CrudAction CrudAction, string _ip, bool SendNotification)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "", SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(MeetingRoles._TableName, MeetingRoles.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string MessageBody = @"Staff as been mapped to the following MeetingRole .  Staff is to be notified.<BR>";
                MessageBody += @" EntryID : " + MeetingRoles.EntryID.ToString() + "<br/>";
                // As in the other handlers, Delete reports the UpdatedBy value.
                if (CrudAction == Utils.CrudAction.Create) MessageBody += @" CreatedBy : " + MeetingRoles.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) MessageBody += @" UpdateddBy : " + MeetingRoles.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) MessageBody += @" DeletedBy : " + MeetingRoles.UpdatedBy.ToString() + "<br/>";

                MessageBody += @"CorporateStaffing ID: " + MeetingRoles.CorporateStaffingFK.ToString() + "<br/>";
                MessageBody += @"MeetingRole ID: " + MeetingRoles.MeetingRoleFK.ToString() + "<br/>";
                // Prints AddressLocationFK, then Global.Tools._NewLine, then the text from
                // CommonBusinessLogic.GetAddressLocation. That lookup is called synchronously with
                // AddressLocationAddressLocationFK, a different property from the key printed
                // before it.
                MessageBody += @"Sender ID (AddressLocationID): " + MeetingRoles.AddressLocationFK.ToString() + Global.Tools._NewLine + CommonBusinessLogic.GetAddressLocation(MeetingRoles.AddressLocationAddressLocationFK) + "<br/>";

                // SysRef is added only when non-null, like the optional fields in the other
                // handlers.
                if (MeetingRoles.SysRef != null) MessageBody = MessageBody + @"SysRef : " + MeetingRoles.SysRef + "<br/>";

                string SenderEmail = EmailAddress;
                string ReceiverEmail = await CommonBusinessLogic.GetUserEmail();

                // The mail goes out only after the body is fully built, including the synchronous
                // address-location lookup above.
                await Utils.SendMail(SenderEmail, ReceiverEmail, "", "", MessageBody, "" + ClientName.ToUpper() + " - " + "Notification XXXXX", true, "", new string[] { });

                SenderEmail = null;
                ReceiverEmail = null;
                MessageBody = null;
            }

            // The SMS text is the same as the other handlers' and says nothing about the staff or
            // role mapped.
            if (SmsAddress != "")
                await Utils.SendSMS(SmsAddress, "Dear Customer, Your App is created for " + ClientName + " *" + @",", "", Global.Tools._senderID);
        }
    }
}
