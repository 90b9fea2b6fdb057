/*
 * Builds and sends notification messages when a probate expense entry or a public event permit is
 * created, edited or deleted. Each method first resolves the client name and the email and SMS
 * recipients for the record's table and entry ID. It then builds an HTML email body row by row
 * from the record's fields and sends it with the current user's email as the second address. A
 * short SMS goes out separately. Email and SMS are independent: either, both or neither may be
 * sent, depending on which recipient string comes back non-empty.
 */
using A;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Probate Expenses
        /// <summary>
        /// Sends the change notification for one probate expense entry; action decides which user
        /// line appears in the email.
        /// </summary>
        public async Task ProbateExpensesEmail(ProbateExpenses expensesEntry, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = string.Empty;
            string sms = string.Empty;
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(expensesEntry._TableName, expensesEntry.EntryID, email, sms);

            // The whole email body is built only when an email recipient exists, so no formatting
            // work is done for SMS-only setups.
            if (email != string.Empty)
            {
                var body = global::A.OTWB.B(3233580);
                // Every field row follows the same shape: an opening piece, the value, then the
                // shared closing piece from B(1490130).
                body += global::A.OTWB.B(2951020) + expensesEntry.EntryID + global::A.OTWB.B(1490130);
                // Only one of these three lines can match; Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy, and any other action value adds no user row.
                if (action == MyCode.Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(expensesEntry.CreatedBy) + global::A.OTWB.B(1490130);
                if (action == MyCode.Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(expensesEntry.UpdatedBy) + global::A.OTWB.B(1490130);
                if (action == MyCode.Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(expensesEntry.UpdatedBy) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3226585) + expensesEntry.ProbateFK + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3233726) + expensesEntry.ExpenseTypeFK + global::A.OTWB.B(1490130);
                // EstimatedAmount is always written, while the nullable amounts and dates below
                // are added only when they hold a value, so absent fields leave no empty rows.
                body += global::A.OTWB.B(3233755) + expensesEntry.EstimatedAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (expensesEntry.EstimatedDate != null) body += global::A.OTWB.B(3233792) + expensesEntry.EstimatedDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (expensesEntry.ActualAmount != null) body += global::A.OTWB.B(2964327) + expensesEntry.ActualAmount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (expensesEntry.ActualDate != null) body += global::A.OTWB.B(3049450) + expensesEntry.ActualDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Free-text fields such as Notes and SysRef are HTML-encoded so their content
                // cannot break the email markup; numeric and date values are inserted as formatted
                // strings.
                if (expensesEntry.Notes != null) body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(expensesEntry.Notes) + global::A.OTWB.B(1490130);
                if (expensesEntry.ProbateAttachmentFK != null) body += global::A.OTWB.B(3226633) + expensesEntry.ProbateAttachmentFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (expensesEntry.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(expensesEntry.SysRef) + global::A.OTWB.B(1490130);
                // The subject is built around the client name in upper case.
                await MyCode.Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3233825));
            }

            // The SMS does not depend on the email branch; it is sent whenever an SMS recipient
            // was found, even if no email was sent.
            if (sms != string.Empty)
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3233858) + clientName + global::A.OTWB.B(2951288),
                    "", global::A.OTWB.B(9421), "", "");
        }
        #endregion

        #region PublicEventPermit
        /// <summary>
        /// Sends the change notification for one public event permit, adding a processing-action
        /// table and links to any attachments found on disk.
        /// </summary>
        public async Task PublicEventPermitEmail(PublicEventPermit eventPermit, MyCode.Utils.CrudAction action, string remarks, bool isBatch)
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = string.Empty;
            var sms = string.Empty;
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(eventPermit._TableName, eventPermit.EntryID, email, sms);

            // As with probate expenses, the email body is built only when an email recipient was
            // resolved.
            if (email != string.Empty)
            {
                var body = global::A.OTWB.B(3237046);

                body += global::A.OTWB.B(2951020) + eventPermit.EntryID + global::A.OTWB.B(1490130);
                if (action == MyCode.Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(eventPermit.CreatedBy) + global::A.OTWB.B(1490130);
                if (action == MyCode.Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(eventPermit.UpdatedBy) + global::A.OTWB.B(1490130);
                if (action == MyCode.Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(eventPermit.UpdatedBy) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237198) + HttpUtility.HtmlEncode(eventPermit.EventName) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237223) + eventPermit.EventTypeFK + global::A.OTWB.B(1490130);
                // The address row combines the location key with a readable address fetched by
                // CommonBusinessLogic.GetAddressLocation, and only that fetched text is
                // HTML-encoded.
                body += global::A.OTWB.B(2984329) + eventPermit.AddressLocationFK + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(eventPermit.AddressLocationAddressLocationFK)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237248) + eventPermit.EventStartDate.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237285) + eventPermit.EventEndDate.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (eventPermit.ExpectedChildren != null) body += global::A.OTWB.B(3237318) + eventPermit.ExpectedChildren.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (eventPermit.ExpectedAdults != null) body += global::A.OTWB.B(3237357) + eventPermit.ExpectedAdults.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (eventPermit.ExpectedDisabled != null) body += global::A.OTWB.B(3237392) + eventPermit.ExpectedDisabled.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // These four boolean flags are appended through their default string conversion,
                // so they show as True or False rather than being formatted.
                body += global::A.OTWB.B(3237431) + eventPermit.IsOutdoorRally + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237464) + eventPermit.IsPublicProcession + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237505) + eventPermit.HasLoudSpeakers + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3237544) + eventPermit.HasAlcoholProvided + global::A.OTWB.B(1490130);
                if (eventPermit.NumberOfPoliceOfficersRequired != null) body += global::A.OTWB.B(3237589) + eventPermit.NumberOfPoliceOfficersRequired.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3063345) + eventPermit.ApplicationDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (eventPermit.ApprovalDate != null) body += global::A.OTWB.B(2965520) + eventPermit.ApprovalDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (eventPermit.BillDetailsFK != null) body += global::A.OTWB.B(2969724) + eventPermit.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3063322) + HttpUtility.HtmlEncode(eventPermit.Applicant) + global::A.OTWB.B(1490130);

                // Unlike in the probate method, Notes is appended without a null check.
                body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(eventPermit.Notes) + global::A.OTWB.B(1490130);
                if (eventPermit.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(eventPermit.SysRef) + global::A.OTWB.B(1490130);

                body += global::A.OTWB.B(3153565);

                // The processing actions are projected into anonymous rows with four columns
                // (processing, action, order, notes), which HtmlTableFromList renders as an HTML
                // table.
                var permitProcessingActionList = await DTO.PublicEventPermitProcessingAction(global::A.OTWB.B(3237662));
                var dataSource = permitProcessingActionList.Select(s => new
                {
                    processing = s.PublicEventPermitProcessingFK,
                    action = s.PublicEventProcessingActionFK,
                    order = s.SortOrder,
                    notes = s.Notes
                });
                body += MyCode.Utils.HtmlTableFromList(dataSource, global::A.OTWB.B(3153796), global::A.OTWB.B(3153895));
                body += global::A.OTWB.B(3154020);

                // Attachment links are added only when the permit has attachment records and their
                // folder exists on the server.
                if ((await eventPermit.PublicEventPermitAttachmentPublicEventPermitFKs(global::A.OTWB.B(2954852))).Any())
                {
                    // The attachment folder is built from the client name and the permit's
                    // EntryID. HttpContext.Current must be available here, so this path works only
                    // while handling a web request.
                    var attachmentServerPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3237802) + clientName + global::A.OTWB.B(9524) + eventPermit.EntryID);

                    if (Directory.Exists(attachmentServerPath))
                    {
                        body += global::A.OTWB.B(2954964);

                        var serverPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The public base URL is the current request's scheme and authority, so
                        // the links point at whichever host served the request.
                        var appLinkPath = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The folder URL is made by swapping the application's physical root path
                        // for that base URL, then replacing one separator piece with another.
                        var folderUrl = attachmentServerPath.Replace(serverPath, appLinkPath).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        // The attachment list is requested a second time here rather than reused
                        // from the earlier Any check.
                        foreach (var attachment in await eventPermit.PublicEventPermitAttachmentPublicEventPermitFKs(global::A.OTWB.B(2954852)))
                        {
                            // Null entries and files that are listed but missing from disk are
                            // skipped, so only existing files get links.
                            if (attachment == null)
                                continue;
                            if (!File.Exists(Path.Combine(attachmentServerPath, attachment.Filename)))
                                continue;

                            // The file name is URL-encoded before it is appended to the folder
                            // URL, and the encoded result then has one piece replaced.
                            var fileUrl = folderUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            // The same URL fills both slots of the link markup.
                            body += global::A.OTWB.B(2955077) + fileUrl + global::A.OTWB.B(2955096) + fileUrl + global::A.OTWB.B(2955101);
                        }
                    }
                }

                // Sends the finished body, including the table and links, with a subject built
                // around the upper-cased client name.
                await MyCode.Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3237905));
            }
            // The SMS is sent independently of the email and carries only the client name inside
            // fixed text, not the permit's details.
            if (sms != string.Empty)
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3237942) + clientName + global::A.OTWB.B(2951288),
                    "", global::A.OTWB.B(9421), "", "");
        }
        #endregion
    }
}
