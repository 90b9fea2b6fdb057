/*
 * Sends email and SMS notifications after a record of one of several types is saved, created,
 * edited or deleted. Each overload looks up the email and mobile targets for the record's table
 * and entry, then builds an HTML body of the record's fields and mails it with the current user in
 * CC. It sends a fixed SMS when a mobile number is found. An empty string from the lookup means
 * that channel is skipped. The attachment overload sends no email of its own and instead forwards
 * to its parent record's notification.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Runtime.CompilerServices;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the body in a fixed order: entry ID, then the audit line for the action, then the
        /// fixed fields, then each optional field that is non-null, then attachment links.
        /// </summary>
        public static async Task NotifyAfterPost(Customerq c, CrudAction action)
        {
            string ClientName = GetClientName();

            // Both start empty so that, if the lookup leaves one unchanged, the empty-string
            // checks below skip that channel.
            string sEmail = "";
            string sMobile = "";
            (sEmail, sMobile) = await GetEmailSmsAddress(c._TableName, c.EntryID, sEmail, sMobile);

            if (sEmail != "")
            {
                string Content = @"<b>SEC Erp</b> has been successfully <b>created</b>:";

                Content += @"<br>Entry ID = " + c.EntryID.ToString() + @"<br>";
                // Only one of these three lines matches a given action; edit and delete both show
                // UpdatedBy, labelled differently.
                if (action == CrudAction.Create) Content += @"Created By = " + c.CreatedBy.ToString() + @"<br>";
                if (action == CrudAction.Edit) Content += @"Updated By = " + c.UpdatedBy.ToString() + @"<br>";
                if (action == CrudAction.Delete) Content += @"Deleted By = " + c.UpdatedBy.ToString() + @"<br>";

                Content += @"Courier Customer FK = " + c.CourierCustomerFK.ToString() + @"<br>";
                Content += @"Date Requested FK = " + c.DateRequestedFK.ToString() + @"<br>";
                Content += @"Is Priority? = " + c.IsPriority.ToString() + @"<br>";
                // The null check already holds, so Value only unwraps the nullable key.
                if (c.DateConfirmedFK != null) Content += @"Date Confirmed FK = " + c.DateConfirmedFK.Value.ToString() + @"<br>";
                // Free-text values are HTML-encoded because the body is sent as HTML; numeric keys
                // and flags are appended as they are.
                if (c.PaymentRef != null) Content += @"Payment Ref = " + HttpUtility.HtmlEncode(c.PaymentRef) + @"<br>";
                // "hh:mm tt" gives a 12-hour time with AM/PM, so 14:05 prints as "02:05 PM"; the
                // date part is dropped.
                if (c.EstimatedStartTime != null) Content += @"Estimated Start Time = " + (c.EstimatedStartTime ?? DateTime.Now).ToString("hh:mm tt") + @"<br>";
                if (c.ActualStartTime != null) Content += @"Actual Start Time = " + (c.ActualStartTime ?? DateTime.Now).ToString("hh:mm tt") + @"<br>";
                if (c.ActualEndTime != null) Content += @"Actual End Time = " + (c.ActualEndTime ?? DateTime.Now).ToString("hh:mm tt") + @"<br>";
                if (c.Notes != null) Content += @"Notes = " + HttpUtility.HtmlEncode(c.Notes) + @"<br>";
                if (c.SysRef != null) Content += @"Sys Ref = " + HttpUtility.HtmlEncode(c.SysRef) + @"<br>";

                // The attachment rows are read here only to decide whether to add the links
                // section; the same call is made again below to loop over them.
                var attachList = await c.CustomerqAttachmentCustomerqFKs("json");
                if (attachList.Any())
                {
                    attachList = null;

                    // Files are expected under /Attachments/customerqs/<client name>/<entry ID>,
                    // mapped to a physical path on the server.
                    string attFolderPath = HttpContext.Current.Server.MapPath(@"/Attachments" + "/customerqs/" + ClientName + @"/" + c.EntryID.ToString());
                    if (Directory.Exists(attFolderPath))
                    {
                        Content += @"<hr>";

                        string serverPath = HttpContext.Current.Server.MapPath(@"~/");
                        string urlAddress = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        string fileUrl = attFolderPath.Replace(serverPath, urlAddress).Replace(@"\", @"/");

                        var attRecords = await c.CustomerqAttachmentCustomerqFKs("json");
                        foreach (CustomerqAttachment i in attRecords)
                        {
                            // Null rows and rows whose file is not on disk add no link, so the
                            // section can end up as just the rule.
                            if (i != null)
                            {
                                if (File.Exists(Path.Combine(attFolderPath, i.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", which a path does not read
                                    // as a space, so they are changed to %20: "my file.pdf"
                                    // becomes "my%20file.pdf".
                                    string myAttLink = fileUrl + @"/" + HttpUtility.UrlEncode(i.Filename).Replace(@"+", @"%20");
                                    Content += @"<a href=""" + myAttLink + @""" target=""_blank"">" + myAttLink + @"</a>" + @"<br>";
                                    myAttLink = null;
                                }
                            }
                        }
                        attRecords = null;

                        serverPath = null;
                        urlAddress = null;
                        fileUrl = null;
                    }
                    attFolderPath = null;
                }

                string mailTo = sEmail;
                // The current user's email is added in CC, and the subject always says "New
                // Record" whatever the action.
                string emailCC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(mailTo, emailCC, "", "", Content, "New Record: " + ClientName.ToUpper() + @" SEC Erp", true, "");
                mailTo = null;
                emailCC = null;
                Content = null;
            }
            // Runs independently of the email branch, so a record can get both, one, or neither
            // notification.
            if (sMobile != "")
            {
                await SendSMS(sMobile, @"SEC Erp: A new record was created on " + ClientName + @" website.", "", "09217208271", "", "");
            }
        }
        /// <summary>
        /// The two-argument overload has an empty body, so calling it sends nothing for an
        /// attachment.
        /// </summary>
        public static async Task NotifyAfterPost(CustomerqAttachment c, CrudAction action)
        {
        }
        /// <summary>
        /// Checks the attachment's own table for targets but sends no attachment email; when an
        /// email target exists and the attachment has a positive parent key, it passes the parent
        /// record and the same arguments on to that record's notification.
        /// </summary>
        public static async Task NotifyAfterPost(CustomerqAttachment c, CrudAction action, string oldFilename, bool isMixed)
        {
            string ClientName = GetClientName();

            string sEmail = "";
            string sMobile = "";
            (sEmail, sMobile) = await GetEmailSmsAddress(c._TableName, c.EntryID, sEmail, sMobile);

            if (sEmail != "")
            {
                // A parent key of zero or less means no parent, so nothing is forwarded and only
                // the SMS below may go out.
                if (c.CustomerqFK > 0)
                {
                    await NotifyAfterPost(c.CustomerqCustomerqFK, action, oldFilename, isMixed);
                }
            }
            if (sMobile != "")
            {
                await SendSMS(sMobile, @"SEC Erp: A new record was created on " + ClientName + @" website.", "", "09217208271", "", "");
                return;
            }
        }
        /// <summary>
        /// The two-argument overload has an empty body, so calling it sends nothing for an
        /// attachment type.
        /// </summary>
        public static async Task NotifyAfterPost(CustomerqAttachmentType c, CrudAction action)
        {
        }
        /// <summary>
        /// Same flow as the customer record: lookup, HTML body of the type's name and required
        /// flag, mail, then SMS; the file name and mixed-flag arguments are not read.
        /// </summary>
        public static async Task NotifyAfterPost(CustomerqAttachmentType c, CrudAction action, string oldFilename, bool isMixed)
        {
            string ClientName = GetClientName();

            string sEmail = "";
            string sMobile = "";
            (sEmail, sMobile) = await GetEmailSmsAddress(c._TableName, c.EntryID, sEmail, sMobile);

            if (sEmail != "")
            {
                string Content = @"<b>SEC Erp</b> has been successfully <b>created</b>:";

                Content += @"<br>Entry ID = " + c.EntryID.ToString() + @"<br>";
                if (action == CrudAction.Create) Content += @"Created By = " + c.CreatedBy.ToString() + @"<br>";
                if (action == CrudAction.Edit) Content += @"Updated By = " + c.UpdatedBy.ToString() + @"<br>";
                if (action == CrudAction.Delete) Content += @"Deleted By = " + c.UpdatedBy.ToString() + @"<br>";

                // The name is HTML-encoded with no null check, unlike the optional fields on other
                // record types.
                Content += @"Customerq Attachment Type Name = " + HttpUtility.HtmlEncode(c.CustomerqAttachmentTypeName) + @"<br>";
                Content += @"Is Required? = " + c.IsRequired.ToString() + @"<br>";

                string mailTo = sEmail;
                string emailCC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(mailTo, emailCC, "", "", Content, "New Record: " + ClientName.ToUpper() + @" SEC Erp", true, "");
                mailTo = null;
                emailCC = null;
                Content = null;
            }
            if (sMobile != "")
            {
                await SendSMS(sMobile, @"SEC Erp: A new record was created on " + ClientName + @" website.", "", "09217208271", "", "");
            }
        }
        /// <summary>
        /// The two-argument overload has an empty body, so calling it sends nothing for a requested
        /// date.
        /// </summary>
        public static async Task NotifyAfterPost(DateRequestq c, CrudAction action)
        {
        }
        /// <summary>
        /// Same flow as the other record types; the body lists the request date, the linked request
        /// key and the optional system reference.
        /// </summary>
        public static async Task NotifyAfterPost(DateRequestq c, CrudAction action, string oldFilename, bool isMixed)
        {
            string ClientName = GetClientName();

            string sEmail = "";
            string sMobile = "";
            (sEmail, sMobile) = await GetEmailSmsAddress(c._TableName, c.EntryID, sEmail, sMobile);

            if (sEmail != "")
            {
                string Content = @"<b>SEC Erp</b> has been successfully <b>created</b>:";

                Content += @"<br>Entry ID = " + c.EntryID.ToString() + @"<br>";
                if (action == CrudAction.Create) Content += @"Created By = " + c.CreatedBy.ToString() + @"<br>";
                if (action == CrudAction.Edit) Content += @"Updated By = " + c.UpdatedBy.ToString() + @"<br>";
                if (action == CrudAction.Delete) Content += @"Deleted By = " + c.UpdatedBy.ToString() + @"<br>";

                // "yyyy/MM/dd" puts year, month and day in that order, and "/" prints as the
                // current culture's date separator.
                Content += @"Request Date = " + c.RequestDate.ToString("yyyy/MM/dd") + @"<br>";
                Content += @"Requestq FK = " + c.RequestqFK.ToString() + @"<br>";
                if (c.SysRef != null) Content += @"Sys Ref = " + HttpUtility.HtmlEncode(c.SysRef) + @"<br>";

                string mailTo = sEmail;
                string emailCC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(mailTo, emailCC, "", "", Content, "New Record: " + ClientName.ToUpper() + @" SEC Erp", true, "");
                mailTo = null;
                emailCC = null;
                Content = null;
            }
            if (sMobile != "")
            {
                // The SMS text is fixed and names only the client, so it carries no record
                // details.
                await SendSMS(sMobile, @"SEC Erp: A new record was created on " + ClientName + @" website.", "", "09217208271", "", "");
            }
        }
    }
}
