/*
 * Builds HTML notification bodies for four company-secretarial record types (board meetings,
 * capital allotments, capital changes and companies) and sends them by email and SMS. Each method
 * follows the same path. It looks up an email address and a mobile number for the record's table
 * and entry ID through Utils.GetEmailSmsAddress. If the email is non-empty, it builds the body one
 * "<br />"-terminated line at a time and passes it to Utils.SendMail together with the current
 * user's email from CommonBusinessLogic.GetUserEmail. If the mobile is non-empty, it then sends a
 * one-line SMS. The board-meeting method also appends download links for attachment files found
 * under the client's Uploads/Emails folder for that entry.
 */
using System.Linq;
using System.Web;
using System.IO;
using System;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Net.Http;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web.UI.HtmlControls;
using RouteData = System.Web.Routing.RouteData;
using RequestContext = System.Web.Routing.RequestContext;
using System.ComponentModel.DataAnnotations;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a board meeting record. The action decides which audit line is written,
        /// and a value other than Create, Edit or Delete writes none.
        /// </summary>
        public static async Task CacBodMeetingSendEmail(CacBodMeeting entry, Utils.CrudAction action)
        {
            var client = Utils.GetClientName();
            var email = string.Empty;
            var mobile = string.Empty;
            (email, mobile) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobile);

            // The email and SMS branches are independent: a record with only a mobile number gets
            // the SMS and no email.
            if (!string.IsNullOrEmpty(email))
            {
                var msgSubject = "ERP: Board Meeting Minutes";

                // Each field is written as label, value and "<br />" because the body is HTML
                // markup, which is also why free-text fields are HTML-encoded further down.
                var msgBody = msgSubject + "Entry ID: " + entry.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) msgBody += "Created by: " + entry.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) msgBody += "Updated by: " + entry.UpdatedBy.ToString() + "<br />";
                // Delete reports UpdatedBy, because no separate deleting-user field is read here.
                if (action == Utils.CrudAction.Delete) msgBody += "Deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                msgBody += "Company: " + entry.CacCompanyFK.ToString() + "<br />";
                // Nullable fields are appended only when they have a value, so absent fields leave
                // no empty label. The "G" format gives the general string form of the value.
                if (entry.CacMeetingTypeFK != null) msgBody += "Meeting Type: " + entry.CacMeetingTypeFK.Value.ToString("G") + "<br />";

                // "MMM dd yyyy" gives a month abbreviation, a two-digit day and a four-digit year
                // in the current culture, with no time. Filing and confirmation times below add
                // HH:mm:ss.
                msgBody += "Meeting Date: " + entry.MeetingDate.ToString("MMM dd yyyy") + "<br />";
                if (entry.MeetingVenue != null) msgBody += "Meeting Venue: " + entry.MeetingVenue.Value.ToString("G") + "<br />";
                if (entry.NextMeetingDate != null) msgBody += "Next Meeting Date: " + entry.NextMeetingDate.Value.ToString("MMM dd yyyy") + "<br />";

                msgBody += "Filing Date: " + entry.FilingDate.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                msgBody += "Filed By: " + entry.FiledBy.ToString() + "<br />";
                if (entry.DateConfirmed != null) msgBody += "Date Confirmed: " + entry.DateConfirmed.Value.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                if (entry.ConfirmedBy != null) msgBody += "Confirmed By: " + entry.ConfirmedBy.Value.ToString("G") + "<br />";
                if (entry.BillDetailsFK != null) msgBody += "Bill Details: " + entry.BillDetailsFK.Value.ToString("G") + "<br />";
                // SysRef is free text, so it is HTML-encoded to keep characters such as "<" or "&"
                // from breaking the markup. Numeric and date values need no encoding.
                if (entry.SysRef != null) msgBody += "Ref: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

                // The attachment records only decide whether to look on disk at all. The links
                // themselves come from the files actually present in the entry's folder.
                var attachments = await entry.CacBodMeetingAttachmentCacBodMeetingFKs("_Model");

                if (attachments.Any())
                {                    
                    attachments = null;
                    // Files are expected in a per-client, per-entry folder under the site root,
                    // for example /Uploads/Emails/<client>/42 for entry 42.
                    var physicalPath = HttpContext.Current.Server.MapPath("/Uploads/Emails/" + client + "/" + entry.EntryID);

                    // If the folder does not exist, no "Attachments" heading is written, even
                    // though attachment records exist.
                    if (Directory.Exists(physicalPath))
                    {
                        msgBody += "<br /><br /><b>Attachments:</b>";
                        var fileMapPath = HttpContext.Current.Server.MapPath("/Uploads/");
                        var hostUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        var remoteUrl = physicalPath.Replace(fileMapPath, hostUrl).Replace("\\", "/");

                        var _attachments = await entry.CacBodMeetingAttachmentCacBodMeetingFKs("_Model");

                        foreach (var item in _attachments)
                        {
                            // Records without a matching file on disk are skipped silently, so the
                            // email lists only files that can actually be fetched.
                            if (item != null && File.Exists(Path.Combine(physicalPath, item.Filename)))
                            {
                                // UrlEncode turns "/" into %2f. Restoring it keeps a file name
                                // that holds a subfolder as a path. Spaces become "%20".
                                var filePath = remoteUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("%2f", "/").Replace("+", "%20");
                                // The URL is attribute-encoded for the href and HTML-encoded for
                                // the visible text, so quotes or ampersands in a file name cannot
                                // end the attribute early.
                                msgBody += "<br /><a href='" + HttpUtility.HtmlAttributeEncode(filePath) + "' alt='View' target='_blank'>" + HttpUtility.HtmlEncode(filePath) + "</a>";

                                filePath = null;
                            }
                        }
                    }
                    physicalPath = null;
                }

                // The address from the lookup goes in the first argument and the signed-in user's
                // email in the second.
                var fromUser = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the client name in upper case. The empty strings and the empty
                // array fill the remaining SendMail parameters.
                await Utils.SendMail(fromUser, userEmail, "", "", msgBody, "ERP: " + client.ToUpper() + " - Board Meeting Minutes", true, "", new string[0]);
                fromUser = null;
                userEmail = null;
                msgBody = null;
            }

            if (!string.IsNullOrEmpty(mobile))
            {
                // The SMS carries only the client name as returned and the record kind, with no
                // field values, so it stays short.
                await Utils.SendSMS(mobile, "ERP: " + client + " has Board Meeting Minutes.", "", "0200000000", "", "");
            }
        }

        /// <summary>
        /// Same flow as the board-meeting method, for an allotment of shares to a shareholder,
        /// without attachment links.
        /// </summary>
        public static async Task CacCapitalAllotmentSendEmail(CacCapitalAllotment entry, Utils.CrudAction action, string remarks = "", bool notify = false)
        {
            var client = Utils.GetClientName();
            var email = string.Empty;
            var mobile = string.Empty;
            (email, mobile) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobile);

            if (!string.IsNullOrEmpty(email))
            {
                var msgSubject = "ERP: Notice of Allotment";

                var msgBody = msgSubject + "Entry ID: " + entry.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) msgBody += "Created by: " + entry.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) msgBody += "Updated by: " + entry.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) msgBody += "Deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                // These fields are not nullable, so they are always written. A missing foreign key
                // shows whatever its default ToString gives.
                msgBody += "Capital Change: " + entry.CacCapitalChangeFK.ToString() + "<br />";
                msgBody += "Shareholder: " + entry.ShareholderFK.ToString() + "<br />";
                msgBody += "Quantity Alloted: " + entry.QuantityAlloted.ToString() + "<br />";
                msgBody += "Date Alloted: " + entry.DateAlloted.ToString("MMM dd yyyy HH:mm:ss") + "<br />";

                msgBody += "Filing Date: " + entry.FilingDate.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                msgBody += "Filed By: " + entry.FiledBy.ToString() + "<br />";
                if (entry.DateConfirmed != null) msgBody += "Date Confirmed: " + entry.DateConfirmed.Value.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                if (entry.ConfirmedBy != null) msgBody += "Confirmed By: " + entry.ConfirmedBy.Value.ToString("G") + "<br />";
                if (entry.BillDetailsFK != null) msgBody += "Bill Details: " + entry.BillDetailsFK.Value.ToString("G") + "<br />";
                if (entry.SysRef != null) msgBody += "Ref: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

                // Notes go last, after an extra break, and are HTML-encoded because they are free
                // text.
                if (entry.Notes != null) msgBody += "<br /> " + HttpUtility.HtmlEncode(entry.Notes) + "<br />";

                var fromUser = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromUser, userEmail, "", "", msgBody, "ERP: " + client.ToUpper() + " - Notice of Allotment", true, "", new string[0]);
                fromUser = null;
                userEmail = null;
                msgBody = null;
            }

            if (!string.IsNullOrEmpty(mobile))
            {
                await Utils.SendSMS(mobile, "ERP: " + client + " has Notice of Allotment.", "", "0200000000", "", "");
            }
        }

        /// <summary>
        /// Same flow, for a change in share capital tied to a shareholders' meeting and,
        /// optionally, a board meeting.
        /// </summary>
        public static async Task CacCapitalChangeSendEmail(CacCapitalChange entry, Utils.CrudAction action, string remarks = "", bool notify = false)
        {
            var client = Utils.GetClientName();
            var email = string.Empty;
            var mobile = string.Empty;
            (email, mobile) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobile);

            if (!string.IsNullOrEmpty(email))
            {
                var msgSubject = "ERP: Capital Change";

                var msgBody = msgSubject + "Entry ID: " + entry.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) msgBody += "Created by: " + entry.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) msgBody += "Updated by: " + entry.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) msgBody += "Deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                msgBody += "Company: " + entry.CacCompanyFK.ToString() + "<br />";
                msgBody += "Shareholders' Meeting: " + entry.CacShareholdersMeetingFK.ToString() + "<br />";
                if (entry.CacBodMeetingFK != null) msgBody += "Board Meeting: " + entry.CacBodMeetingFK.Value.ToString("G") + "<br />";

                msgBody += "Effective Date: " + entry.EffectiveDate.ToString("MMM dd yyyy HH:mm:ss") + "<br />";

                msgBody += "Quantity: " + entry.Quantity.ToString() + "<br />";
                // A bool prints as "True" or "False", so a reduction in capital reads "Is
                // Reduction?: True".
                msgBody += "Is Reduction?: " + entry.IsReduction.ToString() + "<br />";

                msgBody += "Filing Date: " + entry.FilingDate.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                msgBody += "Filed By: " + entry.FiledBy.ToString() + "<br />";
                if (entry.DateConfirmed != null) msgBody += "Date Confirmed: " + entry.DateConfirmed.Value.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                if (entry.ConfirmedBy != null) msgBody += "Confirmed By: " + entry.ConfirmedBy.Value.ToString("G") + "<br />";
                if (entry.BillDetailsFK != null) msgBody += "Bill Details: " + entry.BillDetailsFK.Value.ToString("G") + "<br />";

                msgBody += "Share Type: " + entry.ShareTypeFK.ToString() + "<br />";
                msgBody += "Nominal Value Per Share: " + entry.NominalValuePerShare.ToString() + "<br />";
                if (entry.SysRef != null) msgBody += "Ref: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

                // Expenses and commission are written only when set, after the share details and
                // the reference.
                if (entry.TotalIssuingExpensesAndCommission != null) msgBody += "Total Issuing Expenses And Commission: " + entry.TotalIssuingExpensesAndCommission.Value.ToString("G") + "<br />";

                var fromUser = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromUser, userEmail, "", "", msgBody, "ERP: " + client.ToUpper() + " - Capital Change", true, "", new string[0]);
                fromUser = null;
                userEmail = null;
                msgBody = null;
            }

            if (!string.IsNullOrEmpty(mobile))
            {
                await Utils.SendSMS(mobile, "ERP: " + client + " has Capital Change.", "", "0200000000", "", "");
            }
        }

        /// <summary>
        /// Same flow, for a company record. Unlike the other three methods, the body starts
        /// directly with the entry ID and has no subject prefix.
        /// </summary>
        public static async Task CacCompanySendEmail(CacCompany entry, Utils.CrudAction action, string remarks = "", bool notify = false)
        {
            var client = Utils.GetClientName();
            var email = string.Empty;
            var mobile = string.Empty;
            (email, mobile) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobile);

            if (!string.IsNullOrEmpty(email))
            {
                var msgBody = "Entry ID: " + entry.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) msgBody += "Created by: " + entry.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) msgBody += "Updated by: " + entry.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) msgBody += "Deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                msgBody += "Company Category: " + entry.CacBusinessCategoryFK.ToString() + "<br />";
                msgBody += "Name: " + HttpUtility.HtmlEncode(entry.Name) + "<br />";
                // Incorporation is written only when present, but CAC Form 2 below is always
                // written.
                if (entry.Incorporated != null) msgBody += "Incorporation Date: " + entry.Incorporated.Value.ToString("MMM dd yyyy") + "<br />";
                // With a null date the null-conditional call yields null, which concatenates as
                // empty text, so the label appears with no value.
                msgBody += "CAC Form 2 Date: " + entry.CACForm2Date?.ToString("MMM dd yyyy") + "<br />";
                if (entry.Currency != null) msgBody += "Currency: " + HttpUtility.HtmlEncode(entry.Currency) + "<br />";
                if (entry.AuthorisedShareCapital != null) msgBody += "Authorised Share Capital: " + entry.AuthorisedShareCapital.Value.ToString() + "<br />";
                if (entry.IssuedShareCapital != null) msgBody += "Issued Share Capital: " + entry.IssuedShareCapital.Value.ToString() + "<br />";

                // Filing and filer fields are nullable on a company, unlike the other record
                // types, so they are guarded here.
                if (entry.FilingDate != null) msgBody += "Filing Date: " + entry.FilingDate.Value.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                if (entry.FiledBy != null) msgBody += "Filed By: " + entry.FiledBy.Value.ToString() + "<br />";
                if (entry.DateConfirmed != null) msgBody += "Date Confirmed: " + entry.DateConfirmed.Value.ToString("MMM dd yyyy HH:mm:ss") + "<br />";
                if (entry.ConfirmedBy != null) msgBody += "Confirmed By: " + entry.ConfirmedBy.Value.ToString() + "<br />";
                if (entry.BillDetailsFK != null) msgBody += "Bill Details: " + entry.BillDetailsFK.Value.ToString() + "<br />";
                if (entry.SysRef != null) msgBody += "Ref: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br />";

                var fromUser = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The email subject and the SMS both name the record kind "Registered Companies"
                // rather than a single company.
                await Utils.SendMail(fromUser, userEmail, "", "", msgBody, "ERP: " + client.ToUpper() + " - Registered Companies", true, "", new string[0]);
                fromUser = null;
                userEmail = null;
                msgBody = null;
            }

            if (!string.IsNullOrEmpty(mobile))
            {
                await Utils.SendSMS(mobile, "ERP: " + client + " has Registered Companies.", "", "0200000000", "", "");
            }
        }
    }
}
