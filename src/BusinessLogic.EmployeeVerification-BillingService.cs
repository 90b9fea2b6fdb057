/*
 * Sends notification e-mail and SMS for records of four entity types after they are created,
 * edited or deleted. Each method first asks Utils.GetEmailSmsAddress for a mail target and an SMS
 * target, keyed by the record's table name and EntryID, and an empty string skips that channel.
 * The e-mail body is a run of keyvalue elements, one per field, holding current values only
 * (oldvalue is always empty), with nullable fields left out when null. The verification and
 * billing-service methods also append links to attachment files found under the client's Documents
 * folder, using HttpContext.Current to map paths and build site URLs, so they need a live request.
 * Mail is sent before SMS, and the SMS text carries only the client name.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// UserEventType only decides which audit-user entry goes into the body; a value other than
        /// Create, Edit or Delete adds none of them.
        /// </summary>
        public async Task GetSendTargetEmailSMSX1_EmployeeVerification(EmployeeVerification S, Utils.CrudAction UserEventType, string SerializedOldRows = "", bool isRealtime = false)
        {
            // ClientName is used three times: in the attachment folder path, in the mail subject
            // and in the SMS text.
            var ClientName = Utils.GetClientName();

            // Both targets start empty, and the checks below compare against the empty string, so
            // only an empty lookup result skips a channel.
            var ToSendTargetMail = "";
            var ToSendTargetSms = "";

            (ToSendTargetMail, ToSendTargetSms) = await Utils.GetEmailSmsAddress(S._TableName, S.EntryID, ToSendTargetMail, ToSendTargetSms);

            // The whole e-mail branch, including the attachment query and the disk checks, runs
            // only when a mail target was found.
            if (ToSendTargetMail != "")
            {
                var Message = "";

                Message += "<keyvalue key='EntryID' oldvalue='' value='" + S.EntryID.ToString() + "' />";

                // At most one of these three lines matches a given event; the Delete entry takes
                // its value from UpdatedBy.
                if (UserEventType == Utils.CrudAction.Create) Message += "<keyvalue key='CreatedBy' oldvalue='' value='" + S.CreatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Edit) Message += "<keyvalue key='UpdatedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Delete) Message += "<keyvalue key='DeletedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";

                // The label reads the loaded EmployeeEmployeeFK navigation without a null check. A
                // null MiddleName gives "First Last", otherwise "First Middle Last".
                Message += "<keyvalue key='EmployeeFK' oldvalue='' value='" + S.EmployeeFK.ToString() + "' _label='" + HttpUtility.HtmlAttributeEncode(S.EmployeeEmployeeFK.FirstName + " " + (S.EmployeeEmployeeFK.MiddleName != null ? S.EmployeeEmployeeFK.MiddleName + " " : "")
                     + S.EmployeeEmployeeFK.LastName) + "' />";
                Message += "<keyvalue key='VerifiedByFK' oldvalue='' value='" + S.VerifiedByFK.ToString() + "' />";
                // The "O" round-trip pattern writes an ISO 8601 timestamp with fractional seconds
                // and offset or kind information.
                Message += "<keyvalue key='VerifiedOn' oldvalue='' value='" + S.VerifiedOn.ToString("O") + "' />";
                // "0.####" prints at most four decimals and drops trailing zeros: 7 gives "7",
                // 2.50 gives "2.5", 1.23456 gives "1.2346".
                if (S.VerificationModeFK.HasValue) Message += "<keyvalue key='VerificationModeFK' oldvalue='' value='" + S.VerificationModeFK.Value.ToString("0.####") + "' />";
                // String fields are attribute-encoded because they sit inside single-quoted
                // attributes; numeric and boolean values are written as they are.
                if (S.HashKey != null) Message += "<keyvalue key='HashKey' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.HashKey) + "' />";
                // A bool writes as "True" or "False".
                Message += "<keyvalue key='IsVerifiedOk' oldvalue='' value='" + S.IsVerifiedOk.ToString() + "' />";
                if (S.Notes != null) Message += "<keyvalue key='Notes' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.Notes) + "' />";
                if (S.SysRef != null) Message += "<keyvalue key='SysRef' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.SysRef) + "' />";
                Message += "<keyvalue key='VerificationRoleFK' oldvalue='' value='" + S.VerificationRoleFK.ToString() + "' />";

                // These rows only decide whether the disk is searched at all; with no rows the
                // body has no attachment section.
                var EmployeeVerificationAttachments = await S.EmployeeVerificationAttachmentEmployeeVerificationFKs("") ;
                if (EmployeeVerificationAttachments.Any())
                {
                    // The list is released here, and the loop below calls the same method again to
                    // get the rows it walks.
                    EmployeeVerificationAttachments = null;

                    // The folder is ~/Documents/client/EmployeeVerification/EntryID. MapPath goes
                    // through HttpContext.Current, which is null outside a request, so this line
                    // then throws.
                    var AttachmentsFolder = HttpContext.Current.Server.MapPath("~/Documents/" + ClientName + "/EmployeeVerification/" + S.EntryID.ToString());
                    // If the rows exist but the folder does not, no attachment section is written.
                    if (Directory.Exists(AttachmentsFolder)) // check if the folder exists then proceed since files are attached
                    {
                        Message += "<div key='Attachments'>";

                        var WwwrootDir = HttpContext.Current.Server.MapPath("~/");
                        var SiteRoot = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var RelativePath = AttachmentsFolder.Replace(WwwrootDir, SiteRoot).Replace(@"\", @"/");

                        foreach (var att in await S.EmployeeVerificationAttachmentEmployeeVerificationFKs(""))
                        {
                            if (att == null) continue;
                            // Rows whose file is not on disk are skipped, so the body lists only
                            // files that exist.
                            if (!File.Exists(Path.Combine(AttachmentsFolder, att.Filename))) continue;

                            // UrlEncode writes spaces as '+', and those become %20, so "scan
                            // 1.pdf" gives "scan%201.pdf". A literal '+' in a name is already %2B,
                            // so the swap does not touch it.
                            var RelFile = RelativePath + "/" + HttpUtility.UrlEncode(att.Filename).Replace("+", "%20");

                            // The same URL goes both into the data-src attribute and into the
                            // element text, each encoded for its own context.
                            Message += "<div key='Attachment' data-src ='" + HttpUtility.HtmlAttributeEncode(RelFile) + "'>" + HttpUtility.HtmlEncode(RelFile)  + "</div>";

                            RelFile = null;
                        }

                        WwwrootDir = null;
                        SiteRoot = null;

                        RelativePath = null;


                    }
                    AttachmentsFolder = null;

                }


                // The looked-up target is passed as SendMail's first argument, and the current
                // user's address from GetUserEmail as the second.
                var SenderName = ToSendTargetMail;
                    var SenderEmail = await CommonBusinessLogic.GetUserEmail();

                    // For client "north" the subject becomes "ERP Notification:NORTH.COM". The
                    // final true is passed with the HTML-fragment body.
                    await Utils.SendMail(SenderName, SenderEmail, "", "", Message, "ERP Notification:" + ClientName.ToUpper() + ".COM", true);

                    SenderName = null;
                    SenderEmail = null;

                    Message = null;
            }

            // SMS does not depend on the mail branch; it fires whenever an SMS target was found
            // and sends fixed text with no record fields.
            if (ToSendTargetSms != "")
            {
                await Utils.SendSMS(ToSendTargetSms, "ERP Notification from " + ClientName + ": A User Event has been triggered...", "", "UWP", "", "");

            }

        }
            
        /// <summary>
        /// The body is built from the merchant's fields only, with no attachment query or folder
        /// lookup.
        /// </summary>
        public async Task GetSendTargetEmailSMSX1_WsGlobalPayMerchant(WsGlobalPayMerchant S, Utils.CrudAction UserEventType, string SerializedOldRows = "", bool isRealtime = false)
        {
            var ClientName = Utils.GetClientName();

            var ToSendTargetMail = "";
            var ToSendTargetSms = "";

            (ToSendTargetMail, ToSendTargetSms) = await Utils.GetEmailSmsAddress(S._TableName, S.EntryID, ToSendTargetMail, ToSendTargetSms);

            if (ToSendTargetMail != "")
            {
                var Message = "";

                Message += "<keyvalue key='EntryID' oldvalue='' value='" + S.EntryID.ToString() + "' />";

                if (UserEventType == Utils.CrudAction.Create) Message += "<keyvalue key='CreatedBy' oldvalue='' value='" + S.CreatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Edit) Message += "<keyvalue key='UpdatedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Delete) Message += "<keyvalue key='DeletedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";

                Message += "<keyvalue key='WsGlobalPayApiFK' oldvalue='' value='" + S.WsGlobalPayApiFK.ToString() + "' />";
                // MerchantName, BatchId and MerchantID are always emitted, unlike the optional
                // SysRef and nullable foreign keys below.
                Message += "<keyvalue key='MerchantName' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.MerchantName) + "' />";
                Message += "<keyvalue key='BatchId' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.BatchId) + "' />";
                Message += "<keyvalue key='MerchantID' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.MerchantID) + "' />";
                Message += "<keyvalue key='SenderFK' oldvalue='' value='" + S.SenderFK.ToString() + "' />";
                if (S.SysRef != null) Message += "<keyvalue key='SysRef' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.SysRef) + "' />";
                // Nullable keys are written only when set, using the same "0.####" format, so a
                // whole-number key prints with no decimal point.
                if (S.IcePaymentFK.HasValue) Message += "<keyvalue key='IcePaymentFK' oldvalue='' value='" + S.IcePaymentFK.Value.ToString("0.####") + "' />";
                if (S.DateConfirmed.HasValue) Message += "<keyvalue key='DateConfirmed' oldvalue='' value='" + S.DateConfirmed.Value.ToString("O") + "' />";
                if (S.CustomerMandateFK.HasValue) Message += "<keyvalue key='CustomerMandateFK' oldvalue='' value='" + S.CustomerMandateFK.Value.ToString("0.####") + "' />";

                var SenderName = ToSendTargetMail;
                    var SenderEmail = await CommonBusinessLogic.GetUserEmail();

                    // Same subject pattern and argument order as the other methods.
                    await Utils.SendMail(SenderName, SenderEmail, "", "", Message, "ERP Notification:" + ClientName.ToUpper() + ".COM", true);

                    SenderName = null;
                    SenderEmail = null;

                    Message = null;
            }

            if (ToSendTargetSms != "")
            {
                await Utils.SendSMS(ToSendTargetSms, "ERP Notification from " + ClientName + ": A User Event has been triggered...", "", "UWP", "", "");

            }

        }
           
        /// <summary>
        /// Same flow as the merchant method. It also reads the loaded CurrencyCurrencyFK navigation
        /// for the currency label.
        /// </summary>
        public async Task GetSendTargetEmailSMSX1_WsGlobalPayTrans(WsGlobalPayTrans S, Utils.CrudAction UserEventType, string SerializedOldRows = "", bool isRealtime = false)
        {
            var ClientName = Utils.GetClientName();

            var ToSendTargetMail = "";
            var ToSendTargetSms = "";

            (ToSendTargetMail, ToSendTargetSms) = await Utils.GetEmailSmsAddress(S._TableName, S.EntryID, ToSendTargetMail, ToSendTargetSms);

            if (ToSendTargetMail != "")
            {
                var Message = "";

                Message += "<keyvalue key='EntryID' oldvalue='' value='" + S.EntryID.ToString() + "' />";

                if (UserEventType == Utils.CrudAction.Create) Message += "<keyvalue key='CreatedBy' oldvalue='' value='" + S.CreatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Edit) Message += "<keyvalue key='UpdatedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Delete) Message += "<keyvalue key='DeletedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";

                Message += "<keyvalue key='WsGlobalPayMerchantFK' oldvalue='' value='" + S.WsGlobalPayMerchantFK.ToString() + "' />";
                Message += "<keyvalue key='PayingCustomerFK' oldvalue='' value='" + S.PayingCustomerFK.ToString() + "' />";
                Message += "<keyvalue key='TransRef' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.TransRef) + "' />";
                // TransAmount rounds to four decimals: 99.99999 gives "100", and 1500.005 gives
                // "1500.005".
                Message += "<keyvalue key='TransAmount' oldvalue='' value='" + S.TransAmount.ToString("0.####") + "' />";
                // The label holds the currency name next to the raw key; CurrencyCurrencyFK is
                // dereferenced without a null check.
                Message += "<keyvalue key='CurrencyFK' oldvalue='' value='" + S.CurrencyFK.ToString() + "' _label='" + HttpUtility.HtmlAttributeEncode(S.CurrencyCurrencyFK.CurrencyName) + "' />";
                Message += "<keyvalue key='TransDate' oldvalue='' value='" + S.TransDate.ToString("O") + "' />";
                if (S.PaymentMethodFK.HasValue) Message += "<keyvalue key='PaymentMethodFK' oldvalue='' value='" + S.PaymentMethodFK.Value.ToString("0.####") + "' />";
                if (S.PaymentStatus != null) Message += "<keyvalue key='PaymentStatus' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.PaymentStatus) + "' />";
                // Optional dates are written in round-trip form and only when they have a value.
                if (S.LastStatusCheckDate.HasValue) Message += "<keyvalue key='LastStatusCheckDate' oldvalue='' value='" + S.LastStatusCheckDate.Value.ToString("O") + "' />";
                if (S.SysRef != null) Message += "<keyvalue key='SysRef' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.SysRef) + "' />";
                if (S.Narration != null) Message += "<keyvalue key='Narration' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.Narration) + "' />";
                if (S.PaymentStatusRef != null) Message += "<keyvalue key='PaymentStatusRef' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.PaymentStatusRef) + "' />";

                var SenderName = ToSendTargetMail;
                    var SenderEmail = await CommonBusinessLogic.GetUserEmail();

                    await Utils.SendMail(SenderName, SenderEmail, "", "", Message, "ERP Notification:" + ClientName.ToUpper() + ".COM", true);

                    SenderName = null;
                    SenderEmail = null;

                    Message = null;
            }

            if (ToSendTargetSms != "")
            {
                // The SMS goes out after any e-mail, with the same fixed text as the other
                // methods.
                await Utils.SendSMS(ToSendTargetSms, "ERP Notification from " + ClientName + ": A User Event has been triggered...", "", "UWP", "", "");

            }

        }
            
        /// <summary>
        /// Only Create events produce output here when a mail target exists; see the guard below.
        /// </summary>
        public async Task GetSendTargetEmailSMSX1_BillingService(BillingService S, Utils.CrudAction UserEventType, string SerializedOldRows = "", bool isRealtime = false)
        {
            var ClientName = Utils.GetClientName();

            var ToSendTargetMail = "";
            var ToSendTargetSms = "";

            (ToSendTargetMail, ToSendTargetSms) = await Utils.GetEmailSmsAddress(S._TableName, S.EntryID, ToSendTargetMail, ToSendTargetSms);

            if (ToSendTargetMail != "")
            {

#pragma warning disable CS0162 // Unreachable code detected
                var SelectedTemplateName = "";
                // Only Create gets past this chain. Edit, Delete and any other event return here,
                // before the body is built, and that return also skips the SMS step. When the mail
                // target is empty, the chain is never reached and SMS still fires for every event.
                if (false) { }
                else if (UserEventType == Utils.CrudAction.Create) { }
                else if (UserEventType == Utils.CrudAction.Create) { }
                else if (UserEventType == Utils.CrudAction.Create) { }
                else { return; }
#pragma warning restore CS0162 // Unreachable code detected

                var Message = "";

                Message += "<keyvalue key='EntryID' oldvalue='' value='" + S.EntryID.ToString() + "' />";

                if (UserEventType == Utils.CrudAction.Create) Message += "<keyvalue key='CreatedBy' oldvalue='' value='" + S.CreatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Edit) Message += "<keyvalue key='UpdatedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";
                if (UserEventType == Utils.CrudAction.Delete) Message += "<keyvalue key='DeletedBy' oldvalue='' value='" + S.UpdatedBy.ToString() + "' />";

                Message += "<keyvalue key='BillingServiceCode' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.BillingServiceCode) + "' />";
                Message += "<keyvalue key='BillingServiceName' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.BillingServiceName) + "' />";
                if (S.BillingServiceDescription != null) Message += "<keyvalue key='BillingServiceDescription' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.BillingServiceDescription) + "' />";
                if (S.MinValue.HasValue) Message += "<keyvalue key='MinValue' oldvalue='' value='" + S.MinValue.Value.ToString("0.####") + "' />";
                if (S.MaxValue.HasValue) Message += "<keyvalue key='MaxValue' oldvalue='' value='" + S.MaxValue.Value.ToString("0.####") + "' />";
                // Unlike MinValue and MaxValue, these two entries are always emitted: a null
                // amount gives value=''.
                Message += "<keyvalue key='MinChargeAmount' oldvalue='' value='" + S.MinChargeAmount?.ToString("0.####") + "' />";
                Message += "<keyvalue key='MaxChargeAmount' oldvalue='' value='" + S.MaxChargeAmount?.ToString("0.####") + "' />";
                // ChargeAmount is not nullable and is always written.
                Message += "<keyvalue key='ChargeAmount' oldvalue='' value='" + S.ChargeAmount.ToString("0.####") + "' />";
                Message += "<keyvalue key='CurrencyFK' oldvalue='' value='" + S.CurrencyFK.ToString() + "' _label='" + HttpUtility.HtmlAttributeEncode(S.CurrencyCurrencyFK.CurrencyName) + "' />";
                if (S.RevenueGlSetupObjectFK.HasValue) Message += "<keyvalue key='RevenueGlSetupObjectFK' oldvalue='' value='" + S.RevenueGlSetupObjectFK.Value.ToString("0.####") + "' />";
                if (S.DebtorGlSetupObjectFK.HasValue) Message += "<keyvalue key='DebtorGlSetupObjectFK' oldvalue='' value='" + S.DebtorGlSetupObjectFK.Value.ToString("0.####") + "' />";
                // The threshold value and its above and below amounts are each optional and are
                // left out independently when null.
                if (S.ThresholdValue.HasValue) Message += "<keyvalue key='ThresholdValue' oldvalue='' value='" + S.ThresholdValue.Value.ToString("0.####") + "' />";
                if (S.AboveThresholdAmount.HasValue) Message += "<keyvalue key='AboveThresholdAmount' oldvalue='' value='" + S.AboveThresholdAmount.Value.ToString("0.####") + "' />";
                if (S.BelowThresholdAmount.HasValue) Message += "<keyvalue key='BelowThresholdAmount' oldvalue='' value='" + S.BelowThresholdAmount.Value.ToString("0.####") + "' />";
                if (S.ChargeBasis != null) Message += "<keyvalue key='ChargeBasis' oldvalue='' value='" + HttpUtility.HtmlAttributeEncode(S.ChargeBasis) + "' />";

                // As in the verification method, this query only decides whether the disk is
                // searched.
                var BillingServiceAttachments = await S.BillingServiceAttachmentBillingServiceFKs("") ;
                if (BillingServiceAttachments.Any())
                {
                    BillingServiceAttachments = null;

                    // The folder is ~/Documents/client/BillingService/EntryID, resolved through
                    // the current request.
                    var AttachmentsFolder = HttpContext.Current.Server.MapPath("~/Documents/" + ClientName + "/BillingService/" + S.EntryID.ToString());
                    if (Directory.Exists(AttachmentsFolder)) // check if the folder exists then proceed since files are attached
                    {
                        Message += "<div key='Attachments'>";

                        var WwwrootDir = HttpContext.Current.Server.MapPath("~/");
                        var Scheme = HttpContext.Current.Request.Url.Scheme + "://";
                        var Authority = HttpContext.Current.Request.Url.Authority + "/";

                        var RelativePath = AttachmentsFolder.Replace(WwwrootDir, Scheme + Authority).Replace(@"\", @"/");

                        foreach (var att in await S.BillingServiceAttachmentBillingServiceFKs(""))
                        {
                            if (att == null) continue;
                            // Attachment rows with no file on disk are left out of the body.
                            if (!File.Exists(Path.Combine(AttachmentsFolder, att.Filename))) continue;

                            var RelFile = RelativePath + "/" + HttpUtility.UrlEncode(att.Filename).Replace("+", "%20");

                            Message += "<div key='Attachment' data-src ='" + HttpUtility.HtmlAttributeEncode(RelFile) + "'>" + HttpUtility.HtmlEncode(RelFile)  + "</div>";

                            RelFile = null;
                        }

                        WwwrootDir = null;
                        Scheme = null;
                        Authority = null;

                        RelativePath = null;

                        // This closes the Attachments element opened above, after the last listed
                        // file.
                        Message += "</div>";


                    }
                    AttachmentsFolder = null;

                }


                var SenderName = ToSendTargetMail;
                    var SenderEmail = await CommonBusinessLogic.GetUserEmail();

                    // The message is sent only after any attachment links have been appended.
                    await Utils.SendMail(SenderName, SenderEmail, "", "", Message, "ERP Notification:" + ClientName.ToUpper() + ".COM", true);

                    SenderName = null;
                    SenderEmail = null;

                    Message = null;
            }

            if (ToSendTargetSms != "")
            {
                // This line is reached only if the event guard did not return earlier.
                await Utils.SendSMS(ToSendTargetSms, "ERP Notification from " + ClientName + ": A User Event has been triggered...", "", "UWP", "", "");

            }

        }
         }
}
