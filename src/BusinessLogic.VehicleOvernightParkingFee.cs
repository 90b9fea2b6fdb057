/*
 * Builds and sends HTML notification emails after an overnight parking fee, one of its payments,
 * one of its attachments or a documentation type is created, edited or deleted. Each
 * NotifyAfterPost overload appends label/value table rows to one message string, then looks up the
 * current user's email through CommonBusinessLogic.GetUserEmail and passes both to Utils.SendMail
 * under a subject that carries the upper-cased client name. The attachment overload sends nothing
 * of its own and instead re-runs the fee overload for its parent fee. The fee overload also links
 * to files stored on disk, so it relies on System.Web.HttpContext.Current and must run inside a
 * web request.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// Sends the fee email, adding clickable thumbnails for any attachment files found under
		/// the fee's folder.
		/// </summary>
		public static async Task NotifyAfterPost(VehicleOvernightParkingFee vehicleovernightparkingfee, CrudAction action, string triggeredFrom, bool Bcc = false)
        {
            if (action == CrudAction.Create) { };
            if (action == CrudAction.Edit) { };
            if (action == CrudAction.Delete) { };
            string message = ("An overnight parking payment has been posted" + "<table class=\"table\">");
            message = (message + ("<tr><td>" + ("Entry") + "</td><td>" + vehicleovernightparkingfee.EntryID.ToString() + "</td></tr>"));
            // Only one of these three rows is added, chosen by action; a delete reports UpdatedBy
            // as the person who deleted it.
            if (action == CrudAction.Create) message = (message + ("<tr><td>" + ("Created By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.CreatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Edit) message = (message + ("<tr><td>" + ("Updated By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.UpdatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Delete) message = (message + ("<tr><td>" + ("Deleted By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.UpdatedBy.ToString()) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("ParkingID") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.VehicleOvernightParkingFK) + "</td></tr>"));
            // CustomerCustomerFK is dereferenced without a check, so a fee with no loaded customer
            // throws NullReferenceException here. A corporate customer's name is shown when
            // CorporateFK is set, and the next line adds a non-corporate name when NoncorporateFK
            // is set; both rows appear if both are set, and neither if neither is.
            if (vehicleovernightparkingfee.CustomerCustomerFK.CorporateFK != null) message = (message + ("<tr><td>" + ("Corporate") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>"));
            if (vehicleovernightparkingfee.CustomerCustomerFK.NoncorporateFK != null) message = (message + ("<tr><td>" + ("Corporate") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>"));
            // The amount gets thousands separators and two decimals in the current culture, e.g.
            // 1234.5 becomes "1,234.50" under en-US.
            message = (message + ("<tr><td>" + ("AmountDue") + "</td><td>" + vehicleovernightparkingfee.AmountDue.ToString("#,##0.00") + "</td></tr>"));
            // Day comes first; the "/" in a custom format is replaced by the current culture's
            // date separator.
            message = (message + ("<tr><td>" + ("DueDate") + "</td><td>" + vehicleovernightparkingfee.DueDate.ToString("dd/MM/yyyy") + "</td></tr>"));
            if (vehicleovernightparkingfee.WebGUID != null) message = (message + ("<tr><td>" + ("WebGUID") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.WebGUID) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("IsFullyPaid") + "</td><td>" + vehicleovernightparkingfee.IsFullyPaid.ToString() + "</td></tr>"));
            if (vehicleovernightparkingfee.SysRef != null) message = (message + ("<tr><td>" + ("SysRef") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfee.SysRef) + "</td></tr>"));
            // The client name is used both for the attachment folder path below and for the email
            // subject.
            string client = Utils.GetClientName();
            // Get the attachment              
            ICollection<VehicleOvernightParkingFeeAttachment> attachments = await vehicleovernightparkingfee.VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs("Filename");
            // The attachment list is only used to decide whether to look for files on disk; the
            // files themselves are matched again after the folder check.
            if (attachments.Any())
            {
                attachments = null;
                // Maps the virtual path ~/Payments/<client>/<EntryID> to a physical folder; if
                // that folder is missing, no thumbnails are added even when attachment records
                // exist.
                string attachmentFolder = System.Web.HttpContext.Current.Server.MapPath("~/Payments/" + client + "/" + vehicleovernightparkingfee.EntryID.ToString());
                if (Directory.Exists(attachmentFolder))
                {
                    message += ("<tr><td></td<td><div style='display:flex; flex-wrap: wrap;'>");
                    string rootRawUrl = System.Web.HttpContext.Current.Server.MapPath("~/");
                    string baseUrl = (System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/");
                    string targetUri = attachmentFolder.Replace(rootRawUrl, baseUrl).Replace("\\", "/");        
                    // Download each attachment
                    ICollection<VehicleOvernightParkingFeeAttachment> attachments_ = await vehicleovernightparkingfee.VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs("Filename");
                    foreach(var file in attachments_)
                    {
                        // Null entries and records whose file is not on disk are skipped, so only
                        // files that actually exist produce links.
                        if (file == null || !File.Exists(Path.Combine(attachmentFolder, file.Filename))) continue;
                        // UrlEncode turns spaces into "+", which a path segment would not read as
                        // a space, so they are rewritten as %20; "my scan.jpg" becomes
                        // "my%20scan.jpg".
                        string url = (targetUri + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20"));
                        // Each file is shown as a 50×50 image that links to the same URL.
                        message += (@"<a href='" + url + @"'><img src='" + url + @"' height=50 width=50 /></a>");
                        url = null;
                    }
                    rootRawUrl = null; baseUrl = null; targetUri = null;
                }
                attachmentFolder = null;
            }

            // The email goes to the address of the user who is currently signed in.
            string resentToEmail = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail("ERP Notifications", resentToEmail, "accounts@erp.example", "", message, "Overnight Parking Fee Payment From [" + client.ToUpper() + "] ERP", true);
            resentToEmail = null;          
        }


        /// <summary>
        /// Sends the payment email. It has the same row layout but no attachment section, and
        /// optional fields are left out when null.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeePayments vehicleovernightparkingfeepayments, CrudAction action, string triggeredFrom, bool Bcc = false)
        {
            if (action == CrudAction.Create) { };
            if (action == CrudAction.Edit) { };
            if (action == CrudAction.Delete) { };
            string message = ("An Overnight Parking Fee payment has been passed" + "<table class=\"table\">");
            message = (message + ("<tr><td>" + ("Entry") + "</td><td>" + vehicleovernightparkingfeepayments.EntryID.ToString() + "</td></tr>"));
            if (action == CrudAction.Create) message = (message + ("<tr><td>" + ("Created By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.CreatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Edit) message = (message + ("<tr><td>" + ("Updated By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.UpdatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Delete) message = (message + ("<tr><td>" + ("Deleted By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.UpdatedBy.ToString()) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("VehicleOvernightParkingFeeFK") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.VehicleOvernightParkingFeeFK) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("TransDate") + "</td><td>" + vehicleovernightparkingfeepayments.TransDate.ToString("dd/MM/yyyy") + "</td></tr>"));
            // ValueDate is nullable, so .Value is read only after the null check.
            if (vehicleovernightparkingfeepayments.ValueDate != null) message = (message + ("<tr><td>" + ("ValueDate") + "</td><td>" + vehicleovernightparkingfeepayments.ValueDate.Value.ToString("dd/MM/yyyy") + "</td></tr>"));
            message = (message + ("<tr><td>" + ("BankAccount") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.BankAccountFK) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("Amount") + "</td><td>" + vehicleovernightparkingfeepayments.Amount.ToString("#,##0.00") + "</td></tr>"));
            // Unlike ReceiptRef and the fields below it, PaymentRef is not checked for null, so
            // its row is always present.
            message = (message + ("<tr><td>" + ("PaymentRef") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.PaymentRef) + "</td></tr>"));
            if (vehicleovernightparkingfeepayments.ReceiptRef != null) message = (message + ("<tr><td>" + ("ReceiptRef") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.ReceiptRef) + "</td></tr>"));
            if (vehicleovernightparkingfeepayments.CurrencyFK != null) message = (message + ("<tr><td>" + ("Currency") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.CurrencyFK) + "</td></tr>"));
            if (vehicleovernightparkingfeepayments.PaidBy != null) message = (message + ("<tr><td>" + ("Paid By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.PaidBy) + "</td></tr>"));
            if (vehicleovernightparkingfeepayments.SysRef != null) message = (message + ("<tr><td>" + ("SysRef") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeepayments.SysRef) + "</td></tr>"));
            string client = Utils.GetClientName();
            string resentToEmail = await CommonBusinessLogic.GetUserEmail();
            // The "(Payment)" suffix separates these emails from fee emails that have the same
            // subject stem.
            await Utils.SendMail("ERP Notifications", resentToEmail, "accounts@erp.example", "", message, "Overnight Parking Fee Payment From [" + client.ToUpper() + "] ERP (Payment)", true);
            resentToEmail = null;        
        }


        /// <summary>
        /// Sends no separate attachment email. When the parent key is positive, it resends the
        /// parent fee's email, which then shows the fee's current thumbnails; with a key of zero or
        /// less, nothing is sent. The parent navigation property must be loaded for the forwarded
        /// call to have a fee to report.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeeAttachment vehicleovernightparkingfeeattachment, CrudAction action, string triggeredFrom, bool Bcc = false)
        {
            if (action == CrudAction.Create) { };
            if (action == CrudAction.Edit) { };
            if (action == CrudAction.Delete) { };
            if (vehicleovernightparkingfeeattachment.VehicleOvernightParkingFeeFK > 0)
                await NotifyAfterPost(vehicleovernightparkingfeeattachment.VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK, action, triggeredFrom, Bcc);
        }


        /// <summary>
        /// Sends the documentation type email, which lists the type's name and whether it is
        /// required.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleOvernightParkingFeeAAttachmentType vehicleovernightparkingfeeaattachmenttype, CrudAction action, string triggeredFrom, bool Bcc = false)
        {
            if (action == CrudAction.Create) { };
            if (action == CrudAction.Edit) { };
            if (action == CrudAction.Delete) { };
            // The heading always says "added"; only the Created/Updated/Deleted By row below shows
            // the real action.
            string message = ("A Overnight Parking Fee documentation type has been added" + "<table class=\"table\">");
            message = (message + ("<tr><td>" + ("Entry") + "</td><td>" + vehicleovernightparkingfeeaattachmenttype.EntryID.ToString() + "</td></tr>"));
            if (action == CrudAction.Create) message = (message + ("<tr><td>" + ("Created By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeeaattachmenttype.CreatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Edit) message = (message + ("<tr><td>" + ("Updated By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeeaattachmenttype.UpdatedBy.ToString()) + "</td></tr>"));
            if (action == CrudAction.Delete) message = (message + ("<tr><td>" + ("Deleted By") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeeaattachmenttype.UpdatedBy.ToString()) + "</td></tr>"));
            message = (message + ("<tr><td>" + ("Name") + "</td><td>" + HttpUtility.HtmlEncode(vehicleovernightparkingfeeaattachmenttype.VehicleOvernightParkingFeeAAttachmentTypeName) + "</td></tr>"));
            // bool.ToString prints the flag as "True" or "False".
            message = (message + ("<tr><td>" + ("IsRequired") + "</td><td>" + vehicleovernightparkingfeeaattachmenttype.IsRequired.ToString() + "</td></tr>"));
            string client = Utils.GetClientName();
            string resentToEmail = await CommonBusinessLogic.GetUserEmail();
            // The "(Documentation Type)" suffix marks these emails apart from the fee and payment
            // emails.
            await Utils.SendMail("ERP Notifications", resentToEmail, "accounts@erp.example", "", message, "Overnight Parking Fee Payment From [" + client.ToUpper() + "] ERP (Documentation Type)", true);
            resentToEmail = null;        
        }


    }
}
