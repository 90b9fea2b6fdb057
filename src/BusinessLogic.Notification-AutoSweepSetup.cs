using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Mvc.Filters;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data;
using Dapper;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Transactions;
using System.Security;
using System.Net.Http;
using System.Data.Entity;
using System.Xml.Schema;
using System.Xml.Serialization;
using ErpWeb.Services.Models;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Web.Routing;
using System.Data.Entity.Core.Objects;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds an HTML summary of one title-validation application and mails it to the address
        /// configured for its table and entry, then sends a short SMS if an SMS destination is
        /// configured; the two channels are independent.
        /// </summary>
        public async Task Notification(
            TitleDocValidationAppn model, Utils.CrudAction CrudAction)
        {
            string sender = Utils.GetClientName();
            // Both start empty and are filled by GetEmailSmsAddress from the table name and entry
            // ID; a value left empty skips that channel's block below.
            string email = "";
            string smsdestination = "";
            (email, smsdestination) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, smsdestination);

            if (email != "")
            {
                string htmlMessage = $"<strong>TableName: Titlez</strong><br/>";
                htmlMessage += $"EntryID: {model.EntryID.ToString()}<br/>";
                // At most one of these three lines applies: Create reports CreatedBy, Edit and
                // Delete both report UpdatedBy, and any other action adds neither.
                if (CrudAction == Utils.CrudAction.Create) htmlMessage += $"CreatedBy: {model.CreatedBy.ToString()}<br/>";
                if (CrudAction == Utils.CrudAction.Edit) htmlMessage += $"UpdatedBy: {model.UpdatedBy.ToString()}<br/>";
                if (CrudAction == Utils.CrudAction.Delete) htmlMessage += $"UpdatedBy: {model.UpdatedBy.ToString()}<br/>";
                // Free-text values such as the looked-up address text and SysRef are HTML-encoded
                // because the body is sent as HTML; numeric IDs and formatted dates are inserted
                // as they are.
                htmlMessage += $"LandAddress: {model.AddressLocationFK.ToString()}/{HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(model.AddressLocationAddressLocationFK))}<br/>";
                htmlMessage += $"BuyerSeller: {model.ApplicantFK.ToString()}<br/>";
                htmlMessage += $"DateSubmitted: {model.DateSubmitted.ToString(Utils.CustomFormatDTString)}<br/>";
                if (model.DateCompleted.HasValue) htmlMessage += $"DateCompleted: {model.DateCompleted.Value.ToString(Utils.CustomFormatDTString)}<br/>";
                if (model.BillDetailsFK.HasValue) htmlMessage += $"BillDetails: {model.BillDetailsFK.Value.ToString(Utils.CustomFormatDateString)}<br/>";
                if (model.SysRef != null) htmlMessage += $"Reference: {HttpUtility.HtmlEncode(model.SysRef)}<br/>";

                htmlMessage += $"<br/><strong>Processing Actions*:</strong>";
                // The filter only excludes soft-deleted rows, so the table lists every processing
                // action, not just those tied to this application.
                var tdvapa = await DTO.TitleDocValidationAppnProcessingAction(" WHERE IsDeleted=0");
                var _TitleDocValidationAppnProcessingAction_ = tdvapa.Select(r => new { r.EntryID, r.Value, }); tdvapa = null;
                htmlMessage += Utils.HtmlTableFromList(_TitleDocValidationAppnProcessingAction_, "", "");

                htmlMessage += $"<br/><strong>TitleDocValidationAppnAttachment:</strong>";
                // The attachment list is queried here only to decide whether to add links, and
                // queried again for the loop below.
                if ((await model.TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs(" AND IsDeleted=0")).Any())
                {
                    // Attachments are expected on disk under a folder keyed by client name and
                    // entry ID; if the folder is missing, the heading stays but no links or intro
                    // text are added.
                    string folder = HttpContext.Current.Server.MapPath("~/TitleDocValidationAppn/" + sender + "/" + model.EntryID);

                    if (Directory.Exists(folder))
                    {
                        htmlMessage += "<p>Please find the documents attached below:</p>";

                        string serverPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" +
                                         HttpContext.Current.Request.Url.Authority + "/";

                        string ServerUVIEWSFilePath = folder.Replace(serverPath, baseUrl).Replace("\\", "/");

                        foreach (TitleDocValidationAppnAttachment attachment in (await model.TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs(" AND IsDeleted=0")))
                        {
                            if (attachment != null)
                            {
                                // Records whose file is absent from the folder are skipped, so
                                // only files that exist get a link.
                                if (File.Exists(Path.Combine(folder, attachment.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", which in a URL path is not a
                                    // space, so it is replaced with %20; "deed scan.pdf" becomes
                                    // "deed%20scan.pdf". The result is then HTML-encoded for the
                                    // href and link text.
                                    string docPath = ServerUVIEWSFilePath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                    string encodedDocPath = HttpUtility.HtmlEncode(docPath);
                                    htmlMessage += $"<li><a href='{encodedDocPath}' download>{encodedDocPath}</a></li>";
                                    encodedDocPath = null;
                                    docPath = null;
                                }
                            }
                        }
                        serverPath = null;
                        baseUrl = null;
                        ServerUVIEWSFilePath = null;
                    }
                    folder = null;
                }

                // Mail goes to the configured address with the current user's email passed as the
                // second argument; the subject carries the upper-cased client name.
                await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", htmlMessage, "An activity by " + sender.ToUpper() + " on Titlez BSC(DEED) In Process", true, "");
                htmlMessage = null;
                _TitleDocValidationAppnProcessingAction_ = null;
            }

            if (smsdestination != "")
            {
                // The SMS text is fixed apart from the client name and does not depend on whether
                // an email was sent.
                await Utils.SendSMS(smsdestination, "Titlez BSC(DEED) In Process activity by " + sender + ".", "", "SMS_USERNAME", "", "");
            }
        }


        /// <summary>
        /// Sends the processing-step summary to the configured address, embedding two step tables,
        /// and when the second query returns rows also sends a separate short message built from
        /// that query's first row.
        /// </summary>
        public async Task Notification(
            TitleDocValidationAppnProcessing model, Utils.CrudAction CrudAction, string remarks = "", bool flag = false)
        {
            string sender = Utils.GetClientName();
            string email = "";
            string smsdestination = "";
            (email, smsdestination) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, smsdestination);

            if (email != "")
            {
                // Header, creator or updater, and the detail fields follow the same rules as the
                // application overload; Notes and SysRef are encoded because they are free text.
                string htmlMessage = $"<strong>TableName: TitlezProcessing</strong><br/>";
                htmlMessage += $"EntryID: {model.EntryID.ToString()}<br/>";
                if (CrudAction == Utils.CrudAction.Create) htmlMessage += $"CreatedBy: {model.CreatedBy.ToString()}<br/>";
                if (CrudAction == Utils.CrudAction.Edit) htmlMessage += $"UpdatedBy: {model.UpdatedBy.ToString()}<br/>";
                if (CrudAction == Utils.CrudAction.Delete) htmlMessage += $"UpdatedBy: {model.UpdatedBy.ToString()}<br/>";
                htmlMessage += $"TitleDocValidationAppnFK: {model.TitleDocValidationAppnFK.ToString()}<br/>";
                htmlMessage += $"ProcessingAction: {model.TitleDocValidationAppnProcessingActionFK.ToString()}<br/>";
                htmlMessage += $"ActionBy: {model.ActionBy.ToString()}<br/>";
                htmlMessage += $"DateStarted: {model.DateStarted.ToString(Utils.CustomFormatDTString)}<br/>";
                if (model.DateCompleted.HasValue) htmlMessage += $"DateCompleted: {model.DateCompleted.Value.ToString(Utils.CustomFormatDTString)}<br/>";
                if (model.Notes != null) htmlMessage += $"Notes: {HttpUtility.HtmlEncode(model.Notes)}<br/>";
                if (model.SysRef != null) htmlMessage += $"Reference: {HttpUtility.HtmlEncode(model.SysRef)}<br/>";

                // The query lists the name of each processing action linked to this application,
                // keeping only rows where the application, the processing record and the action
                // are all not soft-deleted.
                string sql = "";
                sql += $" SELECT";
                sql += $"  tdapa.EntryID";
                sql += $",[TitleDocValidationAppnProcessingActionFK]=tdapa.Name";
                sql += $" FROM TitleDocValidationAppn tda";
                sql += $" INNER JOIN TitleDocValidationAppnProcessing tdap ON tdap.TitleDocValidationAppnFK=tda.EntryID";
                sql += $" RIGHT JOIN TitleDocValidationAppnProcessingAction tdapa ON tdapa.EntryID=tdap.TitleDocValidationAppnProcessingActionFK";
                // The entry ID is placed directly into the SQL text rather than passed as a
                // parameter.
                sql += $" WHERE tda.IsDeleted=0 AND tdap.IsDeleted=0 AND tdapa.IsDeleted=0 AND tda.EntryID={model.TitleDocValidationAppnFK}";

                var dt = await Utils.GetDTAsync(sql);
                // A null or empty result adds a "nil" line in place of the table.
                if (dt == null || dt.Rows.Count == 0) htmlMessage += @"<p>Processing action: nil</p>";
                else
                {
                    htmlMessage += @"<p>""Processing title request step:</p>";
                    htmlMessage += Utils.HtmlTableFromDataTable(dt, "", "");
                }
                // Reruns the same query without the processing-record deleted filter, so steps
                // whose processing row is soft-deleted also appear. This depends on the exact text
                // " tdap.IsDeleted=0 AND " in the WHERE clause; if that text changes, Replace does
                // nothing and both tables show the same rows.
                dt = await Utils.GetDTAsync(sql.Replace(" tdap.IsDeleted=0 AND ", ""));
                if (dt == null || dt.Rows.Count == 0)
                {
                    htmlMessage += @"<br/><p>Processing action: nil</p>";
                }
                else
                {
                    htmlMessage += @"<br/><p>Processing titlez request step:</p>";
                    htmlMessage += Utils.HtmlTableFromDataTable(dt, "", "");

                    // This second message is built only when the unfiltered query returns rows,
                    // and it reads its values from the first row.
                    string htmlMessage1 = "";
                    htmlMessage1 += "<p>A new Titlez BSC(DEED) In Process application has been submitted with the following details:</p>";
                    htmlMessage1 += $"<strong>Processing ID:</strong> {model.TitleDocValidationAppnFK}<br />";
                    htmlMessage1 += $"<strong>Processing Action:</strong> {HttpUtility.HtmlEncode(dt.Rows[0]["Name"])}<br />";
                    htmlMessage1 += $"<strong>Land Address:</strong> {HttpUtility.HtmlEncode(dt.Rows[0]["AddressLocation"])}<br />";
                    htmlMessage1 += "<br />";
                    // An empty ActionBy value falls back to the label "Client".
                    var clientName = dt.Rows[0]["ActionBy"].ToString() == "" ? "Client" : dt.Rows[0]["ActionBy"].ToString();
                    var senderEmail = await CommonBusinessLogic.GetUserEmail();
                    // The recipient details come from the first row's ActionBy and ActionByEmail
                    // values, and the subject ends with that row's address location.
                    await Utils.SendMail(clientName, senderEmail, dt.Rows[0]["ActionByEmail"].ToString(), "", htmlMessage1, "An activity by " + sender.ToUpper() + " on Titlez BSC(DEED) In Process: " + dt.Rows[0]["AddressLocation"]?.ToString(), true, null, null);

                    htmlMessage1 = null;
                    senderEmail = null;
                    clientName = null;
                }

                // The main summary is sent whether or not the step queries returned rows.
                await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", htmlMessage, "An activity by " + sender.ToUpper() + " on Titlez BSC(DEED) In Process Processing", true, "");
                htmlMessage = null;
                sql = null;
                dt = null;
            }

            if (smsdestination != "")
            {
                // As with the application overload, the SMS goes out on its own whenever a
                // destination is configured.
                await Utils.SendSMS(smsdestination, "Titlez BSC(DEED) In Process Processing activity by " + sender + ".", "", "SMS_USERNAME", "", "");
            }
        }


        /// <summary>
        /// Mails a summary of an auto-sweep setup record; this overload has no SMS branch, so a
        /// configured SMS destination is fetched but not used.
        /// </summary>
        public async Task Notification(
            AutoSweepSetup model, Utils.CrudAction CrudAction, string remarks = "", bool flag = false)
        {
            string sender = Utils.GetClientName();
            string email = "";
            string smsdestination = "";
            (email, smsdestination) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, smsdestination);

            if (email != "")
            {
                // The body is built only when an email address is configured for this table and
                // entry.
                string htmlMessage = $"TableName: AutoBackup{model.EntryID.ToString()}</strong>";
                htmlMessage += $"BusinessUnitFK: {model.BackupDate.ToString(Utils.CustomFormatDateString)}<br/>";
                // Text fields are HTML-encoded because the body is sent as HTML.
                htmlMessage += $"TargetDurationType: {HttpUtility.HtmlEncode(model.TargetDurationType)}<br/>";
                htmlMessage += $"RecipientsCSV: {HttpUtility.HtmlEncode(model.RecipientsCSV)}<br/>";
                htmlMessage += $"Comments: {HttpUtility.HtmlEncode(model.Comments)}<br/>";
                htmlMessage += $"WeekDay: {HttpUtility.HtmlEncode(model.WeekDay)}<br/>";
                // These values are written with ToString and are not encoded.
                htmlMessage += $"ToStoreDatabase: {model.ToStoreDatabase.ToString()}<br/>";
                htmlMessage += $"ToEmailDatabaseCopy: {model.ToEmailDatabaseCopy.ToString()}<br/>";
                htmlMessage += $"ToUploadToFTPConnection: {model.ToUploadToFTPConnection.ToString()}<br/>";
                htmlMessage += $"ToUploadToDropboxAcc: {model.ToUploadToDropboxAcc.ToString()}<br/>";

                // The subject holds the upper-cased client name, and the second argument is the
                // current user's email, as in the other overloads.
                await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", htmlMessage, "An activity by " + sender.ToUpper() + " on AutoSweep BackupOf", true, "");
            }
        }
    }
}
