/*
 * Sends notification emails and SMS messages about GL entries, recurring GL entries and gate
 * passes. Each filled-in method first looks up an email address and an SMS address for the record
 * from its table name and entry ID. When an email address is found, it builds an HTML body line by
 * line from the record's fields, encoding free text with HtmlBodyText, and mails it. When an SMS
 * address is found, it sends a fixed text made from resource strings and the client name. The two
 * channels are checked separately, so a record can trigger either one, both or neither.
 */
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Converts any value to text and HTML-encodes it so that it cannot change the markup of
        /// the body. For example, a note reading "A&lt;B &amp; C" goes into the email as
        /// "A&amp;lt;B &amp;amp; C". Convert.ToString turns a null object into an empty string, so
        /// a missing field prints as an empty label.
        /// </summary>
        private static string HtmlBodyText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(System.Convert.ToString(value));
        }

        /// <summary>
        /// Notifies about one GL transaction after the given action. The action only decides which
        /// "by user" line appears; every other line comes from the GLTrans fields.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGLEntry(Services.Models.GLTrans GLTrans, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // Common Variables
            string Client = null;
            // Both addresses start as empty strings because the checks below treat "" as "nothing
            // to send", and the lookup receives these starting values.
            string EmailAddress = "";
            string SmsAddress = "";
            Client = MyCode.Utils.GetClientName();

            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(GLTrans._TableName, GLTrans.EntryID, EmailAddress, SmsAddress);

            // The body is built and mailed only when the lookup returned a non-empty email
            // address.
            if (EmailAddress != "")
            {
                string RecipientName = "";

                // Email Body
                string Body = "<p><b>GL Entry</b></p>";
                Body += "Sl No: " + GLTrans.EntryID + "<br />";
                // At most one of these three lines is added. Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy. Any other action adds no user line.
                if (action == MyCode.Utils.CrudAction.Create) Body += "Created By User ID: " + HtmlBodyText(GLTrans.CreatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) Body += "Edited By User ID: " + HtmlBodyText(GLTrans.UpdatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) Body += "Deleted By User ID: " + HtmlBodyText(GLTrans.UpdatedBy) + "<br />";
                Body += "Ref: " + HtmlBodyText(GLTrans.TransRef) + "<br />";
                // TransDate may be null. The null-conditional call then yields null, which
                // concatenates as nothing, so the line reads "Date: " with no value.
                Body += "Date: " + GLTrans.TransDate?.ToString(Resources.Resource.FormatDateNumeric) + "<br />";
                Body += "Amount: " + GLTrans.Amount.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                // Shows the currency key and its name joined by a hyphen, e.g. "USD-US Dollar",
                // and is added only when a currency key is set.
                if (GLTrans.CurrencyFK != null) Body += "Currency: " + HtmlBodyText(GLTrans.CurrencyFK) + "-" + HtmlBodyText(GLTrans.CurrencyCurrencyFK.CurrencyName) + "<br />";
                Body += "Type: " + HtmlBodyText(GLTrans.TransTypeFK) + "<br />";
                Body += "Debit Account: " + HtmlBodyText(GLTrans.AccountDebitFK) + "<br />";
                Body += "Credit Account: " + HtmlBodyText(GLTrans.AccountCreditFK) + "<br />";
                // Optional numeric keys such as job, quantity, unit and reversal are added only
                // when they have a value, each formatted with the same numeric format string.
                if (GLTrans.JobFK != null) Body += "Job: " + GLTrans.JobFK.Value.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                Body += "Notes: " + HtmlBodyText(GLTrans.Notes) + "<br />";
                if (GLTrans.Quantity != null) Body += "Quantity: " + GLTrans.Quantity.Value.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                if (GLTrans.UnitsOfMeasureFK != null) Body += "Unit: " + GLTrans.UnitsOfMeasureFK.Value.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                // Booleans print as "True" or "False" through the default ToString.
                Body += "IS Debit Details Posted: " + GLTrans.IsDebitDetailsPosted + "<br />";
                Body += "IS Credit Details Posted: " + GLTrans.IsCreditDetailsPosted + "<br />";
                if (GLTrans.ReversalFK != null) Body += "Reversal: " + GLTrans.ReversalFK.Value.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                Body += "IS Memo: " + GLTrans.IsMemo + "<br />";
                Body += "IS Recurring: " + GLTrans.IsRecurring + "<br />";
                if (GLTrans.SysRef != null) Body += "Transaction Ref: " + HtmlBodyText(GLTrans.SysRef) + "<br />";

                // Direct SendEmail
                RecipientName = EmailAddress;
                // The recipient email comes from CommonBusinessLogic.GetUserEmail, and the
                // looked-up address above is passed as the recipient name.
                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the common prefix, the upper-cased client name and the
                // accounting subject text.
                await MyCode.Utils.SendMail(RecipientName, RecipientEmail, "", "", Body, Resources.EmailSMSMessages.Common + Client.ToUpper() + Resources.EmailSMSMessages.AccountingEmailSubject, true);
            }

            // The SMS check does not depend on the email branch, so a record with only an SMS
            // address still gets a text message.
            if (SmsAddress != "")
            {
                // Send SMS
                await MyCode.Utils.SendSMS(SmsAddress, Resources.EmailSMSMessages.GLTransAddSMS + Client + Resources.EmailSMSMessages.Account, "", Resources.EmailSMSMessages.CountryCodeBD, "", "");
            }
        }

        /// <summary>
        /// This overload has an empty body, so awaiting it sends nothing. The overload with Remarks
        /// and IsDirect builds and sends the notification.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGLRecurringEntry(Services.Models.GLTransRecurring GLTransRecurring, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies about a recurring GL schedule. It follows the same lookup, body, email and SMS
        /// sequence as CreateEmailSMSGLEntry, with schedule fields in the body.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGLRecurringEntry(Services.Models.GLTransRecurring GLTransRecurring, ErpWeb.Services.MyCode.Utils.CrudAction action, string Remarks, bool IsDirect)
        {
            // Common Variables
            string Client = null;
            string EmailAddress = "";
            string SmsAddress = "";
            Client = MyCode.Utils.GetClientName();

            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(GLTransRecurring._TableName, GLTransRecurring.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string RecipientName = "";

                // Email Body
                string Body = "<p><b>GL Recurring Entry</b></p>";
                Body += "Sl No: " + GLTransRecurring.EntryID + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) Body += "Created By User ID: " + HtmlBodyText(GLTransRecurring.CreatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) Body += "Edited By User ID: " + HtmlBodyText(GLTransRecurring.UpdatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) Body += "Deleted By User ID: " + HtmlBodyText(GLTransRecurring.UpdatedBy) + "<br />";
                Body += "GL Trans ID: " + HtmlBodyText(GLTransRecurring.GLTransFK) + "<br />";
                // Shows the frequency key and its name joined by a hyphen, in the same way as the
                // currency line of the GL entry.
                Body += "Frequency: " + HtmlBodyText(GLTransRecurring.FrequencyFK) + "-" + HtmlBodyText(GLTransRecurring.FrequencyFrequencyFK.FrequencyName) + "<br />";
                // StartDate is formatted directly, while StopDate and LastPostedDate are added
                // only when they have a value.
                Body += "Start Date: " + GLTransRecurring.StartDate.ToString(Resources.Resource.FormatDateNumeric) + "<br />";
                if (GLTransRecurring.StopDate != null) Body += "Stop Date: " + GLTransRecurring.StopDate.Value.ToString(Resources.Resource.FormatDateNumeric) + "<br />";
                if (GLTransRecurring.LastPostedDate != null) Body += "Last Posted Date: " + GLTransRecurring.LastPostedDate.Value.ToString(Resources.Resource.FormatDateNumeric) + "<br />";
                if (GLTransRecurring.SysRef != null) Body += "Transaction Ref: " + HtmlBodyText(GLTransRecurring.SysRef) + "<br />";

                // Direct SendEmail
                RecipientName = EmailAddress;
                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the recurring-GL subject text, with the same common prefix and upper-cased
                // client name as the GL entry email.
                await MyCode.Utils.SendMail(RecipientName, RecipientEmail, "", "", Body, Resources.EmailSMSMessages.Common + Client.ToUpper() + Resources.EmailSMSMessages.GLRecurringEmailSubject, true);
            }

            if (SmsAddress != "")
            {
                // Send SMS
                await MyCode.Utils.SendSMS(SmsAddress, Resources.EmailSMSMessages.GLTransRecurringAddSMS + Client + Resources.EmailSMSMessages.Account, "", Resources.EmailSMSMessages.CountryCodeBD, "", "");
            }
        }

        /// <summary>
        /// This overload has an empty body, so awaiting it sends nothing. The overload with Remarks
        /// and IsDirect does the sending.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGate(Services.Models.GatePass GatePass, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies about a gate pass. It follows the same lookup, body, email and SMS sequence as
        /// the GL methods, with gate pass fields in the body.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGate(Services.Models.GatePass GatePass, ErpWeb.Services.MyCode.Utils.CrudAction action, string Remarks, bool IsDirect)
        {
            // Common Variables
            string Client = null;
            string EmailAddress = "";
            string SmsAddress = "";
            Client = MyCode.Utils.GetClientName();

            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(GatePass._TableName, GatePass.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string RecipientName = "";

                // Email Body
                string Body = "<p><b>Gate Pass Entry</b></p>";
                Body += "Sl No: " + GatePass.EntryID + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) Body += "Created By User ID: " + HtmlBodyText(GatePass.CreatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) Body += "Edited By User ID: " + HtmlBodyText(GatePass.UpdatedBy) + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) Body += "Deleted By User ID: " + HtmlBodyText(GatePass.UpdatedBy) + "<br />";
                Body += "Pass ID: " + HtmlBodyText(GatePass.GatePassID) + "<br />";
                // Visitor mobile and serial number are optional and appear only when present.
                if (GatePass.VisitorMobile != null) Body += "Mobile: " + HtmlBodyText(GatePass.VisitorMobile) + "<br />";
                if (GatePass.SerialNo != null) Body += "Serial No: " + GatePass.SerialNo.Value.ToString(Resources.Resource.FormatNumericString2) + "<br />";
                // The expected date uses Resource.FormatDate, whereas the GL bodies use
                // FormatDateNumeric, so the date layout here can differ.
                Body += "Expected Date: " + GatePass.ExpectedDate.ToString(Resources.Resource.FormatDate) + "<br />";
                Body += "IS Revoked: " + GatePass.IsRevoked + "<br />";

                // Direct SendEmail
                RecipientName = EmailAddress;
                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(RecipientName, RecipientEmail, "", "", Body, Resources.EmailSMSMessages.Common + Client.ToUpper() + Resources.EmailSMSMessages.GatePassEmailSubject, true);
            }

            if (SmsAddress != "")
            {
                // Send SMS
                await MyCode.Utils.SendSMS(SmsAddress, Resources.EmailSMSMessages.GatePassCreateSMS + Client + Resources.EmailSMSMessages.Account, "", Resources.EmailSMSMessages.CountryCodeBD, "", "");
            }
        }

        /// <summary>
        /// This method has an empty body, so awaiting it completes without sending anything for a
        /// goods classification.
        /// </summary>
        public static async System.Threading.Tasks.Task CreateEmailSMSGoods(Services.Models.GoodsClassification GoodsClassification, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
    }
}
