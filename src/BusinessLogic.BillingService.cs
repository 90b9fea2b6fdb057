/*
 * Sends notifications about changes to billing records, with one async method for each of four
 * record types. Each method gets the client name and uses MyCode.Utils.GetEmailSmsAddress to look
 * up an email and a mobile recipient from the record's table name and EntryID. When an email
 * recipient exists, it builds an HTML body from the record's fields and the CRUD action, fetches
 * the current user's email, and calls SendMail. The SMS step is separate: it runs whenever a
 * mobile recipient exists, whether or not an email was sent. Only the BillingService variant adds
 * links to attachment files found on disk, so it alone depends on HttpContext.Current being set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the email body in a fixed order: ID, one actor line chosen by action, the
        /// required keys and BillDate, then optional fields, then attachment links. Free-text
        /// values go through HttpUtility.HtmlEncode before being joined with
        /// Constants.HtmlLineBreak.
        /// </summary>
        public static async Task NotifyBillingService(BillingService Record, MyCode.Utils.CrudAction action)
        {
            // ClientName is used in the subject, in the SMS text and as a folder segment of the
            // attachment path, and ToUpper is called on it when an email is sent.
            string ClientName = MyCode.Utils.GetClientName();

            // Both recipients start empty and are replaced by the tuple from GetEmailSmsAddress.
            // The checks below treat an empty string as "do not use this channel", each on its
            // own.
            string sEmailRecipient = "";
            string sMobileRecipient = "";
            (sEmailRecipient, sMobileRecipient) = await MyCode.Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, sEmailRecipient, sMobileRecipient);

            if (sEmailRecipient != "")
            {
                // Only the actor line that matches action is added. For example, Edit adds
                // "Updated By" and Create adds "Created By". Delete also reads UpdatedBy, so the
                // deleting user must be stored there. Numbers use "N2", which gives two decimals
                // with grouping in the current culture, so 1234.5 becomes "1,234.50".
                string sBody = "" +
                    "ID: " + Record.EntryID + Constants.HtmlLineBreak +
                    ((action == MyCode.Utils.CrudAction.Create) ? "Created By: " + HttpUtility.HtmlEncode(Record.CreatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Edit) ? "Updated By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Delete) ? "Deleted By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    "BillerFK: " + Record.BillerFK + Constants.HtmlLineBreak +
                    "BilledCustomerFK: " + Record.BilledCustomerFK + Constants.HtmlLineBreak +
                    "BillDate: " + Record.BillDate.ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;
                // Each optional field is cast to its underlying type only after its null check and
                // is left out of the body when it is null.
                if (Record.TotalAmount != null) sBody = sBody + "TotalAmount: " + ((decimal)Record.TotalAmount).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.BillRef != null) sBody = sBody + "BillRef: " + HttpUtility.HtmlEncode(Record.BillRef) + Constants.HtmlLineBreak;
                if (Record.BillNotes != null) sBody = sBody + "BillNotes: " + HttpUtility.HtmlEncode(Record.BillNotes) + Constants.HtmlLineBreak;
                if (Record.SysRef != null) sBody = sBody + "SysRef: " + HttpUtility.HtmlEncode(Record.SysRef) + Constants.HtmlLineBreak;
                if (Record.BillDueDate != null) sBody = sBody + "BillDueDate: " + ((DateTime)Record.BillDueDate).ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;

                // This list is used only to test whether any attachment rows exist. It is then
                // released, and the loop below queries the rows again.
                ICollection<BillingServiceAttachment> AttachmentData = await Record.BillingServiceAttachmentBillingServiceFKs();
                if (AttachmentData.Any())
                {
                    AttachmentData = null;

                    // The virtual folder is /Content/FIles/DataEntry/{ClientName}/{EntryID},
                    // mapped to a physical path. If the folder does not exist, the email gets no
                    // attachment text even when attachment rows exist.
                    string sDataPath = HttpContext.Current.Server.MapPath("/Content/FIles/DataEntry/" + ClientName + "/" + Record.EntryID.ToString());
                    if (Directory.Exists(sDataPath))
                    {
                        // The intro sentence is added once, before any links, whenever the folder
                        // exists, even if no file in it matches later.
                        sBody = sBody + Constants.HtmlLineBreak + "Please find attachment(s) saved in the Cloud Link(s) below. Please download the file(s) not more than 7 days after receiving this e-mail." + Constants.HtmlLineBreak;
                        var serverPath = HttpContext.Current.Server.MapPath("/Content");
                        // Authority includes the port when it is not the scheme's default, so the
                        // links point back at the host that served the current request.
                        var protocolHostAndPort = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The URL is built by replacing the physical "/Content" root with the
                        // request's scheme and authority followed by "Content", then turning
                        // backslashes into forward slashes.
                        var fileWebUrl = sDataPath.Replace(serverPath, protocolHostAndPort + "Content").Replace(@"\", @"/");
                        // Only rows whose Filename exists in the folder get a link. Null rows and
                        // files missing from disk are skipped without notice.
                        foreach (BillingServiceAttachment ServiceAttachment in await Record.BillingServiceAttachmentBillingServiceFKs())
                        {
                            if (ServiceAttachment != null && File.Exists(Path.Combine(sDataPath, ServiceAttachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", so those are rewritten as
                                // "%20". For example, "my file.pdf" becomes "my%20file.pdf",
                                // appended after a "/" to the folder URL.
                                var sFullyQualifiedUrl = fileWebUrl + "/" + HttpUtility.UrlEncode(ServiceAttachment.Filename).Replace("+", "%20");

                                // The same URL is used as both the href and the visible link text.
                                sBody = sBody + Constants.HtmlLineBreak + "<a href='" + sFullyQualifiedUrl + "'>" + sFullyQualifiedUrl + "</a>" + Constants.HtmlLineBreak;
                                sFullyQualifiedUrl = null;
                            }
                        }
                        serverPath = null;
                        protocolHostAndPort = null;
                        fileWebUrl = null;
                    }
                    sDataPath = null;
                }


                // The looked-up recipient address is passed as the sender name, and the current
                // user's email from GetUserEmail is passed as the sender email.
                string sSenderName = sEmailRecipient;
                string sSenderEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name, as in "BILLING SERVICE CLIENTA ACCT".
                // The SMS below keeps the name's original casing.
                await MyCode.Utils.SendMail(sSenderName, sSenderEmail, "", "", sBody, "BILLING SERVICE " + ClientName.ToUpper() + " ACCT", true, "");
                sSenderName = null;
                sSenderEmail = null;

                sBody = null;
            }

            // The SMS text is fixed and carries no record details, so it reads the same for every
            // action and record.
            if (sMobileRecipient != "")
            {
                await MyCode.Utils.SendSMS(sMobileRecipient, "BILLING SERVICE " + ClientName + " Acct: Payslip update has been processesd on our system.", "", "1", "", "");
            }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS steps as NotifyBillingService but adds no
        /// attachments. AmountPaid and IsCompletedOk are always written, and the other fields only
        /// when they are non-null.
        /// </summary>
        public static async Task NotifyBillingServicePayment(BillingServicePayment Record, MyCode.Utils.CrudAction action, string sRecipientEmail = "", bool sendEmail = true)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string sEmailRecipient = "";
            string sMobileRecipient = "";
            (sEmailRecipient, sMobileRecipient) = await MyCode.Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, sEmailRecipient, sMobileRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "" +
                    "ID: " + Record.EntryID + Constants.HtmlLineBreak +
                    ((action == MyCode.Utils.CrudAction.Create) ? "Created By: " + HttpUtility.HtmlEncode(Record.CreatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Edit) ? "Updated By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Delete) ? "Deleted By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    "BillingServiceFK: " + Record.BillingServiceFK + Constants.HtmlLineBreak +
                    "AmountPaid: " + Record.AmountPaid.ToString("N2") + Constants.HtmlLineBreak;
                // Casting the nullable int and formatting it with "N2" prints the key with
                // grouping and two decimals, so 1234 appears as "1,234.00".
                if (Record.PaymentGatewayFK != null) sBody = sBody + "PaymentGatewayFK: " + ((int)Record.PaymentGatewayFK).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.GatewayReference != null) sBody = sBody + "GatewayReference: " + HttpUtility.HtmlEncode(Record.GatewayReference) + Constants.HtmlLineBreak;
                if (Record.DateRequested != null) sBody = sBody + "DateRequested: " + ((DateTime)Record.DateRequested).ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;
                if (Record.DateCompleted != null) sBody = sBody + "DateCompleted: " + ((DateTime)Record.DateCompleted).ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;
                // Boolean ToString yields "True" or "False" in the body.
                sBody = sBody + "IsCompletedOk: " + Record.IsCompletedOk.ToString() + Constants.HtmlLineBreak;
                if (Record.SysRef != null) sBody = sBody + "SysRef: " + HttpUtility.HtmlEncode(Record.SysRef) + Constants.HtmlLineBreak;

                string sSenderName = sEmailRecipient;
                string sSenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(sSenderName, sSenderEmail, "", "", sBody, "BILLING SERVICE " + ClientName.ToUpper() + " ACCT", true, "");
                sSenderName = null;
                sSenderEmail = null;

                sBody = null;
            }

            if (sMobileRecipient != "")
            {
                await MyCode.Utils.SendSMS(sMobileRecipient, "BILLING SERVICE " + ClientName + " Acct: Payslip update has been processesd on our system.", "", "1", "", "");
            }
        }

        /// <summary>
        /// Builds the body for a payment instruction. BillerFK and PayeeBankAccountFK are always
        /// present, the other keys and fee settings only when non-null, and the SMS step is the
        /// same as in the other methods.
        /// </summary>
        public static async Task NotifyBillingServicePaymentInstruction(BillingServicePaymentInstruction Record, MyCode.Utils.CrudAction action, string sRecipientEmail = "", bool sendEmail = true)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string sEmailRecipient = "";
            string sMobileRecipient = "";
            (sEmailRecipient, sMobileRecipient) = await MyCode.Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, sEmailRecipient, sMobileRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "" +
                    "ID: " + Record.EntryID + Constants.HtmlLineBreak +
                    ((action == MyCode.Utils.CrudAction.Create) ? "Created By: " + HttpUtility.HtmlEncode(Record.CreatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Edit) ? "Updated By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Delete) ? "Deleted By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    "BillerFK: " + Record.BillerFK + Constants.HtmlLineBreak;
                if (Record.BillingServiceFK != null) sBody = sBody + "BillingServiceFK: " + ((int)Record.BillingServiceFK).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.PayerBankFK != null) sBody = sBody + "PayerBankFK: " + ((int)Record.PayerBankFK).ToString("N2") + Constants.HtmlLineBreak;
                // PaymentStartDate uses a null-conditional call instead of an if. When it is null,
                // the "PaymentStartDate:" label still appears with an empty value, unlike the
                // guarded fields around it.
                sBody = sBody + "PayeeBankAccountFK: " + Record.PayeeBankAccountFK + Constants.HtmlLineBreak +
                    "PaymentStartDate: " + Record.PaymentStartDate?.ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;
                if (Record.PaymentEndDate != null) sBody = sBody + "PaymentEndDate: " + ((DateTime)Record.PaymentEndDate).ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;
                if (Record.InvoiceItemFK != null) sBody = sBody + "InvoiceItemFK: " + ((int)Record.InvoiceItemFK).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.SysRef != null) sBody = sBody + "SysRef: " + HttpUtility.HtmlEncode(Record.SysRef) + Constants.HtmlLineBreak;
                // The four processing-fee fields and the two payee-amount fields are each optional
                // and are formatted with "N2" on their own, so any mix of them can appear.
                if (Record.ProcessingFeePercent != null) sBody = sBody + "ProcessingFeePercent: " + ((decimal)Record.ProcessingFeePercent).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.ProcessingFeeMinAmount != null) sBody = sBody + "ProcessingFeeMinAmount: " + ((decimal)Record.ProcessingFeeMinAmount).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.ProcessingFeeFixedAmount != null) sBody = sBody + "ProcessingFeeFixedAmount: " + ((decimal)Record.ProcessingFeeFixedAmount).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.ProcessingFeeMaxAmount != null) sBody = sBody + "ProcessingFeeMaxAmount: " + ((decimal)Record.ProcessingFeeMaxAmount).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.PayeeAmountPercent != null) sBody = sBody + "PayeeAmountPercent: " + ((decimal)Record.PayeeAmountPercent).ToString("N2") + Constants.HtmlLineBreak;
                if (Record.PayeeAmountFixed != null) sBody = sBody + "PayeeAmountFixed: " + ((decimal)Record.PayeeAmountFixed).ToString("N2") + Constants.HtmlLineBreak;

                string sSenderName = sEmailRecipient;
                string sSenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(sSenderName, sSenderEmail, "", "", sBody, "BILLING SERVICE " + ClientName.ToUpper() + " ACCT", true, "");
                sSenderName = null;
                sSenderEmail = null;

                sBody = null;
            }

            if (sMobileRecipient != "")
            {
                await MyCode.Utils.SendSMS(sMobileRecipient, "BILLING SERVICE " + ClientName + " Acct: Payslip update has been processesd on our system.", "", "1", "", "");
            }
        }

        /// <summary>
        /// Every field of a recurring member is written without null checks. A null MemberAmount or
        /// DateSetDue leaves its label in the body with an empty value because of the
        /// null-conditional ToString.
        /// </summary>
        public static async Task NotifyBillingServiceRecurringMembers(BillingServiceRecurringMembers Record, MyCode.Utils.CrudAction action, string sRecipientEmail = "", bool sendEmail = true)
        {
            string ClientName = MyCode.Utils.GetClientName();

            string sEmailRecipient = "";
            string sMobileRecipient = "";
            (sEmailRecipient, sMobileRecipient) = await MyCode.Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, sEmailRecipient, sMobileRecipient);

            if (sEmailRecipient != "")
            {
                string sBody = "" +
                    "ID: " + Record.EntryID + Constants.HtmlLineBreak +
                    ((action == MyCode.Utils.CrudAction.Create) ? "Created By: " + HttpUtility.HtmlEncode(Record.CreatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Edit) ? "Updated By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    ((action == MyCode.Utils.CrudAction.Delete) ? "Deleted By: " + HttpUtility.HtmlEncode(Record.UpdatedBy) + Constants.HtmlLineBreak : "") +
                    "DepByMemberFK: " + Record.DepByMemberFK + Constants.HtmlLineBreak +
                    "BillingServiceFK: " + Record.BillingServiceFK + Constants.HtmlLineBreak +
                    "DepMemberFK: " + Record.DepMemberFK + Constants.HtmlLineBreak +
                    "MemberAmount: " + Record.MemberAmount?.ToString("N2") + Constants.HtmlLineBreak +
                    "DateSetDue: " + Record.DateSetDue?.ToString("dd MMM yyyy HH:mm:ss") + Constants.HtmlLineBreak;

                // Same sender setup as the other methods: the recipient address is passed as the
                // sender name, and the email comes from the signed-in user.
                string sSenderName = sEmailRecipient;
                string sSenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(sSenderName, sSenderEmail, "", "", sBody, "BILLING SERVICE " + ClientName.ToUpper() + " ACCT", true, "");
                sSenderName = null;
                sSenderEmail = null;

                sBody = null;
            }

            // The mobile check runs even when the email branch was skipped, so a record with only
            // a mobile recipient still gets the fixed SMS.
            if (sMobileRecipient != "")
            {
                await MyCode.Utils.SendSMS(sMobileRecipient, "BILLING SERVICE " + ClientName + " Acct: Payslip update has been processesd on our system.", "", "1", "", "");
            }
        }
    }
}
