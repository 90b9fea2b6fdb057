/*
 * Builds notification emails and SMS messages for corporate memberships, corporate billings,
 * billing payments and non-corporate memberships, each from one entity and a CrudAction. The
 * membership and billing senders first ask Utils.GetEmailSmsAddress for a recipient, keyed by the
 * entity's table name and EntryID. They mail only when that email is non-empty, copying the
 * current user's email from CommonBusinessLogic.GetUserEmail. Every mail body is an HTML table
 * built row by row, and free-text values pass through EncodeCell before insertion. The payment
 * sender skips the lookup and always mails one fixed mailbox, and PKPB validates two customer keys
 * instead of sending anything.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Used for every free-text cell so that user or reference text cannot break the table
        /// markup. Convert.ToString turns null into an empty string, so a missing value gives an
        /// empty cell rather than an exception. HtmlEncode then escapes characters such as &lt; and
        /// &amp;, so "A&amp;B" is written as "A&amp;amp;B".
        /// </summary>
        private static string EncodeCell(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Sends the corporate membership notice for a create, edit or delete. An email goes out
        /// only when the lookup finds an address, and an SMS goes out only when the lookup finds an
        /// SMS number. The two checks are independent, so either, both or neither may be sent.
        /// </summary>
        async Task KKPB(MembershipCorporate membership, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            // Both addresses start as empty strings and are passed into the lookup, whose returned
            // tuple replaces them. The empty string is the "no recipient" marker tested by both
            // branches below.
            string smsAddress = "";
            string emailAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(membership._TableName, membership.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }

                string msg = "";
                // The body grows by one interpolation per row, with the label in column1 and the
                // value in column2, and the closing tag is appended last.
                msg = "<table class='table table-bordered table-hover table-sm'>";
                msg = $"{msg}<tr><td class='column1'>Entry No.</td><td class='column2'>{membership.EntryID}</td></tr>";
                // At most one audit row appears, chosen by the action. Edit and Delete both read
                // UpdatedBy, and any other action value adds no audit row.
                if (action == Utils.CrudAction.Create) msg = $"{msg}<tr><td class='column1'>Created By</td><td class='column2'>{EncodeCell(membership.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) msg = $"{msg}<tr><td class='column1'>Updated By</td><td class='column2'>{EncodeCell(membership.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) msg = $"{msg}<tr><td class='column1'>Deleted By</td><td class='column2'>{EncodeCell(membership.UpdatedBy)}</td></tr>";
                // The member and association keys are written as raw values, not as looked-up
                // names.
                msg = $"{msg}<tr><td class='column1' style='width:160px'>Member</td><td class='column2'>{membership.MemberCorporateFK}</td></tr>";
                msg = $"{msg}<tr><td class='column1'>Association</td><td class='column2'>{membership.AssociationFK}</td></tr>";
                // The dd-MMM-yyyy format gives a two-digit day, the current culture's abbreviated
                // month name and a four-digit year.
                msg = $"{msg}<tr><td class='column1'>Date Joined</td><td class='column2'>{membership.DateJoined.ToString("dd-MMM-yyyy")}</td></tr>";
                // The #,##0.00 pattern adds group separators and two decimals, so 1234 renders as
                // 1,234.00 under a culture that groups with commas.
                if (membership.MembershipCategoryFK.HasValue) msg = $"{msg}<tr><td class='column1'>Membership Category</td><td class='column2'>{membership.MembershipCategoryFK.Value.ToString("#,##0.00")}</td></tr>";

                // Optional rows are added only when the nullable has a value or the reference is
                // non-null, so absent data leaves no empty row.
                if (membership.DateLeft.HasValue) msg = $"{msg}<tr><td class='column1'>Date Left</td><td class='column2'>{membership.DateLeft.Value.ToString("dd-MMM-yyyy")}</td></tr>";
                if (membership.SysRef != null) msg = $"{msg}<tr><td class='column1'>Sys Ref</td><td class='column2'>{EncodeCell(membership.SysRef)}</td></tr>";
                msg = $"{msg}</table>";

                string toemail = emailAddress;
                // The signed-in user's email is passed as the second address to SendMail,
                // alongside the looked-up recipient.
                string c_email = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name upper-cased, so a client name such as "acme"
                // gives "CORPORATE MEMBERSHIP - ACME".
                await Utils.SendMail(toemail, c_email, "", "", msg.ToString(), $"CORPORATE MEMBERSHIP - {clientName.ToUpper()}", true);

                toemail = null;
                c_email = null;
                msg = null;
            }


            // The SMS text is generic and carries no membership fields. It is sent whether or not
            // an email was sent above.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, $"Membership {clientName} sent a notification.", "", "9421", "", "");
            }

        }


        async Task LKPB(MembershipCorporateBilling billing, Utils.CrudAction action)
        {

            switch (action)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }
        }

        /// <summary>
        /// Sends the corporate billing notice, following the same lookup, email and SMS gating as
        /// the corporate membership method.
        /// </summary>
        async Task MKPB(MembershipCorporateBilling billing, Utils.CrudAction action, string message = "", bool isAutoGenerated = false)
        {

            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(billing._TableName, billing.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }
                string msgBody = "";
                msgBody = $"<table class='table table-bordered table-hover table-sm'>";
                msgBody = $"{msgBody}<tr><td class='column1'>Entry No.</td><td class='column2'>{billing.EntryID}</td></tr>";
                if (action == Utils.CrudAction.Create) msgBody = $"{msgBody}<tr><td class='column1'>Created By</td><td class='column2'>{EncodeCell(billing.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) msgBody = $"{msgBody}<tr><td class='column1'>Updated By</td><td class='column2'>{EncodeCell(billing.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) msgBody = $"{msgBody}<tr><td class='column1'>Deleted By</td><td class='column2'>{EncodeCell(billing.UpdatedBy)}</td></tr>";
                msgBody = $"{msgBody}<tr><td class='column1'>Corporate Membership</td><td class='column2'>{billing.MembershipCorporateFK}</td></tr>";
                // AmountDue and DueDate are always written. AmountDue has two decimals, so 50
                // shows as 50.00.
                msgBody = $"{msgBody}<tr><td class='column1'>Amount Due</td><td class='column2'>{billing.AmountDue.ToString("#,##0.00")}</td></tr>";
                msgBody = $"{msgBody}<tr><td class='column1'>Due Date</td><td class='column2'>{billing.DueDate.ToString("dd-MMM-yyyy")}</td></tr>";
                // The currency cell joins the key and the encoded CurrencyName with a hyphen. The
                // CurrencyCurrencyFK navigation object is read whenever CurrencyFK has a value, so
                // it must be loaded before this call.
                if (billing.CurrencyFK.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Currency</td><td class='column2'>{billing.CurrencyFK}-{EncodeCell(billing.CurrencyCurrencyFK.CurrencyName)}</td></tr>";
                if (billing.BillDetailsFK.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Bill Type</td><td class='column2'>{billing.BillDetailsFK.Value.ToString("#,##0.00")}</td></tr>";

                if (billing.SysRef != null) msgBody = $"{msgBody}<tr><td class='column1'>Sys Ref</td><td class='column2'>{EncodeCell(billing.SysRef)}</td></tr>";
                msgBody = $"{msgBody}</table>";

                string toemail = emailAddress;
                string c_email = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toemail, c_email, "", "", msgBody, $"CORPORATE MEMBER BILLING - {clientName.ToUpper()}", true);

                toemail = null;
                c_email = null;
                msgBody = null;
            }

            // This check depends only on the looked-up SMS number, not on whether an email was
            // sent.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, $"Corporate Membership {clientName} sent a notification.", "", "9421", "", "");
            }
        }


        async Task NKPB(MembershipCorporateBillingPayments payment, Utils.CrudAction action)
        {
            switch (action)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }
        }

        /// <summary>
        /// Sends the corporate payment notice. There is no recipient lookup and no SMS, so every
        /// call mails the same fixed address whatever the action.
        /// </summary>
        async Task OKPB(MembershipCorporateBillingPayments payment, Utils.CrudAction action, string message = "", bool isAutoGenerated = false)
        {
            switch (action)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }

            string msgBody = "";
            msgBody = "<table class='table table-bordered table-hover table-sm'>";
            // Row order is fixed: entry, audit row, billing key, transaction date, optional value
            // date, bank account and amount, then the optional references.
            msgBody = $"{msgBody}<tr><td class='column1'>Entry No.</td><td class='column2'>{payment.EntryID}</td></tr>";
            if (action == Utils.CrudAction.Create) msgBody = $"{msgBody}<tr><td class='column1'>Created By</td><td class='column2'>{EncodeCell(payment.CreatedBy)}</td></tr>";
            if (action == Utils.CrudAction.Edit) msgBody = $"{msgBody}<tr><td class='column1'>Updated By</td><td class='column2'>{EncodeCell(payment.UpdatedBy)}</td></tr>";
            if (action == Utils.CrudAction.Delete) msgBody = $"{msgBody}<tr><td class='column1'>Deleted By</td><td class='column2'>{EncodeCell(payment.UpdatedBy)}</td></tr>";
            msgBody = $"{msgBody}<tr><td class='column1'>Corp Memberhsip Billing No.</td><td class='column2'>{payment.MembershipCorporateBillingFK}</td></tr>";
            msgBody = $"{msgBody}<tr><td class='column1'>Transaction Date</td><td class='column2'>{payment.TransDate.ToString("dd-MMM-yyyy")}</td></tr>";
            if (payment.ValueDate.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Value Date</td><td class='column2'>{payment.ValueDate.Value.ToString("dd-MMM-yyyy")}</td></tr>";
            msgBody = $"{msgBody}<tr><td class='column1'>Bank Account</td><td class='column2'>{payment.BankAccountFK}</td></tr>";
            msgBody = $"{msgBody}<tr><td class='column1'>Amount</td><td class='column2'>{payment.Amount.ToString("#,##0.00")}</td></tr>";
            // Payment Ref always gets a row. A null reference becomes an empty cell through
            // EncodeCell, unlike Receipt Ref, which is skipped when null.
            msgBody = $"{msgBody}<tr><td class='column1'>Payment Ref.</td><td class='column2'>{EncodeCell(payment.PaymentRef)}</td></tr>";
            if (payment.ReceiptRef != null) msgBody = $"{msgBody}<tr><td class='column1'>Receipt Ref.</td><td class='column2'>{EncodeCell(payment.ReceiptRef)}</td></tr>";
            // The nullable keys are interpolated directly, so the cell shows the underlying
            // value's text.
            if (payment.CurrencyFK.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Currency</td><td class='column2'>{payment.CurrencyFK}</td></tr>";
            if (payment.PaidBy.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Paid By</td><td class='column2'>{payment.PaidBy}</td></tr>";
            if (payment.SysRef != null) msgBody = $"{msgBody}<tr><td class='column1'>Sys Ref</td><td class='column2'>{EncodeCell(payment.SysRef)}</td></tr>";
            msgBody = $"{msgBody}</table>";

            string clientName = Utils.GetClientName();
            string c_email = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail("notifications@mail.example", c_email, "", "", msgBody, $"CORPORATE MEMBER PAYMENT - {clientName.ToUpper()}", true);

            c_email = null;
        }



        /// <summary>
        /// Validates the association key first and then the member key through
        /// CommonBusinessLogic.ValidateCustomer. Any effect of a failed check comes from that
        /// method, because its results are not inspected here.
        /// </summary>
        async Task PKPB(MembershipNoncorporate membership, Utils.CrudAction action)
        {
            switch (action)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }

            await CommonBusinessLogic.ValidateCustomer(membership.CorporateAssociationFK);
            await CommonBusinessLogic.ValidateCustomer(membership.NoncorporateMemberNoncorporateFK);

        }

        /// <summary>
        /// Sends the non-corporate membership notice. The name is formatted and the user's email is
        /// fetched before the address check, so both lookups run even when no mail is sent.
        /// </summary>
        async Task QKPB(MembershipNoncorporate membership, Utils.CrudAction action, string message = "", bool isAutoGenerated = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string member_email = "";
            (emailAddress, member_email) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(membership._TableName, membership.EntryID, emailAddress, member_email);

            // The display name comes from Utils.FormatName applied to the member's name and key,
            // and it is HTML-encoded where it enters the table.
            string memberName = Utils.FormatName(membership.NoncorporateMemberNoncorporateFKName, membership.NoncorporateMemberNoncorporateFK, "");
            string workingEmail = "";

            string userEmail = await CommonBusinessLogic.GetUserEmail();
            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }

                string msgSubject;
                string msgBody = "";
                msgBody = $"<table class='table table-bordered table-hover table-sm'>";
                msgBody = $"{msgBody}<tr><td class='column1'>Entry No.</td><td class='column2'>{membership.EntryID}</td></tr>";
                msgBody = $"{msgBody}<tr><td class='column1'>Non-corporate Member </td><td class='column2'>{EncodeCell(memberName)}</td></tr>";
                msgBody = $"{msgBody}<tr><td class='column1'>Association</td><td class='column2'>{membership.AssociationFK}</td></tr>";
                // Date Joined appears only for Create, unlike the corporate notice, which always
                // includes it.
                if (action == Utils.CrudAction.Create) msgBody = $"{msgBody}<tr><td class='column1'>Date Joined</td><td class='column2'>{membership.DateJoined.ToString("dd-MMM-yyyy")}</td></tr>";
                // The category uses #,##0 with no decimals, so 12 renders as 12.
                if (membership.MembershipCategoryFK.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Membership Category</td><td class='column2'>{membership.MembershipCategoryFK.Value.ToString("#,##0")}</td></tr>";
                if (workingEmail != "") msgBody = $"{msgBody}<tr><td class='column1' style='width:160px'>Working Email</td><td class='column2'>{EncodeCell(workingEmail)}</td></tr>";
                if (membership.DateLeft.HasValue) msgBody = $"{msgBody}<tr><td class='column1'>Date Left</td><td class='column2'>{membership.DateLeft.Value.ToString("dd-MMM-yyyy")}</td></tr>";
                if (membership.SysRef != null) msgBody = $"{msgBody}<tr><td class='column1'>Sys Ref</td><td class='column2'>{EncodeCell(membership.SysRef)}</td></tr>";
                msgBody = $"{msgBody}</table>";

                // The subject gets a suffix only when isAutoGenerated is true. For a client named
                // "acme" it becomes "NON-CORPORATE MEMBERSHIP - ACME - GENERATED AUTOMATICALLY".
                msgSubject = $"NON-CORPORATE MEMBERSHIP - {clientName.ToUpper()}{(isAutoGenerated ? " - GENERATED AUTOMATICALLY" : "")}";

                await Utils.SendMail(emailAddress, userEmail, "", "", msgBody, msgSubject, true);

                memberName = null;
                msgBody = null;
                msgSubject = null;
            }

            // The SMS goes to the membership's MobilePhone rather than to the looked-up second
            // address, and no emptiness check is applied before sending.
            await Utils.SendSMS(membership.MobilePhone, $"Membership {clientName} sent a notification.", "", "", "", "");

            memberName = null;
            userEmail = null;
        }
    }
}
