/*
 * Sends change notifications for PDF, PDF field, compliance-report attachment and attachment-type
 * records after a create, edit or delete, and checks the requesting customer before a compliance
 * report is posted. Each NotifyAfterPost overload first asks Utils.GetEmailSmsAddress for the
 * email and SMS recipients tied to the record's table name and EntryID. If an email address comes
 * back, the overload builds an HTML body from the record's fields and mails it, with the current
 * user copied in. If an SMS number comes back, it then sends a short fixed text. The email and SMS
 * branches are independent, so either, both or neither may run.
 */
using System;
using System.Data.Entity.Validation;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models

{
    using System;
    using System.Web;
    using System.Threading.Tasks;
    using System.Data.Entity.Validation;
    using System.Data.Entity.Infrastructure;
    using ErpWeb.Services.MyCode;


    public partial class BusinessLogic
    {

        /// <summary>
        /// Mails a field dump of a Pdf record, then texts a fixed message. Recipients come only
        /// from the table and EntryID lookup.
        /// </summary>
        public static async Task NotifyAfterPost(Pdf pdf, MyCode.Utils.CrudAction crud, string emailTo, bool sendToAdmin)
        {
            string appName = MyCode.Utils.GetClientName();
            // Both start empty because they are passed into the lookup, and the returned tuple
            // replaces them.
            string emailTo2 = "";
            string smsTo = "";
            (emailTo2, smsTo) = await MyCode.Utils.GetEmailSmsAddress(pdf._TableName, pdf.EntryID, emailTo2, smsTo);
            // An empty address skips the whole email, but the SMS check below still runs.
            if (emailTo2 != "")
            {
                // Every body built here opens with a bold red label ahead of the field lines.
                string body = "<span style='color:red; font-weight:bold;'>Testing&nbsp;&nbsp;</span>";
                body = body + "EntryID= " + pdf.EntryID + "<br/>";
                // Only one "by" line is added. Create reports CreatedBy, while Edit and Delete
                // both report UpdatedBy. Any other action adds neither line.
                if (crud == MyCode.Utils.CrudAction.Create) body = body + "CreatedBy= " + HttpUtility.HtmlEncode(pdf.CreatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Edit) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(pdf.UpdatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Delete) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(pdf.UpdatedBy) + "<br/>";
                // PdfFileName is always written. The fields below are written only when they are
                // not null, so absent values leave no empty lines.
                body = body + "PdfFileName= " + HttpUtility.HtmlEncode(pdf.PdfFileName) + "<br/>";
                if (pdf.FileVersion != null) body = body + "FileVersion= " + HttpUtility.HtmlEncode(pdf.FileVersion) + "<br/>";
                if (pdf.DownloadLink != null) body = body + "DownloadLink= " + HttpUtility.HtmlEncode(pdf.DownloadLink) + "<br/>";
                if (pdf.Notes != null) body = body + "Notes= " + HttpUtility.HtmlEncode(pdf.Notes) + "<br/>";
                if (pdf.InstructionsLink != null) body = body + "InstructionsLink= " + HttpUtility.HtmlEncode(pdf.InstructionsLink) + "<br/>";
                // The value is printed with two decimals, so a FieldCount of 12 reads "12.00".
                if (pdf.FieldCount != null) body = body + "FieldCount= " + pdf.FieldCount.Value.ToString("0.00") + "<br/>";

                string toAddress = emailTo2;
                // The signed-in user's address goes on the CC line, so whoever made the change
                // also gets the mail.
                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is the client name in upper case followed by a fixed suffix.
                await MyCode.Utils.SendMail(toAddress, ccAddress, "", "", body, appName.ToUpper() + " Automailer Notification - PDF <QHKB>", true, "");
            }

            if (smsTo != "")
            {
                // The SMS carries only the record type and the app name, with no field values.
                await MyCode.Utils.SendSMS(smsTo, "PDF " + appName + " has just been modified.", "", "61400000000", "", "");
            }

        }


        public static async Task NotifyBeforePost(ErpWeb.Services.Models.PdfFields pdfField, MyCode.Utils.CrudAction crud)
        {
        }


        /// <summary>
        /// Same flow as the Pdf overload, but it lists the layout and mapping fields of a PdfFields
        /// record.
        /// </summary>
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.PdfFields pdfField, MyCode.Utils.CrudAction crud, string emailTo, bool sendToAdmin)
        {
            string appName = MyCode.Utils.GetClientName();
            string emailTo2 = "";
            string smsTo = "";
            (emailTo2, smsTo) = await MyCode.Utils.GetEmailSmsAddress(pdfField._TableName, pdfField.EntryID, emailTo2, smsTo);
            if (emailTo2 != "")
            {
                string body = "<span style='color:red; font-weight:bold;'>Testing&nbsp;&nbsp;</span>";
                body = body + "EntryID= " + pdfField.EntryID + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Create) body = body + "CreatedBy= " + HttpUtility.HtmlEncode(pdfField.CreatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Edit) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(pdfField.UpdatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Delete) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(pdfField.UpdatedBy) + "<br/>";
                // PdfFK and FieldName are written unconditionally. The optional fields after them
                // are written only when they are not null.
                body = body + "PdfFK= " + pdfField.PdfFK + "<br/>";
                body = body + "FieldName= " + HttpUtility.HtmlEncode(pdfField.FieldName) + "<br/>";
                if (pdfField.FieldCaption != null) body = body + "FieldCaption= " + HttpUtility.HtmlEncode(pdfField.FieldCaption) + "<br/>";
                if (pdfField.FieldControlType != null) body = body + "FieldControlType= " + HttpUtility.HtmlEncode(pdfField.FieldControlType) + "<br/>";
                if (pdfField.FieldDataType != null) body = body + "FieldDataType= " + HttpUtility.HtmlEncode(pdfField.FieldDataType) + "<br/>";
                if (pdfField.Notes != null) body = body + "Notes= " + HttpUtility.HtmlEncode(pdfField.Notes) + "<br/>";
                // Position and size values use the "0.00" format, so an X location of 15.5 reads
                // "15.50".
                if (pdfField.TopLeftXLocation != null) body = body + "TopLeftXLocation= " + pdfField.TopLeftXLocation.Value.ToString("0.00") + "<br/>";
                if (pdfField.TopLeftYLocation != null) body = body + "TopLeftYLocation= " + pdfField.TopLeftYLocation.Value.ToString("0.00") + "<br/>";
                if (pdfField.SizeWidth != null) body = body + "SizeWidth= " + pdfField.SizeWidth.Value.ToString("0.00") + "<br/>";
                if (pdfField.SizeHeight != null) body = body + "SizeHeight= " + pdfField.SizeHeight.Value.ToString("0.00") + "<br/>";
                // The foreign key also gets two decimals here, so a key of 7 appears as "7.00".
                if (pdfField.TableMappingFK != null) body = body + "TableMappingFK= " + pdfField.TableMappingFK.Value.ToString("0.00") + "<br/>";
                if (pdfField.ColumnMapping != null) body = body + "ColumnMapping= " + HttpUtility.HtmlEncode(pdfField.ColumnMapping) + "<br/>";
                if (pdfField.SysRef != null) body = body + "SysRef= " + HttpUtility.HtmlEncode(pdfField.SysRef) + "<br/>";
                if (pdfField.FieldLength != null) body = body + "FieldLength= " + pdfField.FieldLength.Value.ToString("0.00") + "<br/>";
                if (pdfField.FieldCaption2 != null) body = body + "FieldCaption2= " + HttpUtility.HtmlEncode(pdfField.FieldCaption2) + "<br/>";

                string toAddress = emailTo2;
                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, ccAddress, "", "", body, appName.ToUpper() + " Automailer Notification - PdfField <SHKB>", true, "");
            }

            if (smsTo != "")
            {
                await MyCode.Utils.SendSMS(smsTo, "PdfField " + appName + " has just been modified.", "", "61400000000", "", "");
            }
        }


        public static async Task NotifyBeforePost(ErpWeb.Services.Models.ComplianceReportAttachment crpa, MyCode.Utils.CrudAction crud)
        {
        }

        /// <summary>
        /// Instead of describing the attachment, the email path passes the parent compliance report
        /// to its own NotifyAfterPost overload.
        /// </summary>
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.ComplianceReportAttachment crpa, MyCode.Utils.CrudAction crud, string emailTo, bool sendToAdmin)
        {
            string appName = MyCode.Utils.GetClientName();
            string emailTo2 = "";
            string smsTo = "";
            (emailTo2, smsTo) = await MyCode.Utils.GetEmailSmsAddress(crpa._TableName, crpa.EntryID, emailTo2, smsTo);
            // The attachment's email lookup only decides whether the parent notification is
            // started. The parent overload is given the parent report and looks up its recipients
            // itself.
            if (emailTo2 != "")
            {
                // A ComplianceReportFK of zero or less means there is no parent report, so no
                // email is produced at all.
                if (crpa.ComplianceReportFK > 0)
                {
                    // The same crud, emailTo and sendToAdmin values are passed on, so the parent
                    // overload sees the attachment's action type.
                    var allInOne = NotifyAfterPost(crpa.ComplianceReportComplianceReportFK, crud, emailTo, sendToAdmin);
                }
            }
            if (smsTo != "")
            {
                // The SMS names the attachment type itself, not the parent report.
                await MyCode.Utils.SendSMS(smsTo, "ComplianceReportAttachment " + appName + " has just been modified.", "", "61400000000", "", "");
            }
        }



        public static async Task NotifyBeforePost(ErpWeb.Services.Models.ComplianceReportAttachmentType crpa, MyCode.Utils.CrudAction crud)
        {
        }

        /// <summary>
        /// Mails the name and required flag of an attachment type, then sends the usual SMS.
        /// </summary>
        public static async Task NotifyAfterPost(ErpWeb.Services.Models.ComplianceReportAttachmentType crpa, MyCode.Utils.CrudAction crud, string emailTo, bool sendToAdmin)
        {
            string appName = MyCode.Utils.GetClientName();
            string emailTo2 = "";
            string smsTo = "";
            (emailTo2, smsTo) = await MyCode.Utils.GetEmailSmsAddress(crpa._TableName, crpa.EntryID, emailTo2, smsTo);
            if (emailTo2 != "")
            {
                // Unlike the Pdf and PdfField bodies, this body starts with no red label.
                string body = "";
                body = body + "EntryID= " + crpa.EntryID + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Create) body = body + "CreatedBy= " + HttpUtility.HtmlEncode(crpa.CreatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Edit) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(crpa.UpdatedBy) + "<br/>";
                if (crud == MyCode.Utils.CrudAction.Delete) body = body + "UpdatedBy= " + HttpUtility.HtmlEncode(crpa.UpdatedBy) + "<br/>";
                body = body + "ComplianceReportAttachmentTypeName= " + HttpUtility.HtmlEncode(crpa.ComplianceReportAttachmentTypeName) + "<br/>";
                // IsRequired is appended as its plain string form without HTML encoding, while the
                // other text fields are encoded.
                body = body + "IsRequired= " + crpa.IsRequired + "<br/>";

                string toAddress = emailTo2;
                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, ccAddress, "", "", body, appName.ToUpper() + " Automailer Notification - ComplianceReportAttachmentType <WHKB>", true, "");
            }

            if (smsTo != "")
            {
                await MyCode.Utils.SendSMS(smsTo, "ComplianceReportAttachmentType " + appName + " has just been modified.", "", "61400000000", "", "");
            }
        }

        /// <summary>
        /// Before a compliance report is posted, this runs CommonBusinessLogic.ValidateCustomer on
        /// the report's CorporateRequestingAuthority. What happens when the check fails is decided
        /// inside that method.
        /// </summary>
        public static async Task NotifyBeforePost(ErpWeb.Services.Models.ComplianceReport cr, MyCode.Utils.CrudAction crud)
        {
            await CommonBusinessLogic.ValidateCustomer(cr.CorporateRequestingAuthority, false, false);
        }
    }
}
