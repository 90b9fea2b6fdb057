/*
 * Builds and sends e-mail and SMS notifications for detention request processing records,
 * processing actions and processing exceptions, and raises a workflow notification for
 * non-corporate qualifications. Each Send method first asks Utils.GetEmailSmsAddress for the
 * recipients configured for the record's table and EntryID. It composes an HTML body field by
 * field and mails it only when an address string came back, and separately texts a fixed sentence
 * only when phone numbers came back. The processing variant also queries related rows by
 * DetentionRequestFK, appends them as HTML tables, and mails a task message built from the first
 * row. The qualification handler looks up the licensee status for the record's ReferenceID and
 * forwards a fixed notification key to Utils.ERPNotificationProcessing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Web.Hosting;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //Insert Notification
    public partial class BusinessLogic
    {
        private async Task CpmBusinessLogicNotificationAsync(CpmBusinessLogic self)
        {
        }
        private async Task DetentionRequestProcessingNotificationAsync(DetentionRequestProcessing self, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Notifies about a DetentionRequestProcessing row; extra and option are not read here. The
        /// e-mail and SMS branches are independent, so a record with phone numbers but no e-mail
        /// addresses still gets the SMS.
        /// </summary>
        private async Task SendDetentionRequestProcessingNotificationAsync(DetentionRequestProcessing self, Utils.CrudAction action, string extra, bool option)
        {
            var clientName = Utils.GetClientName();
            var emailAddresses = "";// direct email addresses
            var phoneNumbers = "";// direct phone numbers
            var emailText = "";// email text
            var smsText = "";// sms text
            (emailAddresses, phoneNumbers) = await Utils.GetEmailSmsAddress(self._TableName, self.EntryID, emailAddresses, phoneNumbers);

            // An empty string from the lookup means there are no e-mail recipients, so the body,
            // both queries and both SendMail calls are skipped together.
            if (emailAddresses != "")
            {
                emailText = "Add New Detention Request Processing." + "<BR><BR>";

                emailText = emailText + "<B>EntryID</B>: " + self.EntryID.ToString() + "<BR>";

                // Exactly one of these three lines applies for Create, Edit or Delete, and for any
                // other action no user line is written. Delete shows the UpdatedBy value under the
                // DeletedBy label.
                if (action == Utils.CrudAction.Create) emailText = emailText + "<B>CreatedBy</B>: " + self.CreatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Edit) emailText = emailText + "<B>UpdatedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Delete) emailText = emailText + "<B>DeletedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";

                emailText = emailText + "<B>DetentionRequestFK</B>: " + self.DetentionRequestFK.ToString() + "<BR>";
                emailText = emailText + "<B>DetentionRequestProcessingActionFK</B>: " + self.DetentionRequestProcessingActionFK.ToString() + "<BR>";
                emailText = emailText + "<B>ActionBy</B>: " + self.ActionBy.ToString() + "<BR>";
                // Dates are written day-month-year with a 24-hour clock, for example 05-03-2024
                // 14:07, and DateCompleted is added only when it has a value.
                emailText = emailText + "<B>DateStarted</B>: " + self.DateStarted.ToString("dd-MM-yyyy HH:mm") + "<BR>";
                if (self.DateCompleted.HasValue) emailText = emailText + "<B>DateCompleted</B>: " + self.DateCompleted.Value.ToString("dd-MM-yyyy HH:mm") + "<BR>";
                // Notes is free text placed into an HTML body, so it is HTML-encoded and
                // characters such as < and & show literally; SysRef below is appended as is.
                if (self.Notes != null) emailText = emailText + "<B>Notes</B>: " + WebUtility.HtmlEncode(self.Notes) + "<BR>";
                if (self.SysRef != null) emailText = emailText + "<B>SysRef</B>: " + self.SysRef + "<BR>";

                var SQL = "";

                // TOP 1 limits this first query to one row. The same text is reused further down
                // with the literal "SELECT TOP 1 " prefix replaced, so that prefix must stay
                // exactly as written for the Replace to match.
                SQL += "SELECT TOP 1 a.EntryID 'DetentionRequestProcessingEntryID', a.DateStarted, ";
                SQL += "a.ActionBy, b.EntryID, b.DetentionRequestFK, ";
                SQL += "c.ProcessingAction, a.Notes ";
                SQL += "FROM dbo.DetentionRequestProcessing a WITH(NOLOCK) ";
                SQL += "INNER JOIN dbo.ExceptionType d WITH(NOLOCK) ON a.ExceptionTypeFK = d.EntryID ";
                SQL += "INNER JOIN dbo.DetentionRequest b WITH(NOLOCK) ON a.DetentionRequestFK = b.EntryID ";
                // Each processing row is paired only with its own tasks, and only processing rows
                // under the same DetentionRequestFK are listed.
                SQL = SQL + "LEFT OUTER JOIN dbo.DetentionRequestProcessingTask e WITH(NOLOCK) ON e.DetentionRequestProcessingFK = a.EntryID ";
                // ISNULL turns a missing task into 0, so a processing row without tasks joins to
                // the ProcessingAction with EntryID 0, or gets a null ProcessingAction if there is
                // none.
                SQL += "LEFT OUTER JOIN dbo.ProcessingAction c WITH(NOLOCK) ON ISNULL(e.ProcessingActionFK, 0) = c.EntryID ";
                // The filter is the DetentionRequestFK value rendered with ToString and
                // concatenated straight into the SQL text.
                SQL = SQL + "WHERE a.DetentionRequestFK = " + self.DetentionRequestFK.ToString() + " ";

                // A null result and an empty table are handled the same way, producing an italic
                // placeholder instead of a table.
                var DT = await Utils.GetDTAsync(SQL);

                if (DT == null || DT.Rows.Count == 0)
                {
                    emailText = emailText + "<BR><B>External Request Processing Task(s)</B><BR>" + "<I>no request processing task</I>";
                }
                else
                {
                    emailText = emailText + "<BR><B>External Request Processing Task(s)</B><BR>";
                    // Utils.HtmlTableFromDataTable renders the rows, applying the given table
                    // width and font styles.
                    emailText = emailText + Utils.HtmlTableFromDataTable(DT, "width:98%", "font-family:arial;font-size:12");
                }

                // This second pass runs the same query without TOP 1, so the body gets a further
                // section listing every matching row after the single-row section above.
                DT = await Utils.GetDTAsync(SQL.Replace("SELECT TOP 1 ", "SELECT "));

                if (DT == null || DT.Rows.Count == 0)
                {
                    emailText = emailText + "<BR><B>External Request Processing Task(s)</B><BR>" + "<I>no request processing task</I>";
                }
                else
                {
                    emailText = emailText + "<BR><B>External Request Processing Task(s)</B><BR>";
                    emailText = emailText + Utils.HtmlTableFromDataTable(DT, "width:98%", "font-family:arial;font-size:12");

                    // The task e-mail is built only when the full query returned rows, and it
                    // takes all its values from the first row.
                    var taskEmailText = "";
                    taskEmailText += "The detention request processing task assigned to you has been completed.<BR><BR>";
                    taskEmailText = taskEmailText + "Request #" + self.DetentionRequestFK.ToString() + "<BR>";
                    // The ?. operator only guards against a null object from the indexer. A DBNull
                    // value turns into an empty string through ToString.
                    taskEmailText = taskEmailText + "<B>ActionRequired</B>: " + WebUtility.HtmlEncode(DT.Rows[0]["ActionRequired"]?.ToString()) + "<BR>";
                    taskEmailText = taskEmailText + "Task: " + WebUtility.HtmlEncode(DT.Rows[0]["ProcessingAction"]?.ToString()) + "<BR>";
                    taskEmailText += "The processing task has been marked as completed, details are as follows:" + "<BR><BR>";

                    var taskEmailTo = DT.Rows[0]["ActionNotes"].ToString() == "" ? "" : DT.Rows[0]["ActionNotes"].ToString();
                    // Sent to taskEmailTo from the current user's address given by
                    // CommonBusinessLogic.GetUserEmail, with the ActionByEmail value as the third
                    // argument. The subject joins the upper-cased client name with the task's
                    // ProcessingAction.
                    await Utils.SendMail(taskEmailTo, await CommonBusinessLogic.GetUserEmail(), DT.Rows[0]["ActionByEmail"].ToString(), "", taskEmailText, clientName.ToUpper() + " | Task #" + DT.Rows[0]["ProcessingAction"]?.ToString(), true, null, null);
                }

                // The main notification is sent after any task e-mail. No try block surrounds
                // these awaits, so an exception from an earlier query or send propagates before
                // this line runs.
                await Utils.SendMail(emailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", emailText, clientName.ToUpper() + " | New Detention Request Processing", true, "");
            }

            // The SMS carries only a fixed sentence with the client name and no record details.
            if (phoneNumbers != "")
            {
                smsText = "A new Detention Request Processing has been added to " + clientName;

                await Utils.SendSMS(phoneNumbers, smsText, "", "");
            }
        }
        private async Task DetentionRequestProcessingActionNotificationAsync(DetentionRequestProcessingAction self, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Follows the same pattern as the processing notifier but makes no database lookups: one
        /// e-mail listing the action's fields, then an optional SMS; extra and option are not read.
        /// </summary>
        private async Task SendDetentionRequestProcessingActionNotificationAsync(DetentionRequestProcessingAction self, Utils.CrudAction action, string extra, bool option)
        {
            var clientName = Utils.GetClientName();
            var emailAddresses = "";// direct email addresses
            var phoneNumbers = "";// direct phone numbers
            var emailText = "";// email text
            var smsText = "";// sms text
            (emailAddresses, phoneNumbers) = await Utils.GetEmailSmsAddress(self._TableName, self.EntryID, emailAddresses, phoneNumbers);

            if (emailAddresses != "")
            {
                emailText = "Add New Detention Request Processing Action." + "<BR><BR>";

                emailText = emailText + "<B>EntryID</B>: " + self.EntryID.ToString() + "<BR>";

                if (action == Utils.CrudAction.Create) emailText = emailText + "<B>CreatedBy</B>: " + self.CreatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Edit) emailText = emailText + "<B>UpdatedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Delete) emailText = emailText + "<B>DeletedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";

                emailText = emailText + "<B>ProcessingActionFK</B>: " + self.ProcessingActionFK.ToString() + "<BR>";
                if (self.ParentFK.HasValue) emailText = emailText + "<B>ParentFK</B>: " + self.ParentFK.Value.ToString("d") + "<BR>";
                emailText = emailText + "<B>ActionBy</B>: " + self.ActionBy.ToString() + "<BR>";
                // ActionRequired is free text and gets HTML-encoded; SortOrder and SysRef below
                // are appended unencoded, and only when they are non-null.
                if (self.ActionRequired != null) emailText = emailText + "<B>ActionRequired</B>: " + WebUtility.HtmlEncode(self.ActionRequired) + "<BR>";
                emailText = emailText + "<B>ExpectedDuration</B>: " + self.ExpectedDuration.ToString() + "<BR>";
                emailText = emailText + "<B>DurationUnit</B>: " + self.DurationUnit.ToString() + "<BR>";
                if (self.SortOrder != null) emailText = emailText + "<B>SortOrder</B>: " + self.SortOrder + "<BR>";
                emailText = emailText + "<B>IsRequired</B>: " + self.IsRequired.ToString() + "<BR>";
                if (self.SysRef != null) emailText = emailText + "<B>SysRef</B>: " + self.SysRef + "<BR>";
                // All configured addresses go in one recipient string, so every recipient receives
                // the same single message.
                var emailTo = emailAddresses;
                await Utils.SendMail(emailTo, await CommonBusinessLogic.GetUserEmail(), "", "", emailText, clientName.ToUpper() + " | New Detention Request Processing Action", true, "");
            }

            if (phoneNumbers != "")
            {
                smsText = "A new Detention Request Processing Action has been added to " + clientName;

                await Utils.SendSMS(phoneNumbers, smsText, "", "");
            }
        }
        private async Task DetentionRequestProcessingExceptionNotificationAsync(DetentionRequestProcessingException self, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Mirrors the action notifier for exception records, with one e-mail of the exception's
        /// fields followed by an optional SMS.
        /// </summary>
        private async Task SendDetentionRequestProcessingExceptionNotificationAsync(DetentionRequestProcessingException self, Utils.CrudAction action, string extra, bool option)
        {
            var clientName = Utils.GetClientName();
            var emailAddresses = "";// direct email addresses
            var phoneNumbers = "";// direct phone numbers
            var emailText = "";// email text
            var smsText = "";// sms text
            (emailAddresses, phoneNumbers) = await Utils.GetEmailSmsAddress(self._TableName, self.EntryID, emailAddresses, phoneNumbers);

            if (emailAddresses != "")
            {
                emailText = "Add New Detention Request Processing Exception." + "<BR><BR>";

                emailText = emailText + "<B>EntryID</B>: " + self.EntryID.ToString() + "<BR>";

                if (action == Utils.CrudAction.Create) emailText = emailText + "<B>CreatedBy</B>: " + self.CreatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Edit) emailText = emailText + "<B>UpdatedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";
                if (action == Utils.CrudAction.Delete) emailText = emailText + "<B>DeletedBy</B>: " + self.UpdatedBy.ToString() + "<BR>";

                emailText = emailText + "<B>DetentionRequestFK</B>: " + self.DetentionRequestFK.ToString() + "<BR>";
                emailText = emailText + "<B>ExceptionTypeFK</B>: " + self.ExceptionTypeFK.ToString() + "<BR>";
                // DateRaised is always printed, while DateResolved is printed only when it has a
                // value, both in day-month-year 24-hour form.
                emailText = emailText + "<B>DateRaised</B>: " + self.DateRaised.ToString("dd-MM-yyyy HH:mm") + "<BR>";
                if (self.DateResolved.HasValue) emailText = emailText + "<B>DateResolved</B>: " + self.DateResolved.Value.ToString("dd-MM-yyyy HH:mm") + "<BR>";
                // ExceptionNotes is appended without a null check. WebUtility.HtmlEncode returns
                // null for null input and string concatenation treats null as empty, so a null
                // value leaves the label with no text.
                emailText = emailText + "<B>ExceptionNotes</B>: " + WebUtility.HtmlEncode(self.ExceptionNotes) + "<BR>";
                if (self.ResolutionNotes != null) emailText = emailText + "<B>ResolutionNotes</B>: " + WebUtility.HtmlEncode(self.ResolutionNotes) + "<BR>";
                if (self.SysRef != null) emailText = emailText + "<B>SysRef</B>: " + self.SysRef + "<BR>";
                var emailTo = emailAddresses;
                await Utils.SendMail(emailTo, await CommonBusinessLogic.GetUserEmail(), "", "", emailText, clientName.ToUpper() + " | New Detention Request Processing Exception", true, "");
            }

            if (phoneNumbers != "")
            {
                smsText = "A new Detention Request Processing Exception has been added to " + clientName;

                await Utils.SendSMS(phoneNumbers, smsText, "", "");
            }
        }
        /// <summary>
        /// Sends nothing directly; it decides whether to hand a named notification to
        /// Utils.ERPNotificationProcessing.
        /// </summary>
        private async Task NoncorporateQualificationNotificationAsync(NoncorporateQualification self, Utils.CrudAction action)
        {
            try
            {
                // The status is looked up by the qualification's ReferenceID, not by its EntryID.
                var licenseeStatus = await CommonBusinessLogic.GetLicenseeStatusAsync(self.ReferenceID);
                // Fires only on Create when ApplicationTypeFK is 1 and LicenseeStatusID is 7. The
                // call passes the status, licence year, application type, this EntryID and the
                // received date. Reading .Value on a null ApplicationTypeFK or YearOfLicenceFK
                // throws, and the catch below absorbs that.
                if (action == Utils.CrudAction.Create && 
                    licenseeStatus.ApplicationTypeFK.Value == 1 
                    && licenseeStatus.LicenseeStatusID == 7) await Utils.ERPNotificationProcessing("NR.ReviewRequired", licenseeStatus.LicenseeStatusID.Value, licenseeStatus.YearOfLicenceFK.Value, licenseeStatus.ApplicationTypeFK.Value, self.EntryID, licenseeStatus.ReceivedDate);
            }
            catch
            {
            }
            // Every exception from the lookup or the hand-off is caught and discarded above, so
            // callers see this method complete normally.
            return;
        }
    }
}
