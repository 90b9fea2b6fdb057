/*
 * Sends e-mail and SMS notifications after an escrow, escrow attachment, attachment type or
 * payment record is posted, and checks the customer references of a payment. Each NotifyAfterPost
 * looks up the recipient e-mail and mobile for the record's table and id. When an e-mail is found
 * it builds an HTML summary of the record, copies the current user, and mails it. When a mobile is
 * found it sends a short fixed SMS. The escrow notification also links attachment files found on
 * disk, and the attachment notification hands its e-mail to the parent escrow's notification; both
 * read HttpContext.Current, so they need a live web request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async System.Threading.Tasks.Task NotifyAfterPost(IcePaymentEscrow eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction, string sWFTaskStatus, bool isAdminOnly)
        {
            // send e-mail and sms
            var vClientSlug = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both start empty so an empty string can mean "no address"; GetEmailSmsAddress
            // receives them and returns the pair, and each channel below is skipped while its
            // value stays empty.
            string vEmail = "";
            string vMobile = "";
            (vEmail, vMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(eEntry._TableName, eEntry.EntryID, vEmail, vMobile);
            if (vEmail != "")
            {
                var vHTMLBody = "Ice Payment Escrow ";
                vHTMLBody += "<b>EntryID</b>: " + eEntry.EntryID.ToString() + "<br />";
                // At most one of these three lines fires, chosen by the action; the Delete case
                // prints UpdatedBy under the DeletedBy label.
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) vHTMLBody += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.CreatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) vHTMLBody += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) vHTMLBody += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                vHTMLBody += "<b>IcePaymentFK</b>: " + eEntry.IcePaymentFK.ToString() + "<br />";
                vHTMLBody += "<b>BeneficiaryFK</b>: " + eEntry.BeneficiaryFK.ToString() + "<br />";
                // hh is the 12-hour clock with tt adding AM/PM, so 14:05 on 3 March 2024 prints as
                // "2024-03-03 02:05 PM".
                vHTMLBody += "<b>ExpectedDisbursementDate</b>: " + eEntry.ExpectedDisbursementDate.ToString("yyyy-MM-dd hh:mm tt") + "<br />";
                // Optional values are listed only when set; N2 gives two decimals with group
                // separators, so 1234.5 prints as "1,234.50".
                if (eEntry.ProcessingFee != null) vHTMLBody += "<b>ProcessingFee</b>: " + eEntry.ProcessingFee.Value.ToString("N2") + "<br />";
                // Free text goes through HtmlEncode so stored characters such as < or & show as
                // text instead of becoming markup in the mail.
                vHTMLBody += "<b>EscrowReferenceGuid</b>: " + HttpUtility.HtmlEncode(eEntry.EscrowReferenceGuid) + "<br />";
                vHTMLBody += "<b>IsAgreeWithTC</b>: " + eEntry.IsAgreeWithTC.ToString() + "<br />";
                if (eEntry.ActualDisbursementDate != null) vHTMLBody += "<b>ActualDisbursementDate</b>: " + eEntry.ActualDisbursementDate.Value.ToString("yyyy-MM-dd hh:mm tt") + "<br />";
                if (eEntry.IceCheckFK != null) vHTMLBody += "<b>IceCheckFK</b>: " + eEntry.IceCheckFK.Value.ToString("N2") + "<br />";
                vHTMLBody += "<b>IsDisputed</b>: " + eEntry.IsDisputed.ToString() + "<br />";
                if (eEntry.SysRef != null) vHTMLBody += "<b>SysRef</b>: " + HttpUtility.HtmlEncode(eEntry.SysRef) + "<br />";

                // This first query only decides whether the disk folder is worth checking; its
                // result is dropped right after.
                var vAttachments = await eEntry.IcePaymentEscrowAttachmentIcePaymentEscrowFKs("");
                if (vAttachments.Any())
                {
                    vAttachments = null;
                    // The folder is upload_tmp, then a fixed subfolder, the client slug and the
                    // escrow EntryID, mapped to a physical path on the server.
                    var vFilePath = System.Web.HttpContext.Current.Server.MapPath("~/upload_tmp/Valtelor/" + vClientSlug + "/" + eEntry.EntryID.ToString());
                    // If the folder does not exist, the mail gets no Attachments heading even
                    // though attachment rows exist.
                    if (System.IO.Directory.Exists(vFilePath))
                    {
                        vHTMLBody += "<h3>Attachments</h3>";

                        var vRootDomainPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        var vRootDomainURL = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var vFileURL = vFilePath.Replace(vRootDomainPath, vRootDomainURL).Replace("\\", "/");
                        
                        vAttachments = await eEntry.IcePaymentEscrowAttachmentIcePaymentEscrowFKs("");
                        foreach (var vvEntry in vAttachments)
                        {
                            // Rows that are null or whose file is not in the folder are skipped,
                            // so only files present on disk get a link.
                            if (vvEntry == null || !File.Exists(Path.Combine(vFilePath, vvEntry.Filename))) continue;

                            // UrlEncode writes spaces as +, which a URL path would keep literally,
                            // so they become %20; "my file.pdf" ends as "my%20file.pdf". The links
                            // are appended with no separator between them.
                            var vLink = vFileURL + "/" + HttpUtility.UrlEncode(vvEntry.Filename).Replace("+", "%20");
                            vHTMLBody += "<a href=\"" + vLink + "\" target=\"_blank\">" + vLink + "</a>";
                            vLink = null;
                        }
                    }
                    vFilePath = null;
                }

                var vToUserEmail = vEmail;
                // The copy goes to the e-mail of the user performing the action, as returned by
                // GetUserEmail.
                var vToCCEmail = await CommonBusinessLogic.GetUserEmail();
                // The client slug is upper-cased in the subject, so "acme" reads "ACME System".
                await ErpWeb.Services.MyCode.Utils.SendMail(vToUserEmail, vToCCEmail, "", "", vHTMLBody, "Notification for Ice Payment Escrow Request " + vClientSlug.ToUpper() + " System", true, "");
                vToUserEmail = null; vToCCEmail = null;
                vHTMLBody = null;
            }
            // The SMS does not depend on the e-mail branch, so a record with only a mobile still
            // gets a message; the text names the record kind and client but none of its fields.
            if (vMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(vMobile, "Notification from Valtelor For IPEscrow (" + vClientSlug + ")", "", "60", "", "");
            }
            vClientSlug = null; vEmail = null; vMobile = null;
        }

        public static async System.Threading.Tasks.Task ValidateOnEvent(IcePaymentEscrowAttachment eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction)
        { }

        /// <summary>
        /// For an attachment, the e-mail content comes from the parent escrow's notification, which
        /// looks up its own recipients and sends its own SMS, so one attachment post can produce
        /// two SMS messages.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(IcePaymentEscrowAttachment eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction, string sWFTaskStatus, bool isAdminOnly)
        {
            // send e-mail and sms
            var vClientSlug = ErpWeb.Services.MyCode.Utils.GetClientName();
            string vEmail = "";
            string vMobile = "";
            (vEmail, vMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(eEntry._TableName, eEntry.EntryID, vEmail, vMobile);
            if (vEmail != "")
            {
                // An FK of zero or less means there is no parent escrow, and then no e-mail is
                // sent for the attachment at all.
                if(eEntry.IcePaymentEscrowFK > 0)
                {
                    // The parent is reached through the navigation property and gets the same
                    // action, status and admin flag, so its body shows the attachment's action
                    // under the escrow's CreatedBy/UpdatedBy labels.
                    await NotifyAfterPost(eEntry.IcePaymentEscrowIcePaymentEscrowFK, eCrudAction, sWFTaskStatus, isAdminOnly);
                }
            }
            if (vMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(vMobile, "Notification from Valtelor For IPEscrowAttachment (" + vClientSlug + ")", "", "60", "", "");
            }
            vClientSlug = null; vEmail = null; vMobile = null;
        }

        public static async System.Threading.Tasks.Task ValidateOnEvent(IcePaymentEscrowAttachmentType eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction)
        { }

        /// <summary>
        /// Same pattern as the escrow notification, with a shorter body and no attachment links.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(IcePaymentEscrowAttachmentType eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction, string sWFTaskStatus, bool isAdminOnly)
        {
            // send e-mail and sms
            var vClientSlug = ErpWeb.Services.MyCode.Utils.GetClientName();
            string vEmail = "";
            string vMobile = "";
            (vEmail, vMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(eEntry._TableName, eEntry.EntryID, vEmail, vMobile);
            if (vEmail != "")
            {
                var vHTMLBody = "Ice Payment Escrow Attachment Type";
                vHTMLBody += "<b>EntryID</b>: " + eEntry.EntryID.ToString() + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) vHTMLBody += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.CreatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) vHTMLBody += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) vHTMLBody += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                vHTMLBody += "<b>IcePaymentEscrowAttachmentTypeName</b>: " + HttpUtility.HtmlEncode(eEntry.IcePaymentEscrowAttachmentTypeName) + "<br />";
                // IsRequired prints as True or False through bool.ToString.
                vHTMLBody += "<b>IsRequired</b>: " + eEntry.IsRequired.ToString() + "<br />";

                var vToUserEmail = vEmail;
                var vToCCEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(vToUserEmail, vToCCEmail, "", "", vHTMLBody, "Notification for Ice Payment Escrow Attachment Type " + vClientSlug.ToUpper() + " System", true, "");
                vToUserEmail = null; vToCCEmail = null;
                vHTMLBody = null;
            }
            if (vMobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(vMobile, "Notification from Valtelor For IPEscrowAttachmentType (" + vClientSlug + ")", "", "60", "", "");
            }
            vClientSlug = null; vEmail = null; vMobile = null;
        }

        /// <summary>
        /// Validates both customer references of a payment before it is saved; any rejection comes
        /// from ValidateCustomer itself.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateOnEvent(IcePayment eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction)
        {
            // forein key check
            await CommonBusinessLogic.ValidateCustomer(eEntry.CustomerPaymentTo);
            await CommonBusinessLogic.ValidateCustomer(eEntry.CustomerPaymentBeneficiary);
            // The poster is checked only when PostedBy is set, yet the value passed is
            // NoncorporatePostedBy, with both extra flags false; their meaning lies in
            // ValidateCustomer.
            if (eEntry.PostedBy != null)
                await CommonBusinessLogic.ValidateCustomer(eEntry.NoncorporatePostedBy, false, false);
        }

        public static async System.Threading.Tasks.Task NotifyAfterPost(IcePayment eEntry, ErpWeb.Services.MyCode.Utils.CrudAction eCrudAction, string sWFTaskStatus, bool isAdminOnly)
        {
            // send e-mail and sms
            var vClientSlug = ErpWeb.Services.MyCode.Utils.GetClientName();
            string vEmail = "";
            string vMobile = "";
            (vEmail, vMobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(eEntry._TableName, eEntry.EntryID, vEmail, vMobile);
            if (vEmail != "")
            {
                var vHTMLBody = "Ice Payment IPEscrow";
                // Unlike the other bodies, this header ends with a line break before the fields.
                vHTMLBody += "<br />";
                vHTMLBody += "<b>EntryID</b>: " + eEntry.EntryID.ToString() + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) vHTMLBody += "<b>CreatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.CreatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) vHTMLBody += "<b>UpdatedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                if (eCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) vHTMLBody += "<b>DeletedBy</b>: " + HttpUtility.HtmlEncode(eEntry.UpdatedBy.ToString()) + "<br />";
                // Every payment field is optional here; each line appears only when its value is
                // non-null, so a bare record shows just EntryID and the action line.
                if (eEntry.CustomerPaymentTo != null) vHTMLBody += "<b>CustomerPaymentTo</b>: " + HttpUtility.HtmlEncode(eEntry.CustomerPaymentTo.ToString()) + "<br />";
                if (eEntry.CustomerPaymentToName != null) vHTMLBody += "<b>CustomerPaymentToName</b>: " + HttpUtility.HtmlEncode(eEntry.CustomerPaymentToName) + "<br />";
                if (eEntry.CustomerPaymentBeneficiary != null) vHTMLBody += "<b>CustomerPaymentBeneficiary</b>: " + HttpUtility.HtmlEncode(eEntry.CustomerPaymentBeneficiary.ToString()) + "<br />";
                if (eEntry.CustomerPaymentBeneficiaryName != null) vHTMLBody += "<b>CustomerPaymentBeneficiaryName</b>: " + HttpUtility.HtmlEncode(eEntry.CustomerPaymentBeneficiaryName) + "<br />";
                if (eEntry.AdditionalID1 != null) vHTMLBody += "<b>AdditionalID1</b>: " + HttpUtility.HtmlEncode(eEntry.AdditionalID1) + "<br />";
                if (eEntry.AdditionalID2 != null) vHTMLBody += "<b>AdditionalID2</b>: " + HttpUtility.HtmlEncode(eEntry.AdditionalID2) + "<br />";
                if (eEntry.NoncorporatePostedBy != null) vHTMLBody += "<b>NonCorporatePostedBy</b>: " + HttpUtility.HtmlEncode(eEntry.NoncorporatePostedBy.ToString()) + "<br />";
                if (eEntry.NoncorporatePostedByName != null) vHTMLBody += "<b>NonCorporatePostedByName</b>: " + HttpUtility.HtmlEncode(eEntry.NoncorporatePostedByName) + "<br />";
                if (eEntry.PostedBy != null) vHTMLBody += "<b>PostedBy</b>: " + HttpUtility.HtmlEncode(eEntry.PostedBy.ToString()) + "<br />";
                if (eEntry.PostedByName != null) vHTMLBody += "<b>PostedByName</b>: " + HttpUtility.HtmlEncode(eEntry.PostedByName) + "<br />";
                var vToUserEmail = vEmail;
                var vToCCEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject drops "Escrow" and names only the payment and the upper-cased client
                // slug.
                await ErpWeb.Services.MyCode.Utils.SendMail(vToUserEmail, vToCCEmail, "", "", vHTMLBody, "Notification for Ice Payment " + vClientSlug.ToUpper() + " System", true, "");
                vToUserEmail = null; vToCCEmail = null;
                vHTMLBody = null;
            }
            if (vMobile != "")
            {
                // The SMS carries a short record code and the client slug, matching the other
                // notifications' format.
                await ErpWeb.Services.MyCode.Utils.SendSMS(vMobile, "Notification from Valtelor For IP (" + vClientSlug + ")", "", "60", "", "");
            }
            vClientSlug = null; vEmail = null; vMobile = null;
        }
    }
}
