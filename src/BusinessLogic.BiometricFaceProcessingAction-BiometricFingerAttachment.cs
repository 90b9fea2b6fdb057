/*
 * Sends change alerts for biometric records and provides before-modify hooks for them, as part of
 * the shared BusinessLogic class. Each OnAfterModify overload asks Utils.GetEmailSmsAddress for
 * the email recipients and SMS numbers set up for the record's table and entry. When recipients
 * come back, it builds an HTML body field by field and passes it to Utils.SendMail; separately,
 * when numbers come back, it sends a fixed SMS text. The BiometricFinger overload also adds a
 * processing-action status table and links to attachment files that exist on disk. Of the
 * OnBeforeModify overloads, only the BiometricFinger one does work: it validates its customer key.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using Attribute = System.Attribute;
using Newtonsoft.Json.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    #region MAIN MODEL BUILDER


    public partial class BusinessLogic
    {
        #region BiometricFaceProcessingAction
        /// <summary>
        ///   Occurs after any row in BiometricFaceProcessingAction is created, edited or deleted to send email and SMS alerts.
        /// </summary>
        public async Task OnAfterModify(BiometricFaceProcessingAction o, Utils.CrudAction crudAction, string sMessage = "", bool isSystem = false)
        {
            // The client name is used upper-cased in the email subject, as is in the SMS text, and
            // in the BiometricFinger overload as a folder name for attachments.
            var sClientName = Utils.GetClientName();
            // Both start empty and are replaced by the lookup's results; an empty result means
            // that channel has nothing set up, and its alert is skipped.
            var sRecipients = "";
            var sSmsNumbers = "";
            (sRecipients, sSmsNumbers) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, sRecipients, sSmsNumbers);
            // Email and SMS are decided separately, so a change can send either, both or neither.
            if (sRecipients != String.Empty)
            {
                // The body starts from the shared HTML header resource and grows by concatenation,
                // one "Label: value<br>" line per field.
                var sTable = Resources.gsHTMLHeaderEmail;
                sTable += $"EntryID: {o.EntryID}<br>";
                // At most one audit line is added, chosen by crudAction; for any other action
                // value, none is added.
                if (crudAction==Utils.CrudAction.Create)
                    sTable += $"CreatedBy: {HttpUtility.HtmlEncode(o.CreatedBy)}<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    sTable += $"UpdatedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    sTable += $"DeletedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";
                sTable += $"ProcessingActionFK: {o.ProcessingActionFK}<br>";
                // Nullable fields are written only when set, so the email leaves them out instead
                // of showing a bare label.
                if (o.ParentFK != null) sTable += $"ParentFK: {o.ParentFK}<br>";
                // Text fields go through HtmlEncode so characters such as < or & show as text in
                // the HTML body; numeric and boolean values are interpolated directly.
                sTable += $"ActionBy: {HttpUtility.HtmlEncode(o.ActionBy)}<br>";
                if (o.ActionRequired != null) sTable += $"ActionRequired: {HttpUtility.HtmlEncode(o.ActionRequired)}<br>";
                sTable += $"ExpectedDuration: {o.ExpectedDuration}<br>";
                sTable += $"DurationUnit: {HttpUtility.HtmlEncode(o.DurationUnit)}<br>";
                if (o.SortOrder != null) sTable += $"SortOrder: {o.SortOrder}<br>";
                sTable += $"IsRequired: {o.IsRequired}<br>";
                if (o.SysRef != null) sTable += $"SysRef: {HttpUtility.HtmlEncode(o.SysRef)}<br>";
                // The looked-up recipient string is passed as SendMail's first address argument,
                // and the current user's email as the second.
                string emailFrom = sRecipients;
                var emailTo = await CommonBusinessLogic.GetUserEmail();
                // The subject joins app name, upper-cased client name and a fixed suffix; for
                // example, app "App" and client "acme" give "App-ACME-EMAIL ALERT".
                await Utils.SendMail(emailFrom, emailTo, "", "", sTable, $@"{Resources.gsAppName}-{sClientName.ToUpper()}-EMAIL ALERT");
                emailFrom = null;
                emailTo = null;
                sTable = null;
            }
            // The SMS carries only app and client name with a fixed text, not any of the record's
            // fields.
            if (sSmsNumbers != String.Empty)
                await Utils.SendSMS(sSmsNumbers, $"{Resources.gsAppName}-{sClientName}:Task Complete!", "", "26146", "", "");
        }
        #endregion
        #region BiometricFaceProcessingException
        /// <summary>
        ///   Occurs before any row in BiometricFaceProcessingException is created, edited or deleted to perform custom business logic.
        /// </summary>
        public async Task OnBeforeModify(BiometricFaceProcessingException o, Utils.CrudAction crudAction)
        {
            // All three branches are empty, so this hook returns without touching o or throwing,
            // whatever the action.
            if (crudAction == Utils.CrudAction.Create)
            {
                //in case we need a different validation
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
                //in case we need a different validation
            }

            if (crudAction == Utils.CrudAction.Delete)
            {
                //in case we need a different validation

            }
        }
        /// <summary>
        ///   Occurs after any row in BiometricFaceProcessingException is created, edited or deleted to send email and SMS alerts.
        /// </summary>
        public async Task OnAfterModify(BiometricFaceProcessingException o, Utils.CrudAction crudAction, string sMessage = "", bool isSystem = false)
        {
            var sClientName = Utils.GetClientName();
            var sRecipients = "";
            var sSmsNumbers = "";
            (sRecipients, sSmsNumbers) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, sRecipients, sSmsNumbers);
            if (sRecipients != String.Empty)
            {
                var sTable = Resources.gsHTMLHeaderEmail;
                sTable += $"EntryID: {o.EntryID}<br>";

                if (crudAction == Utils.CrudAction.Create)
                    sTable += $"CreatedBy: {HttpUtility.HtmlEncode(o.CreatedBy)}<br>";

                if (crudAction == Utils.CrudAction.Edit)
                    sTable += $"UpdatedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";

                if (crudAction == Utils.CrudAction.Delete)
                    sTable += $"DeletedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";

                sTable += $"BiometricFaceFK: {o.BiometricFaceFK}<br>";
                sTable += $"ExceptionTypeFK: {o.ExceptionTypeFK}<br>";
                // Dates are written as year-month-day with dashes and no time part.
                sTable += $"DateRaised: {o.DateRaised.ToString("yyyy-MM-dd")}<br>";
                // DateResolved is nullable, so an unresolved exception has no resolved line at
                // all.
                if (o.DateResolved.HasValue)
                    sTable += $"DateResolved: {o.DateResolved.Value.ToString("yyyy-MM-dd")}<br>";
                // ExceptionNotes is always written; a null value shows as an empty label.
                sTable += $"ExceptionNotes: {HttpUtility.HtmlEncode(o.ExceptionNotes)}<br>";
                if (o.ResolutionNotes != null) sTable += $"ResolutionNotes: {HttpUtility.HtmlEncode(o.ResolutionNotes)}<br>";
                if (o.SysRef != null) sTable += $"SysRef: {HttpUtility.HtmlEncode(o.SysRef)}<br>";


                string emailFrom = sRecipients;
                var emailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailFrom, emailTo, "", "", sTable, $@"{Resources.gsAppName}-{sClientName.ToUpper()}-EMAIL ALERT");
                emailFrom = null;
                emailTo = null;

                sTable = null;

            }
            if (sSmsNumbers != String.Empty)
                await Utils.SendSMS(sSmsNumbers, $"{Resources.gsAppName}-{sClientName}:Task Complete!", "", "26146", "", "");
        }
        #endregion
        #region BiometricFinger
        /// <summary>
        ///   Occurs before any row in BiometricFinger is created or edited to perform custom business logic.
        /// </summary>
        public async Task OnBeforeModify(BiometricFinger o, Utils.CrudAction crudAction)
        {
            // The action branches are empty; the only work is the customer check after them.
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
                //in case we need a different validation
            }

            if (crudAction == Utils.CrudAction.Delete)
            {
                //in case we need a different validation

            }

            // This runs for every action, including Delete, because it sits outside the branches.
            await CommonBusinessLogic.ValidateCustomer(o.NoncorporateNoncorporateFK);
        }
        /// <summary>
        ///   Occurs after any row in BiometricFinger is created, edited or deleted to send email and SMS alerts.
        /// </summary>
        public async Task OnAfterModify(BiometricFinger o, Utils.CrudAction crudAction, string sMessage = "", bool isSystem = false)
        {
            var sClientName = Utils.GetClientName();
            var sRecipients = "";
            var sSmsNumbers = "";
            (sRecipients, sSmsNumbers) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, sRecipients, sSmsNumbers);
            if (sRecipients != string.Empty)
            {
                var sTable = Resources.gsHTMLHeaderEmail;
                sTable += $"EntryID: {o.EntryID}<br>";

                if (crudAction == Utils.CrudAction.Create)
                    sTable += $"CreatedBy: {HttpUtility.HtmlEncode(o.CreatedBy)}<br>";

                if (crudAction == Utils.CrudAction.Edit)
                    sTable += $"UpdatedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";

                if (crudAction == Utils.CrudAction.Delete)
                    sTable += $"DeletedBy: {HttpUtility.HtmlEncode(o.UpdatedBy)}<br>";

                sTable += $"NoncorporateFK: {o.NoncorporateFK}<br>";
                // The ten finger fields are each encoded and written even when null, so every
                // label always appears.
                sTable += $"LeftThumb: {HttpUtility.HtmlEncode(o.LeftThumb)}<br>";
                sTable += $"RightThumb: {HttpUtility.HtmlEncode(o.RightThumb)}<br>";
                sTable += $"LeftFinger01: {HttpUtility.HtmlEncode(o.LeftFinger01)}<br>";
                sTable += $"LeftFinger02: {HttpUtility.HtmlEncode(o.LeftFinger02)}<br>";
                sTable += $"LeftFinger03: {HttpUtility.HtmlEncode(o.LeftFinger03)}<br>";
                sTable += $"LeftFinger04: {HttpUtility.HtmlEncode(o.LeftFinger04)}<br>";
                sTable += $"RightFinger01: {HttpUtility.HtmlEncode(o.RightFinger01)}<br>";
                sTable += $"RightFinger02: {HttpUtility.HtmlEncode(o.RightFinger02)}<br>";
                sTable += $"RightFinger03: {HttpUtility.HtmlEncode(o.RightFinger03)}<br>";
                sTable += $"RightFinger04: {HttpUtility.HtmlEncode(o.RightFinger04)}<br>";
                sTable += $"DateEnrolled: {o.DateEnrolled.ToString("yyyy-MM-dd")}<br>";
                sTable += $"EnrolledBy: {HttpUtility.HtmlEncode(o.EnrolledBy)}<br>";
                sTable += $"EnrollmentLocationFK: {o.EnrollmentLocationFK}<br>";
                if (o.Notes != null) sTable += $"Notes: {HttpUtility.HtmlEncode(o.Notes)}<br>";
                if (o.SysRef != null) sTable += $"SysRef: {HttpUtility.HtmlEncode(o.SysRef)}<br>";

                // The status section follows the record fields, separated by a bold heading and a
                // rule.
                sTable += "<br><br><b>Status</b><hr>";
                // The processing actions are fetched through DTO with a column list string, then
                // projected below.
                var processingActionList = await DTO.BiometricFingerProcessingAction("ProcessingActionFK, ActionReq, DateExpected, datecompleted, Duration,Status");
                // The projection decides which values go to the table helper: the key as a string,
                // plus ActionRequired, ExpectedDuration and SysRef.
                var processingActions = processingActionList.Select(x => new
                {
                    ProcessingAction = x.ProcessingActionFK.ToString(),
                    x.ActionRequired,
                    x.ExpectedDuration,
                    x.SysRef
                });
                processingActionList = null;
                // The attribute string sets table spacing, border, width and CSS class, and is
                // passed to the helper unchanged.
                sTable += Utils.HtmlTableFromList(processingActions, "cellspacing='0'  rowspacing='0' width='40%' border='1' class='rpt'", "");
                // A closing table tag is appended after the helper's output.
                sTable += "</table>";

                // This first query only checks whether any attachment rows exist before any folder
                // work begins.
                var attachments = await o.BiometricFingerAttachmentBiometricFingerFKs();
                if (attachments.Any())
                {
                    attachments = null;
                    // The folder is resolved per client and entry, for example
                    // Resources/images/acme/42, and mapped to a physical path for the current
                    // request.
                    var clientFilePath = HttpContext.Current.Server.MapPath($@"Resources/images/{sClientName}/{o.EntryID}");
                    // If the folder is missing, no attachments section is written, even when
                    // attachment rows exist.
                    if (System.IO.Directory.Exists(clientFilePath))
                    {
                        sTable += "<br><b>Attachments</b><hr>&nbsp;";
                        var sPhysicalRootFolder = HttpContext.Current.Server.MapPath(Resources.gsPhysicalRootFolder);
                        var sRootFolder = $@"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";
                        var sFileFolder = clientFilePath.Replace(sPhysicalRootFolder, sRootFolder).Replace(@"\", "/");

                        // Rows are queried again here, and each row gives at most one link.
                        foreach (var o2 in await o.BiometricFingerAttachmentBiometricFingerFKs())
                        {
                            if (o2 == null) continue;
                            // Rows whose file is not on disk are skipped, so a link is written
                            // only for a file that exists.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(clientFilePath, o2.Filename))) continue;
                            // UrlEncode turns spaces into "+", which is then replaced with "%20"
                            // so the name works in a URL path; for example, "scan 1.png" becomes
                            // "scan%201.png".
                            var sURL = sFileFolder + "/" + System.Web.HttpUtility.UrlEncode(o2.Filename).Replace("+", "%20");
                            // The URL is attribute-encoded inside href and HTML-encoded in the
                            // visible link text.
                            sTable += $@"<br><a href=""{HttpUtility.HtmlAttributeEncode(sURL)}"" >{HttpUtility.HtmlEncode(sURL)}</a>";
                            sURL = null;
                        }
                        sPhysicalRootFolder = null;
                        sRootFolder = null;
                        sFileFolder = null;
                    }
                    clientFilePath = null;
                }


                string emailFrom = sRecipients;
                var emailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailFrom, emailTo, "", "", sTable, $@"{Resources.gsAppName}-{sClientName.ToUpper()}-EMAIL ALERT");
                emailFrom = null;
                emailTo = null;

                sTable = null;
                processingActions = null;

            }

            // As in the other overloads, the SMS does not depend on whether an email was sent.
            if (sSmsNumbers != string.Empty) await Utils.SendSMS(sSmsNumbers, $"{Resources.gsAppName}-{sClientName}:Task Complete!", "", "26146", "", "");
        }
        #endregion
        #region BiometricFingerAttachment
        /// <summary>
        ///   Occurs before any row in BiometricFingerAttachment is created, edited or deleted to perform custom business logic.
        /// </summary>
        public async Task OnBeforeModify(BiometricFingerAttachment o, Utils.CrudAction crudAction)
        {
            // All three branches are empty, so attachment rows pass through this hook unchanged
            // for every action.
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
                //in case we need a different validation
            }

            if (crudAction == Utils.CrudAction.Delete)
            {
                //in case we need a different validation

            }
        }
        #endregion
    }
    #endregion

}
