/*
 * Builds and sends notifications for four kinds of records: generic key personnel membership
 * categories, lost property reports, missing person reports and missing vehicle reports. Each
 * method asks Utils.GetEmailSmsAddress for the email and SMS recipients of the record's table and
 * entry. It then builds an HTML email body line by line from the record's fields and mails it
 * together with the current user's address from CommonBusinessLogic.GetUserEmail. The lost
 * property and missing persons methods, and the missing vehicles method when isSide is true, also
 * add photo thumbnails for attachment files found in a per-client, per-entry folder, turning
 * physical paths into URLs on the current request's host. A short SMS pointing to the email is
 * sent separately whenever an SMS address comes back.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Emails and texts the recipients registered for a membership category record. The body
        /// lists the record number, the acting user for the given CRUD action, then type, fee,
        /// currency, frequency, dates and reference. Optional fields are left out when they are
        /// null, and no attachments are added for this record type.
        /// </summary>
        public async Task SendGenericKeyPersonnelNotification(MembershipCategory entry, Utils.CrudAction crudAction)
        {
            // The client name is used both in the email subject and in the SMS text, so it is read
            // once at the start.
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            // Recipients are looked up by table and entry, and the email is built and sent only
            // when the returned address differs from the empty string. The SMS check below does
            // not depend on this one, so a record with only an SMS recipient still gets a text.
            if (emailAddress != "")
            {
                var emailBody = "<b>GENERIC KEY PERSONNEL MEMBERSHIP CATEGORY</b><br>";

                emailBody += $"<b>Record Number: {entry.EntryID}</b><br>";
                // At most one of these three lines is added. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy; any other CrudAction value adds no user line.
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<b>Created By User ID: {entry.CreatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<b>Updated By User ID: {entry.UpdatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<b>Deleted By User ID: {entry.UpdatedBy}</b><br>";
                emailBody += $"<b>Membership Category Type: {entry.MembershipCategoryTypeFK}</b><br>";
                // N2 gives two decimals with the current culture's group separators, so a fee of
                // 1234.5 prints as 1,234.50 under an English culture.
                if (entry.MembershipFee.HasValue) emailBody += $"<b>Membership Fee: {entry.MembershipFee.Value.ToString("N2")}</b><br>";
                // The currency line shows the key and the related currency's name separated by a
                // slash. The navigation object is read only when CurrencyFK has a value.
                if (entry.CurrencyFK.HasValue) emailBody += $"<b>Currency: {entry.CurrencyFK}/{HttpUtility.HtmlEncode(entry.CurrencyCurrencyFK.CurrencyName)}</b><br>";
                if (entry.MembershipFeeFrequencyFK.HasValue) emailBody += $"<b>Membership Fee Frequency: {entry.MembershipFeeFrequencyFK.Value.ToString("N2")}</b><br>";
                // StartDate is always written, while EndDate is added only when it is set. The
                // dd-MMM-yyyy format gives a two-digit day, an abbreviated month name and a
                // four-digit year.
                emailBody += $"<b>Start Date: {entry.StartDate.ToString("dd-MMM-yyyy")}</b><br>";
                if (entry.EndDate.HasValue) emailBody += $"<b>End Date: {entry.EndDate.Value.ToString("dd-MMM-yyyy")}</b><br>";
                // Free-text fields pass through HtmlEncode so that characters such as < and &
                // appear literally instead of being read as markup in the HTML body.
                if (entry.SysRef != null) emailBody += $"<b>System Reference: {HttpUtility.HtmlEncode(entry.SysRef)}</b><br>";
                var toAddresses = emailAddress;
                var email = await CommonBusinessLogic.GetUserEmail();
                // The subject starts with a single space, followed by the client name in upper
                // case and the record type, so client north yields " NORTH: GENERIC KEY PERSONNEL
                // MEMBERSHIP CATEGORY". The current user's address goes in as the second argument.
                await Utils.SendMail(toAddresses, email, "", "", emailBody, $"{" "}{clientName.ToUpper()}{": GENERIC KEY PERSONNEL MEMBERSHIP CATEGORY"}", true, "");
                toAddresses = null;
                email = null;
                emailBody = null;
            }

            if (smsAddress != "")
            {
                // The text carries no record details, only a pointer to the email. The empty
                // strings and the fixed 9421 argument are passed the same way in every SendSMS
                // call in these methods.
                await Utils.SendSMS(smsAddress, "GENERIC KEY PERSONNEL MEMBERSHIP CATEGORY notification from " + clientName + ". Please check your email.", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Notifies recipients about a lost property report. After the field lines, it embeds a
        /// linked thumbnail for each attachment whose file exists on disk.
        /// </summary>
        public async Task SendGenericLostPropertyNotification(MissingItemReport entry, Utils.CrudAction crudAction, string language, bool isSide)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var emailBody = "<b>GENERIC LOST PROPERTY</b><br>";

                emailBody += $"<b>Record Number: {entry.EntryID}</b><br>";
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<b>Created By User ID: {entry.CreatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<b>Updated By User ID: {entry.UpdatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<b>Deleted By User ID: {entry.UpdatedBy}</b><br>";

                //Item Reference
                if (entry.ItemReference != null) emailBody += $"<b>Item Reference: {HttpUtility.HtmlEncode(entry.ItemReference)}</b><br>";

                //Reported By
                emailBody += $"<b>Reported By: {HttpUtility.HtmlEncode(entry.ReportedBy)}</b><br>";

                //Missing Date
                emailBody += $"<b>Missing Date: {entry.MissingDate.ToString("dd-MMM-yyyy")}</b><br>";

                //Missing Location
                emailBody += $"<b>Missing Location: {HttpUtility.HtmlEncode(entry.MissingLocation)}</b><br>";

                //Police Report Date
                if (entry.PoliceReportDate.HasValue) emailBody += $"<b>Police Report Date: {entry.PoliceReportDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                //Recovery Date
                if (entry.RecoveryDate.HasValue) emailBody += $"<b>Recovery Date: {entry.RecoveryDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                //Affidavit
                if (entry.AffidavitFK.HasValue) emailBody += $"<b>Affidavit: {entry.AffidavitFK.Value.ToString("N2")}</b><br>";

                //System Ref
                if (entry.SysRef != null) emailBody += $"<b>System Reference: {HttpUtility.HtmlEncode(entry.SysRef)}</b><br>";

                //Missing Item Type
                emailBody += $"<b>Missing Item Type: {entry.MissingItemTypeFK}</b><br>";

                //Prepare Photo Attachment(s)
                var attachments = await entry.MissingItemReportAttachmentMissingItemReportFKs("all");
                // Attachment records loaded with the "all" argument only decide whether to look
                // for files at all. With no records, the folder is never checked and the email
                // goes out without images. The loop below enumerates a fresh call.
                if (attachments.Any())
                {
                    attachments = null; //Declare null to release memory.

                    //Build Attachments Folder Physical Path
                    var folder = HttpContext.Current.Server.MapPath($"{"~/Reports/Resources/Attachments/"}{clientName}{"/"}{entry.EntryID}");

                    // Files are stored in Reports/Resources/Attachments/<client>/<EntryID> under
                    // the site root. If that folder is absent, no break and no images are added,
                    // but the email is still sent.
                    if (Directory.Exists(folder))
                    {
                        emailBody += $"<br>";

                        var outer = HttpContext.Current.Server.MapPath("~/");
                        var inner = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var getRelativeUri = folder.Replace(outer, inner).Replace(@"\", "/");

                        // Each attachment yields one img wrapped in a link that opens in a new
                        // window. Items that are null, or whose file is missing, are skipped and
                        // leave no trace in the email. UrlEncode turns spaces into +, which the
                        // code then replaces with %20, so my photo.jpg becomes my%20photo.jpg; a
                        // literal plus is already encoded as %2B and is left alone.
                        foreach (var item in await entry.MissingItemReportAttachmentMissingItemReportFKs("all"))
                        {
                            if (item != null) //Ensure Attachment is not null.
                            {
                                //Build Physical File Path
                                var fileName = Path.Combine(folder, item.Filename);

                                //Check if file exists.
                                if (File.Exists(fileName))
                                {
                                    //Build attachment image source uri.
                                    var imageSrc = $"{getRelativeUri}{"/"}{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";

                                    //Append all attachments to email body.
                                    emailBody += $"<a target='_blank' href='{imageSrc}'><img src='{imageSrc}' style='border:1px solid #000;width:255px;height:255px;' /></a>";
                                    imageSrc = null; //Declare null to release memory.
                                };
                            };
                        };
                        outer = null; //Declare null to release memory.
                        inner = null; //Declare null to release memory.
                        getRelativeUri = null; //Declare null to release memory.
                    };
                    folder = null; //Declare null to release memory.
                };

                var toAddresses = emailAddress;

                var email = await CommonBusinessLogic.GetUserEmail();

                // The subject is one leading space, then the upper-case client name and ": GENERIC
                // LOST PROPERTY", in the same layout as the other methods.
                var subject = "" + " ";

                subject += clientName.ToUpper() + ": GENERIC LOST PROPERTY";

                // Mail is sent only after all images are appended, so the body links whichever
                // files existed at the moment of the File.Exists check.
                await Utils.SendMail(toAddresses, email, "", "", emailBody, subject, true, "");
                toAddresses = null;
                email = null;
                emailBody = null;
            }

            // The SMS is sent whether or not an email was sent above.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "GENERIC LOST PROPERTY notification from " + clientName + ". Please check your email.", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow as the lost property notification, for a missing person report:
        /// record fields first, then thumbnails from the attachment folder. The person line shows
        /// NonCorporateFK, and the optional lines are police report date, found date and system
        /// reference.
        /// </summary>
        public async Task SendGenericMissingPersonsNotification(MissingPersonReport entry, Utils.CrudAction crudAction, string language, bool isSide)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {

                var emailBody = "<b>GENERIC MISSING PERSONS</b><br>";

                emailBody += $"<b>Record Number: {entry.EntryID}</b><br>";
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<b>Created By User ID: {entry.CreatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<b>Updated By User ID: {entry.UpdatedBy}</b><br>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<b>Deleted By User ID: {entry.UpdatedBy}</b><br>";

                //Missing Person
                emailBody += $"<b>Missing Person: {HttpUtility.HtmlEncode(entry.NonCorporateFK)}</b><br>";

                //Reported By
                emailBody += $"<b>Reported By: {HttpUtility.HtmlEncode(entry.ReportedBy)}</b><br>";

                //Missing Date
                emailBody += $"<b>Missing Date: {entry.MissingDate.ToString("dd-MMM-yyyy")}</b><br>";

                //Missing Location
                emailBody += $"<b>Missing Location: {HttpUtility.HtmlEncode(entry.MissingLocation.ToString())}</b><br>";

                //Police Report Date
                if (entry.PoliceReportDate.HasValue) emailBody += $"<b>Police Report Date: {entry.PoliceReportDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                //Found Date
                if (entry.FoundDate.HasValue) emailBody += $"<b>Found Date: {entry.FoundDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                //System Ref
                if (entry.SysRef != null) emailBody += $"<b>System Reference: {HttpUtility.HtmlEncode(entry.SysRef)}</b><br>";

                //Prepare Photo Attachment(s)
                var attachments = await entry.MissingPersonReportAttachmentMissingPersonReportFKs("all");
                // Attachment rows come from the missing person report's own attachment list. The
                // files themselves are looked up in a folder keyed only by client and EntryID, the
                // same pattern the other report methods build.
                if (attachments.Any())
                {
                    attachments = null; //Declare null to release memory.

                    //Build Attachments Folder Physical Path
                    var folder = HttpContext.Current.Server.MapPath($"{"~/Reports/Resources/Attachments/"}{clientName}{"/"}{entry.EntryID}");

                    if (Directory.Exists(folder))
                    {
                        emailBody += $"<br>";

                        var outer = HttpContext.Current.Server.MapPath("~/");
                        var inner = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var getRelativeUri = folder.Replace(outer, inner).Replace(@"\", "/");

                        foreach (var item in await entry.MissingPersonReportAttachmentMissingPersonReportFKs("all"))
                        {
                            if (item != null) //Ensure Attachment is not null.
                            {
                                //Build Physical File Path
                                var fileName = Path.Combine(folder, item.Filename);

                                //Check if file exists.
                                if (File.Exists(fileName))
                                {
                                    //Build attachment image source uri.
                                    var imageSrc = $"{getRelativeUri}{"/"}{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";

                                    //Append all attachments to email body.
                                    emailBody += $"<a target='_blank' href='{imageSrc}'><img src='{imageSrc}' style='border:1px solid #000;width:255px;height:255px;' /></a>";
                                    imageSrc = null; //Declare null to release memory.
                                };
                            };
                        };
                        outer = null; //Declare null to release memory.
                        inner = null; //Declare null to release memory.
                        getRelativeUri = null; //Declare null to release memory.
                    };
                    folder = null; //Declare null to release memory.
                };

                var toAddresses = emailAddress;
                var email = await CommonBusinessLogic.GetUserEmail();

                var subject = "" + " ";
                subject += clientName.ToUpper() + ": GENERIC MISSING PERSONS";

                await Utils.SendMail(toAddresses, email, "", "", emailBody, subject, true, "");
                toAddresses = null;
                email = null;
                emailBody = null;
            }

            // As in the other methods, the SMS goes out independently of the email branch.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "GENERIC MISSING PERSONS notification from " + clientName + ". Please check your email.", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Notifies about a missing vehicle report, taking its labels from the ErpResources
        /// resource classes rather than fixed English text. When isSide is true, labels are plain
        /// and photo thumbnails are appended; when it is false, every line is bold and attachments
        /// are not examined. isSide also picks which resource class supplies the subject and SMS
        /// suffixes, and language reaches only ToYesNo on the affidavit line.
        /// </summary>
        public async Task SendGenericMissingVehiclesNotification(MissingVehicleReport entry, Utils.CrudAction crudAction, string language, bool isSide)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {

                // Starts empty because each branch below sets the first line with = and appends
                // the rest.
                var emailBody = "";

                if (isSide)
                {
                    // This layout has no heading line and no bold tags; it begins directly with
                    // the record number.
                    emailBody = $"{ErpResources.GenericProperties.Resource.record_number}: {entry.EntryID}<br>";
                    if (crudAction == Utils.CrudAction.Create) emailBody += $"{ErpResources.Areas.Incident.EmailRes.created_by_user_id}: {entry.CreatedBy}<br>";
                    if (crudAction == Utils.CrudAction.Edit) emailBody += $"{ErpResources.Areas.Incident.EmailRes.updated_by_user_id}: {entry.UpdatedBy}<br>";
                    if (crudAction == Utils.CrudAction.Delete) emailBody += $"{ErpResources.Areas.Incident.EmailRes.deleted_by_user_id}: {entry.UpdatedBy}<br>";

                    //Missing Vehicle
                    emailBody += $"{ErpResources.GenericProperties.Resource.vehicle_details_license_plate}: {HttpUtility.HtmlEncode(entry.LicensePlate)}<br>";

                    //Reported By
                    emailBody += $"{ErpResources.GenericProperties.Resource.reported_by}: {HttpUtility.HtmlEncode(entry.ReportedBy)}<br>";

                    //Missing Date
                    emailBody += $"{ErpResources.GenericProperties.Resource.lost_date}: {entry.MissingDate.ToString("dd-MMM-yyyy")}<br>";

                    //Missing Location
                    emailBody += $"{ErpResources.GenericProperties.Resource.lost_place}: {HttpUtility.HtmlEncode(entry.MissingLocation.ToString())}<br>";

                    //Police Report Date
                    if (entry.PoliceReportDate.HasValue) emailBody += $"{ErpResources.GenericProperties.Resource.police_visit_date}: {entry.PoliceReportDate.Value.ToString("dd-MMM-yyyy")}<br>";

                    //Recovery Date
                    if (entry.RecoveryDate.HasValue) emailBody += $"{ErpResources.Services.IncidentRes.Incident.found_date}: {entry.RecoveryDate.Value.ToString("dd-MMM-yyyy")}<br>";

                    //Affidavit
                    if (entry.AffidavitFK.HasValue) emailBody += $"{ErpResources.Areas.Gpna.EmailRes.affidavit_made}: {entry.AffidavitFK.Value.ToYesNo(language)}<br>";

                    //System Ref
                    if (entry.SysRef != null) emailBody += $"{ErpResources.GenericProperties.Resource.system_reference}: {HttpUtility.HtmlEncode(entry.SysRef)}<br>";

                    //Prepare Photo Attachment(s)
                    var attachments = await entry.MissingVehicleReportAttachmentMissingVehicleReportFKs("all");
                    // Only this branch attaches photos. The steps match the other report methods,
                    // except that the second load is held in _attachments before the loop.
                    if (attachments.Any())
                    {
                        attachments = null; //Declare null to release memory.

                        //Build Attachments Folder Physical Path
                        var folder = HttpContext.Current.Server.MapPath($"{"~/Reports/Resources/Attachments/"}{clientName}{"/"}{entry.EntryID}");

                        if (Directory.Exists(folder))
                        {
                            emailBody += $"<br>";

                            var outer = HttpContext.Current.Server.MapPath("~/");
                            var inner = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                            var getRelativeUri = folder.Replace(outer, inner).Replace(@"\", "/");

                            var _attachments = await entry.MissingVehicleReportAttachmentMissingVehicleReportFKs("all");
                            foreach (var item in _attachments)
                            {
                                if (item != null) //Ensure Attachment is not null.
                                {
                                    //Build Physical File Path
                                    var fileName = Path.Combine(folder, item.Filename);

                                    //Check if file exists.
                                    if (File.Exists(fileName))
                                    {
                                        //Build attachment image source uri.
                                        var imageSrc = $"{getRelativeUri}{"/"}{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";

                                        //Append all attachments to email body.
                                        emailBody += $"<a target='_blank' href='{imageSrc}'><img src='{imageSrc}' style='border:1px solid #000;width:255px;height:255px;' /></a>";
                                        imageSrc = null; //Declare null to release memory.
                                    };
                                };
                            };
                            _attachments = null; //Declare null to release memory.
                            outer = null; //Declare null to release memory.
                            inner = null; //Declare null to release memory.
                            getRelativeUri = null; //Declare null to release memory.
                        };
                        folder = null; //Declare null to release memory.
                    };
                }
                else
                {
                    // Layout used when isSide is false: the same fields in the same order as the
                    // branch above, each wrapped in b tags, and no attachment block.
                    emailBody = $"<b>{ErpResources.GenericProperties.Resource.record_number}: {entry.EntryID}</b><br>";
                    if (crudAction == Utils.CrudAction.Create) emailBody += $"<b>{ErpResources.Areas.Incident.EmailRes.created_by_user_id}: {entry.CreatedBy}</b><br>";
                    if (crudAction == Utils.CrudAction.Edit) emailBody += $"<b>{ErpResources.Areas.Incident.EmailRes.updated_by_user_id}: {entry.UpdatedBy}</b><br>";
                    if (crudAction == Utils.CrudAction.Delete) emailBody += $"<b>{ErpResources.Areas.Incident.EmailRes.deleted_by_user_id}: {entry.UpdatedBy}</b><br>";

                    //Missing Vehicle
                    emailBody += $"<b>{ErpResources.GenericProperties.Resource.vehicle_details_license_plate}: {HttpUtility.HtmlEncode(entry.LicensePlate)}</b><br>";

                    //Reported By
                    emailBody += $"<b>{ErpResources.GenericProperties.Resource.reported_by}: {HttpUtility.HtmlEncode(entry.ReportedBy)}</b><br>";

                    //Missing Date
                    emailBody += $"<b>{ErpResources.GenericProperties.Resource.lost_date}: {entry.MissingDate.ToString("dd-MMM-yyyy")}</b><br>";

                    //Missing Location
                    emailBody += $"<b>{ErpResources.GenericProperties.Resource.lost_place}: {HttpUtility.HtmlEncode(entry.MissingLocation.ToString())}</b><br>";

                    //Police Report Date
                    if (entry.PoliceReportDate.HasValue) emailBody += $"<b>{ErpResources.GenericProperties.Resource.police_visit_date}: {entry.PoliceReportDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                    //Recovery Date
                    if (entry.RecoveryDate.HasValue) emailBody += $"<b>{ErpResources.Services.IncidentRes.Incident.found_date}: {entry.RecoveryDate.Value.ToString("dd-MMM-yyyy")}</b><br>";

                    //Affidavit
                    if (entry.AffidavitFK.HasValue) emailBody += $"<b>{ErpResources.Areas.Gpna.EmailRes.affidavit_made}: {entry.AffidavitFK.Value.ToYesNo(language)}</b><br>";

                    //System Ref
                    if (entry.SysRef != null) emailBody += $"<b>{ErpResources.GenericProperties.Resource.system_reference}: {HttpUtility.HtmlEncode(entry.SysRef)}</b><br>";
                }

                var toAddresses = emailAddress;
                var email = await CommonBusinessLogic.GetUserEmail();

                var subject = "" + " ";
                // Both subjects are a leading space, the email_subject_record resource, the
                // upper-case client name and a missing_subject suffix. Only the resource class of
                // the suffix differs, Gpna when isSide is true and Incident otherwise.
                if (isSide)
                {
                    subject += ErpResources.GenericProperties.Resource.email_subject_record + clientName.ToUpper() + ErpResources.Areas.Gpna.EmailRes.missing_subject;
                }
                else
                {
                    subject += ErpResources.GenericProperties.Resource.email_subject_record + clientName.ToUpper() + ErpResources.Areas.Incident.EmailRes.missing_subject;
                }

                await Utils.SendMail(toAddresses, email, "", "", emailBody, subject, true, "");
                toAddresses = null;
                email = null;
                emailBody = null;
            }

            if (smsAddress != "")
            {
                // The SMS text is the shared sms_message resource, a space, the client name and a
                // missing_sms suffix. As with the subject, the suffix's resource class follows
                // isSide.
                if (isSide)
                {
                    await Utils.SendSMS(smsAddress, ErpResources.Areas.Incident.EmailRes.sms_message + " " + clientName + ErpResources.Areas.Gpna.EmailRes.missing_sms, "", "9421", "", "");
                }
                else
                {
                    await Utils.SendSMS(smsAddress, ErpResources.Areas.Incident.EmailRes.sms_message + " " + clientName + ErpResources.Areas.Incident.EmailRes.missing_sms, "", "9421", "", "");
                }
            }
        }
    }
}
