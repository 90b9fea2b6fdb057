/*
 * Notification and validation hooks for four record kinds: expenditure sources, fixed-asset
 * disposals, FAQs and fare types. Each after hook follows the same sequence. It reads the client
 * name, then looks up email and SMS recipients for the record's table name and entry ID. When an
 * email address comes back, it builds an HTML body from the record's fields and mails it from the
 * current user's address. When an SMS address comes back, it sends a short text. Among the before
 * hooks, only the disposal hook does any work: it validates the buyer customer when one is set.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //---------------------------//
        //BEFORE CreateExpenditureSource//
        //---------------------------//
        async Task BeforeCreateExpenditureSource(ExpenditureSource model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // Each action value is compared on its own, and none of the branches holds work, so
            // this hook finishes without reading or changing the model for any action.
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }

        //---------------------------//
        //AFTER CreateExpenditureSource//
        //---------------------------//
        async Task AfterCreateExpenditureSource(ExpenditureSource model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // The client name is read first because it is used twice: upper-cased in the mail
            // subject and as it is in the SMS text.
            string name = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both addresses start empty and are passed into GetEmailSmsAddress, whose tuple
            // result replaces them. An empty string after that call means there is no recipient of
            // that kind for this table and entry.
            string toaddress = "";
            string smsaddress = "";
            (toaddress, smsaddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toaddress, smsaddress);

            // Mail is built and sent only when an email address came back. The SMS check below is
            // separate, so a record can lead to a mail, a text, both or neither.
            if (toaddress != "")
            {
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }

                // The body is one string grown by concatenation, and each labelled value is closed
                // by the same OTWB.B(1490130) piece.
                string body = OTWB.B(3604139);
                body += OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                // For a given action, only the line matching it adds anything. Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy. Each value goes through
                // ToString and then WebUtility.HtmlEncode, so characters such as < or & cannot
                // alter the HTML body.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += OTWB.B(2951041) + WebUtility.HtmlEncode(model.CreatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += OTWB.B(2951066) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += OTWB.B(2951089) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);

                // Free-text fields are HTML-encoded, while the numeric EntryID above is appended
                // without encoding.
                body += OTWB.B(3604289) + WebUtility.HtmlEncode(model.ExpenditureSourceName) + OTWB.B(1490130);

                // The sender is the current user's email from CommonBusinessLogic.GetUserEmail,
                // and it is fetched only when a mail is actually going out.
                string fromaddress = await CommonBusinessLogic.GetUserEmail();
                // The subject wraps the upper-cased client name, so a client name of "ops" appears
                // as "OPS". The empty strings fill the remaining parameters.
                await ErpWeb.Services.MyCode.Utils.SendMail(toaddress, fromaddress, "", "", body, OTWB.B(1490557) + name.ToUpper() + OTWB.B(3604340), true, "");
            }

            if (smsaddress != "")
            {
                // The SMS text uses the client name without upper-casing, unlike the mail subject.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsaddress, OTWB.B(3604377) + name + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        
        //---------------------------//
        //AFTER CreateDisposal//
        //---------------------------//
        async Task AfterCreateDisposal(FADisposals model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // Same lookup-and-notify sequence as the expenditure source hook; only the body fields
            // differ.
            string name = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toaddress = "";
            string smsaddress = "";
            (toaddress, smsaddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toaddress, smsaddress);

            if (toaddress != "")
            {
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }

                string body = OTWB.B(3604466);
                body += OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += OTWB.B(2951041) + WebUtility.HtmlEncode(model.CreatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += OTWB.B(2951066) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += OTWB.B(2951089) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);

                // TransDate is formatted with the OTWB.B(2953735) format string, the same one used
                // for DateDisposed below, so both dates read alike.
                body += OTWB.B(2952318) + model.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3039761) + WebUtility.HtmlEncode(model.TransRef) + OTWB.B(1490130);
                // Amount and the optional numeric keys further down share the OTWB.B(1485974)
                // format.
                body += OTWB.B(2953101) + model.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The currency line appears only when CurrencyFK has a value. It then shows the
                // key followed by the encoded name from the related CurrencyCurrencyFK record.
                if (model.CurrencyFK.HasValue) body += OTWB.B(2961605) + model.CurrencyFK + OTWB.B(9524) + WebUtility.HtmlEncode(model.CurrencyCurrencyFK.CurrencyName) + OTWB.B(1490130);

                // The employee line is always added. The middle name and its trailing separator
                // appear only when MiddleName is not null, so a null middle name yields first
                // name, one separator, then last name.
                body += OTWB.B(2967043) + model.EmployeeFK + OTWB.B(9524) + WebUtility.HtmlEncode(model.EmployeeEmployeeFK.FirstName) + OTWB.B(2154) + (model.EmployeeEmployeeFK.MiddleName != null ? WebUtility.HtmlEncode(model.EmployeeEmployeeFK.MiddleName) + OTWB.B(2154) : "") + WebUtility.HtmlEncode(model.EmployeeEmployeeFK.LastName) + OTWB.B(1490130);

                // GoodsReceivedNotesFK is appended directly, with no format string and no
                // encoding.
                body += OTWB.B(3120145) + model.GoodsReceivedNotesFK + OTWB.B(1490130);
                // BuyerFK, PostingChartProceedFK and PostingChartDepnCostFK are each optional. A
                // null key drops its whole line rather than printing an empty value.
                if (model.BuyerFK.HasValue) body += OTWB.B(3003516) + model.BuyerFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                body += OTWB.B(3604604) + model.DateDisposed.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (model.PostingChartProceedFK.HasValue) body += OTWB.B(3604635) + model.PostingChartProceedFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.PostingChartDepnCostFK.HasValue) body += OTWB.B(3604682) + model.PostingChartDepnCostFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                body += OTWB.B(2953118) + WebUtility.HtmlEncode(model.Notes) + OTWB.B(1490130);
                // SysRef is added only when it is not null, whereas Notes above is added
                // unconditionally.
                if (model.SysRef != null) body += OTWB.B(2951187) + WebUtility.HtmlEncode(model.SysRef) + OTWB.B(1490130);

                string fromaddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toaddress, fromaddress, "", "", body, OTWB.B(1490557) + name.ToUpper() + OTWB.B(3604733), true, "");
            }

            if (smsaddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsaddress, OTWB.B(3604758) + name + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        
        //---------------------------//
        //BEFORE CreateDisposal//
        //---------------------------//
        async Task BeforeCreateDisposal(FADisposals model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // No action branch does work here; the only real step is the buyer check below, which
            // runs for every action.
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }

            // When a buyer key is set, the linked CustomerBuyerFK record is passed to
            // ValidateCustomer and awaited within this before hook. With no buyer key, the check
            // is skipped entirely.
            if (model.BuyerFK.HasValue)
                await CommonBusinessLogic.ValidateCustomer(model.CustomerBuyerFK);
        }

        //---------------------------//
        //BEFORE CreateFAQ//
        //---------------------------//
        async Task BeforeCreateFAQ(FAQ model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // None of these action branches does any work, so the FAQ before hook leaves the model
            // untouched.
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        
        //---------------------------//
        //AFTER CreateFAQ//
        //---------------------------//
        async Task AfterCreateFAQ(FAQ model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string name = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toaddress = "";
            string smsaddress = "";
            (toaddress, smsaddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toaddress, smsaddress);

            if (toaddress != "")
            {
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }

                string body = OTWB.B(3604835);
                body += OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += OTWB.B(2951041) + WebUtility.HtmlEncode(model.CreatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += OTWB.B(2951066) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += OTWB.B(2951089) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);

                // Question and Answer are always added, both HTML-encoded.
                body += OTWB.B(3604954) + WebUtility.HtmlEncode(model.Question) + OTWB.B(1490130);
                body += OTWB.B(3604975) + WebUtility.HtmlEncode(model.Answer) + OTWB.B(1490130);
                // The vote counts and CategoryFK are nullable, and each is formatted with the
                // shared numeric format only when present. A null count therefore leaves out its
                // line instead of showing zero.
                if (model.upVoteCount.HasValue) body += OTWB.B(3604992) + model.upVoteCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.downVoteCount.HasValue) body += OTWB.B(3605023) + model.downVoteCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.CategoryFK.HasValue) body += OTWB.B(3367981) + model.CategoryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                // SysRef and ClientUrl are both text fields that are encoded when present and
                // omitted when null.
                if (model.SysRef != null) body += OTWB.B(2951187) + WebUtility.HtmlEncode(model.SysRef) + OTWB.B(1490130);
                if (model.ClientUrl != null) body += OTWB.B(3605058) + WebUtility.HtmlEncode(model.ClientUrl) + OTWB.B(1490130);

                string fromaddress = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as the other hooks, with the client name
                // upper-cased between two OTWB.B pieces.
                await ErpWeb.Services.MyCode.Utils.SendMail(toaddress, fromaddress, "", "", body, OTWB.B(1490557) + name.ToUpper() + OTWB.B(3605083), true, "");
            }

            if (smsaddress != "")
            {
                // The SMS text again uses the client name as it is, framed by the hook's own
                // OTWB.B pieces.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsaddress, OTWB.B(3605092) + name + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        
        //---------------------------//
        //BEFORE CreateFareType//
        //---------------------------//
        async Task BeforeCreateFareType(FareType model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // As with the expenditure source hook, no action branch here does any work.
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        
        //---------------------------//
        //AFTER CreateFareType//
        //---------------------------//
        async Task AfterCreateFareType(FareType model, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string name = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toaddress = "";
            string smsaddress = "";
            (toaddress, smsaddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toaddress, smsaddress);

            if (toaddress != "")
            {
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }

                // Only the opening piece of the body and the name field below differ from the
                // expenditure source body; the ID and audit lines are built the same way.
                string body = OTWB.B(3605179);
                body += OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += OTWB.B(2951041) + WebUtility.HtmlEncode(model.CreatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += OTWB.B(2951066) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += OTWB.B(2951089) + WebUtility.HtmlEncode(model.UpdatedBy.ToString()) + OTWB.B(1490130);

                // FareTypeName is the only record field added beyond the shared ID and audit
                // lines, and it is HTML-encoded.
                body += OTWB.B(9643) + WebUtility.HtmlEncode(model.FareTypeName) + OTWB.B(1490130);

                string fromaddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toaddress, fromaddress, "", "", body, OTWB.B(1490557) + name.ToUpper() + OTWB.B(3605212), true, "");
            }

            // The SMS is sent even when no email address was found, because this check does not
            // depend on the mail branch.
            if (smsaddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsaddress, OTWB.B(3605221) + name + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
    }
}
