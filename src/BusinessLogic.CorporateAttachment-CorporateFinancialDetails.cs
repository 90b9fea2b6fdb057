/*
 * Runs the follow-up work after corporate attachment, attachment type, identification, financial
 * and financial-details records are posted. The AfterPost hooks for attachments, identifications
 * and financials re-validate the owning corporate customer through
 * CommonBusinessLogic.ValidateCustomer. The hooks for attachment types and financial details do
 * nothing beyond their action checks. Each NotifyAfterPost overload first looks up an email
 * address and a mobile number from the record's table name and EntryID. It then emails an HTML
 * summary of the record, or for attachments defers to the owning corporate's notification, and
 * texts a fixed SMS naming the client. Email and SMS are decided independently, so one, both or
 * neither may go out.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data.Entity.Core.Objects;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Keyed on the parent corporate (CorporateCorporateFK), so adding, editing or removing an
        /// attachment re-runs the customer check for that corporate; the two false arguments are
        /// passed unchanged into ValidateCustomer.
        /// </summary>
        public static async Task AfterPostCorporateAttachment(CorporateAttachment _CorporateAttachment, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
            await CommonBusinessLogic.ValidateCustomer(_CorporateAttachment.CorporateCorporateFK, false, false);
        }

        /// <summary>
        /// AddnMsg and async have no effect of their own here; they matter only when passed on to
        /// the corporate-level notification below.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateAttachment _CorporateAttachment, CrudAction action, string AddnMsg, bool async)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddr = "";
            string MobileNo = "";

            (EmailAddr, MobileNo) = await Utils.GetEmailSmsAddress(_CorporateAttachment._TableName, _CorporateAttachment.EntryID, EmailAddr, MobileNo);

            if (EmailAddr != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // An attachment produces no email summary of its own; when it has a positive
                // CorporateFK, the corporate it belongs to is notified instead, which resolves to
                // the NotifyAfterPost overload matching the type of CorporateCorporateFK.
                if (_CorporateAttachment.CorporateFK > 0)
                {
                    // The same action, extra message and async flag are forwarded, so the
                    // corporate notification reports the attachment's action rather than one of
                    // its own.
                    await BusinessLogic.NotifyAfterPost(_CorporateAttachment.CorporateCorporateFK, action, AddnMsg, async);
                }
            }

            if (MobileNo != "")
            {
                // The SMS text is fixed apart from the client name and does not depend on the
                // action or on any field of the record.
                await Utils.SendSMS(MobileNo, "You are notified of the fact that the Company Attachment is posted" + " at " + ClientName + " ERP. No Action is required at your end.", "", "", "", "");
            }
        }

        public static async Task AfterPostCorporateAttachmentType(CorporateAttachmentType _CorporateAttachmentType, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }

        /// <summary>
        /// Same recipient lookup and delivery as the attachment overload, but here the email body
        /// is built from this record's own fields instead of being deferred to the parent
        /// corporate.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateAttachmentType _CorporateAttachmentType, CrudAction action, string AddnMsg, bool async)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddr = "";
            string MobileNo = "";

            (EmailAddr, MobileNo) = await Utils.GetEmailSmsAddress(_CorporateAttachmentType._TableName, _CorporateAttachmentType.EntryID, EmailAddr, MobileNo);

            if (EmailAddr != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // The body is an HTML fragment: each field is wrapped in <br/> tags, so every
                // value sits on its own line with a gap between entries.
                string RecordDetails = "";
                RecordDetails = RecordDetails + "<br/>EntryID : " + _CorporateAttachmentType.EntryID.ToString() + "<br/>";
                // Exactly one audit line follows EntryID, chosen by the action: Create shows
                // CreatedBy, while Edit and Delete both show UpdatedBy under the label "Updated
                // By".
                if (action == CrudAction.Create) RecordDetails = RecordDetails + "<br/>Created By : " + _CorporateAttachmentType.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateAttachmentType.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateAttachmentType.UpdatedBy.ToString() + "<br/>";

                RecordDetails = RecordDetails + "<br/>Corporate Attachment Type Name : " + _CorporateAttachmentType.CorporateAttachmentTypeName + "<br/>";
                RecordDetails = RecordDetails + "<br/>Is Required : " + _CorporateAttachmentType.IsRequired.ToString() + "<br/>";

                string ToEmailAddr = EmailAddr;
                // The changed record's contact gets the mail, and the email of the user doing the
                // post is copied in through CC.
                string CcEmailAddr = await CommonBusinessLogic.GetUserEmail();
                // The client name is upper-cased only in the subject; the SMS below uses it as it
                // is.
                string Subj = "Alert : Changes made in " + ClientName.ToUpper() + " - ERP at Attachment Types";
                await Utils.SendMail(ToEmailAddr, CcEmailAddr, "", "", RecordDetails, Subj, true);
            }

            if (MobileNo != "")
            {
                await Utils.SendSMS(MobileNo, "You are notified of the fact that the Company Attachment Type is posted" + " at " + ClientName + " ERP. No Action is required at your end.", "", "", "", "");
            }
        }

        public static async Task AfterPostCorporateIdentification(CorporateIdentification _CorporateIdentification, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
            // Unlike the attachment and financial hooks, this call passes a single false flag, so
            // ValidateCustomer is invoked with one fewer argument for identifications.
            await CommonBusinessLogic.ValidateCustomer(_CorporateIdentification.CorporateCorporateFK, false);
        }

        /// <summary>
        /// Re-validates the parent corporate customer after any posted change to its financial
        /// record.
        /// </summary>
        public static async Task AfterPostCorporateFinancial(CorporateFinancial _CorporateFinancial, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
            await CommonBusinessLogic.ValidateCustomer(_CorporateFinancial.CorporateCorporateFK, false, false);
        }

        public static async Task NotifyAfterPost(CorporateFinancial _CorporateFinancial, CrudAction action, string AddnMsg, bool async)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddr = "";
            string MobileNo = "";

            (EmailAddr, MobileNo) = await Utils.GetEmailSmsAddress(_CorporateFinancial._TableName, _CorporateFinancial.EntryID, EmailAddr, MobileNo);

            if (EmailAddr != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // Built the same way as the attachment-type summary, with the financial record's
                // own fields after the audit line.
                string RecordDetails = "";
                RecordDetails = RecordDetails + "<br/>EntryID : " + _CorporateFinancial.EntryID.ToString() + "<br/>";
                if (action == CrudAction.Create) RecordDetails = RecordDetails + "<br/>Created By : " + _CorporateFinancial.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateFinancial.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateFinancial.UpdatedBy.ToString() + "<br/>";

                RecordDetails = RecordDetails + "<br/>Corporate FK : " + _CorporateFinancial.CorporateFK.ToString() + "<br/>";
                // Formatted as two-digit day, abbreviated month name, four-digit year and a
                // 12-hour clock with an AM/PM marker; the month name and marker come from the
                // current culture.
                RecordDetails = RecordDetails + "<br/>Report Date As At : " + _CorporateFinancial.ReportDateAsAt.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br/>";
                RecordDetails = RecordDetails + "<br/>Period Covered In Months : " + _CorporateFinancial.PeriodCoveredInMonths.ToString() + "<br/>";
                // Optional fields are listed only when present; the staff figure is shown with two
                // decimals and group separators, so 1500 appears as "1,500.00" under a culture
                // that groups with commas.
                if (_CorporateFinancial.StaffStrength != null) RecordDetails = RecordDetails + "<br/>Staff Strength : " + _CorporateFinancial.StaffStrength.Value.ToString("N2") + "<br/>";
                // SysRef is left out entirely when null, so the same kind of record can produce
                // bodies with different line counts.
                if (_CorporateFinancial.SysRef != null) RecordDetails = RecordDetails + "<br/>Sys Ref : " + _CorporateFinancial.SysRef + "<br/>";

                string ToEmailAddr = EmailAddr;
                string CcEmailAddr = await CommonBusinessLogic.GetUserEmail();
                string Subj = "Alert : Changes made in " + ClientName.ToUpper() + " - ERP at Corporate Financial";
                await Utils.SendMail(ToEmailAddr, CcEmailAddr, "", "", RecordDetails, Subj, true);
            }

            if (MobileNo != "")
            {
                await Utils.SendSMS(MobileNo, "You are notified of the fact that the Company Financial is posted" + " at " + ClientName + " ERP. No Action is required at your end.", "", "", "", "");
            }
        }

        /// <summary>
        /// Posting a financial-details line triggers no customer re-validation; only the
        /// notification overload below does work for this type.
        /// </summary>
        public static async Task AfterPostCorporateFinancialDetails(CorporateFinancialDetails _CorporateFinancialDetails, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }

        public static async Task NotifyAfterPost(CorporateFinancialDetails _CorporateFinancialDetails, CrudAction action, string AddnMsg, bool async)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddr = "";
            string MobileNo = "";

            (EmailAddr, MobileNo) = await Utils.GetEmailSmsAddress(_CorporateFinancialDetails._TableName, _CorporateFinancialDetails.EntryID, EmailAddr, MobileNo);

            if (EmailAddr != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                // Each amount line of the summary carries its parent financial key and item key so
                // the recipient can place it within a statement.
                string RecordDetails = "";
                RecordDetails = RecordDetails + "<br/>EntryID : " + _CorporateFinancialDetails.EntryID.ToString() + "<br/>";
                if (action == CrudAction.Create) RecordDetails = RecordDetails + "<br/>Created By : " + _CorporateFinancialDetails.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateFinancialDetails.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) RecordDetails = RecordDetails + "<br/>Updated By : " + _CorporateFinancialDetails.UpdatedBy.ToString() + "<br/>";

                RecordDetails = RecordDetails + "<br/>Corporate Financial FK : " + _CorporateFinancialDetails.CorporateFinancialFK.ToString() + "<br/>";
                RecordDetails = RecordDetails + "<br/>Financial Item FK : " + _CorporateFinancialDetails.FinancialItemFK.ToString() + "<br/>";
                // The amount always appears, with two decimal places and group separators, so 2500
                // shows as "2,500.00" under a culture that groups with commas.
                RecordDetails = RecordDetails + "<br/>Amount : " + _CorporateFinancialDetails.Amount.ToString("N2") + "<br/>";
                // The currency line joins the key and the name of the linked currency with a
                // hyphen, so a CurrencyFK of 3 whose currency is named Dollar gives "Currency :
                // 3-Dollar".
                if (_CorporateFinancialDetails.CurrencyFK != null) RecordDetails = RecordDetails + "<br/>Currency : " + _CorporateFinancialDetails.CurrencyFK + "-" + _CorporateFinancialDetails.CurrencyCurrencyFK.CurrencyName + "<br/>";
                if (_CorporateFinancialDetails.SysRef != null) RecordDetails = RecordDetails + "<br/>Sys Ref : " + _CorporateFinancialDetails.SysRef + "<br/>";

                string ToEmailAddr = EmailAddr;
                string CcEmailAddr = await CommonBusinessLogic.GetUserEmail();
                // The subject names the "Corporate Financial Details" screen, which lets
                // recipients tell these mails apart from the parent "Corporate Financial" alerts.
                string Subj = "Alert : Changes made in " + ClientName.ToUpper() + " - ERP at Corporate Financial Details";
                await Utils.SendMail(ToEmailAddr, CcEmailAddr, "", "", RecordDetails, Subj, true);
            }

            if (MobileNo != "")
            {
                // Sent whenever the lookup returned a mobile number, whether or not an email was
                // also sent.
                await Utils.SendSMS(MobileNo, "You are notified of the fact that the Company Financial Details is posted" + " at " + ClientName + " ERP. No Action is required at your end.", "", "", "", "");
            }
        }
    }
}
