/*
 * Holds the Pre_ and Post_ hooks of the BusinessLogic class for fuel voucher prepayments, voucher
 * usages, fuel GL chart accounts and fuel GL transactions. Pre_ methods check an entity for a
 * given CrudAction and throw an Exception naming any broken rule, while Post_ methods send
 * notifications about it. Each Post_ method reads the client name and asks GetEmailSmsAddress for
 * the email and phone registered for the entity's table and entry ID. It then emails a plain-text
 * list of the entity's fields and sends a short SMS if a phone number came back. Only
 * Pre_FuelLightGLChart carries rules: a child account code must extend its parent's code, and a
 * top-level account that has GL transactions is rejected.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // *************
        // FuelVoucherPrepayment
        // *************

        public async Task Post_FuelVoucherPrepayment(FuelVoucherPrepayment p, MyCode.Utils.CrudAction action, string currentUser, bool waitEmail)
        {
            // The client name goes into both the email heading, upper-cased, and the SMS text.
            string clientName = MyCode.Utils.GetClientName();

            // send email and SMS
            string emailAddress = "";
            string mobilePhone = "";
            (emailAddress, mobilePhone) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, emailAddress, mobilePhone);
            // Email is sent only when a non-empty address came back, so an empty result skips it
            // without error.
            if (emailAddress != "")
            {
                string emailBody = "New Entry\r\n";
                emailBody += $"Entry ID: {p.EntryID}\r\n";
                // Exactly one author line is added, chosen by the action: CreatedBy for Create and
                // UpdatedBy for Edit or Delete; any other action adds none.
                if (action == CrudAction.Create) emailBody += $"Create Author ID: {p.CreatedBy}\r\n";
                if (action == CrudAction.Edit) emailBody += $"Edit Author ID: {p.UpdatedBy}\r\n";
                if (action == CrudAction.Delete) emailBody += $"Delete Author ID: {p.UpdatedBy}\r\n";
                emailBody += $"Fuel Supplier FK: {p.FuelSupplierFK}\r\n";
                // Optional keys appear only when set; "#,##0" adds thousands separators and drops
                // decimals, so 12345 prints as 12,345.
                if (p.FuelTypeFK.HasValue) emailBody += $"Fuel Type FK: {p.FuelTypeFK.Value.ToString("#,##0")}\r\n";
                if (p.Notes != null) emailBody += $"Notes: {p.Notes}\r\n";
                if (p.SysRef != null) emailBody += $"Reference: {p.SysRef}\r\n";
                if (p.BankTransactionFK.HasValue) emailBody += $"Bank Transaction FK: {p.BankTransactionFK.Value.ToString("#,##0")}\r\n";
                if (p.BankTransactionObjectFK.HasValue) emailBody += $"Bank Transaction Object FK: {p.BankTransactionObjectFK.Value.ToString("#,##0")}\r\n";

                // The current user's email is fetched here and passed to SendMail along with the
                // body and the heading.
                var userName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailAddress, userName, "", "", emailBody, $"NOTIFICATION FROM {clientName.ToUpper()} ERP SYSTEM", true);
            }
            // The SMS carries only the heading, not the entry details, and goes out whether or not
            // an email was sent.
            if (mobilePhone != "")
            {
                await MyCode.Utils.SendSMS(mobilePhone, $"NOTIFICATION FROM {clientName} ERP SYSTEM", "", "AlertHub", "", "");
            }
        }

        /// <summary>
        /// Has no checks, so every action on a usage record passes this hook unchanged.
        /// </summary>
        public async Task Pre_FuelVoucherUsage(FuelVoucherUsage p, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same flow as Post_FuelVoucherPrepayment, but outlet, allocation, usage date
        /// and amount are written on every message, with no null test.
        /// </summary>
        public async Task Post_FuelVoucherUsage(FuelVoucherUsage p, MyCode.Utils.CrudAction action, string currentUser, bool waitEmail)
        {
            string clientName = MyCode.Utils.GetClientName();

            // send email and SMS
            string emailAddress = "";
            string mobilePhone = "";
            (emailAddress, mobilePhone) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, emailAddress, mobilePhone);
            if (emailAddress != "")
            {
                string emailBody = "New Entry\r\n";
                emailBody += $"Entry ID: {p.EntryID}\r\n";
                if (action == CrudAction.Create) emailBody += $"Create Author ID: {p.CreatedBy}\r\n";
                if (action == CrudAction.Edit) emailBody += $"Edit Author ID: {p.UpdatedBy}\r\n";
                if (action == CrudAction.Delete) emailBody += $"Delete Author ID: {p.UpdatedBy}\r\n";
                emailBody += $"Fuel Supplier Outlet: {p.FuelSupplierOutlet}\r\n";
                emailBody += $"Fuel Voucher Allocation FK: {p.FuelVoucherAllocationFK}\r\n";
                // The date is written day first, so day 5 of month 3 shows as 05/03 followed by
                // the four-digit year.
                emailBody += $"Usage Date: {p.UsageDate.ToString("dd/MM/yyyy")}\r\n";
                emailBody += $"Amount Consumed: {p.AmountConsumed.ToString("#,##0")}\r\n";
                emailBody += $"Encrypted Card PIN: {p.EncryptedCardPIN}\r\n";
                if (p.SysRef != null) emailBody += $"Reference: {p.SysRef}\r\n";

                var userName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailAddress, userName, "", "", emailBody, $"NOTIFICATION FROM {clientName.ToUpper()} ERP SYSTEM", true);
            }
            if (mobilePhone != "")
            {
                await MyCode.Utils.SendSMS(mobilePhone, $"NOTIFICATION FROM {clientName} ERP SYSTEM", "", "AlertHub", "", "");
            }
        }

        /// <summary>
        /// Validates a GL chart account for Create or Edit and throws an Exception whose message
        /// states the rule that failed.
        /// </summary>
        public async Task Pre_FuelLightGLChart(GLChart p, MyCode.Utils.CrudAction action)
        {
            GLChart parentGLC;

            // Delete returns before any check runs.
            if (action == CrudAction.Delete) return;

            // account code must start with the parent code
            // account code should be at least parent code + 2 digits
            if (p.ParentFK.HasValue)
            {
                // The parent's code is read from the GLChartParentFK object that accompanies
                // ParentFK; it is the reference for both rules below.
                parentGLC = p.GLChartParentFK;

                // With parent code 40, code 4001 passes both tests, 5001 fails this prefix test,
                // and 401 passes it but fails the length test below because 3 is less than 2 + 2.
                if (!p.AccountCode.StartsWith(parentGLC.AccountCode)) throw new Exception($"Account Code needs to start with Parent {parentGLC.AccountCode}");
                if (p.AccountCode.Length < parentGLC.AccountCode.Length + 2) throw new Exception($"Account Code needs to be at least Parent's {parentGLC.AccountCode} + 2 digits");

                parentGLC = null;
            }

            // a top-level account with transactions can't be changed
            if (!p.ParentFK.HasValue)
            {
                // The account's own EntryID is matched against GLChartFK in FuelLightGLTrans.
                // count(*) yields one row even when nothing matches, so Rows[0] exists and holds 0
                // in that case.
                DataTable trans = await MyCode.Utils.GetDTAsync("select count(*) as Trans from FuelLightGLTrans (nolock) where GLChartFK = " + p.EntryID.ToString(), false, "", "");
                // Any count above zero throws, so a top-level account cannot be saved once it has
                // transactions.
                if (MyCode.Utils.GetDBInt32(trans.Rows[0]["Trans"].ToString(), 0) > 0) throw new Exception($"Not allowed to delete an account in use.");
                trans = null;
            }
        }

        /// <summary>
        /// Notifies about a GL chart account. The code, the name and the posting, expense, revenue,
        /// asset and liability flags are always listed, while the parent, closed date, details
        /// table and reference appear only when set.
        /// </summary>
        public async Task Post_FuelLightGLChart(GLChart p, MyCode.Utils.CrudAction action, string currentUser, bool waitEmail)
        {
            string clientName = MyCode.Utils.GetClientName();

            // send email and SMS
            string emailAddress = "";
            string mobilePhone = "";
            (emailAddress, mobilePhone) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, emailAddress, mobilePhone);
            if (emailAddress != "")
            {
                string emailBody = "New Entry\r\n";
                emailBody += $"Entry ID: {p.EntryID}\r\n";
                if (action == CrudAction.Create) emailBody += $"Create Author ID: {p.CreatedBy}\r\n";
                if (action == CrudAction.Edit) emailBody += $"Edit Author ID: {p.UpdatedBy}\r\n";
                if (action == CrudAction.Delete) emailBody += $"Delete Author ID: {p.UpdatedBy}\r\n";
                if (p.ParentFK.HasValue) emailBody += $"Parent FK: {p.ParentFK.Value.ToString("#,##0")}\r\n";
                emailBody += $"Account Code: {p.AccountCode}\r\n";
                emailBody += $"Account Name: {p.AccountName}\r\n";
                // The closed date is shown day first, the same as the usage date above.
                if (p.ClosedDate.HasValue) emailBody += $"Closed Date: {p.ClosedDate.Value.ToString("dd/MM/yyyy")}\r\n";
                if (p.DetailsTable != null) emailBody += $"Details Table: {p.DetailsTable}\r\n";
                emailBody += $"Is Posting Allowed: {p.IsPostingAllowed}\r\n";
                if (p.SysRef != null) emailBody += $"Reference: {p.SysRef}\r\n";
                emailBody += $"Is Expense: {p.IsExpense}\r\n";
                emailBody += $"Is Revenue: {p.IsRevenue}\r\n";
                emailBody += $"Is Asset: {p.IsAsset}\r\n";
                emailBody += $"Is Liability: {p.IsLiability}\r\n";

                var userName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailAddress, userName, "", "", emailBody, $"NOTIFICATION FROM {clientName.ToUpper()} ERP SYSTEM", true);
            }
            if (mobilePhone != "")
            {
                await MyCode.Utils.SendSMS(mobilePhone, $"NOTIFICATION FROM {clientName} ERP SYSTEM", "", "AlertHub", "", "");
            }
        }

        /// <summary>
        /// Has no checks, so every action on a GL transaction passes this hook unchanged.
        /// </summary>
        public async Task Pre_FuelLightGLTrans(GLTrans p, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Unlike the other Post_ hooks, the email body here holds only the entry ID and the author
        /// line, with no transaction fields.
        /// </summary>
        public async Task Post_FuelLightGLTrans(GLTrans p, MyCode.Utils.CrudAction action, string currentUser, bool waitEmail)
        {
            string clientName = MyCode.Utils.GetClientName();

            // send email and SMS
            string emailAddress = "";
            string mobilePhone = "";
            (emailAddress, mobilePhone) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, emailAddress, mobilePhone);
            if (emailAddress != "")
            {
                string emailBody = "New Entry\r\n";
                emailBody += $"Entry ID: {p.EntryID}\r\n";
                if (action == CrudAction.Create) emailBody += $"Create Author ID: {p.CreatedBy}\r\n";
                if (action == CrudAction.Edit) emailBody += $"Edit Author ID: {p.UpdatedBy}\r\n";
                if (action == CrudAction.Delete) emailBody += $"Delete Author ID: {p.UpdatedBy}\r\n";

                var userName = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailAddress, userName, "", "", emailBody, $"NOTIFICATION FROM {clientName.ToUpper()} ERP SYSTEM", true);
            }
            if (mobilePhone != "")
            {
                await MyCode.Utils.SendSMS(mobilePhone, $"NOTIFICATION FROM {clientName} ERP SYSTEM", "", "AlertHub", "", "");
            }
        }
    }
}
