/*
 * Builds an HTML mail message from recipient strings, a body, a subject and an in-memory
 * attachment, then passes it to SendGridEmail. The From name is the session client name when an
 * HTTP context exists, and "NoReply" otherwise. Messages with no To or CC address are logged and
 * not sent, and attachments over 10,000,000 bytes become a note in the body.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mime;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        public static async Task SendEmail(string sTo, string sToCc, string sToBcc, string sSender, string sBody, string sSubject, MemoryStream msMemoryStream, string sFileName, int? iRetryCount = 0)
        {
            // Drops the mail silently when the body holds "<WebsiteValue" or the subject, compared
            // case-insensitively, holds "re: <websitevalue".
            if (sBody.Contains("<WebsiteValue") || sSubject.ToLower().Contains("re: <websitevalue".ToLower())) return;
            string _Sender = "NoReply";
            if (HttpContext.Current != null) _Sender = Utils.SingleQuotesNone(Utils.GetSessionValue(Sessions.ClientName, ""));
            MailMessage emMailMessage = new MailMessage();
            emMailMessage.Body = sBody;
            // The session value can be empty, so the fallback is applied again after the lookup.
            if (string.IsNullOrWhiteSpace(_Sender)) _Sender = "NoReply";
            emMailMessage.From = new MailAddress(_Sender + "@noreply.com");
            MailMessage _MailMessage = null;
            _MailMessage = await Utils.AddCcAddresses(emMailMessage, sToCc, _Sender);
            _MailMessage = await Utils.AddToAddresses(emMailMessage, sTo, _Sender);
            _MailMessage = await Utils.AddBCCRecepient(emMailMessage, sToBcc, _Sender);
            // The sender address is added as BCC, so the sender receives a copy.
            _MailMessage = await Utils.AddBCCRecepient(emMailMessage, sSender, _Sender);
            emMailMessage.Subject = sSubject;
            emMailMessage.IsBodyHtml = true;

            // BCC addresses do not count here, so a BCC-only message is logged with the raw
            // address strings and not sent.
            if (emMailMessage.To.Count < 1 && emMailMessage.CC.Count < 1)
            {
                Utils.LogMailWithoutRecipients(emMailMessage, sTo + ", " + sToCc + ", " + sToBcc + ", " + sSender);
                return;
            }

            //10 megabytes
            msMemoryStream.Position = 0;
            // The limit is decimal: a 12,000,000-byte stream is left out and only named in the
            // body.
            if (msMemoryStream.Length > 10000000)
            {
                //Message, Please log in to ERP web to view the attachment.
                emMailMessage.Body += "<BR> Please log in to ERP web to view the attachment.. Attachment File Name: " + sFileName + ".<BR>";
            }
            else
            {
                msMemoryStream.Position = 0;//just in case, if it is not cleared
                // The attachment gets its own copy of the bytes, and its MIME type comes from the
                // file-name extension.
                Attachment attach = new Attachment(new MemoryStream(msMemoryStream.ToArray()), sFileName);
                attach.ContentDisposition.Size = msMemoryStream.Length;
                System.Net.Mime.ContentType contentType = new System.Net.Mime.ContentType(MimeMapping.GetMimeMapping(sFileName));

                attach.ContentType = contentType;
                emMailMessage.Attachments.Add(attach);
                attach = null;
                contentType = null;
            }
            try
            {
                await SendGridEmail(emMailMessage, "");
            }
            catch (Exception ex)
            {
                await SaveErrorLog(ex, emMailMessage);
                if (emMailMessage != null) emMailMessage.Dispose();
                DisplayErrorMsg(GetString(ex));
            }
        }
        public static async Task SendMail(string sTo, string sToCc, string sToBcc, string sSender, string sBody, string sSubject, bool isHTML = false, string templatePath = null, string[] templateParsingParameters = null)
        {
            await SendEmail(sTo, sToCc, sToBcc, sSender, sBody, sSubject, isHTML, templatePath, templateParsingParameters);
        }
    }
}
