/*
 * Sends an e-mail and an SMS alert after a shareholding, shareholders meeting, shares transfer or
 * phone-call record is created, edited or deleted. Each handler asks Utils.GetEmailSmsAddress for
 * the recipients registered against the record's table name and entry id, then handles the two
 * channels independently. For e-mail it builds an HTML body one labelled line at a time, ending
 * each line with <br> and HTML-encoding free-text fields, and sends it from the current user's
 * address. The meeting handler also adds download links for attachment files that exist on disk,
 * and the SMS is a fixed short notice carrying only the client name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Handle Create, Edit And Delete CacShareholder
        /// </summary>
        public async Task HandleSendEmailSmsCacShareholderAsync(
            CacShareholder CacShareholder,
            Utils.CrudAction CrudAction)
        {
            // The client name is used twice: upper-cased in the e-mail subject and as given in the
            // SMS text.
            string ClientName = Utils.GetClientName();

            // Both lists start empty and come back from the lookup as a tuple; a channel whose
            // list is still empty is skipped, so a record with no registered recipients sends
            // nothing.
            string Emails = "", SmsPhones = "";
            (Emails, SmsPhones) = await Utils.GetEmailSmsAddress(CacShareholder._TableName, CacShareholder.EntryID, Emails, SmsPhones);

            // E-mail and SMS are decided separately, so either can go out without the other.
            if (Emails != "")
            {
                string MsgBody = "Shareholding Alert<br>";
                MsgBody += $"Reference: {CacShareholder.EntryID}<br>";

                // At most one of these three lines matches; Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy, and any other action adds no author line.
                if (CrudAction == Utils.CrudAction.Create) MsgBody += $"Created By: {HttpUtility.HtmlEncode(CacShareholder.CreatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += $"Edited By: {HttpUtility.HtmlEncode(CacShareholder.UpdatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += $"Deleted By: {HttpUtility.HtmlEncode(CacShareholder.UpdatedBy)}<br>";

                // Foreign keys and quantities are written as their stored values without encoding;
                // only string fields go through HtmlEncode.
                MsgBody += $"Company: {CacShareholder.CacCompanyFK}<br>";
                MsgBody += $"Shareholder: {CacShareholder.ShareholderFK}<br>";
                MsgBody += $"Quantity Of Holding: {CacShareholder.QuantityHolding}<br>";
                // Optional fields are appended only when set, so a missing value leaves out the
                // whole labelled line rather than an empty label.
                if (CacShareholder.FilingYear != null) MsgBody += $"Filing Year: {CacShareholder.FilingYear}<br>";
                // FilingDate is formatted without a null check, as two-digit day, two-digit month
                // and four-digit year separated by slashes.
                MsgBody += $"Filing Date: {CacShareholder.FilingDate.ToString("dd/MM/yyyy")}<br>";
                MsgBody += $"Filed By: {HttpUtility.HtmlEncode(CacShareholder.FiledBy)}<br>";
                // The nullable date needs the cast before it can take a format string; the null
                // test above guarantees the cast succeeds.
                if (CacShareholder.DateConfirmed != null) MsgBody += $"Date Confirmed: {((DateTime)CacShareholder.DateConfirmed).ToString("dd/MM/yyyy")}<br>";
                if (CacShareholder.ConfirmedBy != null) MsgBody += $"Confirmed By: {HttpUtility.HtmlEncode(CacShareholder.ConfirmedBy)}<br>";
                if (CacShareholder.BillDetailsFK != null) MsgBody += $"Entry Quote: {CacShareholder.BillDetailsFK}<br>";
                if (CacShareholder.SysRef != null) MsgBody += $"Invoice Ref: {HttpUtility.HtmlEncode(CacShareholder.SysRef)}<br>";

                string EmailBy = Emails;
                // The alert is sent from the e-mail address of the current user, looked up on
                // every call.
                string SendersAccount = await CommonBusinessLogic.GetUserEmail();
                // The subject reads "Valuations - ", the client name in capitals, then " Alert";
                // for a client named acme it becomes "Valuations - ACME Alert".
                await Utils.SendMail(EmailBy, SendersAccount, "", "", MsgBody, "Valuations - " + ClientName.ToUpper() + $" Alert", true, "");

                EmailBy = null;
                SendersAccount = null;
                MsgBody = null;
            }

            if (SmsPhones != "")
            {
                // The SMS gives no record details, only the client name inside a fixed text, so it
                // works as a prompt to check e-mail or the system.
                await Utils.SendSMS(SmsPhones, "eTown: " + ClientName + $"  e-Alert", "", nameof(eMessageType.Normal));
            }
        }

        /// <summary>
        /// Handle Create, Edit And Delete CacShareholdersMeeting
        /// </summary>
        public async Task HandleSendEmailSmsCacShareholdersMeetingAsync(
            CacShareholdersMeeting CacShareholdersMeeting,
            Utils.CrudAction CrudAction,
            string Source,
            bool IsEmailNotification
            )
        {
            string ClientName = Utils.GetClientName();

            string Emails = "", SmsPhones = "";
            (Emails, SmsPhones) = await Utils.GetEmailSmsAddress(CacShareholdersMeeting._TableName, CacShareholdersMeeting.EntryID, Emails, SmsPhones);

            if (Emails != "")
            {
                string MsgBody = "Shareholders Meeting Alert<br>";
                MsgBody += $"Reference: {CacShareholdersMeeting.EntryID}<br>";

                if (CrudAction == Utils.CrudAction.Create) MsgBody += $"Created By: {HttpUtility.HtmlEncode(CacShareholdersMeeting.CreatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += $"Edited By: {HttpUtility.HtmlEncode(CacShareholdersMeeting.UpdatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += $"Deleted By: {HttpUtility.HtmlEncode(CacShareholdersMeeting.UpdatedBy)}<br>";

                MsgBody += $"Company: {CacShareholdersMeeting.CacCompanyFK}<br>";
                if (CacShareholdersMeeting.CacMeetingTypeFK != null) MsgBody += $"Meeting Type: {CacShareholdersMeeting.CacMeetingTypeFK}<br>";
                // The null-conditional call turns a missing meeting date into an empty value, so
                // the "Meeting Date:" label is still printed; the format adds 24-hour hours and
                // minutes.
                MsgBody += $"Meeting Date: {CacShareholdersMeeting.MeetingDate?.ToString("dd/MM/yyyy HH:mm")}<br>";
                if (CacShareholdersMeeting.MeetingVenue != null) MsgBody += $"Venue: {HttpUtility.HtmlEncode(CacShareholdersMeeting.MeetingVenue)}<br>";
                if (CacShareholdersMeeting.NextMeetingDate != null) MsgBody += $"Next Meeting Date: {((DateTime)CacShareholdersMeeting.NextMeetingDate).ToString("dd/MM/yyyy HH:mm")}<br>";
                // As with the meeting date, a missing filing date leaves the label followed by
                // nothing.
                MsgBody += $"Filing Date: {CacShareholdersMeeting.FilingDate?.ToString("dd/MM/yyyy")}<br>";
                MsgBody += $"Filed By: {HttpUtility.HtmlEncode(CacShareholdersMeeting.FiledBy)}<br>";
                if (CacShareholdersMeeting.DateConfirmed != null) MsgBody += $"Date Confirmed: {((DateTime)CacShareholdersMeeting.DateConfirmed).ToString("dd/MM/yyyy")}<br>";
                if (CacShareholdersMeeting.ConfirmedBy != null) MsgBody += $"Confirmed By: {HttpUtility.HtmlEncode(CacShareholdersMeeting.ConfirmedBy)}<br>";
                if (CacShareholdersMeeting.BillDetailsFK != null) MsgBody += $"Entry Quote: {CacShareholdersMeeting.BillDetailsFK}<br>";
                if (CacShareholdersMeeting.SysRef != null) MsgBody += $"Invoice Ref: {HttpUtility.HtmlEncode(CacShareholdersMeeting.SysRef)}<br>";

                // This first load only decides whether an attachment section is attempted at all;
                // the list is discarded straight away.
                ICollection<Models.CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachments = await CacShareholdersMeeting.CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs("AttachmentFilename");
                if (CacShareholdersMeetingAttachments.Any())
                {
                    CacShareholdersMeetingAttachments = null;

                    // Attachments are stored per client and per meeting entry id under the
                    // CompanyRegistry upload area, mapped to a physical path on the server.
                    string uploadPath = System.Web.HttpContext.Current.Server.MapPath("~/Areas/CompanyRegistry/UploadFiles/CacShareholdersMeetingAttachments/" + ClientName + "/" + CacShareholdersMeeting.EntryID);
                    // If the record's folder does not exist, no "Attachments:" heading or links
                    // are added, even when attachment rows exist.
                    if (Directory.Exists(uploadPath))
                    {
                        //Add files for download
                        MsgBody += "\r\nAttachments:";

                        // The physical root of the upload area; it must match the start of
                        // uploadPath for the replacement below to turn that path into a URL.
                        String MapPathUploadPath = System.Web.HttpContext.Current.Server.MapPath("~/Areas/CompanyRegistry/UploadFiles");
                        // Scheme and authority come from the current request, so links point at
                        // whatever host served the request that triggered the alert.
                        String ScheemeBase = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Areas/CompanyRegistry/UploadFiles";
                        // The physical upload root is swapped for the request's scheme, host and
                        // /Areas/CompanyRegistry/UploadFiles,
                        // and backslashes become forward slashes, so the record's folder under
                        // UploadFiles turns into a web path that recipients can open from the
                        // e-mail.
                        String downloadPath = uploadPath.Replace(MapPathUploadPath, ScheemeBase).Replace(@"\", "/");
                        // The attachment rows are loaded again here to build the links, since the
                        // first collection was already released.
                        ICollection<Models.CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachments1 = await CacShareholdersMeeting.CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs("AttachmentFilename");

                        foreach (var CacShareholdersMeetingAttachment in CacShareholdersMeetingAttachments1)
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // every link written points at a file that existed when the mail was
                            // built.
                            if (CacShareholdersMeetingAttachment == null || !File.Exists(Path.Combine(uploadPath, CacShareholdersMeetingAttachment.Filename))) continue;

                            // UrlEncode turns spaces into '+', which is changed to %20 for use in
                            // a URL path, so "board minutes.pdf" becomes "board%20minutes.pdf".
                            String downloadUrl = downloadPath + "/" + HttpUtility.UrlEncode(CacShareholdersMeetingAttachment.Filename).Replace("+", "%20");
                            // The same URL is used as both the link target and its visible text,
                            // and it opens in a new window.
                            MsgBody += $"\r\n<a href='{downloadUrl}' target='_blank'>{downloadUrl}</a>";
                            downloadUrl = null;
                        }

                        MapPathUploadPath = null;
                        ScheemeBase = null;
                        downloadPath = null;
                        CacShareholdersMeetingAttachments1 = null;
                    }
                    uploadPath = null;
                }

                // From here the meeting alert is sent the same way as the others, with any
                // attachment links already added to the body.
                string EmailBy = Emails;
                string SendersAccount = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailBy, SendersAccount, "", "", MsgBody, "Valuations - " + ClientName.ToUpper() + $" Alert", true, "");

                EmailBy = null;
                SendersAccount = null;
                MsgBody = null;
            }

            if (SmsPhones != "")
            {
                await Utils.SendSMS(SmsPhones, "eTown: " + ClientName + $"  e-Alert", "", nameof(eMessageType.Normal));
            }
        }

        /// <summary>
        /// Handle Create, Edit And Delete CacSharesTransfer
        /// </summary>
        public async Task HandleSendEmailSmsCacSharesTransferAsync(
            CacSharesTransfer CacSharesTransfer,
            Utils.CrudAction CrudAction,
            string Source,
            bool IsEmailNotification)
        {
            string ClientName = Utils.GetClientName();

            string Emails = "", SmsPhones = "";
            (Emails, SmsPhones) = await Utils.GetEmailSmsAddress(CacSharesTransfer._TableName, CacSharesTransfer.EntryID, Emails, SmsPhones);

            if (Emails != "")
            {
                // The transfer alert follows the same layout as the shareholding alert, with a
                // title line and then the reference.
                string MsgBody = "Shares Transfer Alert<br>";
                MsgBody += $"Reference: {CacSharesTransfer.EntryID}<br>";

                if (CrudAction == Utils.CrudAction.Create) MsgBody += $"Created By: {HttpUtility.HtmlEncode(CacSharesTransfer.CreatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += $"Edited By: {HttpUtility.HtmlEncode(CacSharesTransfer.UpdatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += $"Deleted By: {HttpUtility.HtmlEncode(CacSharesTransfer.UpdatedBy)}<br>";

                MsgBody += $"Company: {CacSharesTransfer.CacCompanyFK}<br>";
                // Both sides of the transfer are given as their stored shareholder key values,
                // with the seller first and the buyer second.
                MsgBody += $"Divesting Shareholder: {CacSharesTransfer.DivestingShareholderFK}<br>";
                MsgBody += $"Investing Shareholder: {CacSharesTransfer.InvestingShareholderFK}<br>";
                MsgBody += $"Quantity Transferred: {CacSharesTransfer.QuantityTransferred}<br>";
                // Transfer and filing dates are both formatted without null checks, day first.
                MsgBody += $"Transfer Date: {CacSharesTransfer.TransferDate.ToString("dd/MM/yyyy")}<br>";
                MsgBody += $"Filing Date: {CacSharesTransfer.FilingDate.ToString("dd/MM/yyyy")}<br>";
                MsgBody += $"Filed By: {HttpUtility.HtmlEncode(CacSharesTransfer.FiledBy)}<br>";
                if (CacSharesTransfer.DateConfirmed != null) MsgBody += $"Date Confirmed: {((DateTime)CacSharesTransfer.DateConfirmed).ToString("dd/MM/yyyy")}<br>";
                if (CacSharesTransfer.ConfirmedBy != null) MsgBody += $"Confirmed By: {HttpUtility.HtmlEncode(CacSharesTransfer.ConfirmedBy)}<br>";
                if (CacSharesTransfer.BillDetailsFK != null) MsgBody += $"Entry Quote: {CacSharesTransfer.BillDetailsFK}<br>";
                if (CacSharesTransfer.SysRef != null) MsgBody += $"Invoice Ref: {HttpUtility.HtmlEncode(CacSharesTransfer.SysRef)}<br>";

                string EmailBy = Emails;
                string SendersAccount = await CommonBusinessLogic.GetUserEmail();
                // Same subject, sender and send call as the other handlers.
                await Utils.SendMail(EmailBy, SendersAccount, "", "", MsgBody, "Valuations - " + ClientName.ToUpper() + $" Alert", true, "");

                EmailBy = null;
                SendersAccount = null;
                MsgBody = null;
            }

            if (SmsPhones != "")
            {
                // Same fixed SMS text as the other record types, so recipients cannot tell from
                // the SMS which kind of record changed.
                await Utils.SendSMS(SmsPhones, "eTown: " + ClientName + $"  e-Alert", "", nameof(eMessageType.Normal));
            }
        }

        /// <summary>
        /// Handle Create, Edit And Delete PhoneLog.Call
        /// </summary>
        public async Task HandleSendEmailSmsPhoneLogCallAsync(
            PhoneLogCall PhoneLogCall,
            Utils.CrudAction CrudAction,
            string Source,
            bool IsEmailNotification
        )
        {
            string ClientName = Utils.GetClientName();

            string Emails = "", SmsPhones = "";
            (Emails, SmsPhones) = await Utils.GetEmailSmsAddress(PhoneLogCall._TableName, PhoneLogCall.EntryID, Emails, SmsPhones);

            if (Emails != "")
            {
                // Unlike the other three alerts, this body opens with the client name rather than
                // a title line.
                string MsgBody = $"ClientName: {ClientName}<br>";
                MsgBody += $"Reference: {PhoneLogCall.EntryID}<br>";

                if (CrudAction == Utils.CrudAction.Create) MsgBody += $"Created By: {HttpUtility.HtmlEncode(PhoneLogCall.CreatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += $"Edited By: {HttpUtility.HtmlEncode(PhoneLogCall.UpdatedBy)}<br>";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += $"Deleted By: {HttpUtility.HtmlEncode(PhoneLogCall.UpdatedBy)}<br>";

                // Every call detail is optional here, so a sparsely filled call record can produce
                // a body with only the client, reference and author lines.
                if (PhoneLogCall.CallDate != null) MsgBody += $"Date: {((DateTime)PhoneLogCall.CallDate).ToString("dd/MM/yyyy")}<br>";
                // The mobile number is HTML-encoded because it is stored as free text.
                if (PhoneLogCall.MobileNo != null) MsgBody += $"Mobile Number: {HttpUtility.HtmlEncode(PhoneLogCall.MobileNo)}<br>";
                if (PhoneLogCall.FromName != null) MsgBody += $"Name: {HttpUtility.HtmlEncode(PhoneLogCall.FromName)}<br>";
                // The caller's message is HTML-encoded so that text typed into the log is shown as
                // text and is not read as markup in the HTML body.
                if (PhoneLogCall.Message != null) MsgBody += $"Message: {HttpUtility.HtmlEncode(PhoneLogCall.Message)}<br>";
                // Lead and account links are written as their key values, not as names.
                if (PhoneLogCall.RelatedLeadFK != null) MsgBody += $"Lead Reference: {PhoneLogCall.RelatedLeadFK}<br>";
                if (PhoneLogCall.RelatedAccountFK != null) MsgBody += $"A/C Reference: {PhoneLogCall.RelatedAccountFK}<br>";
                if (PhoneLogCall.SysRef != null) MsgBody += $"Invoice Ref: {HttpUtility.HtmlEncode(PhoneLogCall.SysRef)}<br>";

                string EmailBy = Emails;
                string SendersAccount = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailBy, SendersAccount, "", "", MsgBody, "Valuations - " + ClientName.ToUpper() + $" Alert", true, "");

                EmailBy = null;
                SendersAccount = null;
                MsgBody = null;
            }

            if (SmsPhones != "")
            {
                // The SMS for a phone-call record uses the same fixed wording as the other three
                // handlers.
                await Utils.SendSMS(SmsPhones, "eTown: " + ClientName + $"  e-Alert", "", nameof(eMessageType.Normal));
            }
        }
    }
}
