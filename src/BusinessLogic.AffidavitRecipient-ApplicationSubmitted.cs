/*
 * Sends notifications about four kinds of records (affidavit recipients, alleged criminals,
 * application processing actions and submitted applications) by email and SMS. Each method asks
 * GetEmailSmsAddress for destinations keyed by the record's _TableName and EntryID. If an email
 * address comes back, it builds an HTML body listing the record's fields and passes it to
 * SendMail, with the current user's address as sender. If an SMS address comes back, it sends a
 * short fixed text through SendSMS. The alleged-criminal and submitted-application methods also
 * link attachment files found on disk under the site's Fileman folder, which needs a live
 * HttpContext.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Both address locals start empty and are replaced by the tuple from GetEmailSmsAddress,
        /// so each channel is used only when a non-empty address comes back for this table and
        /// EntryID; email and SMS are independent and either, both or neither may be sent.
        /// </summary>
        public async Task AffidavitRecipientEmailOrSms(AffidavitRecipient item, CrudAction action)
        {
            string clientName = GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            // The whole HTML body is built only inside this branch, so no markup work is done for
            // SMS-only or unconfigured records.
            if (emailAddress != "")
            {
                string bodyHeader = @"<p>new <b>Recipient</b> for Affidavit created</p>";
                bodyHeader += @"<p>with EntryID = <b>" + item.EntryID + @"</b></p>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy; any other
                // CrudAction value adds neither line, and the heading text does not change with
                // the action.
                if (action == CrudAction.Create) bodyHeader += @"<p>CreatedBy = <b>" + item.CreatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Edit) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Delete) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                bodyHeader += @"<p>AffidavitFK = <b>" + item.AffidavitFK.ToString() + @"</b></p>";
                // Free-text values go through HtmlEncode so characters such as < and & appear as
                // text in the mail; numeric keys are inserted without encoding.
                bodyHeader += @"<p>Recipient = <b>" + HttpUtility.HtmlEncode(item.Recipient.ToString()) + @"</b></p>";
                if (item.Notes != null) bodyHeader += @"<p>Notes = <b>" + HttpUtility.HtmlEncode(item.Notes) + @"</b></p>";
                bodyHeader += @"<p>RecipientTypeFK = <b>" + item.RecipientTypeFK.ToString() + @"</b></p>";
                if (item.SysRef != null) bodyHeader += @"<p>SysRef = <b>" + HttpUtility.HtmlEncode(item.SysRef) + @"</b></p>";
                // The N2 format adds grouping and two decimals under the current culture, so a key
                // of 1234 can appear as 1,234.00.
                if (item.CustomerEmailFK.HasValue) bodyHeader += @"<p>CustomerEmailFK = <b>" + item.CustomerEmailFK.Value.ToString("N2") + @"</b></p>";
                // Unlike its neighbours, CustomerPhoneFK uses the nullable's own ToString, so 1234
                // appears as 1234.
                if (item.CustomerPhoneFK.HasValue) bodyHeader += @"<p>CustomerPhoneFK = <b>" + item.CustomerPhoneFK.ToString() + @"</b></p>";
                if (item.NoncorporateLocationFK.HasValue) bodyHeader += @"<p>NoncorporateLocationFK = <b>" + item.NoncorporateLocationFK.Value.ToString("N2") + @"</b></p>";
                if (item.CorporateLocationFK.HasValue) bodyHeader += @"<p>CorporateLocationFK = <b>" + item.CorporateLocationFK.Value.ToString("N2") + @"</b></p>";
                string toMail = emailAddress;
                // The sender is whatever address CommonBusinessLogic.GetUserEmail returns for the
                // current user.
                string fromMail = await CommonBusinessLogic.GetUserEmail();
                // The subject uppercases the client name, so a client of acme gives "Notification
                // - ACME".
                await SendMail(toMail, fromMail, "", "", bodyHeader, "Notification - " + clientName.ToUpper() + "", true, "");
                toMail = null;
                fromMail = null;
                bodyHeader = null;
            }

            if (smsAddress != "")
            {
                // The SMS text carries the client name as returned, not uppercased, and includes
                // no record fields.
                await SendSMS(smsAddress, "new " + clientName + " - Recipient for Affidavit created",  "", "SCC", "", "" );
            }
        }

        /// <summary>
        /// Same flow as the affidavit-recipient method, plus a list of attachment links built from
        /// the record's attachment rows and the files that exist on disk.
        /// </summary>
        public async Task AllegedCriminalsEmailOrSms(AllegedCriminals item, CrudAction action, string clientName, bool hasFiles)
        {
            // The caller's clientName argument is overwritten here, so the subject, SMS text and
            // attachment folder all use GetClientName's value.
            clientName = GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string bodyHeader = @"<p>new <b>Alleged Criminals</b> created</p>";
                bodyHeader += @"<p>with EntryID = <b>" + item.EntryID + @"</b></p>";
                if (action == CrudAction.Create) bodyHeader += @"<p>CreatedBy = <b>" + item.CreatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Edit) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Delete) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                bodyHeader += @"<p>CrimeReportingFK = <b>" + item.CrimeReportingFK.ToString() + @"</b></p>";
                bodyHeader += @"<p>AllegedCriminal = <b>" + HttpUtility.HtmlEncode(item.AllegedCriminal.ToString()) + @"</b></p>";
                if (item.Notes != null) bodyHeader += @"<p>Notes = <b>" + HttpUtility.HtmlEncode(item.Notes) + @"</b></p>";
                if (item.SysRef != null) bodyHeader += @"<p>SysRef = <b>" + HttpUtility.HtmlEncode(item.SysRef) + @"</b></p>";
                // The attachment section is considered only when the record has at least one
                // attachment row.
                var files = await item.AllegedCriminalsAttachmentAllegedCriminalsFKs("");
                if (files.Any())
                {
                    files = null;
                    // The folder is ~/Fileman/{client}/{EntryID}, so client acme and EntryID 42
                    // map to the physical path of ~/Fileman/acme/42.
                    string sourceDir = HttpContext.Current.Server.MapPath(@"~/Fileman/" + clientName + @"/" + item.EntryID.ToString());
                    if (Directory.Exists(sourceDir))
                    {
                        // This heading is added as soon as the folder exists, even if none of the
                        // rows below passes the file check.
                        bodyHeader += @"<p>New attachments added:</p>";
                        string mapPath = HttpContext.Current.Server.MapPath(@"~/Fileman");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/Fileman";
                        string FilesUrl = sourceDir.Replace(mapPath, baseUrl).Replace(@"\", @"/");
                        ICollection<AllegedCriminalsAttachment> OdAllegedCriminalsAttachments = await item.AllegedCriminalsAttachmentAllegedCriminalsFKs("");
                        foreach (var AllegedCriminalsAttachment in OdAllegedCriminalsAttachments)
                        {
                            // Skips null entries and rows whose Filename is not present in the
                            // folder, so only files actually on disk get links.
                            if (AllegedCriminalsAttachment == null || !File.Exists(Path.Combine(sourceDir, AllegedCriminalsAttachment.Filename)))
                                continue;
                            // UrlEncode turns spaces into '+', which is then changed to %20, so
                            // "my file.pdf" becomes my%20file.pdf; the encoded URL is used as both
                            // the href and the visible link text.
                            string ww = FilesUrl + @"/" + HttpUtility.UrlEncode(AllegedCriminalsAttachment.Filename).Replace("+", "%20");
                            bodyHeader += @"<div><a href=""" + ww + @""" target=""_blank"">" + ww + @"</a></div>";
                        }
                        mapPath = null;
                        baseUrl = null;
                        FilesUrl = null;
                    }
                    sourceDir = null;
                }
                string toMail = emailAddress;
                string fromMail = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent only after the optional attachment links are appended, so they
                // land at the end of the body.
                await SendMail(toMail, fromMail, "", "", bodyHeader, "Notification - " + clientName.ToUpper() + "", true, "");
                toMail = null;
                fromMail = null;
                bodyHeader = null;
            }

            if (smsAddress != "")
            {
                // Sent after the email, so an exception thrown by SendMail would stop this SMS
                // from going out.
                await SendSMS(smsAddress, "new " + clientName + " - Alleged Criminals created", "", "SCC", "", "" );
            }
        }

        /// <summary>
        /// Same email and SMS flow as the others, but it lists the processing-action fields and has
        /// no attachment section.
        /// </summary>
        public async Task ApplicationProcessingActionEmailOrSms(ApplicationProcessingAction item, CrudAction action, string clientName, bool hasFiles)
        {
            clientName = GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string bodyHeader = @"<p>new <b>Application Processing Action</b> created</p>";
                bodyHeader += @"<p>with EntryID = <b>" + item.EntryID + @"</b></p>";
                if (action == CrudAction.Create) bodyHeader += @"<p>CreatedBy = <b>" + item.CreatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Edit) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Delete) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                bodyHeader += @"<p>ApplicationTypeFK = <b>" + item.ApplicationTypeFK.ToString() + @"</b></p>";
                bodyHeader += @"<p>ProcessingActionFK = <b>" + item.ProcessingActionFK.ToString() + @"</b></p>";
                // ParentFK is optional and printed with N2, so 7 appears as 7.00.
                if (item.ParentFK.HasValue) bodyHeader += @"<p>ParentFK = <b>" + item.ParentFK.Value.ToString("N2") + @"</b></p>";
                bodyHeader += @"<p>ActionBy = <b>" + item.ActionBy.ToString() + @"</b></p>";
                if (item.ActionRequired != null) bodyHeader += @"<p>ActionRequired = <b>" + HttpUtility.HtmlEncode(item.ActionRequired) + @"</b></p>";
                bodyHeader += @"<p>ExpectedDuration = <b>" + item.ExpectedDuration.ToString() + @"</b></p>";
                bodyHeader += @"<p>DurationUnit = <b>" + item.DurationUnit.ToString() + @"</b></p>";
                // SortOrder is HTML-encoded like the other free-text fields, whereas IsRequired
                // below is printed through ToString as True or False.
                if (item.SortOrder != null) bodyHeader += @"<p>SortOrder = <b>" + HttpUtility.HtmlEncode(item.SortOrder) + @"</b></p>";
                bodyHeader += @"<p>IsRequired = <b>" + item.IsRequired.ToString() + @"</b></p>";
                if (item.SysRef != null) bodyHeader += @"<p>SysRef = <b>" + HttpUtility.HtmlEncode(item.SysRef) + @"</b></p>";
                string toMail = emailAddress;
                string fromMail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toMail, fromMail, "", "", bodyHeader, "Notification - " + clientName.ToUpper() + "", true, "");
                toMail = null;
                fromMail = null;
                bodyHeader = null;
            }

            if (smsAddress != "")
            {
                await SendSMS(smsAddress, "new " + clientName + " - Application Processing Action created",  "", "SCC", "","" );
            }
        }

        /// <summary>
        /// Same flow as the alleged-criminals method, with the submitted-application fields and its
        /// own attachment folder.
        /// </summary>
        public async Task ApplicationSubmittedEmailOrSms(ApplicationSubmitted item, CrudAction action, string clientName, bool hasFiles)
        {
            clientName = GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // Unlike the other methods, the heading itself includes the uppercased client name
                // together with the EntryID.
                string bodyHeader = @"<p>new <b>" + clientName.ToUpper() + @" - Application Submitted</b> created</p><p>with EntryID = <b>" + item.EntryID + @"</b></p>";
                if (action == CrudAction.Create) bodyHeader += @"<p>CreatedBy = <b>" + item.CreatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Edit) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                if (action == CrudAction.Delete) bodyHeader += @"<p>UpdatedBy = <b>" + item.UpdatedBy.ToString() + @"</b></p>";
                bodyHeader += @"<p>ApplicationTypeFK = <b>" + item.ApplicationTypeFK.ToString() + @"</b></p>";
                if (item.Notes != null) bodyHeader += @"<p>Notes = <b>" + HttpUtility.HtmlEncode(item.Notes) + @"</b></p>";
                if (item.CustomerEmailFK.HasValue) bodyHeader += @"<p>CustomerEmailFK = <b>" + item.CustomerEmailFK.Value.ToString("N2") + @"</b></p>";
                if (item.CustomerPhoneFK.HasValue) bodyHeader += @"<p>CustomerPhoneFK = <b>" + item.CustomerPhoneFK.Value.ToString("N2") + @"</b></p>";
                // N2 rounds coordinates to two decimals, so a latitude of 51.50735 appears as
                // 51.51.
                if (item.Latitude.HasValue) bodyHeader += @"<p>Latitude = <b>" + item.Latitude.Value.ToString("N2") + @"</b></p>";
                if (item.Longitude.HasValue) bodyHeader += @"<p>Longitude = <b>" + item.Longitude.Value.ToString("N2") + @"</b></p>";
                if (item.SysRef != null) bodyHeader += @"<p>SysRef = <b>" + HttpUtility.HtmlEncode(item.SysRef) + @"</b></p>";
                var files = await item.ApplicationSubmittedAttachmentApplicationSubmittedFKs("");
                if (files.Any())
                {
                    files = null;
                    // There is no separator between the client name and Uploads, so client acme
                    // and EntryID 42 give ~/Fileman/acmeUploads/42, a folder different from the
                    // one used for alleged criminals.
                    string sourceDir = HttpContext.Current.Server.MapPath(@"~/Fileman/" + clientName + @"Uploads/" + item.EntryID.ToString());
                    if (Directory.Exists(sourceDir))
                    {
                        bodyHeader += @"<p>New attachments added:</p>";
                        string mapPath = HttpContext.Current.Server.MapPath(@"~/Fileman");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/Fileman";
                        string FilesUrl = sourceDir.Replace(mapPath, baseUrl).Replace(@"\", @"/");
                       
                            // The attachment rows are fetched again here and iterated in the order
                            // the call returns them.
                            ICollection<ApplicationSubmittedAttachment> OdApplicationSubmittedAttachments = await item.ApplicationSubmittedAttachmentApplicationSubmittedFKs("");
                            foreach (var ApplicationSubmittedAttachment in OdApplicationSubmittedAttachments)
                            {
                                // As for alleged criminals, null rows and files missing from the
                                // folder are skipped.
                                if (ApplicationSubmittedAttachment == null || !File.Exists(Path.Combine(sourceDir, ApplicationSubmittedAttachment.Filename)))
                                    continue;
                            string ww = FilesUrl + @"/" + HttpUtility.UrlEncode(ApplicationSubmittedAttachment.Filename).Replace("+", "%20");
                            bodyHeader += @"<div><a href=""" + ww + @""" target=""_blank"">" + ww + @"</a></div>";
                        }
                        mapPath = null;
                        baseUrl = null;
                        FilesUrl = null;
                    }
                    sourceDir = null;
                }
                string toMail = emailAddress;
                string fromMail = await CommonBusinessLogic.GetUserEmail();
                // The subject matches the other methods, while the client name also appears in the
                // heading of the body.
                await SendMail(toMail, fromMail, "", "", bodyHeader, "Notification - " + clientName.ToUpper() + "", true, "");
                toMail = null;
                fromMail = null;
                bodyHeader = null;
            }

            if (smsAddress != "")
            {
                // The SMS is sent independently of the email branch and carries only the fixed
                // text with the client name.
                await SendSMS(smsAddress, "new " + clientName + " - Application Submitted created", "", "SCC", "", "");
            }
        }
    }
}
