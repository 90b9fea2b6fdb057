/*
 * Sends e-mail and SMS alerts about assessment types, ice checks, ice check mandates and ice
 * payment escrow records, and checks ice check input before it is accepted. Each Notif method asks
 * Utils.GetEmailSmsAddress for the recipients tied to the record's table name and EntryID. If
 * e-mail addresses come back, it builds an HTML body line by line, copies the current user's
 * address as CC and calls Utils.SendMail. A phone list that is not empty separately triggers one
 * fixed-text Utils.SendSMS. ValidateIceCheck rejects a record by throwing an Exception, and the
 * first failing check wins.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using ErpWeb;

using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Alerts recipients about an assessment type; only the EntryID, the acting user and the
        /// HTML-encoded name go into the e-mail.
        /// </summary>
        private static async System.Threading.Tasks.Task NotifAssessmentType(AssessmentType temp, Utils.CrudAction action)
        {
            // The client name appears upper-cased in the e-mail subject and as-is in the SMS text.
            string admin = Utils.GetClientName();String UserEmails = "", UserPhoneNumbers = "";

            (UserEmails, UserPhoneNumbers) = await Utils.GetEmailSmsAddress(temp._TableName, temp.EntryID, UserEmails, UserPhoneNumbers);
            // Both lists start as empty strings and are replaced by the tuple returned from
            // GetEmailSmsAddress; the test is against exactly "", so a list of only spaces still
            // counts as a recipient here.
            if (UserEmails != "")
            {
                string body = "";

                body = "Dear User <br/><br/>";
                body += "A new AssessmentType with ID : " + temp.EntryID.ToString() + " was created <br/>";
                // Action matches at most one of these three lines, so one "By" line is added for
                // Create, Edit or Delete and none for any other action.
                if (action == Utils.CrudAction.Create) body += "Created By: " + temp.CreatedBy.ToString() + "<br/>"; ;
                if (action == Utils.CrudAction.Edit) body += "Edited By: " + temp.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "Deleted By: " + temp.UpdatedBy.ToString() + "<br/>";

                // HTML-encoding keeps characters such as < or & in the name as text instead of
                // markup in the HTML body.
                body += "Name: " + HttpUtility.HtmlEncode(temp.AssessmentTypeName) + " <br/>";

                string toemail = UserEmails;
                // The current user's address is used as the CC of the alert.
                var temp_user = await CommonBusinessLogic.GetUserEmail();
                var cc_email= temp_user;
                await Utils.SendMail(toemail,cc_email, "", "", body, "APP ALERT: " + admin.ToUpper() + " - Assessment Types", true, "");
            }
            if (UserPhoneNumbers != "")
            {
                // The SMS text is fixed and does not depend on the action.
                await Utils.SendSMS(UserPhoneNumbers, "APP ALERT: Dear Teammate, " + admin + ": This notification is to inform you that an assessment type has been created ", "", "2519", "", "");
            }
        }
        /// <summary>
        /// Runs the checks in order: a funding account must be set, the current local time must not
        /// be past the fixed cutoff, and when PostedBy is set the posting customer must pass
        /// CommonBusinessLogic.ValidateCustomer.
        /// </summary>
        private static async System.Threading.Tasks.Task ValidateIceCheck(IceCheck temp, Utils.CrudAction action)
        {
            if ((temp.IppFundingAccountFK) == null) throw new Exception("A funding account is required.");
            // DateTime.Now is local server time, so the cutoff takes effect by the server's clock.
            if (DateTime.Now > DateTime.Parse("2099-12-31")) throw new Exception("Ice checks can no longer be processed.");
            if ((temp.PostedBy) != null)
            {
                // The customer check runs only when PostedBy has a value; any exception it throws
                // reaches the caller of ValidateIceCheck.
                await CommonBusinessLogic.ValidateCustomer(temp.NoncorporatePostedBy, false, false);
            }
        }
        /// <summary>
        /// Alerts recipients about an ice check and lists its fields; optional fields are added
        /// only when they are not null.
        /// </summary>
        private static async System.Threading.Tasks.Task NotifIceCheck(IceCheck temp, Utils.CrudAction action, string remarks, bool isSystemAction)
        {
            string admin = Utils.GetClientName();String UserEmails = "", UserPhoneNumbers = "";

            (UserEmails, UserPhoneNumbers) = await Utils.GetEmailSmsAddress(temp._TableName, temp.EntryID, UserEmails, UserPhoneNumbers);
            if (UserEmails != "")
            {
                string body = "";

                body = "Dear User <br/><br/>";
                body += "A new IceCheck with ID : " + temp.EntryID.ToString() + " was created <br/>";
                if (action == Utils.CrudAction.Create) body += "Created By: " + temp.CreatedBy.ToString() + "<br/>"; ;
                if (action == Utils.CrudAction.Edit) body += "Edited By: " + temp.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "Deleted By: " + temp.UpdatedBy.ToString() + "<br/>";

                body += "PaymentModeFK: " + temp.PaymentModeFK.ToString() + " <br/>";
                // "dd MMM yyyy" writes a two-digit day, an abbreviated month name and a four-digit
                // year.
                body += "PaymentDate: " + temp.PaymentDate.ToString("dd MMM yyyy") + " <br/>";
                // "#,##0.00" adds group separators and two decimals, so 1234.5 becomes "1,234.50".
                body += "AmountPaid: " + temp.AmountPaid.ToString("#,##0.00") + " <br/>";
                if ((temp.CurrencyFK) != null)
                {
                    // Whenever CurrencyFK has a value, the CurrencyCurrencyFK navigation must be
                    // loaded, because its CurrencyName is read directly.
                    body += "CurrencyFK: " + temp.CurrencyFK.ToString() + " - " + HttpUtility.HtmlEncode(temp.CurrencyCurrencyFK.CurrencyName) + " <br/>";
                }
                body += "BankPaidIntoFK: " + temp.BankPaidIntoFK.ToString() + " <br/>";
                body += "PaymentReference: " + HttpUtility.HtmlEncode(temp.PaymentReference) + " <br/>";
                if ((temp.PayerAccountFK) != null)
                {
                    // Nullable keys are formatted with the same amount pattern, so a key value of
                    // 1234 appears as "1,234.00".
                    body += "PayerAccountFK: " + temp.PayerAccountFK.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.PayerFK) != null)
                {
                    body += "PayerFK: " + temp.PayerFK.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.ApiCheckDate) != null)
                {
                    body += "ApiCheckDate: " + temp.ApiCheckDate.Value.ToString("dd MMM yyyy") + " <br/>";
                }
                if ((temp.ApiConfirmedDate) != null)
                {
                    // The confirmed dates use "MMMM dd, yyyy", with the full month name, unlike
                    // the PaymentDate format.
                    body += "ApiConfirmedDate: " + temp.ApiConfirmedDate.Value.ToString("MMMM dd, yyyy") + " <br/>";
                }
                if ((temp.BankUniqueID) != null)
                {
                    body += "BankUniqueID: " + HttpUtility.HtmlEncode(temp.BankUniqueID) + " <br/>";
                }
                body += "AccountPaidIntoFK: " + temp.AccountPaidIntoFK.ToString() + " <br/>";
                body += "ObjectsFK: " + temp.ObjectsFK.ToString() + " <br/>";
                body += "Eid: " + temp.Eid.ToString() + " <br/>";
                if ((temp.SysRef) != null)
                {
                    // String fields are checked only for null, so an empty SysRef still adds a
                    // label with no value.
                    body += "SysRef: " + HttpUtility.HtmlEncode(temp.SysRef) + " <br/>";
                }
                if ((temp.IppFundingAccountFK) != null)
                {
                    body += "IppFundingAccountFK: " + temp.IppFundingAccountFK.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.IcePaymentFK) != null)
                {
                    body += "IcePaymentFK: " + temp.IcePaymentFK.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.DateConfirmed) != null)
                {
                    body += "DateConfirmed: " + temp.DateConfirmed.Value.ToString("MMMM dd, yyyy") + " <br/>";
                }
                if ((temp.CustomerMandateFK) != null)
                {
                    body += "CustomerMandateFK: " + temp.CustomerMandateFK.Value.ToString("#,##0.00") + " <br/>";
                }
                // A bool prints as "True" or "False".
                body += "IsWithdrawal: " + temp.IsWithdrawal.ToString() + " <br/>";
                if ((temp.PostedBy) != null)
                {
                    body += "PostedBy: " + temp.PostedBy.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.ipAddress) != null)
                {
                    body += "ipAddress: " + HttpUtility.HtmlEncode(temp.ipAddress) + " <br/>";
                }
                if ((temp.BalanceFromBank) != null)
                {
                    body += "BalanceFromBank: " + temp.BalanceFromBank.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.Clientname) != null)
                {
                    body += "Clientname: " + HttpUtility.HtmlEncode(temp.Clientname) + " <br/>";
                }
                string toemail = UserEmails;
                var temp_user = await CommonBusinessLogic.GetUserEmail();
                var cc_email= temp_user;
                // The subject pairs the upper-cased client name with the record type, so each
                // record type can be told apart in an inbox.
                await Utils.SendMail(toemail,cc_email, "", "", body, "APP ALERT: " + admin.ToUpper() + " - Ice Check", true, "");
            }
            if (UserPhoneNumbers != "")
            {
                // This SMS text is the same for every action.
                await Utils.SendSMS(UserPhoneNumbers, "APP ALERT: Dear Teammate, " + admin + ": This notification is to inform you that an ice check has been created ", "", "2519", "", "");
            }
        }
        private static async System.Threading.Tasks.Task ValidateIceCheckMandate(IceCheckMandate temp, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Alerts recipients about an ice check mandate, following the same recipient lookup, body
        /// layout and send order as NotifIceCheck.
        /// </summary>
        private static async System.Threading.Tasks.Task NotifIceCheckMandate(IceCheckMandate temp, Utils.CrudAction action, string remarks, bool isSystemAction)
        {
            string admin = Utils.GetClientName();String UserEmails = "", UserPhoneNumbers = "";

            (UserEmails, UserPhoneNumbers) = await Utils.GetEmailSmsAddress(temp._TableName, temp.EntryID, UserEmails, UserPhoneNumbers);
            if (UserEmails != "")
            {
                string body = "";

                body = "Dear User <br/><br/>";
                body += "A new IceCheckMandate with ID : " + temp.EntryID.ToString() + " was created <br/>";
                if (action == Utils.CrudAction.Create) body += "Created By: " + temp.CreatedBy.ToString() + "<br/>"; ;
                if (action == Utils.CrudAction.Edit) body += "Edited By: " + temp.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete) body += "Deleted By: " + temp.UpdatedBy.ToString() + "<br/>";

                // IceCheckFK is always printed, while the nullable fields below are added only
                // when set.
                body += "IceCheckFK: " + temp.IceCheckFK.ToString() + " <br/>";
                if ((temp.CustomerMandateFK) != null)
                {
                    body += "CustomerMandateFK: " + temp.CustomerMandateFK.Value.ToString("#,##0.00") + " <br/>";
                }
                if ((temp.DateConfirmed) != null)
                {
                    body += "DateConfirmed: " + temp.DateConfirmed.Value.ToString("MMMM dd, yyyy") + " <br/>";
                }
                body += "IcePaymentLastEid: " + temp.IcePaymentLastEid.ToString() + " <br/>";
                if ((temp.SysRef) != null)
                {
                    body += "SysRef: " + HttpUtility.HtmlEncode(temp.SysRef) + " <br/>";
                }
                if ((temp.RequestedAmount) != null)
                {
                    // RequestedAmount uses the amount pattern, so 2500 appears as "2,500.00".
                    body += "RequestedAmount: " + temp.RequestedAmount.Value.ToString("#,##0.00") + " <br/>";
                }
                string toemail = UserEmails;
                var temp_user = await CommonBusinessLogic.GetUserEmail();
                var cc_email= temp_user;
                // The body is sent as HTML, with <br/> separating the lines.
                await Utils.SendMail(toemail,cc_email, "", "", body, "APP ALERT: " + admin.ToUpper() + " - Ice Check Mandate", true, "");
            }
            if (UserPhoneNumbers != "")
            {
                // The SMS text names the mandate type but does not change with the action.
                await Utils.SendSMS(UserPhoneNumbers, "APP ALERT: Dear Teammate, " + admin + ": This notification is to inform you that an icecheck mandate has been created ", "", "2519", "", "");
            }
        }
        private static async System.Threading.Tasks.Task ValidateIcePaymentEscrow(IcePaymentEscrow temp, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// This overload of NotifIceCheck takes an IcePaymentEscrow, so the compiler picks it by
        /// argument type. Field details are sent only for Create.
        /// </summary>
        private static async System.Threading.Tasks.Task NotifIceCheck(IcePaymentEscrow temp, Utils.CrudAction action, string remarks, bool isSystemAction)
        {
            // Falling back to an empty string keeps the later ToUpper call from running on null.
            string admin = Utils.GetClientName() ?? string.Empty;
            string userEmails = string.Empty;
            string userPhoneNumbers = string.Empty;

            (userEmails, userPhoneNumbers) = await Utils.GetEmailSmsAddress(
                temp._TableName, temp.EntryID, userEmails, userPhoneNumbers);

            // Only send when there is at least one recipient
            bool hasEmailRecipients = !string.IsNullOrWhiteSpace(userEmails);
            // IsNullOrWhiteSpace treats a list of only spaces as having no recipients, which is
            // stricter than the exact "" test in the other three methods.
            bool hasSmsRecipients = !string.IsNullOrWhiteSpace(userPhoneNumbers);

            if (hasEmailRecipients)
            {
                string body = "Dear User <br/><br/>";

                // For Edit, Delete or any other action, the e-mail carries only the greeting line.
                if (action == Utils.CrudAction.Create)
                {
                    body += $"A new IcePaymentEscrow with ID : {temp.EntryID} was created <br/>";
                    if (action == Utils.CrudAction.Create)
                        body += $"Created By: {temp.CreatedBy} <br/>";
                    if (action == Utils.CrudAction.Edit)
                        body += $"Edited By: {temp.UpdatedBy} <br/>";
                    if (action == Utils.CrudAction.Delete)
                        body += $"Deleted By: {temp.UpdatedBy} <br/>";

                    body += $"PaymentModeFK: {temp.PaymentModeFK} <br/>";
                    // A format after the colon in an interpolation works like ToString with that
                    // format, so the dates and amounts print as in NotifIceCheck.
                    body += $"PaymentDate: {temp.PaymentDate:dd MMM yyyy} <br/>";
                    body += $"AmountPaid: {temp.AmountPaid:#,##0.00} <br/>";

                    if (temp.CurrencyFK.HasValue)
                    {
                        // As in NotifIceCheck, CurrencyCurrencyFK must be loaded whenever
                        // CurrencyFK has a value.
                        body += $"CurrencyFK: {temp.CurrencyFK.Value} - {HttpUtility.HtmlEncode(temp.CurrencyCurrencyFK.CurrencyName)} <br/>";
                    }

                    body += $"BankPaidIntoFK: {temp.BankPaidIntoFK} <br/>";
                    body += $"PaymentReference: {HttpUtility.HtmlEncode(temp.PaymentReference)} <br/>";

                    if (temp.PayerAccountFK.HasValue)
                        body += $"PayerAccountFK: {temp.PayerAccountFK.Value:#,##0.00} <br/>";

                    if (temp.PayerFK.HasValue)
                        body += $"PayerFK: {temp.PayerFK.Value:#,##0.00} <br/>";

                    if (temp.ApiCheckDate.HasValue)
                        body += $"ApiCheckDate: {temp.ApiCheckDate.Value:dd MMM yyyy} <br/>";

                    if (temp.ApiConfirmedDate.HasValue)
                        body += $"ApiConfirmedDate: {temp.ApiConfirmedDate.Value:MMMM dd, yyyy} <br/>";

                    // Text fields here are skipped when they are null, empty or whitespace, so no
                    // empty labels appear.
                    if (!string.IsNullOrWhiteSpace(temp.BankUniqueID))
                        body += $"BankUniqueID: {HttpUtility.HtmlEncode(temp.BankUniqueID)} <br/>";

                    body += $"AccountPaidIntoFK: {temp.AccountPaidIntoFK} <br/>";
                    body += $"ObjectsFK: {temp.ObjectsFK} <br/>";
                    body += $"Eid: {temp.Eid} <br/>";

                    if (!string.IsNullOrWhiteSpace(temp.SysRef))
                        body += $"SysRef: {HttpUtility.HtmlEncode(temp.SysRef)} <br/>";

                    if (temp.IppFundingAccountFK.HasValue)
                        body += $"IppFundingAccountFK: {temp.IppFundingAccountFK.Value:#,##0.00} <br/>";

                    // IcePaymentFK is compared to zero, so a zero or negative key leaves this line
                    // out.
                    if (temp.IcePaymentFK > 0)
                        body += $"IcePaymentFK: {temp.IcePaymentFK:#,##0.00} <br/>";

                    if (temp.DateConfirmed.HasValue)
                        body += $"DateConfirmed: {temp.DateConfirmed.Value:MMMM dd, yyyy} <br/>";

                    if (temp.CustomerMandateFK.HasValue)
                        body += $"CustomerMandateFK: {temp.CustomerMandateFK.Value:#,##0.00} <br/>";

                    // IsWithdrawal is always printed, as "True" or "False".
                    body += $"IsWithdrawal: {temp.IsWithdrawal} <br/>";

                    if (temp.PostedBy.HasValue)
                        body += $"PostedBy: {temp.PostedBy.Value:#,##0.00} <br/>";

                    if (!string.IsNullOrWhiteSpace(temp.ipAddress))
                        body += $"ipAddress: {HttpUtility.HtmlEncode(temp.ipAddress)} <br/>";

                    if (temp.BalanceFromBank.HasValue)
                        body += $"BalanceFromBank: {temp.BalanceFromBank.Value:#,##0.00} <br/>";

                    if (!string.IsNullOrWhiteSpace(temp.Clientname))
                        body += $"Clientname: {HttpUtility.HtmlEncode(temp.Clientname)} <br/>";
                }

                // The current user's address is passed only as the CC argument; the To list is the
                // one looked up for the record.
                string fromEmail = await CommonBusinessLogic.GetUserEmail();
                string ccEmail = fromEmail;

                await Utils.SendMail(
                    userEmails,
                    ccEmail,
                    "",
                    "",
                    body,
                    $"APP ALERT: {admin.ToUpper()} - IcePaymentEscrow",
                    true,
                    ""
                );
            }

            // SMS goes out independently of e-mail, so a record with phone numbers but no e-mail
            // addresses still gets an SMS.
            if (hasSmsRecipients)
            {
                // The text names an ice check, not an escrow record, and it is the same for every
                // action.
                string smsMessage =
                    $"APP ALERT: Dear Teammate, {admin}: This notification is to inform you that an ice check has been created";

                await Utils.SendSMS(
                    userPhoneNumbers,
                    smsMessage,
                    "",
                    "2519",
                    "",
                    ""
                );
            }
        }
    }
}
