/*
 * Sends notices about one PdfFields record by email and SMS to the addresses that
 * GetEmailSmsAddress finds for its entry. The email is an HTML body holding the entry id, the
 * actor for the given CRUD action and each non-null text field (HTML-encoded), followed by an
 * inline image for each attachment file found on disk. The mail goes through Utils.SendMail with
 * the current user's email as the second address, and a fixed text goes through Utils.SendSMS. The
 * two channels are checked separately, so a record may trigger both, one or neither.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendAlertToRecipient(PdfFields pdfFields, Utils.CrudAction crud, string remarks, bool notify)
        {
            var clientName = GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await GetEmailSmsAddress("PdfFields", pdfFields.EntryID, email, phone);
            if (email != "")
            {
                #region EMAIL RECIPIENT
                string body = @"<h1>New PDF request has been submitted</h1>";
                body += "<p>EntryID : " + pdfFields.EntryID.ToString() + ", </p>";
                // Only the actor line matching crud is added, and any other action adds none; a
                // Delete shows the UpdatedBy value under the DeletedBy label.
                if (crud == Utils.CrudAction.Create) body += "<p>CreatedBy : " + pdfFields.CreatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Edit) body += "<p>UpdatedBy : " + pdfFields.UpdatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Delete) body += "<p>DeletedBy : " + pdfFields.UpdatedBy.ToString() + ", </p>";
                // Text fields are HTML-encoded so a value such as "<b>" shows as text in the mail,
                // and a null field adds no line at all.
                if (pdfFields.Id != null) body += "<p>Id : " + HttpUtility.HtmlEncode(pdfFields.Id) + ", </p>";
                if (pdfFields.VendorCode != null) body += "<p>VendorCode : " + HttpUtility.HtmlEncode(pdfFields.VendorCode) + ", </p>";
                if (pdfFields.EmailAddress != null) body += "<p>EmailAddress : " + HttpUtility.HtmlEncode(pdfFields.EmailAddress) + ", </p>";
                if (pdfFields.Name != null) body += "<p>Name : " + HttpUtility.HtmlEncode(pdfFields.Name) + ", </p>";
                if (pdfFields.SecondName != null) body += "<p>SecondName : " + HttpUtility.HtmlEncode(pdfFields.SecondName) + ", </p>";
                if (pdfFields.Street != null) body += "<p>Street : " + HttpUtility.HtmlEncode(pdfFields.Street) + ", </p>";
                if (pdfFields.City != null) body += "<p>City : " + HttpUtility.HtmlEncode(pdfFields.City) + ", </p>";
                if (pdfFields.State != null) body += "<p>State : " + HttpUtility.HtmlEncode(pdfFields.State) + ", </p>";
                if (pdfFields.PostCode != null) body += "<p>PostCode : " + HttpUtility.HtmlEncode(pdfFields.PostCode) + ", </p>";
                if (pdfFields.CountryCode != null) body += "<p>CountryCode : " + HttpUtility.HtmlEncode(pdfFields.CountryCode) + ", </p>";
                if (pdfFields.Telephone != null) body += "<p>Telephone : " + HttpUtility.HtmlEncode(pdfFields.Telephone) + ", </p>";
                if (pdfFields.FaxTelephone != null) body += "<p>FaxTelephone : " + HttpUtility.HtmlEncode(pdfFields.FaxTelephone) + ", </p>";
                if (pdfFields.PaymentMethod != null) body += "<p>PaymentMethod : " + HttpUtility.HtmlEncode(pdfFields.PaymentMethod) + ", </p>";
                if (pdfFields.TotaoCost != null) body += "<p>TotaoCost : " + HttpUtility.HtmlEncode(pdfFields.TotaoCost) + ", </p>";
                if (pdfFields.ExtraServices != null) body += "<p>ExtraServices : " + HttpUtility.HtmlEncode(pdfFields.ExtraServices) + ", </p>";
                if (pdfFields.AdditionalInformation != null) body += "<p>AdditionalInformation : " + HttpUtility.HtmlEncode(pdfFields.AdditionalInformation) + ", </p>";
                if (pdfFields.AdditionalInformation2 != null) body += "<p>AdditionalInformation2 : " + HttpUtility.HtmlEncode(pdfFields.AdditionalInformation2) + ", </p>";
                if (pdfFields.Remark != null) body += "<p>Remark : " + HttpUtility.HtmlEncode(pdfFields.Remark) + ", </p>";

                /* Beg of Attachment list */
                var attachments = await pdfFields.PdfFieldsAttachmentPdfFieldsFKs("Filename ASC");
                // This first query only tests whether any attachment rows exist; the rows are
                // fetched again for the loop, which is why this list is dropped straight away.
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are looked for in one folder per client and entry, e.g.
                    // ~/PdfFields/X/42 for client X and entry 42.
                    string pdfFieldsFilepath = HttpContext.Current.Server.MapPath("~/PdfFields/" + clientName + @"/" + pdfFields.EntryID);
                    // With no such folder, neither the heading nor any image is added, even when
                    // attachment rows exist.
                    if (System.IO.Directory.Exists(pdfFieldsFilepath))
                    {
                        body = body + @"<b>Attachment(s)</b><br/>";
                        string pdfFieldsFolderWebLink = HttpContext.Current.Server.MapPath(@"\PdfFields");
                        string domainName = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        string pdfFieldsfileWebPath = pdfFieldsFilepath.Replace(pdfFieldsFolderWebLink, domainName + "PdfFields").Replace("\\", @"/");
                        foreach (var pdfFieldsAttachment in await pdfFields.PdfFieldsAttachmentPdfFieldsFKs("Filename ASC"))
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // the mail only points at files present when it is sent.
                            if (pdfFieldsAttachment != null && System.IO.File.Exists(System.IO.Path.Combine(pdfFieldsFilepath, pdfFieldsAttachment.Filename)))
                            {
                                // Spaces produced as + by UrlEncode are written as %20.
                                // Other characters stay percent-encoded.
                                var pdfFieldsAttachmentUrl = pdfFieldsfileWebPath + @"/" + HttpUtility.UrlEncode(pdfFieldsAttachment.Filename).Replace("+", "%20");
                                body = body + @" <img src=""" + pdfFieldsAttachmentUrl + @""" alt=""" + HttpUtility.HtmlEncode(pdfFieldsAttachment.Filename) + @""" width=""960"" style=""margin-bottom:30px;"">";
                                pdfFieldsAttachmentUrl = null;
                            }
                        }
                    }
                    pdfFieldsFilepath = null;
                }
                /* End of Attachment list */

                string From = email;
                string SenderCC = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address goes first and the current user's address second; the
                // subject carries the client name in upper case.
                await Utils.SendMail(From, SenderCC, "", "", body, @"PDF request - " + clientName.ToUpper() + " ERP", true);
                From = null;
                SenderCC = null;
                body = null;
                #endregion EMAIL RECIPIENT
            }
            if (phone != "")
            {
                #region SMS RECIPIENT
                // The SMS text depends only on the client name, not on crud or the record's
                // fields.
                await Utils.SendSMS(phone, @"ERP Demo: A PDF request has been submitted by <" + clientName + @"> via URL Call. ERP Login and check the PDF Fields.", "", "MyDefaultSms", "", "");
                #endregion SMS RECIPIENT
            }
        }
    }
}
