/*
 * Sends email and SMS notices after hospital visit records, their attachments and attachment types
 * are posted, and passes the customer key to CommonBusinessLogic.ValidateCustomer after hotel
 * expense and hotel stay posts. Each full notifier first looks up email and SMS targets for the
 * record's table and ID. It builds an HTML body only when an email target comes back, and it sends
 * the SMS separately whenever an SMS target comes back. An attachment post sends no email of its
 * own and instead reruns the notifier for its parent visit.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body is built by appending lines ending in "&lt;br /&gt;". Free text is
        /// HTML-encoded, while the entry ID, dates and the bill number are appended as they are.
        /// editableFormView and notifyUser are not read here.
        /// </summary>
        public static async Task NotifyAfterPost(HospitalVisits p, MyCode.Utils.CrudAction crudAction, string editableFormView, bool notifyUser)
        {
            var strClientName = MyCode.Utils.GetClientName();

            //Send notification to Email/SMS Address
            var strEmailAddress = "";
            var strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, strEmailAddress, strSmsAddress);

            if (strEmailAddress != "")
            {
                var strBody = "Ref ID: " + p.EntryID + "<br />";

                // At most one of these three lines matches. Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy. Any other action adds no "By" line.
                if (crudAction == MyCode.Utils.CrudAction.Create) strBody = strBody + "Created By: " + HttpUtility.HtmlEncode(p.CreatedBy) + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) strBody = strBody + "Edited By: " + HttpUtility.HtmlEncode(p.UpdatedBy) + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) strBody = strBody + "Deleted By: " + HttpUtility.HtmlEncode(p.UpdatedBy) + "<br />";

                strBody = strBody + "Hospital / Clinic: " + HttpUtility.HtmlEncode(p.HospitalFK) + "<br />";

                strBody = strBody + "Patient Selected: " + HttpUtility.HtmlEncode(p.PatientFK) + "<br />";

                strBody = strBody + "Primary Doctor: " + HttpUtility.HtmlEncode(p.PrimaryDoctorFK) + "<br />";

                strBody = strBody + "Date Of Visit: " + p.DateOfVisit.ToString("dd-MMM-yyyy") + "<br />";

                // Optional dates and the bill key are added only when they have a value, so
                // missing fields leave no empty label.
                if (p.DateAdmitted.HasValue) { strBody = strBody + "Date Admitted: " + p.DateAdmitted.Value.ToString("dd-MMM-yyyy") + "<br />"; }

                if (p.DateDischarged.HasValue) { strBody = strBody + "Date Discharged: " + p.DateDischarged.Value.ToString("dd-MMM-yyyy") + "<br />"; }

                if (p.BillDetailsFK.HasValue) { strBody = strBody + "Bill Details: " + p.BillDetailsFK.Value + "<br />"; }

                if (p.Notes != null) strBody = strBody + "Notes: " + HttpUtility.HtmlEncode(p.Notes) + "<br />";

                if (p.SysRef != null) strBody = strBody + "SysRef: " + HttpUtility.HtmlEncode(p.SysRef) + "<br />";

                // This query only tests whether any attachment rows exist. Its result is
                // discarded, and the rows are fetched again below for the listing.
                var colHospitalVisitsAttachments = await p.HospitalVisitsAttachmentHospitalVisitsFKs();
                if (colHospitalVisitsAttachments.Any())
                {
                    colHospitalVisitsAttachments = null;

                    // Files are expected under ~/Attachments/<client>/<EntryID>. If that folder is
                    // missing, no list is added even when attachment rows exist.
                    var strServerFolderPath = HttpContext.Current.Server.MapPath(@"~/Attachments/" + strClientName + @"/" + p.EntryID);

                    if (Directory.Exists(strServerFolderPath))
                    {
                        strBody = strBody + "<r><br />List of Attachments</br><ol>";

                        var strHomeFilePath = HttpContext.Current.Server.MapPath(@"~/");
                        var strBaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";

                        // ReSharper disable once StringLiteralTypo
                        var strFolderPathForUrl = strServerFolderPath.Replace(strHomeFilePath, strBaseUrl).Replace("\\", "/");

                        var cv = await p.HospitalVisitsAttachmentHospitalVisitsFKs();
                        foreach (var hva in cv)
                        {
                            // Null rows are skipped, and so are rows whose file is not on disk, so
                            // only files that exist are linked.
                            if (hva == null) continue;

                            if (!File.Exists(Path.Combine(strServerFolderPath, hva.Filename)))
                            {
                                continue;
                            }

                            // UrlEncode writes spaces as "+", and these are rewritten to "%20" so
                            // the name works as a path segment. For example, "scan 1.pdf" becomes
                            // "scan%201.pdf".
                            var strReportUrl = strFolderPathForUrl + "/" + HttpUtility.UrlEncode(hva.Filename).Replace("+", "%20");

                            strBody = strBody + " <li> <a href='" + HttpUtility.HtmlAttributeEncode(strReportUrl) + "'>" + HttpUtility.HtmlEncode(strReportUrl) + "</a></li> ";
                        }
                    }
                }

                //Bcc email to current user
                var strBccEmail = strEmailAddress;
                // SendMail gets the looked-up address as its first argument and the current user's
                // email as its second.
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(strBccEmail, strUserEmail, "", "", strBody, "NOTIFICATION FROM " + strClientName.ToUpper() + ".ERP - Hospital Visits", true);
            }

            // The SMS goes out whether or not an email was sent. Its fixed text does not change
            // with the action.
            if (strSmsAddress != "")
            {
                //Send SMS address
                await MyCode.Utils.SendSMS(strSmsAddress, ("New Hospital Visits - " + strClientName + ".ERP"));
            }
        }

        public static async Task NotifyAfterPost(HospitalVisitsAttachment p, MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// An email target for the attachment row does not produce an attachment email. It only
        /// triggers the parent visit notifier, and only when the attachment links to a visit
        /// through a key above zero.
        /// </summary>
        public static async Task NotifyAfterPost(HospitalVisitsAttachment p, MyCode.Utils.CrudAction crudAction, string editableFormView, bool notifyUser)
        {
            var strClientName = MyCode.Utils.GetClientName();

            //Send notification to Email/SMS Address
            var strEmailAddress = "";
            var strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, strEmailAddress, strSmsAddress);

            if (strEmailAddress != "")
            {
                if (p.HospitalVisitsFK > 0)
                {
                    // The nested call repeats the address lookup with the visit's table and ID.
                    // Its email and SMS therefore go to the visit's targets, and this method may
                    // then send a second SMS below.
                    await BusinessLogic.NotifyAfterPost(p.HospitalVisitsHospitalVisitsFK, crudAction, editableFormView, notifyUser);
                }
            }

            if (strSmsAddress != "")
            {
                //Send SMS address
                await MyCode.Utils.SendSMS(strSmsAddress, ("New Hospital Visits - Attachments - " + strClientName + ".ERP"));
            }
        }

        public static async Task NotifyAfterPost(HospitalVisitsAttachmentType p, MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS steps as the visit notifier, but the body holds
        /// only the author line, the type name and the IsRequired flag.
        /// </summary>
        public static async Task NotifyAfterPost(HospitalVisitsAttachmentType p, MyCode.Utils.CrudAction crudAction, string editableFormView, bool notifyUser)
        {
            var strClientName = MyCode.Utils.GetClientName();

            //Send notification to Email/SMS Address
            var strEmailAddress = "";
            var strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, strEmailAddress, strSmsAddress);

            if (strEmailAddress != "")
            {
                var strBody = "Ref ID: " + p.EntryID + "<br />";

                if (crudAction == MyCode.Utils.CrudAction.Create) strBody = strBody + "Created By: " + HttpUtility.HtmlEncode(p.CreatedBy) + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) strBody = strBody + "Edited By: " + HttpUtility.HtmlEncode(p.UpdatedBy) + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) strBody = strBody + "Deleted By: " + HttpUtility.HtmlEncode(p.UpdatedBy) + "<br />";

                strBody = strBody + "Attachment Type Name: " + HttpUtility.HtmlEncode(p.HospitalVisitsAttachmentTypeName) + "<br />";

                // The bool is appended through its default string form, so it shows as True or
                // False.
                strBody = strBody + "Is Required: " + p.IsRequired + "<br />";

                //Bcc email to current user
                var strBccEmail = strEmailAddress;
                var strUserEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(strBccEmail, strUserEmail, "", "", strBody, "NOTIFICATION FROM " + strClientName.ToUpper() + ".ERP - Hospital Visits - Attachment - Type", true);
            }

            if (strSmsAddress != "")
            {
                //Send SMS address
                await MyCode.Utils.SendSMS(strSmsAddress, ("New Hospital Visits - Attachment - Type - " + strClientName + ".ERP"));
            }
        }

        /// <summary>
        /// crudAction is not read. Every action on a hotel expense leads only to a check of its
        /// CustomerSupplierFK.
        /// </summary>
        public static async Task NotifyAfterPost(HotelExpense p, MyCode.Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(p.CustomerSupplierFK);
        }

        /// <summary>
        /// The NoncorporateGuest value is the one passed as the customer to validate.
        /// </summary>
        public static async Task NotifyAfterPost(HotelStays p, MyCode.Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(p.NoncorporateGuest);
        }
    }
}
