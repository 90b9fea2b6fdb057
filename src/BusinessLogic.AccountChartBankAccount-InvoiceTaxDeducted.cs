/*
 * Sends email and SMS notices when an account chart bank account, invoice batch, invoice item with
 * no bidding or invoice payment record changes, and declares a Process method per entity,
 * including invoice tax deducted. Each Notify method asks Utils.GetEmailSmsAddress for the
 * recipients registered against the entity's table name and EntryID. It then builds an email body
 * from the entity's fields and the action, sends it from the current user's address, and finally
 * sends a short SMS. The two channels are checked separately, so either, both or neither may fire.
 * The Process methods only compare the action with Create, Edit and Delete.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
public partial class BusinessLogic
{
    #region Account Chart Bank Accounts
    /// <summary>
    /// Notifies the recipients tied to this record's table and EntryID about a create, edit or
    /// delete. The extraInfo and isSilent parameters are not read here.
    /// </summary>
    public async Task NotifyAccountChartBankAccountChange(AccountChartBankAccount entity,
        CrudAction action, string extraInfo, bool isSilent = false)
    {
        // The client name goes into both the email subject, upper-cased, and the SMS text,
        // unchanged.
        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
        string emailAddress = "";
        // Both start empty and are passed in, then overwritten by the tuple the lookup returns. A
        // result still equal to "" makes the matching block below skip that channel.
        string smsNumber = "";
        (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName,
            entity.EntryID, emailAddress, smsNumber);

        // The email is only built and sent when the lookup returned a non-empty address.
        if (emailAddress != "")
        {
            string body = "";
            string toAddress = "";
            string fromAddress = "";

            // Each body line joins a label string from A.OTWB.B, a field value and the closing
            // string from A.OTWB.B(1490130), in a fixed order.
            body = global::A.OTWB.B(3420443);
            body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
            // Only one of these three checks can match, because action holds a single value.
            // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
            // action adds no user line.
            if (action == CrudAction.Create) body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Edit) body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Delete) body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(3420609) + entity.AccountChartFK.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2962470) + entity.BankFK.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2953659) + entity.CustomerBankAccountFK.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2953706) + entity.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
            // DateStopped is nullable, so its line is added only when it has a value. Calling
            // .Value on null would throw.
            if (entity.DateStopped != null) body += global::A.OTWB.B(2953738) + entity.DateStopped.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
            // A null SysRef leaves its line out entirely, rather than adding a label with nothing
            // after it.
            if (entity.SysRef != null) body += global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);

            toAddress = emailAddress;
            // The sender is the current user's email, awaited before sending, so the mail goes out
            // from whoever made the change.
            fromAddress = await CommonBusinessLogic.GetUserEmail();
            // The arguments are, in order, to, from, two empty strings, the body, and a subject
            // built from text around the upper-cased client name, then true.
            await ErpWeb.Services.MyCode.Utils.SendMail(
                toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3420640), true);

            toAddress = null;
            fromAddress = null;
            body = null;
        }

        // Sent independently of the email. A number alone still produces an SMS even when no email
        // address exists.
        if (smsNumber != "")
        {
            // The SMS carries no record details, only fixed text around the client name.
            await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3420689) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
        }
    }

    /// <summary>
    /// Each action is tested in its own if, and no branch contains statements, so the call has no
    /// effect for any action.
    /// </summary>
    public async Task ProcessAccountChartBankAccountChange(AccountChartBankAccount entity,
        CrudAction action)
    {
        if (action == CrudAction.Create)
        {
        }
        if (action == CrudAction.Edit)
        {
        }
        if (action == CrudAction.Delete)
        {
        }
    }
    #endregion

    #region Invoice Batch
    /// <summary>
    /// Same flow as the bank account notice, but for an invoice batch record, with its own body
    /// lead-in and subject text.
    /// </summary>
    public async Task NotifyInvoiceBatchChange(InvoiceBatch entity,
        CrudAction action, string extraInfo, bool isSilent = false)
    {
        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
        string emailAddress = "";
        string smsNumber = "";
        (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName,
            entity.EntryID, emailAddress, smsNumber);

        if (emailAddress != "")
        {
            string body = "";
            string toAddress = "";
            string fromAddress = "";

            body = global::A.OTWB.B(3420794);
            body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Create) body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Edit) body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Delete) body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            // BatchRef is added unconditionally. If it is null, string concatenation treats it as
            // empty and the label still appears.
            body += global::A.OTWB.B(3420934) + entity.BatchRef + global::A.OTWB.B(1490130);
            // IsClosed is always reported. ClosedDate is added only when set and uses the same
            // format string as the bank account dates.
            body += global::A.OTWB.B(3420957) + entity.IsClosed.ToString() + global::A.OTWB.B(1490130);
            if (entity.ClosedDate != null) body += global::A.OTWB.B(3420976) + entity.ClosedDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);

            toAddress = emailAddress;
            fromAddress = await CommonBusinessLogic.GetUserEmail();
            await ErpWeb.Services.MyCode.Utils.SendMail(
                toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3421003), true);

            toAddress = null;
            fromAddress = null;
            body = null;
        }

        if (smsNumber != "")
        {
            await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3421030) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
        }
    }

    /// <summary>
    /// Tests the action against the three CRUD values, with empty branches.
    /// </summary>
    public async Task ProcessInvoiceBatchChange(InvoiceBatch entity,
        CrudAction action)
    {
        if (action == CrudAction.Create)
        {
        }
        if (action == CrudAction.Edit)
        {
        }
        if (action == CrudAction.Delete)
        {
        }
    }
    #endregion

    #region Invoice Items With No Bidding
    /// <summary>
    /// Notifies about an invoice item marked as having no bidding. It follows the same lookup,
    /// email and SMS sequence.
    /// </summary>
    public async Task NotifyInvoiceItemsWithNoBiddingChange(InvoiceItemsWithNoBidding entity,
        CrudAction action, string extraInfo, bool isSilent = false)
    {
        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
        string emailAddress = "";
        string smsNumber = "";
        (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName,
            entity.EntryID, emailAddress, smsNumber);

        if (emailAddress != "")
        {
            string body = "";
            string toAddress = "";
            string fromAddress = "";

            body = global::A.OTWB.B(3421109);
            body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Create) body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Edit) body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Delete) body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2969684) + entity.InvoiceItemFK.ToString() + global::A.OTWB.B(1490130);
            // Notes is appended without a null check, unlike SysRef below. A null Notes yields the
            // label followed by nothing.
            body += global::A.OTWB.B(2953118) + entity.Notes + global::A.OTWB.B(1490130);
            if (entity.SysRef != null) body += global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);

            toAddress = emailAddress;
            fromAddress = await CommonBusinessLogic.GetUserEmail();
            await ErpWeb.Services.MyCode.Utils.SendMail(
                toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3421281), true);

            toAddress = null;
            fromAddress = null;
            body = null;
        }

        if (smsNumber != "")
        {
            await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3421334) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
        }
    }

    /// <summary>
    /// Branches on the action only. No statements run in any branch.
    /// </summary>
    public async Task ProcessInvoiceItemsWithNoBiddingChange(InvoiceItemsWithNoBidding entity,
        CrudAction action)
    {
        if (action == CrudAction.Create)
        {
        }
        if (action == CrudAction.Edit)
        {
        }
        if (action == CrudAction.Delete)
        {
        }
    }
    #endregion

    #region Invoice Payment
    /// <summary>
    /// Notifies about an invoice payment. Its body has the most optional lines of the notices in
    /// this file.
    /// </summary>
    public async Task NotifyInvoicePaymentChange(InvoicePayment entity,
        CrudAction action, string extraInfo, bool isSilent = false)
    {
        string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
        string emailAddress = "";
        string smsNumber = "";
        (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName,
            entity.EntryID, emailAddress, smsNumber);

        if (emailAddress != "")
        {
            string body = "";
            string toAddress = "";
            string fromAddress = "";

            body = global::A.OTWB.B(3421445);
            body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Create) body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Edit) body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            if (action == CrudAction.Delete) body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2969665) + entity.InvoiceFK.ToString() + global::A.OTWB.B(1490130);
            body += global::A.OTWB.B(2983254) + entity.PaymentRef + global::A.OTWB.B(1490130);
            // Amount and PostingChartFK are both formatted with the string from A.OTWB.B(1485974),
            // so they share one numeric layout.
            body += global::A.OTWB.B(2953101) + entity.Amount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
            // PostingChartFK is nullable and included only when present. Notes and SysRef are
            // likewise skipped when null.
            if (entity.PostingChartFK != null) body += global::A.OTWB.B(2964917) + entity.PostingChartFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
            if (entity.Notes != null) body += global::A.OTWB.B(2953118) + entity.Notes + global::A.OTWB.B(1490130);
            if (entity.SysRef != null) body += global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);

            toAddress = emailAddress;
            fromAddress = await CommonBusinessLogic.GetUserEmail();
            await ErpWeb.Services.MyCode.Utils.SendMail(
                toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3421589), true);

            toAddress = null;
            fromAddress = null;
            body = null;
        }

        if (smsNumber != "")
        {
            await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3421620) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
        }
    }

    /// <summary>
    /// Compares the action with Create, Edit and Delete. Each branch is empty.
    /// </summary>
    public async Task ProcessInvoicePaymentChange(InvoicePayment entity,
        CrudAction action)
    {
        if (action == CrudAction.Create)
        {
        }
        if (action == CrudAction.Edit)
        {
        }
        if (action == CrudAction.Delete)
        {
        }
    }
    #endregion

    #region Invoice Tax Deducted
    /// <summary>
    /// Invoice tax deducted has only this Process method in this file. It branches on the action
    /// with empty blocks.
    /// </summary>
    public async Task ProcessInvoiceTaxDeductedChange(InvoiceTaxDeducted entity,
        CrudAction action)
    {
        if (action == CrudAction.Create)
        {
        }
        if (action == CrudAction.Edit)
        {
        }
        if (action == CrudAction.Delete)
        {
        }
    }
    #endregion
}
}
