/*
 * Sends a notification after a record of one of four kinds is saved: an HTML email summarising the
 * record, an SMS, both or neither. Each method follows the same path. It reads the client name,
 * asks Utils.GetEmailSmsAddress for an email address and phone number keyed by the record's table
 * name and EntryID, and builds an HTML table one row at a time. It then calls Utils.SendMail with
 * the looked-up address and the current user's email, and finally sends an SMS if a phone number
 * came back. The email and SMS steps are independent of each other, and the building alert also
 * appends links to attachment files found on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region LoanRepaymentSchedule
        /// <summary>
        /// Builds and sends the repayment-schedule alert. CrudActionI only decides which "by" row
        /// appears: Create shows CreatedBy, Edit and Delete both show UpdatedBy, and any other
        /// action value adds no such row.
        /// </summary>
        public async Task LoanRepaymentScheduleEmailWebAlert(LoanRepaymentSchedule LoanRepaymentScheduleI, Utils.CrudAction CrudActionI)
        {
            // The client name is used in the email subject, the SMS text and, in the building
            // alert, the attachment folder path.
            string ClientNameTo = Utils.GetClientName();
            // Both start empty and are also passed into the lookup. Whatever comes back decides
            // each channel, and an empty string means that channel is skipped.
            String EmailAddress = "";
            String PhoneNumber = "";
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(LoanRepaymentScheduleI._TableName, LoanRepaymentScheduleI.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                String Body = "Dear User,<br/><br/>" +
                     "<table style=\"font-family:inherit; white-space:nowrap;\">" +
                     "<tr><td>Loan Repayment Schedule</td></tr>";
                // Free-text fields such as CreatedBy, Notes and SysRef go through HtmlEncode
                // before insertion, so any markup typed into them shows as text in the email.
                Body = Body + "<tr><td>EntryID:</td><td>" + LoanRepaymentScheduleI.EntryID + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Create) Body = Body + "<tr><td>Created by:</td><td>" + HttpUtility.HtmlEncode(LoanRepaymentScheduleI.CreatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Edit) Body = Body + "<tr><td>Updated by:</td><td>" + HttpUtility.HtmlEncode(LoanRepaymentScheduleI.UpdatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Delete) Body = Body + "<tr><td>Deleted by:</td><td>" + HttpUtility.HtmlEncode(LoanRepaymentScheduleI.UpdatedBy) + "</td></tr>";

                Body = Body + "<tr><td>LoanFK:</td><td>" + LoanRepaymentScheduleI.LoanFK + "</td></tr>";
                // "dd-MMM-yyyy" gives a two-digit day, the month abbreviation from the current
                // culture and a four-digit year, joined by hyphens.
                Body = Body + "<tr><td>DateDue:</td><td>" + LoanRepaymentScheduleI.DateDue.ToString("dd-MMM-yyyy") + "</td></tr>";
                // "#,##0.00" groups thousands and always shows two decimals, so 1234567.5 prints
                // as 1,234,567.50 and 0.456 as 0.46, using the current culture's separators.
                Body = Body + "<tr><td>PrincipalAmountDue:</td><td>" + LoanRepaymentScheduleI.PrincipalAmountDue.ToString("#,##0.00") + "</td></tr>";
                // Nullable amounts get a row only when they hold a value. PrincipalAmountDue and
                // PrincipalAmountRepaid are read without .Value, so their rows are always written.
                if (LoanRepaymentScheduleI.InterestAmountDue != null) Body = Body + "<tr><td>InterestAmountDue:</td><td>" + LoanRepaymentScheduleI.InterestAmountDue.Value.ToString("#,##0.00") + "</td></tr>";
                Body = Body + "<tr><td>PrincipalAmountRepaid:</td><td>" + LoanRepaymentScheduleI.PrincipalAmountRepaid.ToString("#,##0.00") + "</td></tr>";
                if (LoanRepaymentScheduleI.InterestAmountRepaid != null) Body = Body + "<tr><td>InterestAmountRepaid:</td><td>" + LoanRepaymentScheduleI.InterestAmountRepaid.Value.ToString("#,##0.00") + "</td></tr>";
                if (LoanRepaymentScheduleI.RunningBalance != null) Body = Body + "<tr><td>RunningBalance:</td><td>" + LoanRepaymentScheduleI.RunningBalance.Value.ToString("#,##0.00") + "</td></tr>";
                // The key gets the same money format as the amounts, so a value of 12 prints as
                // 12.00.
                if (LoanRepaymentScheduleI.PostingChartFK != null) Body = Body + "<tr><td>PostingChartFK:</td><td>" + LoanRepaymentScheduleI.PostingChartFK.Value.ToString("#,##0.00") + "</td></tr>";

                // Notes is written even when null. HtmlEncode of a null string returns null, and
                // concatenating null adds nothing, so the cell is left empty.
                Body = Body + "<tr><td>Notes:</td><td>" + HttpUtility.HtmlEncode(LoanRepaymentScheduleI.Notes) + "</td></tr>";

                // The Ref row is skipped only for null; an empty SysRef still produces a row with
                // an empty cell.
                if (LoanRepaymentScheduleI.SysRef != null) Body = Body + "<tr><td>Ref:</td><td>" + HttpUtility.HtmlEncode(LoanRepaymentScheduleI.SysRef) + "</td></tr>";

                String strEmailFromI = EmailAddress;
                // The current user's email from CommonBusinessLogic.GetUserEmail is passed
                // alongside the looked-up address. The subject is the client name upper-cased plus
                // " Alert", so "acme" gives "ACME Alert".
                String strEmailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmailFromI, strEmailTo, "", "", Body, (ClientNameTo.ToUpper() + " Alert"));
            }

            // This check does not depend on the email branch, so an SMS can go out even when no
            // email address was found.
            if (PhoneNumber != "")
            {
                //*** Send SMS
                await Utils.SendSMS(PhoneNumber, " LoanRepaymentSchedule was saved successfully by " + ClientNameTo + ".", "", "24999", "", "");
            }
        }
        #endregion
        #region LucBuilding
        /// <summary>
        /// Builds the building alert with the same flow as the other alerts, plus a list of links
        /// to attachment files that exist on disk.
        /// </summary>
        public async Task LucBuildingEmailWebAlert(LucBuilding LucBuildingI, Utils.CrudAction CrudActionI)
        {
            string ClientNameTo = Utils.GetClientName();
            String EmailAddress = "";
            String PhoneNumber = "";
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(LucBuildingI._TableName, LucBuildingI.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                String Body = "Dear User,<br/><br/>" +
                     "<table style=\"font-family:inherit; white-space:nowrap;\">" +
                     "<tr><td>Building</td></tr>";
                Body = Body + "<tr><td>EntryID:</td><td>" + LucBuildingI.EntryID + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Create) Body = Body + "<tr><td>Created by:</td><td>" + HttpUtility.HtmlEncode(LucBuildingI.CreatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Edit) Body = Body + "<tr><td>Updated by:</td><td>" + HttpUtility.HtmlEncode(LucBuildingI.UpdatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Delete) Body = Body + "<tr><td>Deleted by:</td><td>" + HttpUtility.HtmlEncode(LucBuildingI.UpdatedBy) + "</td></tr>";

                Body = Body + "<tr><td>BilledPropertyFK:</td><td>" + LucBuildingI.BilledPropertyFK + "</td></tr>";
                // The area is concatenated with its default ToString, not the money format, so it
                // shows without thousands grouping.
                Body = Body + "<tr><td>SquareMeterAreaPerFloor:</td><td>" + LucBuildingI.SquareMeterAreaPerFloor + "</td></tr>";
                // FloorCount uses the money format, so three floors print as 3.00.
                if (LucBuildingI.FloorCount != null) Body = Body + "<tr><td>FloorCount:</td><td>" + LucBuildingI.FloorCount.Value.ToString("#,##0.00") + "</td></tr>";
                Body = Body + "<tr><td>OwnerFK:</td><td>" + LucBuildingI.OwnerFK + "</td></tr>";
                if (LucBuildingI.SysRef != null) Body = Body + "<tr><td>Ref:</td><td>" + HttpUtility.HtmlEncode(LucBuildingI.SysRef) + "</td></tr>";

                // The loaded collection only decides whether to look for attachment files at all.
                // The loop below fetches the collection again for iteration.
                ICollection<LucBuildingAttachment> LucBuildingAttachments = await LucBuildingI.LucBuildingAttachmentLucBuildingFKs();
                if (LucBuildingAttachments.Any())
                {
                    LucBuildingAttachments = null;
                    // The attachment folder is the site-relative path "~/<client name>/<EntryID>"
                    // mapped to disk. If that folder does not exist, the email gets no
                    // "Attachments" heading and no links.
                    String AttachmentDirectory = HttpContext.Current.Server.MapPath("~/" + ClientNameTo + "/" + LucBuildingI.EntryID.ToString());
                    if (Directory.Exists(AttachmentDirectory))
                    {
                        Body += "<br />Attachments:<br />";
                        string RootDirectory = HttpContext.Current.Server.MapPath("~/");
                        string AppRootPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string AppDirectory = AttachmentDirectory.Replace(RootDirectory, AppRootPath).Replace(@"\", "/");
                        foreach (LucBuildingAttachment LucBuildingAttachmentI in await LucBuildingI.LucBuildingAttachmentLucBuildingFKs())
                        {
                            // An attachment is linked only if its record is non-null and a file
                            // with its Filename exists in the folder. All other attachments are
                            // passed over without any message.
                            if (LucBuildingAttachmentI != null && File.Exists(Path.Combine(AttachmentDirectory, LucBuildingAttachmentI.Filename)))
                            {
                                // UrlEncode writes spaces as '+', so replacing '+' with %20 makes
                                // "my plan.pdf" into "my%20plan.pdf". A literal '+' in a file name
                                // was already encoded as %2B, so the replace leaves it alone.
                                string url = AppDirectory + "/" + HttpUtility.UrlEncode(LucBuildingAttachmentI.Filename).Replace("+", "%20");
                                // The same URL is attribute-encoded for the href and HTML-encoded
                                // for the visible link text.
                                Body += "<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">" + HttpUtility.HtmlEncode(url) + "</a><br />";
                            }
                        }
                    }
                }

                String strEmailFromI = EmailAddress;
                String strEmailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmailFromI, strEmailTo, "", "", Body, (ClientNameTo.ToUpper() + " Alert"));
            }

            if (PhoneNumber != "")
            {
                //*** Send SMS
                await Utils.SendSMS(PhoneNumber, " Building was saved successfully by " + ClientNameTo + ".", "", "24999", "", "");
            }
        }
        #endregion
        #region Medical
        /// <summary>
        /// Builds the medical alert. It reads the EmployeeEmployeeFK navigation property directly,
        /// so the employee must be loaded and non-null before this runs, or building the body
        /// throws.
        /// </summary>
        public async Task MedicalEmailWebAlert(Medical MedicalI, Utils.CrudAction CrudActionI)
        {
            string ClientNameTo = Utils.GetClientName();
            String EmailAddress = "";
            String PhoneNumber = "";
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(MedicalI._TableName, MedicalI.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                String Body = "Dear User,<br/><br/>" +
                     "<table style=\"font-family:inherit; white-space:nowrap;\">" +
                     "<tr><td>Medical</td></tr>";
                Body = Body + "<tr><td>EntryID:</td><td>" + MedicalI.EntryID + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Create) Body = Body + "<tr><td>Created by:</td><td>" + HttpUtility.HtmlEncode(MedicalI.CreatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Edit) Body = Body + "<tr><td>Updated by:</td><td>" + HttpUtility.HtmlEncode(MedicalI.UpdatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Delete) Body = Body + "<tr><td>Deleted by:</td><td>" + HttpUtility.HtmlEncode(MedicalI.UpdatedBy) + "</td></tr>";

                // Combines the employee key with the full name. The middle name and its trailing
                // space appear only when the middle name is not null, so "Ann", null, "Lee" gives
                // "Ann Lee" and "Ann", "B", "Lee" gives "Ann B Lee".
                Body = Body + "<tr><td>EmployeeFK:</td><td>" + MedicalI.EmployeeFK + "/" + HttpUtility.HtmlEncode(MedicalI.EmployeeEmployeeFK.FirstName + " " + (MedicalI.EmployeeEmployeeFK.MiddleName != null ? MedicalI.EmployeeEmployeeFK.MiddleName + " " : "") + MedicalI.EmployeeEmployeeFK.LastName) + "</td></tr>";
                Body = Body + "<tr><td>DateRequested:</td><td>" + MedicalI.DateRequested.ToString("dd-MMM-yyyy") + "</td></tr>";
                Body = Body + "<tr><td>Ailment:</td><td>" + HttpUtility.HtmlEncode(MedicalI.Ailment) + "</td></tr>";
                Body = Body + "<tr><td>HospitalFK:</td><td>" + MedicalI.HospitalFK + "</td></tr>";
                // Both note fields are optional and get a row only when not null. Ailment, above,
                // is always written.
                if (MedicalI.HODNotes != null) Body = Body + "<tr><td>HODNotes:</td><td>" + HttpUtility.HtmlEncode(MedicalI.HODNotes) + "</td></tr>";
                if (MedicalI.HRNotes != null) Body = Body + "<tr><td>HRNotes:</td><td>" + HttpUtility.HtmlEncode(MedicalI.HRNotes) + "</td></tr>";
                if (MedicalI.SysRef != null) Body = Body + "<tr><td>Ref:</td><td>" + HttpUtility.HtmlEncode(MedicalI.SysRef) + "</td></tr>";
                // The visit dates are nullable and use the same day-month-year format as
                // DateRequested.
                if (MedicalI.ExpectedVisitDate != null) Body = Body + "<tr><td>ExpectedVisitDate:</td><td>" + MedicalI.ExpectedVisitDate.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (MedicalI.ActualVisitDate != null) Body = Body + "<tr><td>ActualVisitDate:</td><td>" + MedicalI.ActualVisitDate.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                // PatientFK, when present, is printed in the money format, so 42 shows as 42.00.
                if (MedicalI.PatientFK != null) Body = Body + "<tr><td>PatientFK:</td><td>" + MedicalI.PatientFK.Value.ToString("#,##0.00") + "</td></tr>";

                String strEmailFromI = EmailAddress;
                String strEmailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmailFromI, strEmailTo, "", "", Body, (ClientNameTo.ToUpper() + " Alert"));
            }

            if (PhoneNumber != "")
            {
                //*** Send SMS
                await Utils.SendSMS(PhoneNumber, " Medical was saved successfully by " + ClientNameTo + ".", "", "24999", "", "");
            }
        }
        #endregion
        #region MembershipCategory
        /// <summary>
        /// Builds the membership-category alert. Its heading row reads "Members grouping".
        /// </summary>
        public async Task MembershipCategoryEmailWebAlert(MembershipCategory MembershipCategoryI, Utils.CrudAction CrudActionI)
        {
            string ClientNameTo = Utils.GetClientName();
            String EmailAddress = "";
            String PhoneNumber = "";
            (EmailAddress, PhoneNumber) = await Utils.GetEmailSmsAddress(MembershipCategoryI._TableName, MembershipCategoryI.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                String Body = "Dear User,<br/><br/>" +
                     "<table style=\"font-family:inherit; white-space:nowrap;\">" +
                     "<tr><td>Members grouping</td></tr>";
                Body = Body + "<tr><td>EntryID:</td><td>" + MembershipCategoryI.EntryID + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Create) Body = Body + "<tr><td>Created by:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.CreatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Edit) Body = Body + "<tr><td>Updated by:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.UpdatedBy) + "</td></tr>";
                if (CrudActionI == Utils.CrudAction.Delete) Body = Body + "<tr><td>Deleted by:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.UpdatedBy) + "</td></tr>";

                Body = Body + "<tr><td>CategoryName:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.CategoryName) + "</td></tr>";
                // Entries gets a row only when not null. CategoryName and Description are always
                // written, and a null value gives an empty cell.
                if (MembershipCategoryI.Entries != null) Body = Body + "<tr><td>Entries:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.Entries) + "</td></tr>";
                Body = Body + "<tr><td>Description:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.Description) + "</td></tr>";
                if (MembershipCategoryI.SysRef != null) Body = Body + "<tr><td>Ref:</td><td>" + HttpUtility.HtmlEncode(MembershipCategoryI.SysRef) + "</td></tr>";

                String strEmailFromI = EmailAddress;
                String strEmailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmailFromI, strEmailTo, "", "", Body, (ClientNameTo.ToUpper() + " Alert"));
            }

            if (PhoneNumber != "")
            {
                //*** Send SMS
                await Utils.SendSMS(PhoneNumber, " Membership Category was saved successfully by " + ClientNameTo + ".", "", "24999", "", "");
            }
        }
        #endregion
    }
}
