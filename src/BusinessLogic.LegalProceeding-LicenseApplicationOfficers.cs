/*
 * Builds and sends HTML email and SMS notifications when legal proceeding, license application and
 * license application officer records change. Each method asks GetEmailSmsAddress for recipients
 * keyed by the record's table name and EntryID, and builds a body only when a non-empty email
 * address comes back. The body is built by string concatenation: optional fields appear only when
 * non-null, and free-text fields are HTML-encoded. The attachment and link sections read
 * HttpContext.Current to map folders and build URLs, so they need a live request. The first two
 * methods also send a fixed SMS when a phone number is returned; the officer method sends email
 * only.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //- LEGAL PROCEEDING


        #region public static async Task LegalProceedingEmailSmsAsync(LegalProceeding x, CrudAction crudAction)
        public static async Task LegalProceedingEmailSmsAsync(LegalProceeding x, CrudAction crudAction)
        {
            // The client name is used three times: in the documents folder path, in the email
            // subject and in the SMS text.
            string clientkey = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailaddress = "", phonenumber = "";
            (emailaddress, phonenumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, emailaddress, phonenumber);
            if (emailaddress != "")
            {
                string body = "<p><b>Legal Proceeding details Data has been updated</b></p>";
                body += "<p><b>ID: </b>" + x.EntryID + "</p>";
                // At most one of these three lines fires. A delete shows UpdatedBy as the deleter,
                // and any other CrudAction adds no user line.
                if (crudAction == CrudAction.Create) body += "<p><b>CreatedBy: </b>" + x.CreatedBy + "</p>";
                if (crudAction == CrudAction.Edit) body += "<p><b>UpdatedBy: </b>" + x.UpdatedBy + "</p>";
                if (crudAction == CrudAction.Delete) body += "<p><b>DeletedBy: </b>" + x.UpdatedBy + "</p>";
                if (x.ParentFK != null) body += "<p><b>ParentFK: </b>" + x.ParentFK?.ToString("D") + "</p>";
                body += "<p><b>InitiatedBy: </b>" + x.InitiatedBy + "</p>";
                body += "<p><b>ProceedingTypeFK: </b>" + x.ProceedingTypeFK + "</p>";
                if (x.CourtFK != null) body += "<p><b>CourtFK: </b>" + x.CourtFK?.ToString("D") + "</p>";
                if (x.JudgeFK != null) body += "<p><b>JudgeFK: </b>" + x.JudgeFK?.ToString("D") + "</p>";
                // FileRef and Notes are encoded and always printed. IDs and user fields are
                // concatenated as they are.
                body += "<p><b>FileRef: </b>" + HttpUtility.HtmlEncode(x.FileRef) + "</p>";
                body += "<p><b>Notes: </b>" + HttpUtility.HtmlEncode(x.Notes) + "</p>";
                if (x.SysRef != null) body += "<p><b>SysRef: </b>" + HttpUtility.HtmlEncode(x.SysRef) + "</p>";
                // The empty argument is passed as the filter. This result only decides whether an
                // attachments section is attempted.
                var doclist = await x.LegalProceedingAttachmentLegalProceedingFKs("");
                if (doclist.Any())
                {
                    doclist = null;
                    // The folder is /Documents/LegalProceeding/{clientkey}/{EntryID}, so client
                    // "abc" and entry 42 map to /Documents/LegalProceeding/abc/42 on disk. If the
                    // folder is missing, the section is left out.
                    string fileDir = System.Web.HttpContext.Current.Server.MapPath("/Documents/LegalProceeding/" + clientkey + "/" + x.EntryID);
                    if (Directory.Exists(fileDir))
                    {
                        body += "<p><b>Attachments:</b></p>";
                        var serverpath = System.Web.HttpContext.Current.Server.MapPath("/Documents/");
                        var localPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Documents/";
                        var httpFilePath = fileDir.Replace(serverpath, localPath).Replace(@"\", "/");
                        // The list is fetched again for iteration.
                        var doclist22 = await x.LegalProceedingAttachmentLegalProceedingFKs("");
                        foreach (var item2 in doclist22)
                        {
                            // Null entries and entries whose file is absent from the folder
                            // produce no link, so only files present on disk are shown.
                            if (item2 is not null && File.Exists(Path.Combine(fileDir, item2.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which is replaced with "%20".
                                // For example, "site plan.jpg" becomes "site%20plan.jpg".
                                var urlpath = httpFilePath + "/" + HttpUtility.UrlEncode(item2.Filename).Replace("+", "%20");
                                // Every attachment is rendered as a 150×150 image that links to
                                // the file itself, whatever the file type.
                                body += "<p><a href='" + urlpath + "' target='_blank'><img src='" + urlpath + "' style='height: 150px; width: 150px' /></a></p>";
                            }
                        }
                    }
                }
                // The sender comes from GetUserEmail, and the subject upper-cases the client name.
                // For example, client "abc" gives "Legal Proceeding | ABC LIMS".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailaddress, await GetUserEmail(), "", "", body, "Legal Proceeding | " + clientkey.ToUpper() + " LIMS");
            }
            // The SMS does not depend on the email step and goes out even when no email address
            // was found.
            if (phonenumber != "") await ErpWeb.Services.MyCode.Utils.SendSMS(phonenumber, "Legal Proceeding is updated on " + clientkey + " LIMS", "", "WELDEVIO", "", "");
        }
        #endregion


        //- LICENSE APPLICATION

        #region public static async Task LicenseApplicationEmailSmsAsync(LicenseApplication x, CrudAction crudAction, string vcode, bool updateAll = false)
        public static async Task LicenseApplicationEmailSmsAsync(LicenseApplication x, CrudAction crudAction, string vcode, bool updateAll = false)
        {
            // Follows the same recipient lookup, user line and attachment steps as the legal
            // proceeding notification, with license fields and an action table added.
            string clientkey = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailaddress = "", phonenumber = "";
            (emailaddress, phonenumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, emailaddress, phonenumber);
            if (emailaddress != "")
            {
                string body = "<p><b>LICENSE APPLICATION details Data has been updated</b></p>";
                body += "<p><b>ID: </b>" + x.EntryID + "</p>";
                if (crudAction == CrudAction.Create) body += "<p><b>CreatedBy: </b>" + x.CreatedBy + "</p>";
                if (crudAction == CrudAction.Edit) body += "<p><b>UpdatedBy: </b>" + x.UpdatedBy + "</p>";
                if (crudAction == CrudAction.Delete) body += "<p><b>DeletedBy: </b>" + x.UpdatedBy + "</p>";
                body += "<p><b>LicensedCustomerFK: </b>" + x.LicensedCustomerFK + "</p>";
                // LicenseStartDate is always printed. The nullable dates use the same pattern:
                // two-digit day, abbreviated month name and four-digit year.
                body += "<p><b>LicenseStartDate: </b>" + x.LicenseStartDate.ToString("dd-MMM-yyyy") + "</p>";
                if (x.LicenseEndDate != null) body += "<p><b>LicenseEndDate: </b>" + x.LicenseEndDate?.ToString("dd-MMM-yyyy") + "</p>";
                if (x.ActualStartDate != null) body += "<p><b>ActualStartDate: </b>" + x.ActualStartDate?.ToString("dd-MMM-yyyy") + "</p>";
                body += "<p><b>IsApproved: </b>" + x.IsApproved + "</p>";
                if (x.DateApproved != null) body += "<p><b>DateApproved: </b>" + x.DateApproved?.ToString("dd-MMM-yyyy") + "</p>";
                if (x.ApprovedBy != null) body += "<p><b>ApprovedBy: </b>" + x.ApprovedBy?.ToString("D") + "</p>";
                body += "<p><b>IsListed: </b>" + x.IsListed + "</p>";
                if (x.ProfessionalMembershipCorporateFK != null) body += "<p><b>ProfessionalMembershipCorporateFK: </b>" + x.ProfessionalMembershipCorporateFK?.ToString("D") + "</p>";
                if (x.ProfessionalMembershipNoncorporateFK != null) body += "<p><b>ProfessionalMembershipNoncorporateFK: </b>" + x.ProfessionalMembershipNoncorporateFK?.ToString("D") + "</p>";
                if (x.BillDetailsFK != null) body += "<p><b>BillDetailsFK: </b>" + x.BillDetailsFK?.ToString("D") + "</p>";
                // Unlike the legal proceeding body, Notes are added here only when non-null.
                if (x.Notes != null) body += "<p><b>Notes: </b>" + HttpUtility.HtmlEncode(x.Notes) + "</p>";
                body += "<p><b>ApplicantFK: </b>" + x.ApplicantFK + "</p>";
                if (x.SysRef != null) body += "<p><b>SysRef: </b>" + HttpUtility.HtmlEncode(x.SysRef) + "</p>";
                body += "<p><b>Authorization List via Action:</b></p>";
                // The empty string is passed as the argument.
                var list = await DTO.LicenseApplicationProcessingAction("");
                // Each action becomes a four-part tuple: officer key, entry date, entry ID and
                // description. HtmlTableFromList renders these with the same border style passed
                // for both style parameters.
                var items = list.Select(o => (o.OfficerFK.ToString(), o.EntryDateTime.ToString("dd-MMM-yyyy"), o.EntryID, o.ActionDescription));
                body += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(items, " style='border: 1px solid black'", " style='border: 1px solid black'");
                body += "<br />";
                var doclist = await x.LicenseApplicationAttachmentLicenseApplicationFKs("");
                if (doclist.Any())
                {
                    doclist = null;
                    string fileDir = System.Web.HttpContext.Current.Server.MapPath("/Documents/LicenseApplication/" + clientkey + "/" + x.EntryID);
                    if (Directory.Exists(fileDir))
                    {
                        body += "<p><b>Attachments:</b></p>";
                        var serverpath = System.Web.HttpContext.Current.Server.MapPath("/Documents/");
                        var localPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Documents/";
                        var httpFilePath = fileDir.Replace(serverpath, localPath).Replace(@"\", "/");
                        // The attachments are fetched again for the loop. The earlier list only
                        // gated this section.
                        var doclist22 = await x.LicenseApplicationAttachmentLicenseApplicationFKs("");
                        foreach (var item2 in doclist22)
                        {
                            if (item2 is not null && File.Exists(Path.Combine(fileDir, item2.Filename)))
                            {
                                var urlpath = httpFilePath + "/" + HttpUtility.UrlEncode(item2.Filename).Replace("+", "%20");
                                body += "<p><a href='" + urlpath + "' target='_blank'><img src='" + urlpath + "' style='height: 150px; width: 150px' /></a></p>";
                            }
                        }
                    }
                }
                // The subject takes the form "LICENSE APPLICATION | ABC LIMS" for client "abc".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailaddress, await GetUserEmail(), "", "", body, "LICENSE APPLICATION | " + clientkey.ToUpper() + " LIMS");
            }
            // The SMS is sent whenever a phone number exists, whether or not an email was sent.
            if (phonenumber != "") await ErpWeb.Services.MyCode.Utils.SendSMS(phonenumber, "LICENSE APPLICATION is updated on " + clientkey + " LIMS", "", "WELDEVIO", "", "");
        }
        #endregion


        #region public static async Task LicenseApplicationOfficersActionEmailSmsAsync(LicenseApplicationOfficers x, CrudAction crudAction, string vcode, bool updateAll = false)
        /// <summary>
        /// Sends an approval request or an outcome notice for one officer assignment on a license
        /// application.
        /// </summary>
        public static async Task LicenseApplicationOfficersActionEmailSmsAsync(LicenseApplicationOfficers x, CrudAction crudAction, string vcode, bool updateAll = false)
        {
            string clientkey = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailaddress = "";
            // Only the email part of the returned tuple is used, so this method never sends an
            // SMS.
            emailaddress = (await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, emailaddress, "")).emailAddress;
            if (emailaddress != "")
            {
                // Create maps to "Added", Edit to "Updated" and Delete to "Deleted". Any other
                // action also falls back to "Added". The word is reused in the first line of the
                // body and in the subject.
                string actionName = crudAction == CrudAction.Create ? "Added" : crudAction == CrudAction.Edit ? "Updated" : crudAction == CrudAction.Delete ? "Deleted" : "Added";
                string body = "<p>A license application has been " + actionName + ", Kindly approve or reject the action with the verification code below</p>";
                body += "<p><b>ID: </b>" + x.EntryID + "</p>";
                if (crudAction == CrudAction.Create) body += "<p><b>CreatedBy: </b>" + x.CreatedBy + "</p>";
                if (crudAction == CrudAction.Edit) body += "<p><b>UpdatedBy: </b>" + x.UpdatedBy + "</p>";
                if (crudAction == CrudAction.Delete) body += "<p><b>DeletedBy: </b>" + x.UpdatedBy + "</p>";
                body += "<p><b>License: </b>" + x.LicenseApplicationFK + "</p>";
                body += "<p><b>Officer: </b>" + x.OfficerFK + "</p>";
                body += "<p><b>OfficerCode: </b>" + HttpUtility.HtmlEncode(x.OfficerCode) + "</p>";
                body += "<p><b>Job Title: </b>" + x.JobTitleFK + "</p>";
                // A null IsApproved means the action is still pending, so the body asks for a
                // decision. Any set value reports the outcome instead.
                if (x.IsApproved == null)
                {
                    body += "<p><b>Please Use the code below to Approve or Reject this Action.</b></p>";
                    // vcode is inserted as given, without HTML encoding.
                    body += "<p><b>VerificationCode: </b>" + vcode + "</p>";
                    body += "<p>Click the link below to Approve:</p>";
                    // The link path is
                    // /LicensingApplication/Confirmation/Approve/{updateAll}/{EntryID}_{LicenseApplicationFK}.
                    // The bool renders as "True" or "False", so entry 7 on application 3 gives
                    // .../Approve/False/7_3. The URL is added as plain text, not as an anchor.
                    var localPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/LicensingApplication/Confirmation/Approve/" + updateAll + "/" + x.EntryID + "_" + x.LicenseApplicationFK + "<p>";
                    body += localPath;
                    body += "<p>Click the link below to Reject:</p>";
                    // This is the same shape as the approve link, with Refuse in place of Approve.
                    localPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/LicensingApplication/Confirmation/Refuse/" + updateAll + "/" + x.EntryID + "_" + x.LicenseApplicationFK + "<p>";
                    body += localPath;
                }
                else
                {
                    // ApprovedBy is printed even when null, while DateApproved and Remarks appear
                    // only when set.
                    body += "<p><b>IsApproved: </b>" + x.IsApproved + "</p>";
                    body += "<p><b>ApprovedBy: </b>" + x.ApprovedBy + "</p>";
                    if (x.DateApproved != null) body += "<p><b>DateApproved: </b>" + x.DateApproved?.ToString("dd-MMM-yyyy") + "</p>";
                    if (x.Remarks != null) body += "<p><b>Remarks: </b>" + HttpUtility.HtmlEncode(x.Remarks) + "</p>";
                }
                if (x.SysRef != null) body += "<p><b>SysRef: </b>" + HttpUtility.HtmlEncode(x.SysRef) + "</p>";
                // The subject includes the action word. For example, an edit for client "abc"
                // gives "License Application Updated | ABC LIMS".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailaddress, await GetUserEmail(), "", "", body, "License Application " + actionName + " | " + clientkey.ToUpper() + " LIMS");
            }
        }
        #endregion
    }
}
