/*
 * Sends notifications after a detained-suspect record or a detention-request-processing record is
 * created, edited or deleted. Each method first looks up the email and SMS recipients for the
 * record's table and entry. When an email address comes back, it builds an HTML body field by
 * field from fragments returned by OTWB.B and mails it. An SMS is sent on its own whenever an SMS
 * address comes back. The detained-suspect path adds links to attachment files found on disk, and
 * the processing path runs a query twice against the parent detention request and may also mail
 * the requester.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using A;
using System.IO;
using System.Web;
using System.Net.Http.Headers;
using System.Data;
using System.Web.Mvc;
using Newtonsoft.Json.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Only the field for the matching action is added: Create adds CreatedBy, Edit and Delete
        /// add UpdatedBy, and any other action adds neither.
        /// </summary>
        public static async Task SendDetainedSuspectNotification(DetainedSuspect model, CrudAction action)
        {
            string clientName = GetClientName();
            // Both addresses start empty and are replaced by the tuple returned from the lookup; a
            // channel whose address is still empty afterwards is skipped entirely.
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = OTWB.B(3388176);
                body = body + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) body = body + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) body = body + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) body = body + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3381864) + model.CaseSuspectFK.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3388322) + model.DetentionRoomFK.ToString() + OTWB.B(1490130);
                // Both dates use the same OTWB.B format string as the dates in the processing
                // notification, and the release date is written only when it has a value.
                body = body + OTWB.B(3388355) + model.DateDetained.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (model.DateReleased.HasValue)
                    body = body + OTWB.B(3388386) + model.DateReleased.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body = body + OTWB.B(3388417) + model.DetentionRequestFK.ToString() + OTWB.B(1490130);
                // Free-text values are HTML-encoded before going into the body, while numeric keys
                // and user fields are appended as they are.
                if (model.SysRef != null) body = body + OTWB.B(2951187) + HttpUtility.HtmlEncode(model.SysRef) + OTWB.B(1490130);

                ICollection<DetainedSuspectAttachment> attachments = await model.DetainedSuspectAttachmentDetainedSuspectFKs(OTWB.B(2954852));
                // Links are added only when the record has attachments and their folder exists;
                // otherwise the body is sent without an attachment section.
                if (attachments.Any())
                {
                    // The folder path is built from the client name and the entry ID, so each
                    // record keeps its files in its own directory.
                    string folder = HttpContext.Current.Server.MapPath(OTWB.B(3388456) + clientName + OTWB.B(9524) + model.EntryID.ToString());
                    if (Directory.Exists(folder))
                    {
                        body += OTWB.B(2954964);
                        string rootPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        string rootUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // The folder URL is made by swapping the physical root prefix for the
                        // request's scheme and authority, then replacing path separators, so this
                        // works only while the folder sits under that root.
                        string folderUrl = folder.Replace(rootPath, rootUrl).Replace(OTWB.B(7656), OTWB.B(9524));

                        foreach (DetainedSuspectAttachment attachment in await model.DetainedSuspectAttachmentDetainedSuspectFKs(OTWB.B(2954852)))
                        {
                            // Null entries and files listed but not present on disk are skipped
                            // without error.
                            if (attachment != null && File.Exists(Path.Combine(folder, attachment.Filename)))
                            {
                                // The filename is URL-encoded and then has one substring replaced,
                                // so each link points at the file's actual name.
                                string fileUrl = folderUrl + OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                body = body + OTWB.B(2955077) + fileUrl + OTWB.B(2955096) + fileUrl + OTWB.B(2955101);
                            }
                        }
                    }
                }

                // The message is sent from the current user's address with the client name
                // upper-cased in the subject.
                await SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3388555), true, "");
            }

            if (smsAddress != "")
            {
                // The SMS carries only the client name between fixed fragments and no record
                // details.
                await SendSMS(smsAddress, OTWB.B(3388588) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public static async Task SendDetentionRequestProcessingNotification(DetentionRequestProcessing model, CrudAction action, string userId, bool fromApi)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = OTWB.B(3389701);
                body = body + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) body = body + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) body = body + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) body = body + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3388417) + model.DetentionRequestFK.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3389871) + model.DetentionRequestProcessingActionFK.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(2977648) + model.ActionBy.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(2953706) + model.DateStarted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (model.DateCompleted.HasValue) body = body + OTWB.B(2954538) + model.DateCompleted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Notes and SysRef are optional and are encoded the same way as in the
                // detained-suspect body.
                if (model.Notes != null) body = body + OTWB.B(2953118) + HttpUtility.HtmlEncode(model.Notes) + OTWB.B(1490130);
                if (model.SysRef != null) body = body + OTWB.B(2951187) + HttpUtility.HtmlEncode(model.SysRef) + OTWB.B(1490130);

                // The query is assembled from fixed fragments, with the detention request key
                // inserted as its numeric text.
                string query = "";
                query += OTWB.B(3154639);
                query += OTWB.B(3154658);
                query += OTWB.B(3389946);
                query += OTWB.B(3155030);
                query += OTWB.B(3390106);
                query = query + OTWB.B(3390201) + model.DetentionRequestFK.ToString() + OTWB.B(3390365);
                query += OTWB.B(3155661);
                query += OTWB.B(3155778);
                query += OTWB.B(3155926);
                query += OTWB.B(3156037);
                query += OTWB.B(3390495);
                query += OTWB.B(3156328);

                // If the query returns no table or no rows, a fixed paragraph is added instead of
                // a table.
                DataTable table = await GetDTAsync(query, false, "", "");
                if (table == null || table.Rows.Count == 0)
                {
                    body += OTWB.B(3156449);
                }
                else
                {
                    body += OTWB.B(3156585);
                    body += HtmlTableFromDataTable(table, OTWB.B(3156743), OTWB.B(3156875));
                }

                // The second query is the first one with a single fragment replaced, so it keeps
                // the same detention request filter.
                table = await GetDTAsync(query.Replace(OTWB.B(3157069), OTWB.B(3157092)), false, "", "");
                if (table == null || table.Rows.Count == 0)
                {
                    body += OTWB.B(3157107);
                }
                else
                {
                    body += OTWB.B(3157245);
                    body += HtmlTableFromDataTable(table, OTWB.B(3157439), OTWB.B(3157510));

                    // The requester message uses only the first row of the second result.
                    string requesterBody = "";
                    requesterBody += OTWB.B(3390641);
                    requesterBody = requesterBody + OTWB.B(3157856) + model.DetentionRequestFK.ToString() + OTWB.B(1490130);
                    requesterBody = requesterBody + OTWB.B(3157907) + HttpUtility.HtmlEncode(table.Rows[0][OTWB.B(165821)]?.ToString()) + OTWB.B(1490130);
                    requesterBody = requesterBody + OTWB.B(3157942) + HttpUtility.HtmlEncode(table.Rows[0][OTWB.B(147369)]?.ToString()) + OTWB.B(1490130);
                    requesterBody += OTWB.B(3390837);

                    // If the address column holds DBNull, its ToString() is empty, so the fixed
                    // fallback address from OTWB.B is used instead.
                    string requesterEmail = table.Rows[0][OTWB.B(147438)].ToString() == "" ? OTWB.B(2953133) : table.Rows[0][OTWB.B(147438)].ToString();
                    // The third argument is taken from another column of the same row, and the
                    // subject ends with a value from that row.
                    await SendMail(requesterEmail, await CommonBusinessLogic.GetUserEmail(), table.Rows[0][OTWB.B(147455)].ToString(), "", requesterBody, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3390995) + table.Rows[0][OTWB.B(147369)]?.ToString(), true, null, null);
                }

                // The main notification is sent after any requester message, and the body holds
                // both query sections.
                await SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3391094), true, "");
            }

            if (smsAddress != "")
            {
                // The SMS uses its own opening fragment but the same closing fragment as the
                // detained-suspect SMS.
                await SendSMS(smsAddress, OTWB.B(3391149) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
    }
}
