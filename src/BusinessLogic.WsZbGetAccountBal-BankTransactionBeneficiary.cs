/*
 * Builds and sends post-processing notifications for WsZbGetAccountBal, BilledCacItem and
 * BankTransactionBeneficiary records. Each instance method reads the client name and gets an email
 * target and an SMS target for the record's _TableName and EntryID from Utils.GetEmailSmsAddress.
 * Any channel whose target comes back as an empty string is skipped. The email body grows one
 * paragraph at a time through string.Format, where {0} is always the body built so far, so each
 * call appends one paragraph in the order written. Free-text values pass through
 * WebUtility.HtmlEncode, while keys, numbers and dates are formatted directly. Subjects and SMS
 * text are assembled from Language.Instance.EmailSMS, and the methods share no state.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body records who acted, then the request keys, the sender, and whichever response,
        /// balance and confirmation values are present.
        /// </summary>
        public async System.Threading.Tasks.Task SendEmailSmsAfterProcesAccountBalAsync(WsZbGetAccountBal o, Utils.CrudAction action)
        {
            string clientname = Utils.GetClientName();
            string email = "";
            // Both targets start empty and are replaced by the lookup result; only a non-empty
            // value enables its channel.
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);

            if (email != "")
            {
                string mail = "", reply = "", body = "";
                body = string.Format("<p>The Wallet Balance Received succesfully.</p>" +
                        "<p>Entry ID: {0}</p>", o.EntryID);
                // Only one actor line is written, matched on action. Edit and Delete both report
                // UpdatedBy, and any other action value adds no actor line.
                if (action == Utils.CrudAction.Create) body = string.Format("{0}<p>Entry By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.CreatedBy.ToString()));
                if (action == Utils.CrudAction.Edit) body = string.Format("{0}<p>Updated By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));
                if (action == Utils.CrudAction.Delete) body = string.Format("{0}<p>Deleted By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));

                body = string.Format("{0}<p>WsZbApiFK: {1}</p>", body, o.WsZbApiFK.ToString());
                // Convert.ToString runs before encoding, so each value is turned into text first.
                // Guarded fields are left out entirely when null.
                if (o.BatchId != null) body = string.Format("{0}<p>BatchId: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.BatchId)));
                body = string.Format("{0}<p>AccountNumber: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.AccountNumber)));
                body = string.Format("{0}<p>CustomerID: {1}</p>", body,  System.Net.WebUtility.HtmlEncode(Convert.ToString(o.CustomerID)));
                body = string.Format("{0}<p>Username: {1}</p>", body,  System.Net.WebUtility.HtmlEncode(Convert.ToString(o.Username)));
                // The password value itself is never written. When one is present only a fixed
                // mask appears, and when it is null the line is left out.
                if (o.Password != null) body = string.Format("{0}<p>Password: {1}</p>", body,  "********");
                // RequestDate uses a fixed year-month-day, 24-hour pattern rather than the
                // culture's default date text.
                body = string.Format("{0}<p>RequestDate: {1}</p>", body,  o.RequestDate.ToString("yyyy-MM-dd HH:mm:ss"));
                body = string.Format("{0}<p>SenderFK: {1}</p>", body,  o.SenderFK.ToString());
                if (o.ResponseCode != null) body = string.Format("{0}<p>ResponseCode: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.ResponseCode)));
                if (o.ResponseDescription != null) body = string.Format("{0}<p>ResponseDescription: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.ResponseDescription)));
                // Balances are printed only when they have a value. For a numeric value, "N" adds
                // group separators and two decimals in the current culture, so 1234.5 becomes
                // 1,234.50 under en-US.
                if (o.DrCurrentBalance.HasValue) body = string.Format("{0}<p>DrCurrentBalance: {1}</p>", body,  o.DrCurrentBalance.Value.ToString("N"));
                if (o.CrCurrentBalance.HasValue) body = string.Format("{0}<p>CrCurrentBalance: {1}</p>", body,  o.CrCurrentBalance.Value.ToString("N"));
                if (o.SysRef != null) body = string.Format("{0}<p>SysRef: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.SysRef)));
                if (o.DrAvailableBalance.HasValue) body = string.Format("{0}<p>DrAvailableBalance: {1}</p>", body,  o.DrAvailableBalance.Value.ToString("N"));
                if (o.CrAvailableBalance.HasValue) body = string.Format("{0}<p>CrAvailableBalance: {1}</p>", body,  o.CrAvailableBalance.Value.ToString("N"));
                if (o.DateConfirmed.HasValue) body = string.Format("{0}<p>DateConfirmed: {1}</p>", body,  o.DateConfirmed.Value.ToString("yyyy-MM-dd"));
                if (o.CustomerMandateFK.HasValue) body = string.Format("{0}<p>CustomerMandateFK: {1}</p>", body,  o.CustomerMandateFK.Value.ToString("N"));
                if (o.IppFundingAccountFK.HasValue) body = string.Format("{0}<p>IppFundingAccountFK: {1}</p>", body,  o.IppFundingAccountFK.Value.ToString("N"));



                // The address from the lookup fills SendMail's first argument and the address from
                // CommonBusinessLogic.GetUserEmail fills the second. The subject wraps the
                // upper-cased client name between the Start and End texts.
                reply = email;
                mail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(reply, mail, "", "", body, Language.Instance.EmailSMS.Start + clientname.ToUpper() + Language.Instance.EmailSMS.End, true, "");
                reply = null;
                mail = null;
                body = null;
            }

            // The SMS step is independent of the email step, though an exception from SendMail
            // ends the method before it is reached. Its text ends with SMSEnd instead of End and
            // keeps the client name's original case. The code argument passed here is the same in
            // all three methods.
            if (sms != "")
            {
                await Utils.SendSMS(sms, Language.Instance.EmailSMS.Start + clientname + Language.Instance.EmailSMS.SMSEnd, "", "11184", "", "");
            }
        }
        /// <summary>
        /// Same flow as the account-balance method, applied to a BilledCacItem. The extra and flag
        /// parameters have defaults, so callers may pass only the record and the action.
        /// </summary>
        public async System.Threading.Tasks.Task SendEmailSmsAfterProcesBilledCacItemAsync(BilledCacItem o, Utils.CrudAction action, string extra = "", bool flag = false)
        {
            string clientname = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);

            if (email != "")
            {
                string mail = "", reply = "", body = "";
                body = string.Format("<p>The Billed Cac Updated succesfully.</p>" +
                        "<p>Entry ID: {0}</p>", o.EntryID);
                if (action == Utils.CrudAction.Create) body = string.Format("{0}<p>Entry By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.CreatedBy.ToString()));
                if (action == Utils.CrudAction.Edit) body = string.Format("{0}<p>Updated By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));
                if (action == Utils.CrudAction.Delete) body = string.Format("{0}<p>Deleted By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));

                // Optional values are guarded by a null check and read through .Value, so a
                // missing value drops its line instead of printing an empty label.
                if (o.ParentFK != null) body = string.Format("{0}<p>ParentFK: {1}</p>", body, o.ParentFK.Value.ToString("N"));
                body = string.Format("{0}<p>BillGroupFK: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.BillGroupFK)));
                body = string.Format("{0}<p>BillItemFK: {1}</p>", body, o.BillItemFK.ToString());
                body = string.Format("{0}<p>DateStarted: {1}</p>", body, o.DateStarted.ToString("yyyy-MM-dd"));
                // DateStarted is always written, but DateStopped only when it is set; both use
                // year-month-day with no time part.
                if (o.DateStopped != null) body = string.Format("{0}<p>DateStopped: {1}</p>", body, o.DateStopped.Value.ToString("yyyy-MM-dd"));
                if (o.FixedAmount != null) body = string.Format("{0}<p>FixedAmount: {1}</p>", body, o.FixedAmount.Value.ToString("N"));
                if (o.MinAmount != null) body = string.Format("{0}<p>MinAmount: {1}</p>", body, o.MinAmount.Value.ToString("N"));
                if (o.MaxAmount != null) body = string.Format("{0}<p>MaxAmount: {1}</p>", body, o.MaxAmount.Value.ToString("N"));
                // The currency line joins the key and the linked currency's name with a hyphen
                // before encoding, so key 3 with name X gives 3-X.
                if (o.CurrencyFK != null) body = string.Format("{0}<p>Currency: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.CurrencyFK.ToString()+"-"+o.CurrencyCurrencyFK.CurrencyName));
                if (o.ParentPercent != null) body = string.Format("{0}<p>ParentPercent: {1}</p>", body, o.ParentPercent.Value.ToString("N"));
                if (o.PricePerUnit != null) body = string.Format("{0}<p>PricePerUnit: {1}</p>", body, o.PricePerUnit.Value.ToString("N"));
                if (o.UnitsOfMeasureFK != null) body = string.Format("{0}<p>UnitsOfMeasureFK: {1}</p>", body, o.UnitsOfMeasureFK.Value.ToString("N"));
                // The flags are always written, one line each including all twelve month flags.
                // They show as string.Format's default bool text, True or False.
                body = string.Format("{0}<p>IsDeduction: {1}</p>", body, o.IsDeduction);
                body = string.Format("{0}<p>IsOnceAtStart: {1}</p>", body, o.IsOnceAtStart);
                body = string.Format("{0}<p>IsOnceAtEnd: {1}</p>", body, o.IsOnceAtEnd);
                body = string.Format("{0}<p>IsMonthly: {1}</p>", body, o.IsMonthly);
                body = string.Format("{0}<p>IsYearly: {1}</p>", body, o.IsYearly);
                body = string.Format("{0}<p>IsMonth01: {1}</p>", body, o.IsMonth01);
                body = string.Format("{0}<p>IsMonth02: {1}</p>", body, o.IsMonth02);
                body = string.Format("{0}<p>IsMonth03: {1}</p>", body, o.IsMonth03);
                body = string.Format("{0}<p>IsMonth04: {1}</p>", body, o.IsMonth04);
                body = string.Format("{0}<p>IsMonth05: {1}</p>", body, o.IsMonth05);
                body = string.Format("{0}<p>IsMonth06: {1}</p>", body, o.IsMonth06);
                body = string.Format("{0}<p>IsMonth07: {1}</p>", body, o.IsMonth07);
                body = string.Format("{0}<p>IsMonth08: {1}</p>", body, o.IsMonth08);
                body = string.Format("{0}<p>IsMonth09: {1}</p>", body, o.IsMonth09);
                body = string.Format("{0}<p>IsMonth10: {1}</p>", body, o.IsMonth10);
                body = string.Format("{0}<p>IsMonth11: {1}</p>", body, o.IsMonth11);
                body = string.Format("{0}<p>IsMonth12: {1}</p>", body, o.IsMonth12);
                body = string.Format("{0}<p>IsBySchedule: {1}</p>", body, o.IsBySchedule);
                if (o.MinViolationCount != null) body = string.Format("{0}<p>MinViolationCount: {1}</p>", body, o.MinViolationCount.Value.ToString("N"));
                if (o.MaxViolationCount != null) body = string.Format("{0}<p>MaxViolationCount: {1}</p>", body, o.MaxViolationCount.Value.ToString("N"));
                if (o.PostingChartFK != null) body = string.Format("{0}<p>PostingChartFK: {1}</p>", body, o.PostingChartFK.Value.ToString("N"));
                // Notes is always written. When it is null, string.Format renders the missing
                // argument as empty, so the label appears with nothing after it.
                body = string.Format("{0}<p>Notes: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.Notes)));
                if (o.SysRef != null) body = string.Format("{0}<p>SysRef: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.SysRef)));



                reply = email;
                mail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(reply, mail, "", "", body, Language.Instance.EmailSMS.Start + clientname.ToUpper() + Language.Instance.EmailSMS.End, true, "");
                reply = null;
                mail = null;
                body = null;
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, Language.Instance.EmailSMS.Start + clientname + Language.Instance.EmailSMS.SMSEnd, "", "11184", "", "");
            }
        }
        /// <summary>
        /// Same flow for a BankTransactionBeneficiary. The transaction key, beneficiary and amount
        /// are always written; the revenue, agency, posting-chart, notes and SysRef lines appear
        /// only when present.
        /// </summary>
        public async System.Threading.Tasks.Task SendEmailSmsAfterProcesBankTransactionBeneficiaryAsync(BankTransactionBeneficiary o, Utils.CrudAction action, string extra = "", bool flag = false)
        {
            string clientname = Utils.GetClientName();
            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);

            if (email != "")
            {
                string mail = "", reply = "", body = "";
                body = string.Format("<p>The Bank Transaction Beneficiary Updated succesfully.</p>" +
                        "<p>Entry ID: {0}</p>", o.EntryID);
                if (action == Utils.CrudAction.Create) body = string.Format("{0}<p>Entry By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.CreatedBy.ToString()));
                if (action == Utils.CrudAction.Edit) body = string.Format("{0}<p>Updated By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));
                if (action == Utils.CrudAction.Delete) body = string.Format("{0}<p>Deleted By: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.UpdatedBy.ToString()));

                body = string.Format("{0}<p>BankTransactionFK: {1}</p>", body, o.BankTransactionFK.ToString());
                body = string.Format("{0}<p>Beneficiary: {1}</p>", body, System.Net.WebUtility.HtmlEncode(o.Beneficiary.ToString()));
                // Amount is always written with the "N" format, so it shows the culture's group
                // separators and two decimals.
                body = string.Format("{0}<p>Amount: {1}</p>", body, o.Amount.ToString("N"));
                if (o.RevenueFK.HasValue) body = string.Format("{0}<p>RevenueFK: {1}</p>", body, o.RevenueFK.Value.ToString("N"));
                if (o.AgencyCode != null) body = string.Format("{0}<p>AgencyCode: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.AgencyCode)));
                if (o.RevenueCode != null) body = string.Format("{0}<p>RevenueCode: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.RevenueCode)));
                if (o.PostingChartFK.HasValue) body = string.Format("{0}<p>PostingChartFK: {1}</p>", body, o.PostingChartFK.Value.ToString("N"));
                if (o.Notes != null) body = string.Format("{0}<p>Notes: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.Notes)));
                if (o.SysRef != null) body = string.Format("{0}<p>SysRef: {1}</p>", body, System.Net.WebUtility.HtmlEncode(Convert.ToString(o.SysRef)));



                reply = email;
                mail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(reply, mail, "", "", body, Language.Instance.EmailSMS.Start + clientname.ToUpper() + Language.Instance.EmailSMS.End, true, "");
                reply = null;
                mail = null;
                body = null;
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, Language.Instance.EmailSMS.Start + clientname + Language.Instance.EmailSMS.SMSEnd, "", "11184", "", "");
            }
        }

    }

}
