/*
 * Builds and sends notifications after a create, edit or delete on four licensing record kinds,
 * and holds empty per-action hooks for three of them. Each Email method asks GetEmailSmsAddress
 * for recipients by the record's table name and entry ID. It then builds an HTML body,
 * HTML-encoding the free-text fields, and passes it to SendMail with the current user's email.
 * When an SMS address comes back it also sends a short fixed text through SendSMS. The rating and
 * activity methods read HttpContext.Current, so they need a live web request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Validation;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region LicensedActivityTypeBusinessLogic

        /// <summary>
        /// Every branch is empty, so this returns a completed task with no effect for any action;
        /// code for a given action goes in its branch.
        /// </summary>
        public async Task OpenLicensedActivityType(LicensedActivityType item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }

            #endregion
        }

        public async Task EmailLicensedActivityType(LicensedActivityType item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            // The client name goes into the mail subject and the SMS text.
            string clientName = GetClientName();

            // These empty strings are passed to GetEmailSmsAddress and replaced by the pair it
            // returns; each channel is used only when its returned address is not empty.
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // The body is one HTML string with lines separated by <br />, built up by
                // appending in a fixed order.
                string strBody = $"LicensedActivityType (Entry ID: {item.EntryID}<br />";
                // Create names CreatedBy, while Edit and Delete both name UpdatedBy; any other
                // CrudAction value adds no actor line.
                if (crudAction == CrudAction.Create) strBody += $"Record added by {HttpUtility.HtmlEncode(item.CreatedBy)}<br />";
                if (crudAction == CrudAction.Edit) strBody += $"Record updated by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                if (crudAction == CrudAction.Delete) strBody += $"Record deleted by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";

                strBody += $"Activity Type: {HttpUtility.HtmlEncode(item.LicensedActivityTypeName)}<br />";
                // Foreign keys are printed as raw numbers, not looked up; "n0" groups digits, so
                // 1234 shows as "1,234" under a comma-grouping culture. Numbers are not
                // HTML-encoded because they cannot carry markup.
                if (item.ParentFK.HasValue) strBody += $"Parent FK: {item.ParentFK.Value.ToString("n0")}<br />";
                if (item.SysRef != null) strBody += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";

                // The current user's email is passed as the second SendMail argument alongside the
                // looked-up recipient.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // No attachments are passed; an empty array is given rather than null.
                await SendMail(emailAddress, UserEmail, "", "", strBody, "SA - " + clientName.ToUpper() + " - Industry - Activity Type - Notification", true, "", Array.Empty<string>());
            }
            if (smsAddress != "")
            {
                // The SMS carries no record details, only the client name and a fixed phrase.
                await SendSMS(smsAddress, "Industry - " + clientName + " - This is a notification", "", "0400000000", "", "");
            }

            #endregion
        }

        #endregion

        #region LicensedCustomerActivityBusinessLogic

        /// <summary>
        /// Like the other Open hooks, all three branches are empty, so the call has no effect.
        /// </summary>
        public async Task OpenLicensedCustomerActivity(LicensedCustomerActivity item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }

            #endregion
        }

        public async Task EmailLicensedCustomerActivity(LicensedCustomerActivity item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            string clientName = GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string strBody = $"LicensedCustomerActivity (Entry ID: {item.EntryID}<br />";
                if (crudAction == CrudAction.Create) strBody += $"Record added by {HttpUtility.HtmlEncode(item.CreatedBy)}<br />";
                if (crudAction == CrudAction.Edit) strBody += $"Record updated by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                if (crudAction == CrudAction.Delete) strBody += $"Record deleted by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";

                // These two keys use plain ToString() with no grouping, so 1234 prints as "1234",
                // unlike the "n0" lines below.
                strBody += $"Licensed Customer: {item.LicensedCustomerFK.ToString()}<br />";
                strBody += $"Activity Type: {item.LicensedActivityTypeFK.ToString()}<br />";
                if (item.AssignedPersonFK.HasValue) strBody += $"Assigned Person: {item.AssignedPersonFK.Value.ToString("n0")}<br />";
                if (item.AddressStateFK.HasValue) strBody += $"State: {item.AddressStateFK.Value.ToString("n0")}<br />";
                if (item.SysRef != null) strBody += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";

                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, UserEmail, "", "", strBody, "SA - " + clientName.ToUpper() + " - Activity New Site - Site Diary New Site - Notification", true, "", Array.Empty<string>());
            }
            if (smsAddress != "")
            {
                await SendSMS(smsAddress, "Activity New Site - " + clientName + " - This is a notification", "", "0400000000", "", "");
            }

            #endregion
        }

        #endregion

        #region LicensedCustomerRatingBusinessLogic

        public async Task OpenLicensedCustomerRating(LicensedCustomerRating item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            // Empty branches; the call has no effect for any action.
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }

            #endregion
        }

        public async Task EmailLicensedCustomerRating(LicensedCustomerRating item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            string clientName = GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // Unlike the other bodies, this one is labelled with item._TableName rather than
                // fixed text.
                string strBody = $"{item._TableName} (Entry ID: {item.EntryID}): ";
                // The actor line also includes the requesting client's address from
                // HttpContext.Current.Request.UserHostAddress, so this needs an active request.
                if (crudAction == CrudAction.Create) strBody += $"Record added by {HttpUtility.HtmlEncode(item.CreatedBy)} who is from {HttpUtility.HtmlEncode(HttpContext.Current.Request.UserHostAddress)}<br /><br />";
                if (crudAction == CrudAction.Edit) strBody += $"Record updated by {HttpUtility.HtmlEncode(item.UpdatedBy)} who is from {HttpUtility.HtmlEncode(HttpContext.Current.Request.UserHostAddress)}.<br /><br />";
                if (crudAction == CrudAction.Delete) strBody += $"Record deleted by {HttpUtility.HtmlEncode(item.UpdatedBy)} who is from {HttpUtility.HtmlEncode(HttpContext.Current.Request.UserHostAddress)}.<br /><br />";

                strBody += $"Licensed Customer: {item.LicensedCustomerFK.ToString("n0")}<br />";
                strBody += $"Criteria: {item.SiteEmailSmsCriteriaFK.ToString("n0")}<br />";
                // Booleans print through their default formatting, for example "True" or "False".
                strBody += $"Send Email?: {item.SendEmail}<br />";
                strBody += $"Send SMS?: {item.SendSms}<br />";
                if (item.AddressStateFK.HasValue) strBody += $"State: {item.AddressStateFK.Value.ToString("n0")}<br />";
                if (item.SysRef != null) strBody += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";

                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // Here null is passed for the attachments argument, where the other methods pass
                // an empty array.
                await SendMail(emailAddress, UserEmail, "", "", strBody, "SA - Licensed Customers - Rating: " + clientName.ToUpper() + " - Notification", true, "", null);
            }
            if (smsAddress != "")
            {
                // Interpolating crudAction prints the enum member name, for example "a Edit
                // record".
                await SendSMS(smsAddress, $"{clientName} - Licensed Customers - This is a notification of a {crudAction} record", "", "0400000000", "", "");
            }

            #endregion
        }

        #endregion

        #region LicensedActivityBusinessLogic

        public async Task EmailLicensedActivity(LicensedActivity item, CrudAction crudAction)
        {
            #region CrudAction Created/Edit/Deleted

            string clientName = GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // The activity body adds summary, optional details and, when files exist, links to
                // them.
                string strBody = $"LicensedActivity (Entry ID: {item.EntryID}<br />";
                if (crudAction == CrudAction.Create) strBody += $"Record added by {HttpUtility.HtmlEncode(item.CreatedBy)}<br />";
                if (crudAction == CrudAction.Edit) strBody += $"Record updated by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                if (crudAction == CrudAction.Delete) strBody += $"Record deleted by {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";

                strBody += $"Activity Type: {item.LicensedActivityTypeFK.ToString()}<br />";
                if (item.LicensedCustomerFK.HasValue) strBody += $"Licensed Customer: {item.LicensedCustomerFK.Value.ToString("n0")}<br />";
                strBody += $"Activity Summary: {HttpUtility.HtmlEncode(item.ActivitySummary)}<br />";
                if (item.ActivityDetails != null) strBody += $"Activity Details: {HttpUtility.HtmlEncode(item.ActivityDetails)}<br />";
                if (item.SysRef != null) strBody += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";

                // This first fetch only decides whether to look for an attachment folder; the list
                // is dropped and fetched again below.
                ICollection<LicensedActivityAttachment> _LicensedActivityAttachments = await item.LicensedActivityAttachmentLicensedActivityFKs("");
                if (_LicensedActivityAttachments.Any())
                {
                    _LicensedActivityAttachments = null;

                    // The folder is ~/AttachmentsFolder/{clientName}/{EntryID}, for example
                    // ~/AttachmentsFolder/ABC/42 for client ABC and entry 42. If it does not
                    // exist, no links are added, but the mail is still sent.
                    string FileDirPath = System.Web.HttpContext.Current.Server.MapPath(@"~/AttachmentsFolder/" + clientName + "/" + item.EntryID);
                    if (Directory.Exists(FileDirPath))
                    {
                        strBody += $"<br />";
                        string rootPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        string siteURL = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        string FolderLink = FileDirPath.Replace(rootPath, siteURL).Replace(@"\", "/");

                        IEnumerable<LicensedActivityAttachment> attachments = await item.LicensedActivityAttachmentLicensedActivityFKs("");
                        foreach (LicensedActivityAttachment licensedActivityAttachment in attachments)
                        {
                            // Null entries and files missing from disk are skipped, so links are
                            // written only for files that exist.
                            if (licensedActivityAttachment == null || !File.Exists(Path.Combine(FileDirPath, licensedActivityAttachment.Filename))) continue;
                            
                            // UrlEncode turns spaces into "+", which is replaced with %20, so
                            // "site plan.pdf" becomes "site%20plan.pdf".
                            string strLink = FolderLink + @"/" + HttpUtility.UrlEncode(licensedActivityAttachment.Filename).Replace("+", "%20");
                            // The link is attribute-encoded for the href and HTML-encoded again
                            // for the visible text, so odd characters in a file name cannot break
                            // the anchor markup.
                            string encodedLink = HttpUtility.HtmlAttributeEncode(strLink);
                            strBody += @"<a href=""" + encodedLink + @""">" + HttpUtility.HtmlEncode(strLink) + @"</a><br />";
                        }
                    }
                }

                // The mail goes out whether or not any attachment links were added.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, UserEmail, "", "", strBody, "SA - " + clientName.ToUpper() + " - Industry - Activities - Notification", true, "", Array.Empty<string>());
            }
            if (smsAddress != "")
            {
                // The SMS text is fixed apart from the client name and does not mention
                // attachments.
                await SendSMS(smsAddress, "Industry - " + clientName + " - This is a notification", "", "0400000000", "", "");
            }

            #endregion
        }

        #endregion
    }
}
