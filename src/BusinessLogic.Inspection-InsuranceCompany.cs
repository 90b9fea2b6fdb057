/*
 * Sends change notifications for inspection, investment and insurance company entries. Each method
 * asks Utils.GetEmailSmsAddress for the email and SMS targets tied to the entry's table and ID,
 * and an empty result skips that channel. For email, it builds an HTML body from the entry's
 * fields, HTML-encoding free text, and sends it with the current user's address from
 * CommonBusinessLogic.GetUserEmail. The inspection and insurance company methods also link
 * attachment files that exist on disk, so they need HttpContext.Current and run only inside a web
 * request.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the inspection notice by email and SMS. The email body opens with the
        /// same "modified" wording for every crudAction.
        /// </summary>
        public async Task CreateBetterPracticesAsync(Inspection entry, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();
            // Both targets start empty and are replaced by the tuple from GetEmailSmsAddress, so
            // an empty string afterwards means no recipient for that channel.
            var email = "";
            var mobileNumber = "";
            (email, mobileNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobileNumber);
            if (email != "")
            {
                string body = "<h3>Good Day,</h3>This is to notify that this inspection entry has been modified<br>";
                body += "<b>Entry ID: </b>" + entry.EntryID + "<br>";
                // Create shows CreatedBy, while Edit and Delete show UpdatedBy, and any other
                // action adds no user line.
                if (crudAction == Utils.CrudAction.Create) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                // Corporate and noncorporate names are checked separately, so the body shows both
                // if both keys are set and neither if neither is.
                if (entry.CustomerCustomerFK.CorporateFK.HasValue) body += "<b>Customer (FullName): </b>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                if (entry.CustomerCustomerFK.NoncorporateFK.HasValue) body += "<b>Customer (FullName): </b>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
                // Shows the raw key next to the readable location text from
                // CommonBusinessLogic.GetAddressLocation, which is encoded because it is free
                // text.
                body += "<b>Address Location (FK): </b>" + entry.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(entry.AddressLocationAddressLocationFK)) + "<br>";
                body += "<b>Inspection Type (FK): </b>" + entry.InspectionTypeFK + "<br>";
                // The format puts the day first and uses a 12-hour clock with an AM/PM designator,
                // so readers who expect month-first dates may misread it.
                body += "<b>Date Covered Start: </b>" + entry.DateCoveredStart.ToString("dd/MM/yyyy h:mm:ss tt") + "<br>";
                body += "<b>Date Covered End: </b>" + entry.DateCoveredEnd.ToString("dd/MM/yyyy h:mm:ss tt") + "<br>";
                body += "<b>AssignedBy (Users): </b>" + HttpUtility.HtmlEncode(entry.AssignedBy) + "<br>";
                // The three progress dates are optional and appear only once they have been
                // recorded.
                if (entry.DateInspectionStarted.HasValue) body += "<b>Date Inspection Started: </b>" + entry.DateInspectionStarted.Value.ToString("dd/MM/yyyy h:mm:ss tt") + "<br>";
                if (entry.DateInspectionEnded.HasValue) body += "<b>Date Inspection Ended: </b>" + entry.DateInspectionEnded.Value.ToString("dd/MM/yyyy h:mm:ss tt") + "<br>";
                if (entry.DateReportSubmitted.HasValue) body += "<b>Date Report Submitted: </b>" + entry.DateReportSubmitted.Value.ToString("dd/MM/yyyy h:mm:ss tt") + "<br>";
                body += "<b>Notes: </b>" + HttpUtility.HtmlEncode(entry.Notes) + "<br>";
                // The key is printed with a number format, so a value of 1234 appears as
                // "1,234.00".
                if (entry.BillDetailsFK.HasValue) body += "<b>Bill Details (FK): </b>" + entry.BillDetailsFK.Value.ToString("#,##0.00") + "<br>";
                if (entry.SysRef != null) body += "<b>Record Source: </b>" + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                // Attachment links are added only when attachment records exist, the entry's
                // folder exists and each named file is present, so stale records produce no broken
                // links.
                if ((await entry.InspectionAttachmentInspectionFKs("")).Any())
                {
                    // Files are expected under a per-client, per-entry folder, mapped from the
                    // virtual path to a physical path on the server.
                    var clientNameD = HttpContext.Current.Server.MapPath("/app_data/attachments/inspection/" + clientName + "/" + entry.EntryID);
                    if (Directory.Exists(clientNameD))
                    {
                        body += "<b>Attachments:</b><br/>";
                        var serverPath = HttpContext.Current.Server.MapPath("/");
                        var appPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The attachment list is fetched again here, and null records or missing
                        // files are skipped one at a time.
                        foreach (var attachment in (await entry.InspectionAttachmentInspectionFKs(""))) if (attachment != null) if (File.Exists(Path.Combine(clientNameD, attachment.Filename)))
                                {
                                    // UrlEncode turns spaces into "+", which is swapped for "%20"
                                    // so a file named "a b.pdf" ends up as "a%20b.pdf".
                                    // Backslashes from the physical path become URL slashes.
                                    var fileUrl = clientNameD.Replace(serverPath, appPath).Replace(@"\", "/") + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                    body += "&nbsp;&nbsp;<a href=\"" + fileUrl + "\" target=\"_blank\">" + fileUrl + "</a><br/>";
                                }
                    }
                }
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case, and the body built above is
                // sent to the looked-up recipients.
                await Utils.SendMail(email, userEmail, "", "", body, "Action Notif - " + clientName.ToUpper() + " ERPSystem Inspection Entry Notification", true);
            }
            if (mobileNumber != "")
            {
                // The SMS names only the client, with no entry details, and always says "updated"
                // whatever the action.
                string smsMsg = "ERP Inspection Entry of " + clientName + " has been updated";
                await Utils.SendSMS(mobileNumber, smsMsg);
            }
        }

        /// <summary>
        /// Builds and sends the investment notice by email and SMS. recipient sets the greeting,
        /// and the subject and SMS include the action name.
        /// </summary>
        public async Task CreateInvestmentAsync(Investment entry, Utils.CrudAction crudAction, string recipient = "", bool createAttachment = false)
        {
            var clientName = Utils.GetClientName();
            string smsMsg;
            var email = "";
            var mobileNumber = "";
            (email, mobileNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobileNumber);
            if (email != "")
            {
                // Only a null recipient takes the fixed heading. Any other value, including the
                // default empty string, is HTML-encoded into the greeting.
                string body = recipient == null ? "<h3>this." : "<h3>" + HttpUtility.HtmlEncode(recipient) + ",</h3>";
                // The action name is lower-cased and given a "d", so Create reads "created" and
                // Delete reads "deleted".
                body += "This is to notify that this entry has been " + crudAction.ToString().ToLower() + "d<br>";
                body += "Entry ID: " + entry.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) body += "Created by(Users): " + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body += "Updated by(Users): " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body += "Updated by(Users): " + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                if (entry.CustomerCustomerFK.CorporateFK.HasValue) body += "<b>Customer (Corporate FullName): </b>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                if (entry.CustomerCustomerFK.NoncorporateFK.HasValue) body += "<b>Customer (Noncorporate FullName): </b>" + HttpUtility.HtmlEncode(entry.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
                // Uses " - " as the separator between key and location text, where the inspection
                // notice uses "/".
                body += "<b>Address Location (FK): </b>" + entry.AddressLocationFK + " - " + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(entry.AddressLocationAddressLocationFK)) + "<br>";
                body += "InvestmentType (Investment Types): " + entry.InvestmentTypeFK + "<br>";
                body += "OldPolicyNo: " + HttpUtility.HtmlEncode(entry.OldPolicyNo) + "<br>";
                body += "PolicyNo: " + HttpUtility.HtmlEncode(entry.PolicyNo) + "<br>";
                body += "CoveredStart: " + entry.CoveredStart.ToString("dd/MM/yyyy") + "<br>";
                body += "CoveredEnd: " + entry.CoveredEnd.ToString("dd/MM/yyyy") + "<br>";
                if (entry.Notes != null) body += "Notes: " + HttpUtility.HtmlEncode(entry.Notes) + "<br>";
                // A zero total is written back onto the entry as null, so the next line leaves it
                // out of the body. A total of 1500 would print as "1,500.00".
                if (entry.TotalActualSumInsured != null) if (entry.TotalActualSumInsured != null) entry.TotalActualSumInsured = (entry.TotalActualSumInsured == 0 ? null : entry.TotalActualSumInsured);
                if (entry.TotalActualSumInsured != null) body += "Actual Sum Insured: " + entry.TotalActualSumInsured.Value.ToString("#,##0.00") + "<br>";
                // The same zero-to-null step hides an add-on total of zero.
                if (entry.TotalAddonSumInsured != null) if (entry.TotalAddonSumInsured != null) entry.TotalAddonSumInsured = (entry.TotalAddonSumInsured == 0 ? null : entry.TotalAddonSumInsured);
                if (entry.TotalAddonSumInsured != null) body += "Addon Sum Insured: " + entry.TotalAddonSumInsured.Value.ToString("#,##0.00") + "<br>";
                // The same zero-to-null step hides a grand total of zero.
                if (entry.TotalTotalSumInsured != null) if (entry.TotalTotalSumInsured != null) entry.TotalTotalSumInsured = (entry.TotalTotalSumInsured == 0 ? null : entry.TotalTotalSumInsured);
                if (entry.TotalTotalSumInsured != null) body += "Total Sum Insured: " + entry.TotalTotalSumInsured.Value.ToString("#,##0.00") + "<br>";
                if (entry.BillDetailsFK.HasValue) body += "<b>Bill Details (FK): </b>" + entry.BillDetailsFK.Value.ToString("#,##0.00") + "<br>";
                if (entry.SysRef != null) body += "<b>Record Source: </b>" + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the action plus "d", for example "Has Been Deleted".
                await Utils.SendMail(email, userEmail, "", "", body, "Action Notification - " + clientName.ToUpper() + " ERPSystem Investment Entry Has Been " + crudAction.ToString() + @"d", true);
            }
            if (mobileNumber != "")
            {
                // The SMS names the action but not the client or the entry ID.
                smsMsg = "ERP Investment Entry has been " + crudAction.ToString() + "d";
                await Utils.SendSMS(mobileNumber, smsMsg);
            }
        }

        /// <summary>
        /// Builds and sends the insurance company notice. It follows the same steps as the
        /// inspection notice, reading attachments from the insurance company folder.
        /// </summary>
        public async Task CreateInsuranceCompanyAsync(InsuranceCompany entry, Utils.CrudAction crudAction, string recipient = "", bool createAttachment = false)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var mobileNumber = "";
            (email, mobileNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, email, mobileNumber);
            if (email != "")
            {
                string body = "<h3>Good Day,</h3>This is to notify that this insurance company entry has been modified<br>";
                body += "<b>Entry ID: </b>" + entry.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.CreatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body += "<b>by User ID: </b>" + HttpUtility.HtmlEncode(entry.UpdatedBy) + "<br>";
                // The company name is always shown, while Description and SysRef appear only when
                // they are not null.
                body += "<b>Insurance Company: </b>" + HttpUtility.HtmlEncode(entry.InsuranceCompanyName) + "<br>";
                // The department is shown only as its raw key.
                body += "<b>Department (FK): </b>" + entry.DepartmentFK + "<br>";
                if (entry.Description != null) body += "<b>Description: </b>" + HttpUtility.HtmlEncode(entry.Description) + "<br>";
                if (entry.SysRef != null) body += "<b>Record Source: </b>" + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                // As with inspections, links need attachment records, the entry's folder and each
                // file on disk.
                if ((await entry.InsuranceCompanyAttachmentInsuranceCompanyFKs("")).Any())
                {
                    var clientNameD = HttpContext.Current.Server.MapPath("/app_data/attachments/insurancecompany/" + clientName + "/" + entry.EntryID);
                    if (Directory.Exists(clientNameD))
                    {
                        body += "<b>Attachments:</b><br/>";
                        var serverPath = HttpContext.Current.Server.MapPath("/");
                        var appPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        foreach (var attachment in (await entry.InsuranceCompanyAttachmentInsuranceCompanyFKs(""))) if (attachment != null) if (File.Exists(Path.Combine(clientNameD, attachment.Filename)))
                                {
                                    // The URL is built the same way as for inspections: physical
                                    // root to base URL, backslashes to slashes, and "+" to "%20"
                                    // in the encoded file name.
                                    var fileUrl = clientNameD.Replace(serverPath, appPath).Replace(@"\", "/") + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                    body += "&nbsp;&nbsp;<a href=\"" + fileUrl + "\" target=\"_blank\">" + fileUrl + "</a><br/>";
                                }
                    }
                }
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The current user's address is passed alongside the recipients, and the subject
                // uses the upper-cased client name.
                await Utils.SendMail(email, userEmail, "", "", body, "Action Notif - " + clientName.ToUpper() + " ERPSystem Insurance Company Entry Notification", true);
            }
            if (mobileNumber != "")
            {
                // The SMS text is fixed apart from the client name.
                string smsMsg = "Insurance Company Entry of " + clientName + " has been updated";
                await Utils.SendSMS(mobileNumber, smsMsg);
            }
        }
    }
}
