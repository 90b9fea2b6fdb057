/*
 * Sends HTML email and SMS notices for three kinds of record in a registration application's
 * processing workflow: processing steps, processing action definitions and processing exceptions.
 * Each notify method first asks MyCode.Utils.GetEmailSmsAddress for recipients keyed by the
 * record's table name and entry number. Only when an address comes back does it build a two-column
 * HTML table, row by row, from the record's fields and send it from the current user's email. The
 * processing-step notifier also queries the database for the application's completed and pending
 * steps and appends them as extra tables. When a step is pending, it first sends a separate mail
 * to that step's approver. The methods share no state, so each call depends only on its parameters
 * and the utility calls it makes.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CacRegistrationAppnProcessing

        /// <summary>
        /// Notifies recipients about a change to one processing step of a registration application.
        /// The action argument only decides which audit row appears in the mail. The flow has up to
        /// three outbound messages, in this order: the approver mail when a pending step exists,
        /// the main mail to the looked-up address, and the SMS. Because every send is awaited in
        /// sequence, an exception thrown by one send stops the sends that follow it.
        /// </summary>
        public static async Task CacRegistrationAppnProcessingNotifyAsync(CacRegistrationAppnProcessing item, MyCode.Utils.CrudAction action)
        {
            // The client name is read once and reused in both email subjects, upper-cased there,
            // and in the SMS text as returned.
            var clientName = MyCode.Utils.GetClientName();
            // Both recipients start as empty strings and are passed into the lookup, which returns
            // the pair that is used. An empty result means that channel is skipped, so email and
            // SMS are decided independently of each other.
            var emailAddress = "";
            var smsNumber = "";
            // Get email and SMS address
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            // An empty address skips all of the HTML building and both database queries, not just
            // the final send. A record with no email recipient therefore never triggers the
            // approver mail either.
            if (emailAddress != "")
            {
                // The header opens a table that every following row is appended to. Each row is a
                // label cell on a whitesmoke background at 25% width and a value cell at 75%
                // width.
                var body = @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Hi,</h3>
                    <h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Refer to the information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">
                        ";
                // The entry number is always the first data row, whatever the action.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Entry No.</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.EntryID.ToString() + @"</td>
                        </tr>";
                // Exactly one of the three audit rows is added when action is Create, Edit or
                // Delete, and none for any other value. Create shows CreatedBy, while the Edit and
                // Delete rows both read UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Create) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Created By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CreatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Updated By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Deleted By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                // The foreign keys for the registration and the processing action are written as
                // raw key values, not as looked-up names.
                body = body + @"
                                    <tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Registration ID</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CacRegistrationAppnFK.ToString() + @"</td>
                        </tr>";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Processing Action ID</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CacRegistrationAppnProcessingActionFK.ToString() + @"</td>
                        </tr>";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Action By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ActionBy.ToString() + @"</td>
                        </tr>";
                // DateStarted always appears in day/month/year order with two-digit day and month.
                // For example, the fifth day of the third month renders as 05/03 followed by the
                // four-digit year.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Date Started</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.DateStarted.ToString("dd/MM/yyyy") + @"</td>
                        </tr>";
                // The optional date and text rows are added only when a value is present, so a
                // step still in progress has no Date Completed row.
                if (item.DateCompleted.HasValue) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Date Completed</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.DateCompleted.Value.ToString("dd/MM/yyyy") + @"</td>
                        </tr>";
                // Notes is free text and is HTML-encoded, so characters such as < or & show
                // literally instead of altering the markup.
                if (item.Notes != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Notes</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(item.Notes) + @"</td>
                        </tr>";
                if (item.SysRef != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Sys Ref</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.SysRef + @"</td>
                        </tr>";

                // One query text serves two result sets: completed steps as written here, and
                // pending steps after the WHERE clause is rewritten further down. The column
                // aliases in brackets become the headings of the history tables. The unbracketed
                // aliases are read back by name when the approver mail is built.
                var query = "";
                query += @"SELECT PA.ProcessingActionName AS [Processing Action], P.DateStarted AS [Date Started], P.DateCompleted AS [Date Completed], P.Notes AS [Notes]";
                // ApproverEmail and ApproverCcEmail come from two different joins to Users. The
                // first is keyed by the action definition's ActionBy, the second by the processing
                // row's own ActionBy.
                query += @", A.ActionRequired AS ActionRequired, R.ApplicantName AS ApplicantName, U.Email AS ApproverEmail, CU.Email AS ApproverCcEmail";
                query += @" FROM CacRegistrationAppnProcessing P";
                // The inner joins drop any processing row whose action definition or
                // ProcessingAction row is missing, so such steps never appear in either table.
                query += @" INNER JOIN CacRegistrationAppnProcessingAction A ON P.CacRegistrationAppnProcessingActionFK = A.CacRegistrationAppnProcessingActionPK";
                query += @" INNER JOIN ProcessingAction PA ON A.ProcessingActionFK = PA.ProcessingActionPK";
                // The application key is placed in the join condition, which limits every row to
                // the application this step belongs to. The result therefore covers all of that
                // application's steps, not only the one that changed.
                query = query + @" INNER JOIN CacRegistrationAppn R ON P.CacRegistrationAppnFK = R.CacRegistrationAppnPK AND R.CacRegistrationAppnPK = " + item.CacRegistrationAppnFK.ToString() + @"";
                // LEFT JOINs keep a step even when no matching user exists. The email columns then
                // come back as database nulls instead of removing the row.
                query += @" LEFT JOIN Users U ON A.ActionBy = U.UserPK";
                query += @" LEFT JOIN Users CU ON P.ActionBy = CU.UserPK";
                // The pending-steps query is made by replacing this exact text. If this condition
                // is reworded, the replacement no longer matches, and the second query silently
                // returns the completed steps again.
                query += @" WHERE P.DateCompleted IS NOT NULL";
                // Ordering by start date makes Rows[0] of the pending result the earliest-started
                // open step. That row is the one the approver mail is built from.
                query += @" ORDER BY P.DateStarted";

                // A null or empty result adds nothing to the body, so a registration with no
                // completed steps gets no history section.
                var details = await MyCode.Utils.GetDTAsync(query, false, "", "");
                if (details == null || details.Rows.Count == 0)
                {
                    body += @"";
                }
                else
                {
                    // The history section gets its own heading and opening table tag before
                    // MyCode.Utils.HtmlTableFromDataTable renders the rows, with a title and a
                    // caption argument.
                    body += @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Refer to the information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">";
                    body += MyCode.Utils.HtmlTableFromDataTable(details, @"Processing History", @"Completed processing steps.");
                }

                // The same query is run again with the completed filter inverted to DateCompleted
                // IS NULL, which yields the steps still awaiting action.
                details = await MyCode.Utils.GetDTAsync(query.Replace(@"P.DateCompleted IS NOT NULL", @"P.DateCompleted IS NULL"), false, "", "");
                if (details == null || details.Rows.Count == 0)
                {
                    body += @"";
                }
                else
                {
                    // A pending step has two effects: a prompt and a pending table are appended to
                    // the main body, and a separate mail is built and sent to the approver.
                    body += @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Kindly log into the ERP to action the pending step. Refer to the extra information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">";
                    body += MyCode.Utils.HtmlTableFromDataTable(details, @"Pending Processing", @"Processing step pending approval.");

                    // The approver body is independent of the main body. It carries only the
                    // application key and two fields from the earliest pending step, and it closes
                    // its own table.
                    var approverBody = "";
                    approverBody += @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Hi,</h3>
                    <h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Kindly log into the ERP to action the pending step. Refer to the information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">
                        ";
                    approverBody = approverBody + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Application ID</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CacRegistrationAppnFK.ToString() + @"</td>
                        </tr>";
                    // ActionRequired and ApplicantName come from the database and are
                    // HTML-encoded. A database null reads as an empty string here, because the
                    // null-conditional only guards a true null and not DBNull.
                    approverBody = approverBody + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Action Required</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(details.Rows[0][@"ActionRequired"]?.ToString()) + @"</td>
                        </tr>";
                    approverBody = approverBody + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Applicant</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(details.Rows[0][@"ApplicantName"]?.ToString()) + @"</td>
                        </tr>";
                    approverBody += @"
                    </table>";

                    // A missing approver email arrives as DBNull, whose text is empty. Any empty
                    // value routes the mail to a fixed fallback mailbox, so the approver mail is
                    // never sent with no recipient.
                    var approverEmail = details.Rows[0][@"ApproverEmail"].ToString() == "" ? @"approvals@mail.example" : details.Rows[0][@"ApproverEmail"].ToString();
                    // The sender is the current user's email, fetched separately for the approver
                    // mail and again for the main mail.
                    var senderEmail = await CommonBusinessLogic.GetUserEmail();
                    // The CC column from the pending row is passed as the third argument, where
                    // the main mail passes an empty string. The subject ends with the applicant
                    // name, which is empty when the database value is null.
                    await MyCode.Utils.SendMail(
                        approverEmail,
                        senderEmail,
                        details.Rows[0][@"ApproverCcEmail"].ToString(),
                        "",
                        approverBody,
                        @"Continuous Assessment - " + clientName.ToUpper() + @" - Processing Approval Pending - " + details.Rows[0][@"ApplicantName"]?.ToString(),
                        true,
                        null,
                        null);
                }

                // The main notification is sent only after any approver mail. A failure while
                // sending to the approver therefore means the looked-up recipient receives
                // nothing.
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(
                    emailAddress,
                    fromEmail,
                    "",
                    "",
                    body,
                    @"Continuous Assessment - " + clientName.ToUpper() + @" - Registration Processing",
                    true,
                    "",
                    System.Array.Empty<string>());
            }

            // The SMS text is fixed apart from the client name and carries no field of the record.
            // Every action on any step sends the same message.
            if (smsNumber != "")
            {
                // Send SMS here
                await MyCode.Utils.SendSMS(smsNumber, @"Good day, We have reviewed the attached for " + clientName + @". Please note the attached and request for clarrification/remedial actions.",
                    "",
                    @"sysadmin@mail.example",
                    "",
                    ""
                    );
            }
        }

        #endregion CacRegistrationAppnProcessing

        #region CacRegistrationAppnProcessingAction

        public static async Task CacRegistrationAppnProcessingActionCreateEditDeleteAsync(CacRegistrationAppnProcessingAction item, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies recipients about a change to a processing action definition. The flow is the
        /// same lookup-build-send as the step notifier, without database queries or an approver
        /// mail, so at most one email and one SMS go out.
        /// </summary>
        public static async Task CacRegistrationAppnProcessingActionNotifyAsync(CacRegistrationAppnProcessingAction item, MyCode.Utils.CrudAction action, string remarks = "", bool isApproval = false)
        {
            var clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";
            // The recipient pair is looked up by this record's own table name and entry number. A
            // definition and a step therefore resolve recipients separately.
            var smsNumber = "";
            // Get email and SMS address
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            // Nothing below is built or sent when no email address is found.
            if (emailAddress != "")
            {
                var body = @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Hi,</h3>
                    <h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Refer to the information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">
                        ";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Entry No.</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.EntryID.ToString() + @"</td>
                        </tr>";
                // As with steps, only Create, Edit and Delete add an audit row, and the Edit and
                // Delete rows both read UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Create) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Created By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CreatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Updated By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Deleted By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                // ProcessingActionFK is shown as its raw key, not the action's name.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Processing Action</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ProcessingActionFK.ToString() + @"</td>
                        </tr>";
                // The Parent ID row appears only when ParentFK has a value, formatted with the D
                // format specifier.
                if (item.ParentFK.HasValue) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Parent ID</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ParentFK.Value.ToString("D") + @"</td>
                        </tr>";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Action By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ActionBy.ToString() + @"</td>
                        </tr>";
                // ActionRequired is optional free text and is HTML-encoded before insertion.
                if (item.ActionRequired != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Action Required</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(item.ActionRequired) + @"</td>
                        </tr>";
                // Expected Duration and Duration Unit are separate rows, each written with
                // ToString, so the reader pairs the number with its unit.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Expected Duration</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ExpectedDuration.ToString() + @"</td>
                        </tr>";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Duration Unit</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.DurationUnit.ToString() + @"</td>
                        </tr>";
                // SortOrder is compared with null, so a definition without an order simply has no
                // Sort Order row.
                if (item.SortOrder != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Sort Order</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.SortOrder + @"</td>
                        </tr>";
                // IsRequired is always written through ToString, which gives a boolean's default
                // text form.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Is Required</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.IsRequired.ToString() + @"</td>
                        </tr>";
                if (item.SysRef != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Sys Ref</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.SysRef + @"</td>
                        </tr>";

                // The mail goes only to the looked-up address, with empty third and fourth address
                // arguments and an empty attachment list.
                var toEmail = emailAddress;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(
                    toEmail,
                    fromEmail,
                    "",
                    "",
                    body,
                    @"Continuous Assessment - " + clientName.ToUpper() + @" - Registration Processing Action",
                    true,
                    "",
                    System.Array.Empty<string>());
            }

            // The SMS is the same fixed text used by the other notifiers and is sent whether or
            // not an email was sent.
            if (smsNumber != "")
            {
                // Send SMS here
                await MyCode.Utils.SendSMS(smsNumber, @"Good day, We have reviewed the attached for " + clientName + @". Please note the attached and request for clarrification/remedial actions.",
                    "",
                    @"sysadmin@mail.example",
                    "",
                    ""
                    );
            }
        }

        #endregion CacRegistrationAppnProcessingAction

        #region CacRegistrationAppnProcessingException

        public static async Task CacRegistrationAppnProcessingExceptionCreateEditDeleteAsync(CacRegistrationAppnProcessingException item, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies recipients about a processing exception raised against a registration
        /// application. It builds one table from the exception's fields and sends one email and,
        /// when a number is found, one SMS. It follows the same order and skip rules as the other
        /// notifiers.
        /// </summary>
        public static async Task CacRegistrationAppnProcessingExceptionNotifyAsync(CacRegistrationAppnProcessingException item, MyCode.Utils.CrudAction action, string remarks = "", bool isApproval = false)
        {
            var clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";
            var smsNumber = "";
            // Get email and SMS address
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            // No address means no body is built and no email is sent. The SMS check below still
            // runs.
            if (emailAddress != "")
            {
                var body = @"<h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Hi,</h3>
                    <h3 style=""font-family: Segoe UI, Tahoma, Geneva, Verdana, sans-serif; font-size:15px; font-weight: normal; color: #2e6f9e;"">Refer to the information below.</h3>
                    <table style=""font-size: 12px; background: #fff; margin: 10px; width: 80%; border-collapse: collapse; text-align: left;"">
                        ";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Entry No.</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.EntryID.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Create) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Created By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CreatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Updated By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Deleted By</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.UpdatedBy.ToString() + @"</td>
                        </tr>";
                // The registration and exception type are shown as raw foreign-key values.
                body = body + @"
                                    <tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Registration ID</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.CacRegistrationAppnFK.ToString() + @"</td>
                        </tr>";
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Exception Type</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.ExceptionTypeFK.ToString() + @"</td>
                        </tr>";
                // DateRaised always appears in day/month/year form, while DateResolved is added
                // only when it has a value. An open exception therefore shows only the raised
                // date.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Date Raised</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.DateRaised.ToString("dd/MM/yyyy") + @"</td>
                        </tr>";
                if (item.DateResolved.HasValue) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Date Resolved</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.DateResolved.Value.ToString("dd/MM/yyyy") + @"</td>
                        </tr>";
                // Exception Notes is always emitted and HTML-encoded, unlike Resolution Notes,
                // which is added only when not null.
                body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Exception Notes</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(item.ExceptionNotes) + @"</td>
                        </tr>";
                if (item.ResolutionNotes != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Resolution Notes</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + System.Net.WebUtility.HtmlEncode(item.ResolutionNotes) + @"</td>
                        </tr>";
                // SysRef is optional and is added when not null.
                if (item.SysRef != null) body = body + @"<tr>
                            <td bgcolor=""whitesmoke"" style=""padding:8px; border: 1px solid whitesmoke; word-break: break-word; width: 25%; border-collapse:collapse;text-align:left;"">Sys Ref</td>
                            <td style=""padding:8px; border: 1px solid whitesmoke; width: 75%; border-collapse:collapse;text-align:left;"">" + item.SysRef + @"</td>
                        </tr>";

                var toEmail = emailAddress;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject differs from the other notifiers only in its suffix, which lets
                // recipients tell exception mails apart from step and action mails.
                await MyCode.Utils.SendMail(
                    toEmail,
                    fromEmail,
                    "",
                    "",
                    body,
                    @"Continuous Assessment - " + clientName.ToUpper() + @" - Registration Processing Exception",
                    true,
                    "",
                    System.Array.Empty<string>());
            }

            // The SMS goes to the looked-up number with the same fixed wording, independent of
            // whether an email address was found.
            if (smsNumber != "")
            {
                // Send SMS here
                await MyCode.Utils.SendSMS(smsNumber, @"Good day, We have reviewed the attached for " + clientName + @". Please note the attached and request for clarrification/remedial actions.",
                    "",
                    @"sysadmin@mail.example",
                    "",
                    ""
                    );
            }
        }

        #endregion CacRegistrationAppnProcessingException

        #region InvoiceItemDeduction

        public static async Task InvoiceItemDeductionCreateEditDeleteAsync(InvoiceItemDeduction item, MyCode.Utils.CrudAction action)
        {
        }

        #endregion InvoiceItemDeduction
    }
}
