/*
 * Holds the validation and post-save notification hooks for title document validation applications
 * and for their attachment, attachment type and processing records, with the overload chosen by
 * the model type passed in. Every NotifyAfterPost overload first asks Utils.GetEmailSmsAddress for
 * an email and an SMS address for the record's table and EntryID. It builds an HTML message only
 * when the email address is non-empty, and sends a fixed confirmation SMS only when the SMS
 * address is non-empty. The application overload adds a processing table and links to attachment
 * files found on disk under the web root. The attachment overload reuses it by forwarding to its
 * parent application.
 */
using System.Threading.Tasks;
using System.Web;
using System;
using System.IO;
using System.Linq;
using System.Web.Compilation;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.Entity;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "Title Doc Validation Appn"

        /// <summary>
        /// The three crudAction branches are empty, so every action takes the same path. The only
        /// check is CommonBusinessLogic.ValidateCustomer on the applicant's customer key, and any
        /// exception it raises reaches the caller unhandled.
        /// </summary>
        public static async Task ValidateTitleDocValidationAppn(TitleDocValidationAppn model, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create)
            {
            }
            if (crudAction == CrudAction.Edit)
            {
            }
            if (crudAction == CrudAction.Delete)
            {
            }

            await CommonBusinessLogic.ValidateCustomer(model.CustomerApplicantFK);
        }


        /// <summary>
        /// The message is HTML text joined with br tags, so each field sits on its own line in the
        /// mail body. No try/catch surrounds the email part, so an exception while building or
        /// sending it propagates and the SMS step is never reached.
        /// </summary>
        public static async Task NotifyAfterPost(TitleDocValidationAppn model, CrudAction crudAction, string otherEmail = "",
            bool showStatuses = false)
        {
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple GetEmailSmsAddress returns
            // for this table and EntryID. An empty string in either one later means that channel
            // is skipped.
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            // SEND EMAIL
            //******************************************************************************

            if (emailAddress != "")
            {
                string msg = "Title document permit application : ";

                msg += "EntryID: " + model.EntryID.ToString() + "<br>";

                // At most one of these three lines matches, and a crudAction other than Create,
                // Edit or Delete writes no user line. Delete reports UpdatedBy.
                if (crudAction == CrudAction.Create) msg += "Created By: " + model.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By: " + model.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By: " + model.UpdatedBy.ToString() + "<br>";

                // Shows the raw AddressLocationFK value, a slash, then the text
                // CommonBusinessLogic.GetAddressLocation returns for the related address location
                // object.
                msg += "Address Location: " + model.AddressLocationFK.ToString() +
                       "/" + CommonBusinessLogic.GetAddressLocation(model.AddressLocationAddressLocationFK) +
                       "<br>";

                msg += "Applicant Name: " + model.ApplicantFK.ToString() +
                       "<br>";

                // The format gives an abbreviated month, two-digit day, four-digit year and a
                // 12-hour time with an AM or PM marker, using the current culture.
                msg += "Date Submitted: " + model.DateSubmitted.ToString("MMM-dd-yyyy hh:mm tt") + "<br>";

                if (model.DateCompleted.HasValue)
                    msg += "Date Completed: " + model.DateCompleted.Value.ToString("MMM-dd-yyyy hh:mm tt") + "<br>";

                // N0 prints the number with group separators and no decimals, so 12345 appears as
                // 12,345 under an en-US culture.
                if (model.BillDetailsFK.HasValue)
                    msg += "Bill Details: " + model.BillDetailsFK.Value.ToString("N0") + "<br>";

                // Only null is skipped; an empty SysRef still writes the label.
                if (model.SysRef != null)
                    msg += "Urref: " + model.SysRef + "<br>";

                msg += "<br /><b>TITLE DOC VALIDATION APPN PROCESSING</b> <br /><br />";
                // Each processing record is projected to four columns for HtmlTableFromList. The
                // FullName of the related UserAccount is read for every row, so a record without a
                // UserAccount throws a NullReferenceException when the rows are enumerated.
                var docValidationProcessing = await DTO.TitleDocValidationAppnProcessingAction("Alert Email");
                var triggerData = docValidationProcessing.Select(p => new
                {
                    p.Description,
                    p.ProcessDateTime,
                    p.UserAccount.FullName,
                    p.Remarks
                });
                msg += Utils.HtmlTableFromList(triggerData, "table table-bordered", "background-color:#eee; border-collapse:collapse;");

                msg += "<br /><b>ATTACHMENTS</b> with empty <i>Doc Type</i> will not appear in the email:<br /><br />";
                // The attachment section needs both at least one attachment record and an existing
                // folder for this client and EntryID; otherwise only the heading text goes out.
                var attachments = await model.TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs("Alert Email");
                if (attachments.Any())
                {
                    // Files are looked for under
                    // ~/UploadCore/Attachments/TitleDocValidationAppn/{client}/{EntryID}.
                    // HttpContext.Current must be available, so this path only works while a web
                    // request is in progress.
                    var attachmentsPath = HttpContext.Current.Server.MapPath("~/UploadCore/Attachments/TitleDocValidationAppn/"
                        + clientName + @"/" + model.EntryID);

                    if (Directory.Exists(attachmentsPath))
                    {

                        msg += "<br /><b>LINKS</b> to EDMS " +
                               "</a>: <br>";

                        var rootDir = HttpContext.Current.Server.MapPath("~/UploadCore/Attachments");
                        var baseDir = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/UploadCore/Attachments";
                        var fileDir = attachmentsPath.Replace(rootDir, baseDir).Replace(@"\", @"/");

                        // The attachment list is queried again for the loop. Null entries are
                        // skipped, and records whose file is not on disk produce no link.
                        var aaa = await model.TitleDocValidationAppnAttachmentTitleDocValidationAppnFKs("Alert Email");
                        foreach (var attachment in aaa)
                        {
                            if (attachment == null) continue;

                            //check if file exists in folder
                            if (System.IO.File.Exists(Path.Combine(attachmentsPath, attachment.Filename)))
                            {
                                // UrlEncode writes spaces as +, which is then changed to %20, so
                                // "site plan.pdf" links as site%20plan.pdf. A literal plus in a
                                // name is already encoded as %2B and is left alone.
                                var myFileAttachment = fileDir + @"/" + HttpUtility.UrlEncode(attachment.Filename)
                                    .Replace("+", @"%20");
                                msg += "<a href='" + myFileAttachment + "'>" + myFileAttachment + "</a> " +
                                       "</a> <br>";
                            }
                        }

                    }
                }

                // The current user's address from GetUserEmail goes in the second argument. The
                // subject is the upper-cased client name followed by ELECTRONIC RECORDS MANAGEMENT
                // SYSTEM.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msg,
                    clientName.ToUpper() + " ELECTRONIC RECORDS MANAGEMENT SYSTEM", true);
            }

            // SEND SMS
            //******************************************************************************
            if (smsAddress != "")
            {
                // The SMS text is the same for every crudAction, including Delete, and does not
                // depend on whether an email was sent.
                await Utils.SendSMS(smsAddress,
                    "Your request to " + clientName + " was successfully submitted.", "", "N/A", "",
                    "");
            }

        }

        #endregion

        #region "Title Doc Validation Appn Attachment"

        /// <summary>
        /// Every branch is empty, so this returns a completed task for any crudAction without
        /// checking the model.
        /// </summary>
        public static async Task ValidateTitleDocValidationAppnAttachment(TitleDocValidationAppnAttachment model, CrudAction crudAction)
        {

            if (crudAction == CrudAction.Create)
            {

            }
            if (crudAction == CrudAction.Edit)
            {

            }
            if (crudAction == CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// An attachment has no email body of its own. A non-empty email address for the attachment
        /// only triggers the parent application's notification.
        /// </summary>
        public static async Task NotifyAfterPost(TitleDocValidationAppnAttachment model, CrudAction crudAction, string otherEmail = "", bool showStatuses = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            // SEND EMAIL
            //******************************************************************************

            if (emailAddress != "")
            {
                // When the attachment points to a parent application (key above zero), the parent
                // overload runs and looks up addresses again for the parent's table and EntryID.
                // The parent's recipients then get the full application email, and its SMS step
                // may send a second message. A key of zero or less sends no email.
                if (model.TitleDocValidationAppnFK > 0)
                {
                    await NotifyAfterPost(model.TitleDocValidationAppnTitleDocValidationAppnFK, crudAction, otherEmail, showStatuses);
                }
            }

            // SEND SMS
            //******************************************************************************
            if (smsAddress != "")
            {
                // This SMS goes to the attachment's own SMS address, independent of the forwarded
                // call.
                await Utils.SendSMS(smsAddress, "Your request to " + clientName + " was successfully submitted.", "", "N/A", "","");
            }

        }

        #endregion

        #region "Title Doc Validation Appn Attachment Type"

        /// <summary>
        /// As with the attachment validator, every branch is empty and the task completes without
        /// checks.
        /// </summary>
        public static async Task ValidateTitleDocValidationAppnAttachmentType(TitleDocValidationAppnAttachmentType model, CrudAction crudAction)
        {

            if (crudAction == CrudAction.Create)
            {

            }
            if (crudAction == CrudAction.Edit)
            {

            }
            if (crudAction == CrudAction.Delete)
            {

            }
        }

        public static async Task NotifyAfterPost(TitleDocValidationAppnAttachmentType model, CrudAction crudAction, string otherEmail = "", bool showStatuses = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            // SEND EMAIL
            //******************************************************************************

            if (emailAddress != "")
            {
                string msg = "Title Doc Validation Appn Attachment Type : ";
                msg += "EntryID: " + model.EntryID.ToString() + "<br>";

                if (crudAction == CrudAction.Create) msg += "Created By: " + model.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By: " + model.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By: " + model.UpdatedBy.ToString() + "<br>";
                msg += "Title Doc Validation Appn Attachment Type: " + model.TitleDocValidationAppnAttachmentTypeName +
                   "<br>";
                // IsRequired is written with bool.ToString, so it shows as True or False.
                msg += "Title Doc Validation Appn Attachment Type: " + model.IsRequired.ToString() + "<br>";

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msg, clientName.ToUpper() + " ELECTRONIC RECORDS MANAGEMENT SYSTEM", true);
            }

            // SEND SMS
            //******************************************************************************
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Your request to " + clientName + " was successfully submitted.", "", "N/A", "","");
            }

        }

        #endregion

        #region "Title Doc Validation Appn Processing"

        /// <summary>
        /// Every branch is empty; the method completes without validating anything.
        /// </summary>
        public static async Task ValidateTitleDocValidationAppnProcessing(TitleDocValidationAppnProcessing model, CrudAction crudAction)
        {

            if (crudAction == CrudAction.Create)
            {

            }
            if (crudAction == CrudAction.Edit)
            {

            }
            if (crudAction == CrudAction.Delete)
            {

            }
        }

        public static async Task NotifyAfterPost(TitleDocValidationAppnProcessing model, CrudAction crudAction, string otherEmail = "", bool showStatuses = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsAddress);

            // SEND EMAIL
            //******************************************************************************

            if (emailAddress != "")
            {
                // The try/catch swallows any exception from building or sending this email. Unlike
                // the other overloads, a mail failure here still lets the SMS step run.
                try
                {
                    string msg = "";
                    // The opening words name the action. An action outside Create, Edit and Delete
                    // leaves them out, and the message starts at EntryID.
                    if (crudAction == CrudAction.Create) msg += "Title Doc Val Processing create : ";
                    if (crudAction == CrudAction.Edit) msg += "Title Doc Val Processing update : ";
                    if (crudAction == CrudAction.Delete) msg += "Title Doc Val Processing delete : ";
                    msg += "EntryID: " + model.EntryID.ToString() + "<br>";
                    if (crudAction == CrudAction.Create) msg += "Created By: " + model.CreatedBy.ToString() + "<br>";
                    if (crudAction == CrudAction.Edit) msg += "Updated By: " + model.UpdatedBy.ToString() + "<br>";
                    if (crudAction == CrudAction.Delete) msg += "Deleted By: " + model.UpdatedBy.ToString() + "<br>";
                    msg += "Title Doc Val Processing: " + model.TitleDocValidationAppnProcessingName + "<br>";
                    msg += "Title Doc Val Processing: " + model.Description + "<br>";
                    msg += "Title Doc Val Processing: " + model.IsRequired.ToString() + "<br>";

                    await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msg, clientName.ToUpper() + " ELECTRONIC RECORDS MANAGEMENT SYSTEM", true);

                }
                catch (Exception e)
                {

                }
            }

            // SEND SMS
            //******************************************************************************
            if (smsAddress != "")
            {
                // Sent after the email attempt, whether or not that attempt failed.
                await Utils.SendSMS(smsAddress, "Your request to " + clientName + " was successfully submitted.", "", "N/A", "", "");
            }

        }

        #endregion

    }



}
