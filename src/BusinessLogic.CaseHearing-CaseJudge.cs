/*
 * Builds and sends HTML email and SMS notifications for case hearing, case appearance and case
 * judge records after a create, edit or delete, and holds validation hooks for appearances and
 * judges. Each SendNotification overload first asks Utils.GetEmailSmsAddress for the addresses set
 * up for the record's table and entry. An empty email skips the mail step and an empty phone skips
 * the SMS. The email body is built as HTML lines joined by <br> and sent to those addresses plus
 * the current user's email, under a subject with the upper-cased client name. The hearing overload
 * also adds links to attachment files found on disk.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Formats a hearing as an HTML email, optionally listing its attachment files as web
        /// links, then sends the email and a fixed SMS to whatever addresses are set up for this
        /// record.
        /// </summary>
        public async Task SendNotification(CaseHearing da, CrudAction CurrentCrudAction, string UserId = "", bool IsSystem = false)
        {
            // The client name picks the attachment folder and appears in both the email subject
            // and the SMS text.
            string ClientName = Utils.GetClientName();

            // Both start empty and go into GetEmailSmsAddress, which returns the pair; a value
            // still empty after the call means that channel is not sent.
            string Email = "", Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(da._TableName, da.EntryID, Email, Phone);

            if (Email != "")
            {
                string Message = "", body = "";

                body = "<b><u>" + "Case Hearing: " + "</u></b>";
                Message = body + "<br>";
                body = "<u>EntryID</u>: ";
                Message += body + da.EntryID + "<br>";
                // Only one of these three branches can add an attribution line: Create shows
                // CreatedBy, while Edit and Delete both show UpdatedBy. Any other action adds no
                // attribution.
                if (CurrentCrudAction == CrudAction.Create)
                {
                    body = "<u>Created By</u>: ";
                    Message += body + da.CreatedBy + "<br>";
                }
                if (CurrentCrudAction == CrudAction.Edit)
                {
                    body = "<u>Updated By</u>: ";
                    Message += body + da.UpdatedBy + "<br>";
                }
                if (CurrentCrudAction == CrudAction.Delete)
                {
                    body = "<u>Updated By</u>: ";
                    Message += body + da.UpdatedBy + "<br>";
                }
                body = "<u>JudicialCaseFK</u>: ";
                Message += body + da.JudicialCaseFK + "" + "<br>";
                body = "<u>HearingStarted</u>: ";
                // Dates print as day, three-letter month, four-digit year and 12-hour time with
                // AM/PM.
                Message += body + da.HearingStarted.ToString("dd-MMM-yyyy hh:mm tt") + "" + "<br>";
                // Optional fields are appended only when they hold a value, so a missing field
                // leaves no empty label in the email.
                if (da.HearingEnded != null)
                {
                    body = "<u>HearingEnded</u>: ";
                    Message += body + da.HearingEnded.Value.ToString("dd-MMM-yyyy hh:mm tt") + "" + "<br>";
                }
                if (da.CaseHearingTypeFK != null)
                {
                    body = "<u>CaseHearingTypeFK</u>: ";
                    // The custom format writes the number with no thousands separator and drops
                    // trailing decimal zeros, e.g. 12.50 gives "12.5" and 7 gives "7".
                    Message += body + da.CaseHearingTypeFK.Value.ToString("###0.################") + "" + "<br>";
                }
                body = "<u>HearingRoomFK</u>: ";
                Message += body + da.HearingRoomFK + "" + "<br>";
                if (da.NextAdjournedDate != null)
                {
                    body = "<u>NextAdjournedDate</u>: ";
                    Message += body + da.NextAdjournedDate.Value.ToString("dd-MMM-yyyy hh:mm tt") + "" + "<br>";
                }
                if (da.CaseInvitationFK != null)
                {
                    body = "<u>CaseInvitationFK</u>: ";
                    Message += body + da.CaseInvitationFK.Value.ToString("###0.################") + "" + "<br>";
                }
                if (da.SysRef != null)
                    Message += "<u>SysRef</u>: " + da.SysRef + "" + "<br>";
                // This first query only checks whether any attachment rows exist; the list is
                // discarded and fetched again below for the loop.
                var CaseHearingAttachment = await da.CaseHearingAttachmentCaseHearingFKs("Filename");
                if (CaseHearingAttachment.Any())
                {
                    CaseHearingAttachment = null;
                    // Files are looked for under ~/Attachments/{client}/{EntryID}; if that folder
                    // is absent, the whole attachment section, heading included, is left out.
                    string attachmentDir = HttpContext.Current.Server.MapPath("~/Attachments/" + ClientName + "/" + da.EntryID);
                    if (Directory.Exists(attachmentDir))
                    {
                        Message += "<b>Attachment (click to preview): </b>" + "<br>";
                        var imageDir = HttpContext.Current.Server.MapPath("~/");
                        var protocol = HttpContext.Current.Request.Url.Scheme;
                        var domain = HttpContext.Current.Request.Url.Authority;
                        var httpPath = protocol + "://" + domain + "/";
                        var webAttachmentDir = attachmentDir.Replace(imageDir, httpPath).Replace("\\", "/");
                        var CaseHearingAttachments = await da.CaseHearingAttachmentCaseHearingFKs("Filename");
                        foreach (var db in CaseHearingAttachments)
                        {
                            // Null rows and rows whose file is not on disk are skipped, so links
                            // are made only for files that exist.
                            if (db == null)
                                continue;
                            if (!File.Exists(Path.Combine(attachmentDir, db.Filename)))
                                continue;
                            // UrlEncode turns spaces into '+', which would be read literally in a
                            // path, so they are changed to %20, e.g. "hearing notes.pdf" becomes
                            // "hearing%20notes.pdf".
                            var webAttachmentFileName = webAttachmentDir + "/" + HttpUtility.UrlEncode(db.Filename).Replace("+", "%20");
                            Message += "- <a href='" + webAttachmentFileName + "' target='_blank'>" + webAttachmentFileName + "</a>" + "<br>";
                            webAttachmentFileName = null;
                        }
                        CaseHearingAttachments = null;
                        imageDir = null;
                        protocol = null;
                        domain = null;
                        httpPath = null;
                        webAttachmentDir = null;
                    }

                    attachmentDir = null;
                }

                #region Send email to email group and user

                string emailTo = Email;

                // The current user's email goes in as a second address argument next to the
                // configured recipients.
                var to = await CommonBusinessLogic.GetUserEmail();


                // The subject ends with the record kind, which is the only part that differs from
                // the other overloads.
                await Utils.SendMail(emailTo, to, "", "", Message, "System Generated Email - " + ClientName.ToUpper() + @" ERP App - Case Hearing", true, "");
                emailTo = null;

                to = null;

                body = null;
                Message = null;

                #endregion

            }

            // SMS
            if (Phone != "")
            {
                // The SMS text is fixed and carries no record details.
                await Utils.SendSMS(Phone, @"System Generated SMS - " + ClientName + " ERP App", "", "86133", "", "");
            }

            ClientName = null;


        }
        /// <summary>
        /// Uses the same flow as the hearing overload but has no attachment section. CaseHearingFK,
        /// Appearance and AppearanceRoleFK are always written, so an empty value still gets a
        /// label.
        /// </summary>
        public async Task SendNotification(CaseHearingAppearance da, CrudAction CurrentCrudAction, string UserId = "", bool IsSystem = false)
        {
            string ClientName = Utils.GetClientName();

            string Email = "", Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(da._TableName, da.EntryID, Email, Phone);

            if (Email != "")
            {
                string Message = "", body = "";

                body = "<b><u>" + "Case Appearance: " + "</u></b>";
                Message = body + "<br>";
                body = "<u>EntryID</u>: ";
                Message += body + da.EntryID + "<br>";
                if (CurrentCrudAction == CrudAction.Create)
                {
                    body = "<u>Created By</u>: ";
                    Message += body + da.CreatedBy + "<br>";
                }
                if (CurrentCrudAction == CrudAction.Edit)
                {
                    body = "<u>Updated By</u>: ";
                    Message += body + da.UpdatedBy + "<br>";
                }
                if (CurrentCrudAction == CrudAction.Delete)
                {
                    body = "<u>Updated By</u>: ";
                    Message += body + da.UpdatedBy + "<br>";
                }
                body = "<u>CaseHearingFK</u>: ";
                Message += body + da.CaseHearingFK + "<br>";
                body = "<u>Appearance</u>: ";
                Message += body + da.Appearance + "<br>";
                body = "<u>AppearanceRoleFK</u>: ";
                Message += body + da.AppearanceRoleFK + "<br>";
                // An organisation is written only when one is set, using the same numeric format
                // as the other optional keys.
                if (da.OrganisationRepresented != null)
                {
                    body = "<u>OrganisationRepresented</u>: ";
                    Message += body + da.OrganisationRepresented.Value.ToString("###0.################") + "" + "<br>";
                }
                if (da.CaseInvitationFK != null)
                {
                    body = "<u>CaseInvitationFK</u>: ";
                    Message += body + da.CaseInvitationFK.Value.ToString("###0.################") + "" + "<br>";
                }
                if (da.SysRef != null)
                    Message += "<u>SysRef</u>: " + da.SysRef + "" + "<br>";

                #region Send email to email group and user

                string emailTo = Email;

                var to = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(emailTo, to, "", "", Message, "System Generated Email - " + ClientName.ToUpper() + @" ERP App - Case Appearance", true, "");
                emailTo = null;

                to = null;

                body = null;
                Message = null;

                #endregion

            }

            // SMS
            if (Phone != "")
            {
                await Utils.SendSMS(Phone, @"System Generated SMS - " + ClientName + " ERP App", "", "86133", "", "");
            }

            ClientName = null;


        }
        /// <summary>
        /// The corporate customer is validated only when an organisation is represented. The
        /// noncorporate appearance is validated on every call, even when an organisation is
        /// present.
        /// </summary>
        public async Task ValidateCaseHearingAppearance(CaseHearingAppearance da, CrudAction CurrentCrudAction)
        {

            if (da.OrganisationRepresented != null)
            {
                //Corporate
                await CommonBusinessLogic.ValidateCustomer(da.CorporateOrganisationRepresented, false, false);
            }
            //Noncorporate
            await CommonBusinessLogic.ValidateCustomer(da.NoncorporateAppearance, false, false);



        }
        public async Task ValidateCaseJudge(CaseJudge da, CrudAction CurrentCrudAction)
        {
        }
        /// <summary>
        /// The judge notification carries only the heading, EntryID and an optional SysRef, with no
        /// attribution line for the action.
        /// </summary>
        public async Task SendNotification(CaseJudge da, CrudAction CurrentCrudAction, string UserId = "", bool IsSystem = false)
        {
            string ClientName = Utils.GetClientName();

            string Email = "", Phone = "";
            (Email, Phone) = await Utils.GetEmailSmsAddress(da._TableName, da.EntryID, Email, Phone);

            if (Email != "")
            {
                string Message = "", body = "";

                body = "<b><u>" + "Case Judge: " + "</u></b>";
                Message = body + "<br>";
                body = "<u>EntryID</u>: ";
                Message += body + da.EntryID + "<br>";
                if (da.SysRef != null)
                    Message += "<u>SysRef</u>: " + da.SysRef + "" + "<br>";
                // The extra break ends the message with a blank line.
                Message += "<br>";

                #region Send email to email group and user

                string emailTo = Email;

                var to = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(emailTo, to, "", "", Message, "System Generated Email - " + ClientName.ToUpper() + @" ERP App - Case Judge", true, "");
                emailTo = null;

                to = null;

                body = null;
                Message = null;

                #endregion

            }

            // SMS
            if (Phone != "")
            {
                // This sends the same fixed SMS as the other overloads.
                await Utils.SendSMS(Phone, @"System Generated SMS - " + ClientName + " ERP App", "", "86133", "", "");
            }

            ClientName = null;


        }
    }

}
