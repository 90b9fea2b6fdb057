/*
 * Sends alert messages when a Donation or DonationRequest record is created, edited or deleted.
 * Each method first calls GetEmailSmsAddress with the record's table name and entry id to get an
 * email address and an SMS number, and an empty value turns that channel off. For email, it builds
 * a body string one field at a time and sends it with Utils.SendMail, using the current user's
 * address from CommonBusinessLogic.GetUserEmail as the sender. The request alert also adds links
 * to attachment files found on disk in a folder named from the client and the entry id. The SMS
 * text carries only the client name and fixed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.IO;
using System.Web.Mvc;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //ALERT EMAIL

        async static Task SendDonationAlert(Donation donation, CrudAction action)
        {
            // The client name appears in the email subject (uppercased) and in the SMS text, and
            // for requests it also forms part of the attachment folder path.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            // Both values start empty and are replaced by GetEmailSmsAddress, so an empty value
            // after that call means the channel is skipped.
            string smsNumber = "";
            (emailAddress, smsNumber) = await GetEmailSmsAddress(donation._TableName, donation.EntryID, emailAddress, smsNumber);
            // Email and SMS are checked separately, so a record can send both, one or neither.
            if (emailAddress != "")
            {
                string body = null;
                string toAddress = null;
                string fromAddress = null;
                body = global::A.OTWB.B(2997032);
                // Each field becomes one piece: a leading label value, the field's value, and the
                // same closing value that ends every other piece.
                body = body + global::A.OTWB.B(2951020) + Convert.ToString(donation.EntryID) + global::A.OTWB.B(1490130);
                // The action picks at most one audit line, so a Create shows CreatedBy and an Edit
                // or Delete shows UpdatedBy. An action outside these three adds no audit line.
                if (action == CrudAction.Create) body = body + global::A.OTWB.B(2951041) + Convert.ToString(donation.CreatedBy) + global::A.OTWB.B(1490130);
                if (action == CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + Convert.ToString(donation.UpdatedBy) + global::A.OTWB.B(1490130);
                if (action == CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + Convert.ToString(donation.UpdatedBy) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997162) + Convert.ToString(donation.DonorFK) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997177) + Convert.ToString(donation.DonationRequestFK) + global::A.OTWB.B(1490130);
                // The decimal amount is formatted with a format string before it is joined, and
                // the count and the other numeric fields use the same one.
                body = body + global::A.OTWB.B(2997214) + Convert.ToString(donation.AmountDonated.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                // Nullable fields add a line only when they hold a value, so the number of lines
                // in the body changes from record to record.
                if (donation.DonationCount != null) body = body + global::A.OTWB.B(2997247) + Convert.ToString(donation.DonationCount.Value.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                if (donation.DateDonated != null) body = body + global::A.OTWB.B(2997280) + Convert.ToString(donation.DateDonated.Value.ToString(global::A.OTWB.B(2954571))) + global::A.OTWB.B(1490130);
                // Free-text values such as notes, SysRef and the frequency name are HTML-encoded
                // before they are joined, so their content cannot add markup to the body. Ids,
                // numbers and booleans are joined as they are.
                if (donation.DonorNotes != null) body = body + global::A.OTWB.B(2997309) + HttpUtility.HtmlEncode(donation.DonorNotes) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997336) + Convert.ToString(donation.MakeAnonymous) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997369) + Convert.ToString(donation.IsRecurring) + global::A.OTWB.B(1490130);
                // Shows the frequency id and then the linked Frequency record's name, read through
                // the navigation property.
                if (donation.FrequencyFK != null) body = body + global::A.OTWB.B(2956412) + Convert.ToString(donation.FrequencyFK) + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(donation.FrequencyFrequencyFK.FrequencyName) + global::A.OTWB.B(1490130);
                if (donation.SysRef != null) body = body + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(donation.SysRef) + global::A.OTWB.B(1490130);

                toAddress = emailAddress;
                // The sender is the current user's email, not the alert recipient.
                fromAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is a fixed prefix, the uppercased client name and a suffix specific
                // to donations. The cc and bcc arguments are empty and the attachment array is
                // empty.
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(2997394), true, "", new String[] { });
                toAddress = null; fromAddress = null; body = null;
            }
            if (smsNumber != "")
            {
                // The SMS carries no record fields, only the client name between fixed texts.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(2997413) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        async static Task SendDonationRequestAlert(DonationRequest donationRequest, CrudAction action, string extraInfo, bool extraFlag)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await GetEmailSmsAddress(donationRequest._TableName, donationRequest.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = null;
                string toAddress = null;
                string fromAddress = null;
                // The same piece pattern is used as in the donation alert, with a different
                // opening value and a request-specific set of fields.
                body = global::A.OTWB.B(2997793);
                body = body + global::A.OTWB.B(2951020) + Convert.ToString(donationRequest.EntryID) + global::A.OTWB.B(1490130);
                if (action == CrudAction.Create) body = body + global::A.OTWB.B(2951041) + Convert.ToString(donationRequest.CreatedBy) + global::A.OTWB.B(1490130);
                if (action == CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + Convert.ToString(donationRequest.UpdatedBy) + global::A.OTWB.B(1490130);
                if (action == CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + Convert.ToString(donationRequest.UpdatedBy) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997939) + Convert.ToString(donationRequest.RequestedBy) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2997968) + Convert.ToString(donationRequest.DonationPurposeFK) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2998005) + Convert.ToString(donationRequest.TargetAmount.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                if (donationRequest.MinAmountPerDonor != null) body = body + global::A.OTWB.B(2998036) + Convert.ToString(donationRequest.MinAmountPerDonor.Value.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                if (donationRequest.MaxAmountPerDonor != null) body = body + global::A.OTWB.B(2998081) + Convert.ToString(donationRequest.MaxAmountPerDonor.Value.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                if (donationRequest.DonationFrequency != null) body = body + global::A.OTWB.B(2998126) + Convert.ToString(donationRequest.DonationFrequency.Value.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2998167) + Convert.ToString(donationRequest.CanExceedTarget) + global::A.OTWB.B(1490130);
                // StartDate is not nullable, so it always appears, while StopDate appears only
                // when it is set.
                body = body + global::A.OTWB.B(2956435) + Convert.ToString(donationRequest.StartDate.ToString(global::A.OTWB.B(2953735))) + global::A.OTWB.B(1490130);
                if (donationRequest.StopDate != null) body = body + global::A.OTWB.B(2998206) + Convert.ToString(donationRequest.StopDate.Value.ToString(global::A.OTWB.B(2953735))) + global::A.OTWB.B(1490130);
                if (donationRequest.TargetGroupFK != null) body = body + global::A.OTWB.B(2998229) + Convert.ToString(donationRequest.TargetGroupFK.Value.ToString(global::A.OTWB.B(1485974))) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2998258) + Convert.ToString(donationRequest.TrackExpenditure) + global::A.OTWB.B(1490130);
                if (donationRequest.SysRef != null) body = body + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(donationRequest.SysRef) + global::A.OTWB.B(1490130);
                if (donationRequest.CurrencyFK != null) body = body + global::A.OTWB.B(2961605) + Convert.ToString(donationRequest.CurrencyFK) + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(donationRequest.CurrencyCurrencyFK.CurrencyName) + global::A.OTWB.B(1490130);
                // The attachment list is loaded here only to test whether any exist, and it is
                // fetched again for the loop below.
                ICollection<DonationRequestAttachment> attachments = await donationRequest.DonationRequestAttachmentDonationRequestFKs(global::A.OTWB.B(2954852));
                if (attachments.Any()){
                    attachments = null;
                    string folderPath = null;
                    string webRoot = null;
                    string baseUrl = null;
                    string folderUrl = null;
                    string fileUrl = null;
                    // The physical folder is mapped from a virtual path built from a fixed prefix,
                    // the client name and the request's entry id.
                    folderPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2998297) + clientName + global::A.OTWB.B(9524) + Convert.ToString(donationRequest.EntryID));
                    // If the folder is missing, no attachment section is added, even when
                    // attachment records exist.
                    if (Directory.Exists(folderPath)){
                        body = body + global::A.OTWB.B(2954964);
                        webRoot = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The base URL comes from the current request's scheme and authority, so
                        // this code needs HttpContext.Current, which exists only while a web
                        // request is running.
                        baseUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // A folder path that starts with the web root's physical path is turned
                        // into a URL by putting the base URL in place of that prefix and then
                        // swapping one separator for another. If the folder lies outside the web
                        // root, the prefix replacement does not apply.
                        folderUrl = folderPath.Replace(webRoot, baseUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        foreach (var attachment in await donationRequest.DonationRequestAttachmentDonationRequestFKs(global::A.OTWB.B(2954852)))
                        {
                            // Null entries are skipped, and so are records whose file is not in
                            // the folder, so links are written only for files that exist on disk.
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(folderPath, attachment.Filename))) continue;
                            // The filename is URL-encoded, and one further replacement is then
                            // made on the encoded text before it is added to the folder URL.
                            fileUrl = folderUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            // Each link uses the same URL as both its target and its visible text.
                            body = body + global::A.OTWB.B(2955077) + fileUrl + global::A.OTWB.B(2955096) + fileUrl + global::A.OTWB.B(2955101);
                            fileUrl = null;
                        }
                        webRoot = null;
                        baseUrl = null;
                        folderUrl = null;
                    }
                    folderPath = null;
                }

                toAddress = emailAddress;
                fromAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject follows the same layout as the donation alert but ends with a suffix
                // specific to donation requests.
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(2998396), true, "", new String[] { });
                toAddress = null; fromAddress = null; body = null;
            }
            if (smsNumber != "")
            {
                // The SMS uses a request-specific opening text and the same closing text as the
                // donation SMS.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(2998429) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

    }
}
