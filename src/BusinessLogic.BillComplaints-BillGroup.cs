/*
 * Builds and sends change notifications for four billing record types: complaints, deliveries,
 * bill detail lines and bill groups. Each method asks Utils.GetEmailSmsAddress for the email and
 * SMS targets tied to the record's table name and EntryID, then handles the two channels
 * separately: a non-empty string triggers that send and an empty one skips it. The email body is
 * an HTML string grown by concatenation, one labelled field per <br>-separated block, and optional
 * fields are added only when they hold a value. The delivery method also turns files found in the
 * record's upload folder into linked thumbnails. The methods share no state with one another.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the complaint notification. CrudAction picks at most one actor line: Create shows
        /// CreatedBy, Edit shows UpdatedBy, and Delete shows UpdatedBy under the DeletedBy label.
        /// Any other action value adds no actor line.
        /// </summary>
        public static async Task SendBillComplaintsNotification(BillComplaints BillComplaints, Utils.CrudAction CrudAction)
        {
            string SiteName = Utils.GetClientName();
            // Both strings start empty, go into the lookup, and are replaced by the tuple it
            // returns. The != "" checks below then decide each channel independently, so email,
            // SMS, both or neither may go out.
            string EmailAddresses = "";
            string SmsTelNos = "";
            (EmailAddresses, SmsTelNos) = await Utils.GetEmailSmsAddress(BillComplaints._TableName, BillComplaints.EntryID, EmailAddresses, SmsTelNos);
            if (EmailAddresses != "")
            {
                string EmailBody = "Bill Complaints";
                EmailBody = EmailBody + " #: " + BillComplaints.EntryID + "<br>";
                if (CrudAction == Utils.CrudAction.Create) EmailBody = EmailBody + "<br>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(BillComplaints.CreatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(BillComplaints.UpdatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br>" + "DeletedBy" + ": " + HttpUtility.HtmlEncode(BillComplaints.UpdatedBy) + "<br>";
                // The "#,##0" format groups thousands with the current culture's separator, so
                // 12345 shows as 12,345 under a comma-grouping culture and 7 stays 7.
                if (BillComplaints.BilledCustomerFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledCustomerFK" + ": " + BillComplaints.BilledCustomerFK.Value.ToString("#,##0") + "<br>";
                if (BillComplaints.BilledPropertyFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledPropertyFK" + ": " + BillComplaints.BilledPropertyFK.Value.ToString("#,##0") + "<br>";
                if (BillComplaints.BilledVehicleFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledVehicleFK" + ": " + BillComplaints.BilledVehicleFK.Value.ToString("#,##0") + "<br>";
                // This field and ComplainantFK are always written, and they go through plain
                // concatenation without the grouped format used for the nullable keys.
                EmailBody = EmailBody + "<br>" + "BillComplaintTypeFK" + ": " + BillComplaints.BillComplaintTypeFK + "<br>";
                // The date shows as a two-digit day, the abbreviated month name and a four-digit
                // year, separated by slashes.
                EmailBody = EmailBody + "<br>" + "ComplaintDate" + ": " + BillComplaints.ComplaintDate.ToString("dd/MMM/yyyy") + "<br>";
                // Free-text fields pass through HtmlEncode because the body is HTML markup, so a
                // "<" typed into a title appears as text instead of opening a tag.
                EmailBody = EmailBody + "<br>" + "ComplaintTitle " + " : " + HttpUtility.HtmlEncode(BillComplaints.ComplaintTitle) + "<br>";
                EmailBody = EmailBody + "<br>" + "ComplaintDetails " + ": " + HttpUtility.HtmlEncode(BillComplaints.ComplaintDetails) + "<br>";
                EmailBody = EmailBody + "<br>" + "ComplainantFK" + ": " + BillComplaints.ComplainantFK + "<br>";
                if (BillComplaints.ResolvedDate.HasValue) EmailBody = EmailBody + "<br>" + "ResolvedDate" + ": " + BillComplaints.ResolvedDate.Value.ToString("dd/MMM/yyyy") + "<br>";
                if (BillComplaints.AssignedToStaffFK.HasValue) EmailBody = EmailBody + "<br>" + "AssignedToStaffFK" + ": " + BillComplaints.AssignedToStaffFK.Value.ToString("#,##0") + "<br>";
                if(BillComplaints.SysRef != null) EmailBody = EmailBody + "<br>" + "SysRef" + ": " + HttpUtility.HtmlEncode(BillComplaints.SysRef) + "<br>";
                // The addresses returned by the lookup go in the first SendMail argument, and the
                // current user's email from CommonBusinessLogic goes in the second.
                string FromEmailAddress = EmailAddresses;
                string ToEmailAddresses = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(FromEmailAddress, ToEmailAddresses, "", "", EmailBody, "Notification - " + SiteName.ToUpper() + " - Bill Complaints", true, "");
            }
            if (SmsTelNos != "")
            {
                // The SMS carries only the site name and a fixed phrase, with none of the record's
                // fields. Its wording is the same whatever CrudAction was passed.
                await Utils.SendSMS(SmsTelNos, "Bill Complaints Notification - " + SiteName + "  " + "record created/updated", "", "233", "", "");
            }
        }
        /// <summary>
        /// Sends the delivery notification. It follows the same flow as the complaint method and
        /// appends an attachment gallery when the record has attachment rows and its upload folder
        /// exists on disk.
        /// </summary>
        public static async Task SendBillDeliveryNotification(BillDelivery BillDelivery, Utils.CrudAction CrudAction)
        {
            string SiteName = Utils.GetClientName();
            string EmailAddresses = "";
            string SmsTelNos = "";
            (EmailAddresses, SmsTelNos) = await Utils.GetEmailSmsAddress(BillDelivery._TableName, BillDelivery.EntryID, EmailAddresses, SmsTelNos);
            if (EmailAddresses != "")
            {
                string EmailBody = "Bill Delivery";
                EmailBody = EmailBody + " #: " + BillDelivery.EntryID + "<br>";
                if (CrudAction == Utils.CrudAction.Create) EmailBody = EmailBody + "<br>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(BillDelivery.CreatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(BillDelivery.UpdatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br>" + "DeletedBy" + ": " + HttpUtility.HtmlEncode(BillDelivery.UpdatedBy) + "<br>";
                EmailBody = EmailBody + "<br>" + "BillHeaderFK " + " : " + BillDelivery.BillHeaderFK + "<br>";
                // The null-conditional call yields null when DateDelivered has no value, so the
                // label is still written with nothing after it.
                EmailBody = EmailBody + "<br>" + "DateDelivered" + ": " + BillDelivery.DateDelivered?.ToString("dd/MMM/yyyy") + "<br>";
                EmailBody = EmailBody + "<br>" + "DeliveredBy" + ": " + HttpUtility.HtmlEncode(BillDelivery.DeliveredBy) + "<br>";
                if (BillDelivery.ReceivedBy.HasValue) EmailBody = EmailBody + "<br>" + "ReceivedBy" + ": " + BillDelivery.ReceivedBy.Value.ToString("#,##0") + "<br>";
                if (BillDelivery.BillDeliveryTypeFK.HasValue) EmailBody = EmailBody + "<br>" + "BillDeliveryTypeFK" + ": " + BillDelivery.BillDeliveryTypeFK.Value.ToString("#,##0") + "<br>";
                if(BillDelivery.Notes != null) EmailBody = EmailBody + "<br>" + "Notes" + ": " + HttpUtility.HtmlEncode(BillDelivery.Notes) + "<br>";
                if(BillDelivery.SysRef != null) EmailBody = EmailBody + "<br>" + "SysRef" + ": " + HttpUtility.HtmlEncode(BillDelivery.SysRef) + "<br>";
                // This first query, called with "EID", only decides whether the gallery is
                // attempted. The collection is set to null and fetched again inside the folder
                // check, and the loop iterates that second result.
                ICollection<BillDeliveryAttachment> BillDeliveryAttachmentBillDeliveryFKs = await BillDelivery.BillDeliveryAttachmentBillDeliveryFKs("EID");
                if (BillDeliveryAttachmentBillDeliveryFKs.Any())
                {
                    BillDeliveryAttachmentBillDeliveryFKs = null;
                    // The folder is Uploads\<site name>\BillDeliveryAttachment\<EntryID> under the
                    // web root, so each delivery has its own folder. If the folder is missing, no
                    // Attachments heading is written even when attachment rows exist.
                    string Path = HttpContext.Current.Server.MapPath(@"\Uploads\" + SiteName + "\\BillDeliveryAttachment\\" + BillDelivery.EntryID);
                    if (Directory.Exists(Path))
                    {
                        EmailBody += "<html> <strong>Attachments</strong><table><tr>";
                        string FindString = HttpContext.Current.Server.MapPath(@"\");
                        string ReplaceString = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string UrlPath = Path.Replace(FindString, ReplaceString).Replace("\\", "/");

                        BillDeliveryAttachmentBillDeliveryFKs = await BillDelivery.BillDeliveryAttachmentBillDeliveryFKs("EID");
                        foreach (BillDeliveryAttachment BillDeliveryAttachment in BillDeliveryAttachmentBillDeliveryFKs)
                        {
                            // A null row, or a row whose file is not in the folder, is skipped
                            // silently, so the gallery lists only files present on disk.
                            if (BillDeliveryAttachment != null && File.Exists(System.IO.Path.Combine(Path, BillDeliveryAttachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then replaced with
                                // %20, so "Q3 report.png" becomes "Q3%20report.png" in the link.
                                string Link = UrlPath + "/" + (HttpUtility.UrlEncode(BillDeliveryAttachment.Filename)).Replace("+", "%20");
                                // The same URL serves as the link target and as the image
                                // source. Each attachment shows as a 100-pixel-wide thumbnail in
                                // one table row.
                                EmailBody = EmailBody + "<td><a target='_blank' href='" + Link + "'>" + "<img src='" + Link + "' width='100' />" + "</a></td>";
                                Link = null;
                            }
                        }
                        BillDeliveryAttachmentBillDeliveryFKs = null; FindString = null; ReplaceString = null; UrlPath = null;
                    }
                    Path = null;
                }

                string FromEmailAddress = EmailAddresses;
                string ToEmailAddresses = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(FromEmailAddress, ToEmailAddresses, "", "", EmailBody, "Notification - " + SiteName.ToUpper() + " - Bill Delivery", true, "");
            }
            if (SmsTelNos != "")
            {
                await Utils.SendSMS(SmsTelNos, "Bill Delivery Notification - " + SiteName + "  " + "record created/updated", "", "233", "", "");
            }
        }
        /// <summary>
        /// Sends the bill line notification. Besides the actor line it always writes BillHeaderFK,
        /// Amount, BillItemFK and Notes, and adds each other field only when it holds a value.
        /// </summary>
        public static async Task SendBillDetailsNotification(BillDetails BillDetails, Utils.CrudAction CrudAction)
        {
            string SiteName = Utils.GetClientName();
            string EmailAddresses = "";
            string SmsTelNos = "";
            (EmailAddresses, SmsTelNos) = await Utils.GetEmailSmsAddress(BillDetails._TableName, BillDetails.EntryID, EmailAddresses, SmsTelNos);
            if (EmailAddresses != "")
            {
                string EmailBody = "Bill Details";
                EmailBody = EmailBody + " #: " + BillDetails.EntryID + "<br>";
                if (CrudAction == Utils.CrudAction.Create) EmailBody = EmailBody + "<br>" + "CreatedBy" + ": " + HttpUtility.HtmlEncode(BillDetails.CreatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br>" + "UpdatedBy" + ": " + HttpUtility.HtmlEncode(BillDetails.UpdatedBy) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br>" + "DeletedBy" + ": " + HttpUtility.HtmlEncode(BillDetails.UpdatedBy) + "<br>";
                EmailBody = EmailBody + "<br>" + "BillHeaderFK " + " : " + BillDetails.BillHeaderFK + "<br>";
                // The format keeps no decimals, so an amount with a fraction is rounded for
                // display: 1234.6 shows as 1,235.
                EmailBody = EmailBody + "<br>" + "Amount" + ": " + BillDetails.Amount.ToString("#,##0") + "<br>";
                // The currency name is read through the CurrencyCurrencyFK navigation, so the
                // related currency record must be reachable whenever CurrencyFK has a value. Plain
                // ToString() leaves the key ungrouped.
                if (BillDetails.CurrencyFK.HasValue) EmailBody = EmailBody + "<br>" + "CurrencyFK" + ": " + BillDetails.CurrencyFK.ToString() + " - " + HttpUtility.HtmlEncode(BillDetails.CurrencyCurrencyFK.CurrencyName) + "<br>";
                if (BillDetails.DueDate.HasValue) EmailBody = EmailBody + "<br>" + "DueDate" + ": " + BillDetails.DueDate.Value.ToString("dd/MMM/yyyy") + "<br>";
                EmailBody = EmailBody + "<br>" + "BillItemFK" + ": " + BillDetails.BillItemFK + "<br>";
                if (BillDetails.BilledPropertyItemFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledPropertyItemFK" + ": " + BillDetails.BilledPropertyItemFK.Value.ToString("#,##0") + "<br>";
                if (BillDetails.BilledVehicleItemFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledVehicleItemFK" + ": " + BillDetails.BilledVehicleItemFK.Value.ToString("#,##0") + "<br>";
                if (BillDetails.BilledCustomerItemFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledCustomerItemFK" + ": " + BillDetails.BilledCustomerItemFK.Value.ToString("#,##0") + "<br>";
                if (BillDetails.BilledStockItemFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledStockItemFK" + ": " + BillDetails.BilledStockItemFK.Value.ToString("#,##0") + "<br>";
                if (BillDetails.BilledItemUnits.HasValue) EmailBody = EmailBody + "<br>" + "BilledItemUnits" + ": " + BillDetails.BilledItemUnits.Value.ToString("#,##0") + "<br>";
                if (BillDetails.SourceFK.HasValue) EmailBody = EmailBody + "<br>" + "SourceFK" + ": " + BillDetails.SourceFK.Value.ToString("#,##0") + "<br>";
                if(BillDetails.WebGUID != null) EmailBody = EmailBody + "<br>" + "WebGUID" + ": " + HttpUtility.HtmlEncode(BillDetails.WebGUID) + "<br>";
                if (BillDetails.PostingChartFK.HasValue) EmailBody = EmailBody + "<br>" + "PostingChartFK" + ": " + BillDetails.PostingChartFK.Value.ToString("#,##0") + "<br>";
                // Unlike SysRef, Notes has no null check, so its label always appears, even when
                // the value is empty.
                EmailBody = EmailBody + "<br>" + "Notes" + ": " + HttpUtility.HtmlEncode(BillDetails.Notes) + "<br>";
                if(BillDetails.SysRef != null) EmailBody = EmailBody + "<br>" + "SysRef" + ": " + HttpUtility.HtmlEncode(BillDetails.SysRef) + "<br>";
                // This key uses plain ToString() instead of the grouped format used by the
                // neighbouring nullable keys.
                if (BillDetails.BilledMeterItemFK.HasValue) EmailBody = EmailBody + "<br>" + "BilledMeterItemFK" + ": " + BillDetails.BilledMeterItemFK.ToString() + "<br>";
                if (BillDetails.ObjectsFK.HasValue) EmailBody = EmailBody + "<br>" + "ObjectsFK" + ": " + BillDetails.ObjectsFK.Value.ToString("#,##0") + "<br>";
                if (BillDetails.BillCount.HasValue) EmailBody = EmailBody + "<br>" + "BillCount" + ": " + BillDetails.BillCount.Value.ToString("#,##0") + "<br>";
                if (BillDetails.Eid.HasValue) EmailBody = EmailBody + "<br>" + "Eid" + ": " + BillDetails.Eid.Value.ToString("#,##0") + "<br>";
                string FromEmailAddress = EmailAddresses;
                string ToEmailAddresses = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(FromEmailAddress, ToEmailAddresses, "", "", EmailBody, "Notification - " + SiteName.ToUpper() + " - Bill Details", true, "");
            }
            if (SmsTelNos != "")
            {
                await Utils.SendSMS(SmsTelNos, "Bill Details Notification - " + SiteName + "  " + "record created/updated", "", "233", "", "");
            }
        }
        /// <summary>
        /// Sends the bill group notification, labelled "Bill Level" in the subject, body and SMS.
        /// The body begins with the subject text and has no actor line.
        /// </summary>
        public static async Task SendBillGroupNotification(BillGroup BillGroup, Utils.CrudAction CrudAction)
        {
            string SiteName = Utils.GetClientName();
            string SmsTelNos = "";
            string EmailAddresses = "";
            (EmailAddresses, SmsTelNos) = await Utils.GetEmailSmsAddress(BillGroup._TableName, BillGroup.EntryID, EmailAddresses, SmsTelNos);
            if (EmailAddresses != "")
            {
                string EmailSubject = "", EmailBody = "";
                EmailSubject = "Bill Level #: " + BillGroup.EntryID;
                EmailBody = EmailSubject;
                EmailBody = EmailBody + "<br>" + "BillLevelCodeFK " + " : " + BillGroup.BillLevelCodeFK + "<br>";
                if(BillGroup.BillGroupName != null) EmailBody = EmailBody + "<br>" + "BillGroupName" + ": " + HttpUtility.HtmlEncode(BillGroup.BillGroupName) + "<br>";
                if(BillGroup.BillGroupDesc != null) EmailBody = EmailBody + "<br>" + "BillGroupDesc" + ": " + HttpUtility.HtmlEncode(BillGroup.BillGroupDesc) + "<br>";
                if (BillGroup.CurrencyFK.HasValue) EmailBody = EmailBody + "<br>" + "CurrencyFK" + ": " + BillGroup.CurrencyFK.ToString() + " - " + HttpUtility.HtmlEncode(BillGroup.CurrencyCurrencyFK.CurrencyName) + "<br>";
                // TotalAmt is always written and rounded to a whole number with thousands
                // grouping, the same way Amount is on bill lines.
                EmailBody = EmailBody + "<br>" + "TotalAmt" + ": " + BillGroup.TotalAmt.ToString("#,##0") + "<br>";
                if(BillGroup.SysRef != null) EmailBody = EmailBody + "<br>" + "SysRef" + ": " + HttpUtility.HtmlEncode(BillGroup.SysRef) + "<br>";
                // Here the site name goes in the first SendMail argument, and the call passes
                // fewer arguments than the other three methods do.
                string FromEmailAddress = SiteName;
                string ToEmailAddresses = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(FromEmailAddress, ToEmailAddresses, "", "", EmailBody, "Bill Level Notification - " + SiteName.ToUpper());
            }
            if (SmsTelNos != "")
            {
                // As with the other types, the SMS holds only the site name and a fixed phrase.
                await Utils.SendSMS(SmsTelNos, "Bill Level Notification - " + SiteName + "  " + "Bill Level created/updated", "", "233", "", "");
            }
        }
    }
}
