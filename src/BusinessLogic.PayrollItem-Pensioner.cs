/*
 * Adds save-time hooks to the partial BusinessLogic class for payroll items, pension entitlements,
 * pension groups, pension payments and pensioners. Each SendEmailSMS overload looks up the
 * notification targets for the record's table and entry ID. If an email target comes back, it
 * builds an HTML summary of the record and mails it. If an SMS target comes back, it sends a fixed
 * text message. The Validate overloads branch on the CRUD action, and the PensionGroup and
 * Pensioner overloads add a check that runs for every action. No state is shared between calls, so
 * the methods can run in any order.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

/// <summary>
/// Summary description for BusinessLogic
/// </summary>

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //Email SMS
        public static async Task SendEmailSMS(PayrollItem obj, Utils.CrudAction action)
        {
            // The client name is used twice: uppercased in the mail subject and as-is in the SMS
            // text, so a client "acme" gives the subject "PR: A ACME Issue".
            string ClientName = Utils.GetClientName();

            // Both targets start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns for this table and entry; a target still equal to "" skips its channel
            // below.
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            // Mail is built and sent only when the lookup produced an email target, so a record
            // with no configured email sends nothing here.
            if (Email != "")
            {
                string HtmlBody = "<strong><u>Unique ID:</u></strong><br />";
                HtmlBody = HtmlBody + "<strong>Entry ID:</strong> " + obj.EntryID.ToString() + "<br />";
                // At most one of the three audit lines is added, chosen by action; a delete
                // reports UpdatedBy as the deleter, and any other action adds no audit line.
                if (action == Utils.CrudAction.Create) HtmlBody = HtmlBody + "<strong>Created by:</strong> " + WebUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Edit) HtmlBody = HtmlBody + "<strong>Updated by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Delete) HtmlBody = HtmlBody + "<strong>Deleted by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                // The item name is free text, so it is HTML-encoded before going into the markup,
                // while the numeric EntryID is inserted directly.
                HtmlBody = HtmlBody + "<strong>Payroll Item Name:</strong> " + WebUtility.HtmlEncode(obj.PayrollItemName) + "<br />";


                // The looked-up address is passed as SendMail's first argument and the current
                // user's email as its second, with the two empty strings in between and true as
                // the last argument.
                string FromAddress = Email;
                string FromName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, FromName, "", "", HtmlBody, "PR: A " + ClientName.ToUpper() + " Issue", true);
            }

            if (Sms != "")
            {
                // The SMS text and the other arguments are fixed and do not change with action;
                // only the client name varies.
                await Utils.SendSMS(Sms, "A new " + ClientName + " PayrollItem was created.", "", "9421", "", "");
            }
        }




        /// <summary>
        /// Every branch is empty, so a pension entitlement passes validation for any action.
        /// </summary>
        public static async Task Validate(PensionEntitlement obj, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {
            }
            else if (action == Utils.CrudAction.Delete)
            {
            }
        }


        //Email SMS
        public static async Task SendEmailSMS(PensionEntitlement obj, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            if (Email != "")
            {
                string HtmlBody = "<strong><u>Unique ID:</u></strong><br />";
                HtmlBody = HtmlBody + "<strong>Entry ID:</strong> " + obj.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) HtmlBody = HtmlBody + "<strong>Created by:</strong> " + WebUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Edit) HtmlBody = HtmlBody + "<strong>Updated by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Delete) HtmlBody = HtmlBody + "<strong>Deleted by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                HtmlBody = HtmlBody + "<strong>Pension Group FK:</strong> " + obj.PensionGroupFK.ToString() + "<br />";
                // "c" formats Amount with the current culture's currency format, for example 1500
                // as "$1,500.00" under en-US, and the result is encoded because it may hold
                // symbols.
                HtmlBody = HtmlBody + "<strong>Amount:</strong> " + WebUtility.HtmlEncode(obj.Amount.ToString("c")) + "<br />";
                // Dates are written year-month-day with zero-padded parts, which does not depend
                // on the server culture.
                HtmlBody = HtmlBody + "<strong>Date Started:</strong> " + obj.DateStarted.ToString("yyyy-MM-dd") + "<br />";
                // Optional fields appear only when set, so a running entitlement shows no Date
                // Stopped line and a null SysRef shows no Sys Ref line.
                if (obj.DateStopped.HasValue) HtmlBody = HtmlBody + "<strong>Date Stopped:</strong> " + obj.DateStopped.Value.ToString("yyyy-MM-dd") + "<br />";
                if (obj.SysRef != null) HtmlBody = HtmlBody + "<strong>Sys Ref:</strong> " + WebUtility.HtmlEncode(obj.SysRef) + "<br />";


                string FromAddress = Email;
                string FromName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, FromName, "", "", HtmlBody, "PR: A " + ClientName.ToUpper() + " Issue", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "A new " + ClientName + " PensionEntitlement was created.", "", "9421", "", "");
            }
        }




        /// <summary>
        /// The action branches do nothing, so the only check is the customer validation that
        /// follows.
        /// </summary>
        public static async Task Validate(PensionGroup obj, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {
            }
            else if (action == Utils.CrudAction.Delete)
            {
            }


            // This check sits outside the action branches, so it runs on create, edit and delete
            // whenever BelongsTo has a value, and awaits CommonBusinessLogic.ValidateCustomer.
            if (obj.BelongsTo != null)
            {
                await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateBelongsTo);
            }

        }


        //Email SMS
        public static async Task SendEmailSMS(PensionGroup obj, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            if (Email != "")
            {
                string HtmlBody = "<strong><u>Unique ID:</u></strong><br />";
                HtmlBody = HtmlBody + "<strong>Entry ID:</strong> " + obj.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) HtmlBody = HtmlBody + "<strong>Created by:</strong> " + WebUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Edit) HtmlBody = HtmlBody + "<strong>Updated by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Delete) HtmlBody = HtmlBody + "<strong>Deleted by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                // Nullable keys and text fields are each guarded, so a group with no parent,
                // email, department or owner gets only its name and audit lines.
                if (obj.ParentFK.HasValue) HtmlBody = HtmlBody + "<strong>Parent FK:</strong> " + WebUtility.HtmlEncode(obj.ParentFK.Value.ToString("c")) + "<br />";
                HtmlBody = HtmlBody + "<strong>Pension Group Name:</strong> " + WebUtility.HtmlEncode(obj.PensionGroupName) + "<br />";
                if (obj.Email != null) HtmlBody = HtmlBody + "<strong>Email:</strong> " + WebUtility.HtmlEncode(obj.Email) + "<br />";
                if (obj.SysRef != null) HtmlBody = HtmlBody + "<strong>Sys Ref:</strong> " + WebUtility.HtmlEncode(obj.SysRef) + "<br />";
                if (obj.DepartmentFK.HasValue) HtmlBody = HtmlBody + "<strong>Department FK:</strong> " + WebUtility.HtmlEncode(obj.DepartmentFK.Value.ToString("c")) + "<br />";
                if (obj.BelongsTo.HasValue) HtmlBody = HtmlBody + "<strong>Belongs To:</strong> " + WebUtility.HtmlEncode(obj.BelongsTo.Value.ToString("c")) + "<br />";


                string FromAddress = Email;
                string FromName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, FromName, "", "", HtmlBody, "PR: A " + ClientName.ToUpper() + " Issue", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "A new " + ClientName + " PensionGroup was created.", "", "9421", "", "");
            }
        }




        /// <summary>
        /// A pension payment is accepted for every action because all three branches are empty.
        /// </summary>
        public static async Task Validate(PensionPayment obj, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {
            }
            else if (action == Utils.CrudAction.Delete)
            {
            }
        }


        //Email SMS
        public static async Task SendEmailSMS(PensionPayment obj, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            if (Email != "")
            {
                string HtmlBody = "<strong><u>Unique ID:</u></strong><br />";
                HtmlBody = HtmlBody + "<strong>Entry ID:</strong> " + obj.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) HtmlBody = HtmlBody + "<strong>Created by:</strong> " + WebUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Edit) HtmlBody = HtmlBody + "<strong>Updated by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                if (action == Utils.CrudAction.Delete) HtmlBody = HtmlBody + "<strong>Deleted by:</strong> " + WebUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br />";
                HtmlBody = HtmlBody + "<strong>Pensioner FK:</strong> " + obj.PensionerFK.ToString() + "<br />";
                // Year and month are printed as plain numbers, for example 7 rather than "07" or a
                // month name.
                HtmlBody = HtmlBody + "<strong>Year:</strong> " + obj.pYear.ToString() + "<br />";
                HtmlBody = HtmlBody + "<strong>Month:</strong> " + obj.pMonth.ToString() + "<br />";
                HtmlBody = HtmlBody + "<strong>Due Date:</strong> " + obj.DueDate.ToString("yyyy-MM-dd") + "<br />";
                // Paid Date is added only after the payment has a paid date, so an unpaid payment
                // shows Due Date alone.
                if (obj.PaidDate.HasValue) HtmlBody = HtmlBody + "<strong>Paid Date:</strong> " + obj.PaidDate.Value.ToString("yyyy-MM-dd") + "<br />";
                // PaymentRef and SysRef are each encoded and each appear only when not null.
                if (obj.PaymentRef != null) HtmlBody = HtmlBody + "<strong>Payment Ref:</strong> " + WebUtility.HtmlEncode(obj.PaymentRef) + "<br />";
                if (obj.SysRef != null) HtmlBody = HtmlBody + "<strong>Sys Ref:</strong> " + WebUtility.HtmlEncode(obj.SysRef) + "<br />";


                string FromAddress = Email;
                string FromName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(FromAddress, FromName, "", "", HtmlBody, "PR: A " + ClientName.ToUpper() + " Issue", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "A new " + ClientName + " PensionPayment was created.", "", "9421", "", "");
            }
        }




        /// <summary>
        /// The create, edit and delete branches are empty, and the real work is the existence check
        /// after them.
        /// </summary>
        public static async Task Validate(Pensioner obj, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {
            }
            else if (action == Utils.CrudAction.Delete)
            {
            }

            // This runs for every action and hands the customer key and the whole pensioner to the
            // Employees module's CheckPensionerExists, so whatever that method does on failure is
            // what a save here does.
            await ErpWeb.Services.Employees.BusinessLogic.CheckPensionerExists(obj.CustomerFK, obj);
        }
    }
}
