/*
 * Validates noncorporate driving license records before they are posted, and sends email and SMS
 * notices after records of several related entities are posted. Each NotifyAfterPost overload
 * first asks Utils.GetEmailSmsAddress for recipients, keyed by the record's _TableName and
 * EntryID. It then builds an HTML table of fields for email and a fixed text for SMS, and each
 * channel runs only when its recipient string is not empty. The driving license overload adds
 * links to attachment files found in a per-client folder under ~/SOA_Clients. The attachment
 * overload emails by calling that overload for its parent license.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Noncorporate
        
        /// <summary>
        /// For a NoncorporateDuplicateAllowed record, mails a table of its fields and texts a fixed
        /// message, each only when the lookup returned a recipient for that channel.
        /// </summary>
        static async Task NotifyAfterPost(NoncorporateDuplicateAllowed noncorporateduplicateallowed, Utils.CrudAction action)
        {          
            string clientName = Utils.GetClientName();            
            // Both recipient strings start empty and are passed into the lookup, whose returned
            // pair replaces them; the checks below compare each against the empty string.
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await Utils.GetEmailSmsAddress(noncorporateduplicateallowed._TableName, noncorporateduplicateallowed.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                string body = "<table>";
                body += $"<tr><td>EntryID:</td><td>{noncorporateduplicateallowed.EntryID}</td></tr>";
                // Only the row matching the action is added: Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy. Any other action adds no actor row.
                if (action == Utils.CrudAction.Create) body += $"<tr><td>Created By:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) body += $"<tr><td>Edited By:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) body += $"<tr><td>Deleted By:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.UpdatedBy)}</td></tr>";
                // The nullable FKs get a row only when they hold a value, formatted with the "D"
                // format string.
                if (noncorporateduplicateallowed.NoncorporateDuplicateFullNameFK.HasValue) body += $"<tr><td>DuplicateFullNameFK:</td><td>{noncorporateduplicateallowed.NoncorporateDuplicateFullNameFK.Value.ToString("D")}</td></tr>";
                if (noncorporateduplicateallowed.NoncorporateDuplicateFirstLastNameFK.HasValue) body += $"<tr><td>DuplicateFirstLastNameFK:</td><td>{noncorporateduplicateallowed.NoncorporateDuplicateFirstLastNameFK.Value.ToString("D")}</td></tr>";
                // These rows are always written, even when the value is null. Values are
                // HTML-encoded so text such as "<b>" appears literally instead of becoming markup
                // in the mail body.
                body += $"<tr><td>RequestedBy:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.RequestedBy)}</td></tr>";
                body += $"<tr><td>Notes:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.Notes)}</td></tr>";
                body += $"<tr><td>NoncorporateFK:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.NoncorporateFK)}</td></tr>";
                if (noncorporateduplicateallowed.SysRef != null) body += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(noncorporateduplicateallowed.SysRef)}</td></tr>";

               // The title argument is the upper-cased client name plus the entity label, so a
               // client named "acme" gives "ACME - Noncorporate".
               await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, clientName.ToUpper() + " - Noncorporate", true, "");
            }
            // SMS does not depend on email; it is sent whenever an SMS recipient exists, even if
            // no mail was sent.
            if (smsTo != "")
                await Utils.SendSMS(smsTo, $"{clientName} - Noncorporate has been Requested Verification", "", "sms-sender@mailer.example", "", "");
        }

        /// <summary>
        /// Throws to reject a driving license before posting. ValidateCustomer runs on
        /// NoncorporateNoncorporateFK. If VerifiedBy is set, the NoncorporateVerifiedBy customer is
        /// also validated, must have at least one Employee record, and must not be the same as
        /// NoncorporateNoncorporateFK.
        /// </summary>
        public async Task Validate_NoncorporateDrivingLicense_BeforePost(NoncorporateDrivingLicense noncorporatedrivinglicense, Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(noncorporatedrivinglicense.NoncorporateNoncorporateFK, false, false);
            if (noncorporatedrivinglicense.VerifiedBy.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(noncorporatedrivinglicense.NoncorporateVerifiedBy, false, false);
                // The verifier's Employee records are loaded; an empty collection means the
                // verifier is not an employee and the post is refused.
                ICollection<Employee> empolyees = await noncorporatedrivinglicense.NoncorporateVerifiedBy.EmployeeNoncorporateFKs();
                if (!empolyees.Any())
                {
                    empolyees = null;
                    throw new Exception("You cannot specify a VerifiedBy who is not an employee");
                }
                // Rejects a license whose verifier is the license's own noncorporate.
                if (noncorporatedrivinglicense.NoncorporateNoncorporateFK == noncorporatedrivinglicense.NoncorporateVerifiedBy)
                    throw new Exception("Cannot verify own drivinglicense");
            };

            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }            
        }

        /// <summary>
        /// Mails a table of the driving license fields, followed by links to its attachment files
        /// when any exist on disk, and texts a fixed message to any SMS recipient.
        /// </summary>
        static async Task NotifyAfterPost(NoncorporateDrivingLicense noncorporatedrivinglicense, Utils.CrudAction action, string soaEmailAddress, bool adminMode)
        {
            string clientName = Utils.GetClientName();         
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await Utils.GetEmailSmsAddress(noncorporatedrivinglicense._TableName, noncorporatedrivinglicense.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                string body = "<table>";
                body += $"<tr><td>EntryID:</td><td>{noncorporatedrivinglicense.EntryID}</td></tr>";
                if (action == Utils.CrudAction.Create) body += $"<tr><td>Created By:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) body += $"<tr><td>Edited By:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) body += $"<tr><td>Deleted By:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.UpdatedBy)}</td></tr>";
                body += $"<tr><td>NoncorporateFK:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.NoncorporateFK)}</td></tr>";
                body += $"<tr><td>DrivingLicenseCountryFK:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.AddressCountryFK)}</td></tr>";
                body += $"<tr><td>DrivingLicenseNumber:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.DrivingLicenseNumber)}</td></tr>";
                // Issue and expiry dates are always written using the "d" standard format, the
                // current culture's short date. The cancelled and verified dates, VerifiedBy,
                // Notes and SysRef are written only when present.
                body += $"<tr><td>DateIssued:</td><td>{noncorporatedrivinglicense.DateIssued.ToString("d")}</td></tr>";
                body += $"<tr><td>DateExpiry:</td><td>{noncorporatedrivinglicense.ExpiryDate.ToString("d")}</td></tr>";
                if (noncorporatedrivinglicense.DateCancelled.HasValue) body += $"<tr><td>DateCancelled:</td><td>{noncorporatedrivinglicense.DateCancelled.Value.ToString("d")}</td></tr>";
                if(noncorporatedrivinglicense.DateVerified.HasValue)
                    body += $"<tr><td>DateVerified:</td><td>{noncorporatedrivinglicense.DateVerified.Value.ToString("d")}</td></tr>";
                if (noncorporatedrivinglicense.VerifiedBy.HasValue) body += $"<tr><td>VerifiedBy:</td><td>{noncorporatedrivinglicense.VerifiedBy.Value.ToString("D")}</td></tr>";                
                if (noncorporatedrivinglicense.Notes != null) body += $"<tr><td>Notes:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.Notes)}</td></tr>";
                if (noncorporatedrivinglicense.SysRef != null) body += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(noncorporatedrivinglicense.SysRef)}</td></tr>";

                // This first load only checks whether any attachment rows exist; the list is
                // loaded again below for the loop.
                ICollection<NoncorporateDrivingLicenseAttachment> atts = await noncorporatedrivinglicense.NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs();
                if (atts.Any())
                {                                 
                    atts = null;
                    // The folder is ~/SOA_Clients/{clientName}/{EntryID}, so client "acme" and
                    // EntryID 42 give ~/SOA_Clients/acme/42 mapped to a physical path. It reads
                    // HttpContext.Current, so this code must run within a web request.
                    string attname = System.Web.HttpContext.Current.Server.MapPath("~/SOA_Clients/" + clientName + "/" + noncorporatedrivinglicense.EntryID.ToString());
                    // Links are added only when the folder exists; without it the mail carries the
                    // field table alone.
                    if (System.IO.Directory.Exists(attname))
                    {
                        // The table is closed here so the links follow it as separate paragraphs.
                        body += "</table>";

                        string sMapPathFrom = System.Web.HttpContext.Current.Server.MapPath("~/SOA_Clients/");
                        string sFullPathTo = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/SOA_Clients/";
                        string attDirFull = attname.Replace(sMapPathFrom, sFullPathTo).Replace(@"\", "/");

                        ICollection<NoncorporateDrivingLicenseAttachment> attachmentsOfDrivingLicense = await noncorporatedrivinglicense.NoncorporateDrivingLicenseAttachmentNoncorporateDrivingLicenseFKs();
                        foreach (NoncorporateDrivingLicenseAttachment drivingLicenseAttachment in attachmentsOfDrivingLicense)
                        {
                            // Skips null rows and attachments whose file is not in the folder, so
                            // only files that exist on disk get a link.
                            if (drivingLicenseAttachment == null || !System.IO.File.Exists(System.IO.Path.Combine(attname, drivingLicenseAttachment.Filename)))
                                continue;
                            // UrlEncode turns spaces into "+", which is replaced by "%20" for a
                            // path segment, so "my scan.pdf" becomes "my%20scan.pdf".
                            string atturl = attDirFull + "/" + HttpUtility.UrlEncode(drivingLicenseAttachment.Filename).Replace("+", "%20");
                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text.
                            body += "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(atturl) + "\">" + HttpUtility.HtmlEncode(atturl) + "</a></p>";
                        }
                    }
                }
                await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, clientName.ToUpper() + " - DrivingLicense", true, "");
            }
            if (smsTo != "")
                await Utils.SendSMS(smsTo, $"{clientName} - DrivingLicense has been Requested Verification", "", "sms-sender@mailer.example", "", "");
        }
        
        public async Task Validate_NoncorporateDrivingLicenseAttachment_BeforePost(NoncorporateDrivingLicenseAttachment noncorporatedrivinglicenseattachment, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// The recipient lookup uses the attachment's own table and EntryID, but the email is
        /// produced by the driving license overload for the parent. That call does its own lookup
        /// with the parent's table and EntryID and may also send the parent's SMS.
        /// </summary>
        static async Task NotifyAfterPost(NoncorporateDrivingLicenseAttachment noncorporatedrivinglicenseattachment, Utils.CrudAction action, string soaEmailAddress, bool adminMode)
        {
            string clientName = Utils.GetClientName();
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await Utils.GetEmailSmsAddress(noncorporatedrivinglicenseattachment._TableName, noncorporatedrivinglicenseattachment.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                // A NoncorporateDrivingLicenseFK of zero or less means there is no parent to
                // report, so no email goes out even when a mail recipient was found.
                if (noncorporatedrivinglicenseattachment.NoncorporateDrivingLicenseFK > 0)
                    await NotifyAfterPost(noncorporatedrivinglicenseattachment.NoncorporateDrivingLicenseNoncorporateDrivingLicenseFK, action, soaEmailAddress, adminMode);
            }
            if (smsTo != "")
                await Utils.SendSMS(smsTo, $"{clientName} - DrivingLicenseAttachment has been Requested Verification", "", "sms-sender@mailer.example", "", "");
        }
       
        public async Task Validate_NoncorporateDrivingLicenseAttachmentType_BeforePost(NoncorporateDrivingLicenseAttachmentType noncorporatedrivinglicenseattachmenttype, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Uses the same recipient lookup and per-channel checks as the other overloads, keyed by
        /// this type record's table and EntryID.
        /// </summary>
        static async Task NotifyAfterPost(NoncorporateDrivingLicenseAttachmentType noncorporatedrivinglicenseattachmenttype, Utils.CrudAction action, string soaEmailAddress, bool adminMode)
        {
            string clientName = Utils.GetClientName();

            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await Utils.GetEmailSmsAddress(noncorporatedrivinglicenseattachmenttype._TableName, noncorporatedrivinglicenseattachmenttype.EntryID, mailTo, smsTo);
            
            if (mailTo != "")
            {
                string body = "<table>";

                 await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, clientName.ToUpper() + " - NoncorporateDrivingLicenseAttachmentType", true, "");
            }
            if (smsTo != "")
                 await Utils.SendSMS(smsTo, $"{clientName} - NoncorporateDrivingLicenseAttachmentType has been Requested Verification", "", "sms-sender@mailer.example", "", "");
        }
        #endregion
    }
}
