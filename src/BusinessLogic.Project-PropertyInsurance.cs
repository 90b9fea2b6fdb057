/*
 * Sends change notices after project, project reporting, project staffing and property insurance
 * records are saved. Each method gets an email address and an SMS number from GetEmailSmsAddress
 * for the record's table and EntryID. It then builds a body of labelled values joined with <br/>
 * and mails it from the current user's address through SendMail. A non-empty SMS number also
 * receives a fixed feedback line. Optional fields are printed only when not null, and the action
 * adds a Created By, Updated By or Deleted By line. Only the reporting notice adds attachment
 * links, from files found under the client's PixelMediaAttachment folder, which needs an active
 * web request.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.IO;
using System.Net.Mime;
using System.Data.Entity.Core.Objects;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action picks the audit line: Create prints CreatedBy, Edit prints UpdatedBy, and
        /// Delete prints UpdatedBy again under the Deleted By label. Any other action prints none.
        /// </summary>
        public async Task SendMail4ProjectPostUpdate(Project p, CrudAction act, string custName, bool notify)
        {
            String CustomerName = GetClientName();
            String CustomerEmail = "", CustomerSMS = "";
            (CustomerEmail, CustomerSMS) = await GetEmailSmsAddress(p._TableName, p.EntryID, CustomerEmail, CustomerSMS);
            // The email block runs for any address other than the empty string, independently of
            // the SMS block below.
            if (CustomerEmail != "")
            {
                String bod = "Project";
                // Starts the body with the record key, so EntryID 42 gives 'Project ID: 42'. The
                // trailing empty strings add nothing.
                bod = bod + " ID: " + p.EntryID.ToString() + "";
                if ((act == CrudAction.Create)) bod = bod + "<br/>Created By: " + p.CreatedBy.ToString() + "";
                if ((act == CrudAction.Edit)) bod = bod + "<br/>Updated By: " + p.UpdatedBy.ToString() + "";
                if ((act == CrudAction.Delete)) bod = bod + "<br/>Deleted By: " + p.UpdatedBy.ToString() + "";
                bod = bod + "<br/>Project Name: " + p.ProjectName + "";
                // N0 prints an integer with group separators and no decimals, so a ParentFK of
                // 12345 shows as 12,345 in an en-US style culture.
                if (p.ParentFK != null) bod = bod + "<br/>Parent: " + p.ParentFK.Value.ToString("N0") + "";
                // Dates in this notice use MM/dd/yyyy, month first, with no time part.
                if (p.TargetStartDate != null) bod = bod + "<br/>Target Start Date: " + p.TargetStartDate.Value.ToString("MM/dd/yyyy") + "";
                if (p.TargetCompletionDate != null) bod = bod + "<br/>Target Completion Date: " + p.TargetCompletionDate.Value.ToString("MM/dd/yyyy") + "";
                if (p.ActualStartDate != null) bod = bod + "<br/>Actual Start Date: " + p.ActualStartDate.Value.ToString("MM/dd/yyyy") + "";
                if (p.ActualCompletionDate != null) bod = bod + "<br/>Actual Completion Date: " + p.ActualCompletionDate.Value.ToString("MM/dd/yyyy") + "";
                // TeamLeadFK is always printed. Concatenating a null value yields an empty string,
                // so the label then stands alone.
                bod = bod + "<br/>Team Lead: " + p.TeamLeadFK + "";
                if (p.Notes != null) bod = bod + "<br/>Notes: " + p.Notes + "";
                if (p.SysRef != null) bod = bod + "<br/>Sys Ref: " + p.SysRef + "";
                // The Customer line is guarded by Client, but its text comes from CustomerFullName
                // applied to CustomerClient.
                if (p.Client != null) bod = bod + "<br/>Customer: " + CommonBusinessLogic.CustomerFullName(p.CustomerClient) + "";
                if (p.DepartmentFK != null) bod = bod + "<br/>Department: " + p.DepartmentFK.Value.ToString("N0") + "";
                if (p.BillingFrequencyFK != null) bod = bod + "<br/>Billing Frequency: " + p.BillingFrequencyFK.Value.ToString("N0") + "";
                String todestemail = CustomerEmail;
                String tonameemail = await CommonBusinessLogic.GetUserEmail();
                // The sixth argument is ' - ' plus the client name in upper case, and an empty
                // array is passed for attachments.
                await SendMail(todestemail, tonameemail, "", "", bod, " - " + CustomerName.ToUpper() + "", true, "", new string[] { });
                todestemail = null;
                tonameemail = null;
                bod = null;
            }
            if (CustomerSMS != "")
            {
                // The client name is joined straight after the record type, so client c1 yields
                // 'We Need Your Feedback On Projectc1: '. It is sent whenever the number is
                // non-empty, whether or not the email went out.
                await SendSMS(CustomerSMS, "We Need Your Feedback On Project" + CustomerName + ": ", "", "0900000000", "", "");
            }
        }

        /// <summary>
        /// Follows the project flow for a ProjectReporting row, and adds links to attachment files
        /// that exist on disk.
        /// </summary>
        public async Task SendMail4ActionReportPostUpdate(ProjectReporting p, CrudAction act, string custName, bool notify)
        {
            String CustomerName = GetClientName();
            String CustomerEmail = "", CustomerSMS = "";
            (CustomerEmail, CustomerSMS) = await GetEmailSmsAddress(p._TableName, p.EntryID, CustomerEmail, CustomerSMS);
            if (CustomerEmail != "")
            {
                String bod = "Action Reporting";
                bod = bod + " ID: " + p.EntryID.ToString() + "";
                if ((act == CrudAction.Create)) bod = bod + "<br/>Created By: " + p.CreatedBy.ToString() + "";
                if ((act == CrudAction.Edit)) bod = bod + "<br/>Updated By: " + p.UpdatedBy.ToString() + "";
                if ((act == CrudAction.Delete)) bod = bod + "<br/>Deleted By: " + p.UpdatedBy.ToString() + "";
                // ProjectStaffingFK and ActionTaken are always printed, as raw values.
                bod = bod + "<br/>Project Staffing ID: " + p.ProjectStaffingFK + "";
                if (p.ActionCount != null) bod = bod + "<br/>Action Count: " + p.ActionCount.Value.ToString("N0") + "";
                bod = bod + "<br/>Action Taken: " + p.ActionTaken + "";
                // Timestamps use MM/dd/yyyy HH:mm, a 24-hour clock, so 2:05 pm prints as 14:05
                // after the date.
                if (p.DateActionCompleted != null) bod = bod + "<br/>Date Action Completed: " + p.DateActionCompleted.Value.ToString("MM/dd/yyyy HH:mm") + "";
                if (p.NextActionDate != null) bod = bod + "<br/>Next Action Date: " + p.NextActionDate.Value.ToString("MM/dd/yyyy HH:mm") + "";
                if (p.SysRef != null) bod = bod + "<br/>Sys Ref: " + p.SysRef + "";
                if (p.DocumentationUrl != null) bod = bod + "<br/>Documentation Url: " + p.DocumentationUrl + "";
                if (p.MenuName != null) bod = bod + "<br/>Menu Name: " + p.MenuName + "";
                if (p.ControllerName != null) bod = bod + "<br/>Controller Name: " + p.ControllerName + "";
                if (p.ViewName != null) bod = bod + "<br/>View Name: " + p.ViewName + "";
                if (p.MinutesUsed != null) bod = bod + "<br/>Minutes Used: " + p.MinutesUsed.Value.ToString("N0") + "";
                // The list is requested with the argument GetPixelMediaAttachmentAbsoluteUrlArray.
                // This first result only decides whether to look for files and is dropped at once,
                // and the loop below fetches the list again.
                ICollection<ProjectReportingAttachment> attchmts = await p.ProjectReportingAttachmentProjectReportingFKs("GetPixelMediaAttachmentAbsoluteUrlArray");
                if (attchmts.Any())
                {
                    attchmts = null;
                    // Files are looked for under ~/Files/PixelMediaAttachment/<client
                    // name>/<EntryID>. Without that folder, the body gets no attachment section.
                    string wwwrootFileFolder = HttpContext.Current.Server.MapPath("~/Files/PixelMediaAttachment/" + CustomerName + "/" + p.EntryID);
                    if (Directory.Exists(wwwrootFileFolder))
                    {
                        bod = bod + "<br/>Attachment URL Array:";
                        string SSSS = HttpContext.Current.Server.MapPath("~/Files/");
                        string request = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Files/";
                        string wwwrootFileURL = wwwrootFileFolder.Replace(SSSS, request).Replace(@"\", "/");
                        // Null entries and records whose Filename is not in the folder are
                        // skipped, so links cover only files present on disk.
                        foreach (ProjectReportingAttachment uu in await p.ProjectReportingAttachmentProjectReportingFKs("GetPixelMediaAttachmentAbsoluteUrlArray"))
                            if (uu != null)
                                if (File.Exists(Path.Combine(wwwrootFileFolder, uu.Filename)))
                                {
                                    // UrlEncode turns spaces into '+', which are then rewritten to
                                    // %20, so 'site visit.jpg' becomes 'site%20visit.jpg'. A
                                    // literal plus is already encoded as %2b and is left
                                    // unchanged.
                                    String ddd = wwwrootFileURL + "/" + HttpUtility.UrlEncode(uu.Filename).Replace("+", "%20");
                                    // Links follow the label on the same line, separated by
                                    // spaces, and target='_blank' opens each one in a new tab.
                                    bod = bod + " <a href='" + ddd + "' target='_blank'>" + ddd + "</a>";
                                    ddd = null;
                                }
                        SSSS = null;
                        request = null;
                        wwwrootFileURL = null;
                    }
                    wwwrootFileFolder = null;
                }
                String todestemail = CustomerEmail;
                String tonameemail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(todestemail, tonameemail, "", "", bod, " - " + CustomerName.ToUpper() + "", true, "", new string[] { });
                todestemail = null;
                tonameemail = null;
                bod = null;
            }
            if (CustomerSMS != "")
            {
                await SendSMS(CustomerSMS, "We Need Your Feedback On Action Reporting" + CustomerName + ": ", "", "0900000000", "", "");
            }
        }

        /// <summary>
        /// Reads the project name and the task name through the ProjectProjectFK and
        /// AssignedTaskAssignedTaskFK navigation values. If either is null, the method throws
        /// before anything is sent.
        /// </summary>
        public async Task SendMail4ProjectStaffingPostUpdate(ProjectStaffing p, CrudAction act, string custName, bool notify)
        {
            String CustomerName = GetClientName();
            String CustomerEmail = "", CustomerSMS = "";
            (CustomerEmail, CustomerSMS) = await GetEmailSmsAddress(p._TableName, p.EntryID, CustomerEmail, CustomerSMS);
            if (CustomerEmail != "")
            {
                String bod = "Project Staffing";
                bod = bod + " ID: " + p.EntryID.ToString() + "";
                if ((act == CrudAction.Create)) bod = bod + "<br/>Created By: " + p.CreatedBy.ToString() + "";
                if ((act == CrudAction.Edit)) bod = bod + "<br/>Updated By: " + p.UpdatedBy.ToString() + "";
                if ((act == CrudAction.Delete)) bod = bod + "<br/>Deleted By: " + p.UpdatedBy.ToString() + "";
                
                bod = bod + "<br/>Project Name: " + p.ProjectProjectFK.ProjectName + "";
                // The assignee's name comes from CustomerFullName applied to the
                // NoncorporateAssignedPersonFK navigation value.
                bod = bod + "<br/>Assignee: " + CommonBusinessLogic.CustomerFullName(p.NoncorporateAssignedPersonFK) + "";
                // DateAssigned is always printed, with date and 24-hour time. DateLeft and
                // DateTested show the date only.
                bod = bod + "<br/>Date Assigned: " + p.DateAssigned.ToString("MM/dd/yyyy HH:mm") + "";
                if (p.DateLeft != null) bod = bod + "<br/>Date Left: " + p.DateLeft.Value.ToString("MM/dd/yyyy") + "";
                bod = bod + "<br/>Assigned Task: " + p.AssignedTaskAssignedTaskFK.AssignedTaskName + "";
                if (p.TargetCompletionDate != null) bod = bod + "<br/>Target Completion Date: " + p.TargetCompletionDate.Value.ToString("MM/dd/yyyy HH:mm") + "";
                if (p.ActualCompletionDate != null) bod = bod + "<br/>Actual Completion Date: " + p.ActualCompletionDate.Value.ToString("MM/dd/yyyy HH:mm") + "";
                if (p.SysRef != null) bod = bod + "<br/>Sys Ref: " + p.SysRef + "";
                if (p.DateTested != null) bod = bod + "<br/>Date Tested: " + p.DateTested.Value.ToString("MM/dd/yyyy") + "";
                // The Tested By line is guarded by TestedBy, and its text comes from
                // CustomerFullName on NoncorporateTestedBy.
                if (p.TestedBy != null) bod = bod + "<br/>Tested By: " + CommonBusinessLogic.CustomerFullName(p.NoncorporateTestedBy) + "";
                                
                String todestemail = CustomerEmail;
                String tonameemail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(todestemail, tonameemail, "", "", bod, " - " + CustomerName.ToUpper() + "", true, "", new string[] { });
                todestemail = null;
                tonameemail = null;
                bod = null;
            }
            if (CustomerSMS != "")
            {
                await SendSMS(CustomerSMS, "We Need Your Feedback On Project Staffing" + CustomerName + ": ", "", "0900000000", "", "");
            }
        }

        /// <summary>
        /// Apart from the ID and the audit line, every field is optional and printed only when not
        /// null, in the fixed order below.
        /// </summary>
        public async Task SendMail4PropertyInsurancePostUpdate(PropertyInsurance p, CrudAction act, string custName, bool notify)
        {
            String CustomerName = GetClientName();
            String CustomerEmail = "", CustomerSMS = "";
            (CustomerEmail, CustomerSMS) = await GetEmailSmsAddress(p._TableName, p.EntryID, CustomerEmail, CustomerSMS);
            if (CustomerEmail != "")
            {
                // The ID label is built in one step, so EntryID 7 gives 'Property Insurance ID:
                // 7'.
                String bod = "Property Insurance ID: " + p.EntryID.ToString();
                if ((act == CrudAction.Create)) bod = bod + "<br/>Created By: " + p.CreatedBy.ToString();
                if ((act == CrudAction.Edit)) bod = bod + "<br/>Updated By: " + p.UpdatedBy.ToString();
                if ((act == CrudAction.Delete)) bod = bod + "<br/>Deleted By: " + p.UpdatedBy.ToString();
                if (p.InsuranceFirstNamedInsured != null) bod = bod + "<br/>Insurance First Named Insured: " + p.InsuranceFirstNamedInsured + "";
                if (p.InsuranceAdditionalNamedInsured != null) bod = bod + "<br/>Insurance Additional Named Insured: " + p.InsuranceAdditionalNamedInsured + "";
                if (p.InsuranceCompanyName != null) bod = bod + "<br/>Insurance Company Name: " + p.InsuranceCompanyName + "";
                if (p.InsuranceCompanyPolicyNumber != null) bod = bod + "<br/>Insurance Company Policy Number: " + p.InsuranceCompanyPolicyNumber + "";
                // CurrentDate is shown under the Transaction Date label.
                if (p.CurrentDate != null) bod = bod + "<br/>Transaction Date: " + p.CurrentDate.Value.ToString("MM/dd/yyyy") + "";
                if (p.AgencyCustomerID != null) bod = bod + "<br/>Agency Customer ID: " + p.AgencyCustomerID + "";
                if (p.AgencyName != null) bod = bod + "<br/>Agency Name: " + p.AgencyName + "";
                if (p.AgencyPhone1Number != null) bod = bod + "<br/>(1) Agency Phone: " + p.AgencyPhone1Number + "";
                if (p.AgencyPhone2Number != null) bod = bod + "<br/>(2) Agency Phone: " + p.AgencyPhone2Number + "";
                if (p.AgencyPhone3Number != null) bod = bod + "<br/>(3) Agency Phone: " + p.AgencyPhone3Number + "";
                if (p.FaxNumber != null) bod = bod + "<br/>Agency Fax: " + p.FaxNumber + "";
                if (p.AgencyAddressLine1 != null) bod = bod + "<br/>Agency Address 1rd: " + p.AgencyAddressLine1 + "";
                if (p.AgencyAddressLine2 != null) bod = bod + "<br/>Agency Address 2rd: " + p.AgencyAddressLine2 + "";
                if (p.AgencyAddressLine3 != null) bod = bod + "<br/>Agency Address 3rd: " + p.AgencyAddressLine3 + "";
                if (p.AgencyAddressCity != null) bod = bod + "<br/>Agency Address City: " + p.AgencyAddressCity + "";
                if (p.AgencyAddressState != null) bod = bod + "<br/>Agency Address State: " + p.AgencyAddressState + "";
                if (p.AgencyAddressZipCode != null) bod = bod + "<br/>Agency Address Zip Code: " + p.AgencyAddressZipCode + "";
                if (p.AgencyEmailAddress != null) bod = bod + "<br/>Agency Email Address: " + p.AgencyEmailAddress + "";
                if (p.CarrierCode != null) bod = bod + "<br/>Carrier Code: " + p.CarrierCode + "";
                if (p.CarrierName != null) bod = bod + "<br/>Carrier Name: " + p.CarrierName + "";
                if (p.CarrierAddressLine1 != null) bod = bod + "<br/>Carrier Address 1: " + p.CarrierAddressLine1 + "";
                if (p.CarrierAddressLine2 != null) bod = bod + "<br/>Carrier Address 2: " + p.CarrierAddressLine2 + "";
                if (p.CarrierAddressLine3 != null) bod = bod + "<br/>Carrier Address 3: " + p.CarrierAddressLine3 + "";
                if (p.CarrierAddressCity != null) bod = bod + "<br/>Carrier Address City: " + p.CarrierAddressCity + "";
                if (p.CarrierAddressState != null) bod = bod + "<br/>Carrier Address State: " + p.CarrierAddressState + "";
                if (p.CarrierAddressZipCode != null) bod = bod + "<br/>Carrier Address Zip Code: " + p.CarrierAddressZipCode + "";
                if (p.CarrierAddressCountry != null) bod = bod + "<br/>Carrier Address Country: " + p.CarrierAddressCountry + "";
                if (p.CarrierPhoneNumber != null) bod = bod + "<br/>Carrier Phone Number: " + p.CarrierPhoneNumber + "";
                if (p.CarrierFaxNumber != null) bod = bod + "<br/>Carrier Fax Number: " + p.CarrierFaxNumber + "";
                if (p.CarrierDBAName != null) bod = bod + "<br/>Carrier DBA Name: " + p.CarrierDBAName + "";
                if (p.CarrierEmailAddress != null) bod = bod + "<br/>Carrier Email Address: " + p.CarrierEmailAddress + "";
                // Modified is appended through its own string conversion, with no format applied.
                if (p.Modified != null) bod = bod + "<br/>Modified: " + p.Modified + "";
                if (p.ModifiedDate != null) bod = bod + "<br/>Modified Date: " + p.ModifiedDate.Value.ToString("MM/dd/yyyy") + "";
                if (p.ModifiedBy != null) bod = bod + "<br/>Modified By: " + p.ModifiedBy + "";
                if (p.Problem != null) bod = bod + "<br/>Problem: " + p.Problem + "";
                // NumberOfProblems uses N0, so 1500 prints as 1,500 in an en-US style culture.
                if (p.NumberOfProblems != null) bod = bod + "<br/>Number of Problems: " + p.NumberOfProblems.Value.ToString("N0") + "";
                if (p.SysRef != null) bod = bod + "<br/>Sys Ref: " + p.SysRef + "";
                if (p.CampaignName != null) bod = bod + "<br/>Campaign Name: " + p.CampaignName + "";
                if (p.Rater != null) bod = bod + "<br/>Rater: " + p.Rater + "";
                if (p.NamedInsuredAttorneyAddressLine1 != null) bod = bod + "<br/>Named Insured Attorney Address 1: " + p.NamedInsuredAttorneyAddressLine1 + "";
                if (p.NamedInsuredAttorneyAddressLine2 != null) bod = bod + "<br/>Named Insured Attorney Address 2: " + p.NamedInsuredAttorneyAddressLine2 + "";
                if (p.NamedInsuredAttorneyAddressLine3 != null) bod = bod + "<br/>Named Insured Attorney Address 3: " + p.NamedInsuredAttorneyAddressLine3 + "";
                if (p.NamedInsuredAttorneyAddressCity != null) bod = bod + "<br/>Named Insured Attorney Address City: " + p.NamedInsuredAttorneyAddressCity + "";
                if (p.NamedInsuredAttorneyAddressState != null) bod = bod + "<br/>Named Insured Attorney Address State: " + p.NamedInsuredAttorneyAddressState + "";
                if (p.NamedInsuredAttorneyAddressZipCode != null) bod = bod + "<br/>Named Insured Attorney Address Zip Code: " + p.NamedInsuredAttorneyAddressZipCode + "";
                if (p.NamedInsuredAttorneyAddressCountry != null) bod = bod + "<br/>Named Insured Attorney Address Country: " + p.NamedInsuredAttorneyAddressCountry + "";
                if (p.NamedInsuredAttorneyPhoneNumber != null) bod = bod + "<br/>Named Insured Attorney Phone Number: " + p.NamedInsuredAttorneyPhoneNumber + "";
                if (p.NamedInsuredAttorneyEmailAddress != null) bod = bod + "<br/>Named Insured Attorney Email Address: " + p.NamedInsuredAttorneyEmailAddress + "";
                String todestemail = CustomerEmail;
                String tonameemail = await CommonBusinessLogic.GetUserEmail();
                // Sent to the looked-up address from the current user's address, with the same ' -
                // ' plus upper-case client name argument as the other notices.
                await SendMail(todestemail, tonameemail, "", "", bod, " - " + CustomerName.ToUpper() + "", true, "", new string[] { });
                todestemail = null;
                tonameemail = null;
                bod = null;
            }
            if (CustomerSMS != "")
            {
                // The SMS goes out whenever a number was found, and its text carries only the
                // client name, never record fields.
                await SendSMS(CustomerSMS, "We Need Your Feedback On Property Insurance" + CustomerName + ": ", "", "0900000000", "", "");
            }
        }
    }
}
