/*
 * Builds and sends change notifications for vessel ownership attachments, attachment types, vessel
 * registers and register applications, as part of the shared BusinessLogic partial class. Each
 * notifying overload gets the client name and asks Utils.GetEmailSmsAddress for the email and SMS
 * recipients of the record's table and entry ID. It then acts only on whichever of the two comes
 * back non-empty. Email bodies are HTML lines joined by <br/>, with free text HTML-encoded, and
 * register and application emails also get links to attachment files found on disk. The
 * two-argument overloads send nothing; the application one instead calls
 * CommonBusinessLogic.ValidateCustomer on the applicant.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds no email body of its own. When an email recipient exists and the attachment has a
        /// positive VesselOwnershipFK, it calls BusinessLogic.NotifyAfterPost with
        /// VesselOwnershipVesselOwnershipFK, passing email_address and notifyuploader through
        /// unchanged.
        /// </summary>
        private static async Task VesselOwnershipAttachment(VesselOwnershipAttachment _VesselOwnershipAttachment, Utils.CrudAction _action, string email_address, bool notifyuploader)
        {
            string ClientName = Utils.GetClientName();
            //EmailAddress
            string EmailAddress = "";
            string SmsNo = "";
            (EmailAddress, SmsNo) = await Utils.GetEmailSmsAddress(_VesselOwnershipAttachment._TableName, _VesselOwnershipAttachment.EntryID, EmailAddress, SmsNo);
            if (EmailAddress != "")
            {
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                // An attachment whose VesselOwnershipFK is 0 or less triggers no parent
                // notification, even when an email recipient was found.
                if (_VesselOwnershipAttachment.VesselOwnershipFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(_VesselOwnershipAttachment.VesselOwnershipVesselOwnershipFK, _action, email_address, notifyuploader);
                }
            }
            // The SMS check does not depend on the email block, so a record with only an SMS
            // number still gets a text, and a record with both gets both.
            if (SmsNo != "")
            {
                // The text is the same for every action, since _action is not read here.
                await Utils.SendSMS(SmsNo, "Attachment added to Vessel Ownership for Customer: " + ClientName + ".", "");
            }
        }
        /// <summary>
        /// Every branch of this two-argument overload is empty, so for any action it just returns a
        /// completed task.
        /// </summary>
        private static async Task VesselOwnershipAttachmentType(VesselOwnershipAttachmentType _VesselOwnershipAttachmentType, Utils.CrudAction _action)
        {
            if (_action == Utils.CrudAction.Create)
            {
            }
            if (_action == Utils.CrudAction.Edit)
            {
            }
            if (_action == Utils.CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Emails a summary of the attachment type to the resolved address, with the current user's
        /// email from CommonBusinessLogic.GetUserEmail as the second SendMail argument, then texts
        /// the SMS number if one exists.
        /// </summary>
        private static async Task VesselOwnershipAttachmentType(VesselOwnershipAttachmentType _VesselOwnershipAttachmentType, Utils.CrudAction _action, string email_address, bool notifyuploader)
        {
            string ClientName = Utils.GetClientName();
            //EmailAddress
            string EmailAddress = "";
            string SmsNo = "";
            (EmailAddress, SmsNo) = await Utils.GetEmailSmsAddress(_VesselOwnershipAttachmentType._TableName, _VesselOwnershipAttachmentType.EntryID, EmailAddress, SmsNo);
            if (EmailAddress != "")
            {
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                string xBody = "";
                // Every body starts with the entry ID. Exactly one audit line follows for Create,
                // Edit or Delete, and none for any other action value. The Delete line reports
                // UpdatedBy under the label Deleted By.
                xBody = xBody + "Entry ID  : " + _VesselOwnershipAttachmentType.EntryID.ToString() + "<br/>";
                if (_action == Utils.CrudAction.Create)
                    xBody = xBody + "Created By  : " + HttpUtility.HtmlEncode(_VesselOwnershipAttachmentType.CreatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Edit)
                    xBody = xBody + "Updated By  : " + HttpUtility.HtmlEncode(_VesselOwnershipAttachmentType.UpdatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Delete)
                    xBody = xBody + "Deleted By  : " + HttpUtility.HtmlEncode(_VesselOwnershipAttachmentType.UpdatedBy.ToString()) + "<br/>";
                // Free text is HTML-encoded because the body is built as HTML markup. IsRequired
                // prints as True or False through bool.ToString.
                xBody = xBody + "Attachment Type Name  : " + HttpUtility.HtmlEncode(_VesselOwnershipAttachmentType.VesselOwnershipAttachmentTypeName) + "<br/>";
                xBody = xBody + "Is Required  : " + _VesselOwnershipAttachmentType.IsRequired.ToString() + "<br/>";
                string EmailAddressFinal = EmailAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name in brackets followed by the record
                // kind, so a client name "north" gives "[NORTH] Vessel Ownership Attachment Type".
                await Utils.SendMail(EmailAddressFinal, _UserEmail, "", "", xBody, "[" + ClientName.ToUpper() + "] Vessel Ownership Attachment Type", true, "");
                // Clearing these locals after the await does not change what was already passed to
                // SendMail.
                EmailAddressFinal = null;
                _UserEmail = null;
                xBody= null;
            }
            if (SmsNo != "")
            {
                await Utils.SendSMS(SmsNo, "New Vessel Ownership Attachment Type for Customer: " + ClientName + ".", "");
            }
        }
        /// <summary>
        /// Register counterpart of the two-argument overload, with no work in any branch.
        /// </summary>
        private static async Task VesselRegister(VesselRegister _VesselRegister, Utils.CrudAction _action)
        {
            if (_action == Utils.CrudAction.Create)
            {
            }
            if (_action == Utils.CrudAction.Edit)
            {
            }
            if (_action == Utils.CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Emails the register's fields plus links to those of its attachment files that exist
        /// under the client's project-files folder for this entry ID, then texts the SMS number.
        /// </summary>
        private static async Task VesselRegister(VesselRegister _VesselRegister, Utils.CrudAction _action, string email_address, bool notifyuploader)
        {
            string ClientName = Utils.GetClientName();
            //EmailAddress
            string EmailAddress = "";
            string SmsNo = "";
            (EmailAddress, SmsNo) = await Utils.GetEmailSmsAddress(_VesselRegister._TableName, _VesselRegister.EntryID, EmailAddress, SmsNo);
            if (EmailAddress != "")
            {
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                string xBody = "";
                xBody = xBody + "Entry ID  : " + _VesselRegister.EntryID.ToString() + "<br/>";
                if (_action == Utils.CrudAction.Create)
                    xBody = xBody + "Created By  : " + HttpUtility.HtmlEncode(_VesselRegister.CreatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Edit)
                    xBody = xBody + "Updated By  : " + HttpUtility.HtmlEncode(_VesselRegister.UpdatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Delete)
                    xBody = xBody + "Deleted By  : " + HttpUtility.HtmlEncode(_VesselRegister.UpdatedBy.ToString()) + "<br/>";
                xBody = xBody + "Vessel FK  : " + _VesselRegister.VesselFK.ToString() + "<br/>";
                xBody = xBody + "Vessel Registry FK  : " + _VesselRegister.VesselRegistryFK.ToString() + "<br/>";
                // Dates are printed as day, abbreviated month name and four-digit year joined by
                // hyphens. Optional fields are added only when they hold a value. N0 adds group
                // separators, so a key of 12345 shows as 12,345 under a comma-grouping culture.
                xBody = xBody + "Date Started  : " + _VesselRegister.DateStarted.ToString("dd-MMM-yyyy") + "<br/>";
                if (_VesselRegister.DateStopped.HasValue)
                    xBody = xBody + "Date On  : " + _VesselRegister.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (_VesselRegister.VesselRegisterAppnFK.HasValue)
                    xBody = xBody + "VesselRegisterAppnFK  : " + _VesselRegister.VesselRegisterAppnFK.Value.ToString("N0") + "<br/>";
                if (_VesselRegister.SysRef != null)
                    xBody = xBody + "Sys Ref  : " + HttpUtility.HtmlEncode(_VesselRegister.SysRef) + "<br/>";
                // The query keeps only file names containing a dot. This first call only decides
                // whether to build a link section; the list is fetched again inside for the loop.
                var dbtblVesselRegisterAttachment = await _VesselRegister.VesselRegisterAttachmentVesselRegisterFKs("FileName LIKE '%.%'");
                if (dbtblVesselRegisterAttachment.Any())
                {
                    dbtblVesselRegisterAttachment = null;
                    // Register files are looked for under
                    // ~/Content/App_Media/project-files/<client>/<EntryID>. If that folder is
                    // absent, the link section is skipped even though attachment rows exist.
                    string RootDir = HttpContext.Current.Server.MapPath("~/Content/App_Media/project-files/" + ClientName + "/" + _VesselRegister.EntryID.ToString());
                    if (System.IO.Directory.Exists(RootDir))
                    {
                        xBody += "<br/><br/>________________<br/>";
                        string MediaRootDir = HttpContext.Current.Server.MapPath("~/Content/App_Media");
                        // The links point at the scheme and host of the current request, so this
                        // step depends on HttpContext.Current being available.
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Content/App_Media";
                        // The physical media root is swapped for the media URL, then backslashes
                        // become slashes. This only works while RootDir starts with exactly the
                        // MapPath result for the media root.
                        string XURL = RootDir.Replace(MediaRootDir, RootUrl).Replace(@"\", "/");
                        var dbtblVesselRegisterAttachment1 = await _VesselRegister.VesselRegisterAttachmentVesselRegisterFKs("FileName LIKE '%.%'");
                        foreach (var read_2 in dbtblVesselRegisterAttachment1)
                        {
                            // A row gets a link only if its file is present in RootDir, so rows
                            // with no file on disk are silently left out of the email.
                            if (read_2 != null && System.IO.File.Exists(System.IO.Path.Combine(RootDir, read_2.Filename)))
                            {
                                // UrlEncode turns spaces into +, which is then replaced by %20, so
                                // a file named "hull survey.pdf" becomes XURL +
                                // "/hull%20survey.pdf".
                                string xFURL = XURL + "/" + HttpUtility.UrlEncode(read_2.Filename).Replace("+", "%20");
                                xBody = xBody + "<a target='_blank' href='" + xFURL + "'>" + xFURL + "</a><br/>";
                                xFURL = null;
                            }
                        }
                        MediaRootDir = null;
                        RootUrl = null;
                        XURL = null;
                    }
                    RootDir = null;
                }
                string EmailAddressFinal = EmailAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the bracketed, upper-cased client name followed by Vessel
                // Register.
                await Utils.SendMail(EmailAddressFinal, _UserEmail, "", "", xBody, "[" + ClientName.ToUpper() + "] Vessel Register", true, "");
                EmailAddressFinal = null;
                _UserEmail = null;
                xBody= null;
            }
            if (SmsNo != "")
            {
                await Utils.SendSMS(SmsNo, "New Vessel Register for Customer: " + ClientName + ".", "");
            }
        }
        /// <summary>
        /// The ValidateCustomer check on the applicant sits outside the branches, so it runs for
        /// every action value. Any exception it throws propagates to the caller.
        /// </summary>
        private static async Task VesselRegisterAppn(VesselRegisterAppn _VesselRegisterAppn, Utils.CrudAction _action)
        {
            if (_action == Utils.CrudAction.Create)
            {
            }
            if (_action == Utils.CrudAction.Edit)
            {
            }
            if (_action == Utils.CrudAction.Delete)
            {
            }
            await CommonBusinessLogic.ValidateCustomer(_VesselRegisterAppn.CustomerApplicantFK);
        }
        /// <summary>
        /// Emails the application's fields, then its terminating processing actions and links to
        /// its attachment files. The SMS is sent only for Create.
        /// </summary>
        private static async Task VesselRegisterAppn(VesselRegisterAppn _VesselRegisterAppn, Utils.CrudAction _action, string email_address, bool notifyuploader)
        {
            string ClientName = Utils.GetClientName();
            //EmailAddress
            string EmailAddress = "";
            string SmsNo = "";
            (EmailAddress, SmsNo) = await Utils.GetEmailSmsAddress(_VesselRegisterAppn._TableName, _VesselRegisterAppn.EntryID, EmailAddress, SmsNo);
            if (EmailAddress != "")
            {
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                if (_action == Utils.CrudAction.Create)
                {
                }
                // The filter fetches only processing actions whose IsTerminator is 1, and a null
                // flag counts as 0, so such rows are left out. ToList takes one snapshot that both
                // the count test and the loop below use.
                var dbtblVesselRegisterAppnProcessingAction = await _VesselRegisterAppn.VesselRegisterAppnProcessingActionVesselRegisterAppnFKs("ISNULL(x.IsTerminator, 0)=1");
                var VesselRegisterAppnProcessingAction = dbtblVesselRegisterAppnProcessingAction.ToList();
                dbtblVesselRegisterAppnProcessingAction = null;
                // Here the recipient and sender are read before the body is built, but they are
                // still used only by the SendMail call at the end.
                string EmailAddressFinal = EmailAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                string xBody = "";
                xBody = xBody + "Entry ID  : " + _VesselRegisterAppn.EntryID.ToString() + "<br/>";
                if (_action == Utils.CrudAction.Create)
                    xBody = xBody + "Created By  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.CreatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Edit)
                    xBody = xBody + "Updated By  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.UpdatedBy.ToString()) + "<br/>";
                if (_action == Utils.CrudAction.Delete)
                    xBody = xBody + "Deleted By  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.UpdatedBy.ToString()) + "<br/>";
                xBody = xBody + "Customer Applicant FK  : " + _VesselRegisterAppn.CustomerApplicantFK.ToString() + "<br/>";
                xBody = xBody + "Date Submitted  : " + _VesselRegisterAppn.DateSubmitted.ToString("dd-MMM-yyyy") + "<br/>";
                if (_VesselRegisterAppn.DateWithdrawn.HasValue)
                    xBody = xBody + "Date Withdrawn  : " + _VesselRegisterAppn.DateWithdrawn.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (_VesselRegisterAppn.VesselRegisterAppnTypeFK.HasValue)
                    xBody = xBody + "Vessel Register App. Type FK  : " + _VesselRegisterAppn.VesselRegisterAppnTypeFK.Value.ToString("N0") + "<br/>";
                if (_VesselRegisterAppn.DateSuccessful.HasValue)
                    xBody = xBody + "Date Successful  : " + _VesselRegisterAppn.DateSuccessful.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (_VesselRegisterAppn.RejectionReasons != null)
                    xBody = xBody + "Rejection Reasons  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.RejectionReasons) + "<br/>";
                if (_VesselRegisterAppn.VesselFK.HasValue)
                    xBody = xBody + "VesselFK  : " + _VesselRegisterAppn.VesselFK.Value.ToString("N0") + "<br/>";
                if (_VesselRegisterAppn.PriorityFlag != null)
                    xBody = xBody + "Priority Flag  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.PriorityFlag) + "<br/>";
                if (_VesselRegisterAppn.SysRef != null)
                    xBody = xBody + "Sys Ref  : " + HttpUtility.HtmlEncode(_VesselRegisterAppn.SysRef) + "<br/>";
                // Each terminator action adds a block of outcome, date, optional remarks, staff
                // and flag, closed by a rule line. The outcome and staff keys print with N0 group
                // separators.
                if (VesselRegisterAppnProcessingAction.Count > 0)
                {
                    xBody += "<br/><br/>________________<br/>";
                    foreach (var read_1 in VesselRegisterAppnProcessingAction)
                    {
                        xBody = xBody + "Outcome  : " + read_1.VesselRegisterAppnProcessingActionOutcomeFK.Value.ToString("N0") + "<br/>";
                        xBody = xBody + "Date Of Action  : " + read_1.DateOfAction.ToString("dd-MMM-yyyy") + "<br/>";
                        if (read_1.Remarks != null)
                            xBody = xBody + "Remarks  : " + HttpUtility.HtmlEncode(read_1.Remarks) + "<br/>";
                        xBody = xBody + "Staff  : " + read_1.VesselRegisterAppnProcessingActionStaffFK.Value.ToString("N0") + "<br/>";
                        xBody = xBody + "Is Terminator  : " + read_1.IsTerminator.ToString() + "<br/>";
                        xBody = xBody + "______________________<br/>";
                    }
                }
                // Same two-step attachment lookup as for registers: this call only tests whether
                // any dotted file names exist.
                var dbtblVesselRegisterAppnAttachment = await _VesselRegisterAppn.VesselRegisterAppnAttachmentVesselRegisterAppnFKs("FileName LIKE '%.%'");
                if (dbtblVesselRegisterAppnAttachment.Any())
                {
                    dbtblVesselRegisterAppnAttachment = null;
                    // Application files sit one level deeper than register files, in a
                    // VesselRegisterAppn subfolder under the client folder.
                    string RootDir = HttpContext.Current.Server.MapPath("~/Content/App_Media/project-files/" + ClientName + "/VesselRegisterAppn/" + _VesselRegisterAppn.EntryID.ToString());
                    if (System.IO.Directory.Exists(RootDir))
                    {
                        xBody += "<br/><br/>________________<br/>";
                        string MediaRootDir = HttpContext.Current.Server.MapPath("~/Content/App_Media");
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Content/App_Media";
                        // Example: with a media root of C:\site\Content\App_Media, the folder
                        // C:\site\Content\App_Media\project-files\x\VesselRegisterAppn\7 becomes
                        // <scheme>://<authority>/Content/App_Media/project-files/x/VesselRegisterAppn/7.
                        string XURL = RootDir.Replace(MediaRootDir, RootUrl).Replace(@"\", "/");
                        var dbtblVesselRegisterAppnAttachment1 = await _VesselRegisterAppn.VesselRegisterAppnAttachmentVesselRegisterAppnFKs("FileName LIKE '%.%'");
                        foreach (var read_2 in dbtblVesselRegisterAppnAttachment1)
                        {
                            if (read_2 != null && System.IO.File.Exists(System.IO.Path.Combine(RootDir, read_2.Filename)))
                            {
                                string xFURL = XURL + "/" + HttpUtility.UrlEncode(read_2.Filename).Replace("+", "%20");
                                xBody = xBody + "<a target='_blank' href='" + xFURL + "'>" + xFURL + "</a><br/>";
                                xFURL = null;
                            }
                        }
                        MediaRootDir = null;
                        RootUrl = null;
                        XURL = null;
                    }
                    RootDir = null;
                }
                // This subject differs from the others: "Vessel Register Appn @ " followed by the
                // upper-cased client name, with no brackets.
                await Utils.SendMail(EmailAddressFinal, _UserEmail, "", "", xBody, "Vessel Register Appn @ " + ClientName.ToUpper(), true, "");
                EmailAddressFinal = null;
                _UserEmail = null;
                xBody= null;
            }
            if (SmsNo != "")
            {
                // Unlike the other overloads, the text goes out only on Create, so an edit or
                // delete sends email alone.
                if (_action == Utils.CrudAction.Create)
                {
                    await Utils.SendSMS(SmsNo, "New Vessel Register Appn for Customer: " + ClientName + ".", "");
                }
            }
        }
    }
}
