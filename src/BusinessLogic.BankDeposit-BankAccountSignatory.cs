/*
 * Holds paired hooks for four record types: bank deposits, bank account mandates, mandate classes
 * and bank account signatories. The Validate hooks for deposits and signatories call
 * CommonBusinessLogic.ValidateCustomer, and the two mandate Validate hooks do nothing. Each
 * Process hook gets the client name and looks up an email address and a phone number from the
 * record's table name and EntryID. If an address comes back, it builds an HTML body of labelled
 * fields and mails it along with the current user's email. If a phone number comes back, it then
 * sends a short SMS. The email and SMS steps are checked separately, so either one, both or
 * neither may go out.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The customer is checked only when SenderFK is set, and the value passed is
        /// CustomerSenderFK, not SenderFK. Action is not looked at, so Create, Edit and Delete are
        /// validated the same way.
        /// </summary>
        public static async Task ValidateBankDepositsHook(BankDeposit _BankDeposit, CrudAction Action)
        {
            if (_BankDeposit.SenderFK != null) await CommonBusinessLogic.ValidateCustomer(_BankDeposit.CustomerSenderFK);
        }

        public static async Task ProcessBankDepositsHook(BankDeposit _BankDeposit, CrudAction Action, string Remarks = "", bool IsSilent = false)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both start empty because the checks below treat "" as no recipient. They are passed
            // into the address lookup and then replaced by the tuple it returns.
            string EmailAddress = ""; string PhoneNumber = "";

            (EmailAddress, PhoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankDeposit._TableName, _BankDeposit.EntryID, EmailAddress, PhoneNumber);

            // An empty address skips the whole email block. The SMS step further down is checked
            // on its own and does not depend on this branch.
            if (EmailAddress != "")
            {
                string EmailBody = "";

                // The body starts with an assignment, not an append. EntryID is shown under the
                // Description label, and every field is written as a bold label, a non-breaking
                // space, the value and a <br /> line break.
                EmailBody = "<b>Description</b>:&nbsp;" + _BankDeposit.EntryID.ToString() + "<br />";
                // Exactly one of these three lines is added for Create, Edit or Delete, and an
                // Action with any other value adds none. Delete reports UpdatedBy, because there
                // is no separate deleter field.
                if (Action == CrudAction.Create) EmailBody = EmailBody + "<b>Recorded By</b>:&nbsp;" + _BankDeposit.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) EmailBody = EmailBody + "<b>Last Updated By</b>:&nbsp;" + _BankDeposit.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) EmailBody = EmailBody + "<b>Deleted By</b>:&nbsp;" + _BankDeposit.UpdatedBy.ToString() + "<br />";
                if (_BankDeposit.SenderFK != null) EmailBody = EmailBody + "<b>CustomerSenderFK</b>:&nbsp;" + _BankDeposit.CustomerSenderFK + "<br />";
                // Amount is always shown, formatted with thousands separators and two decimals.
                // For example, 1234567.5 becomes "1,234,567.50" and 0 becomes "0.00".
                EmailBody = EmailBody + "<b>Amount</b>:&nbsp;" + _BankDeposit.Amount.ToString("#,##0.00") + "<br />";
                if (_BankDeposit.BankAccountFK != null) EmailBody = EmailBody + "<b>BankAccountFK</b>:&nbsp;" + _BankDeposit.BankAccountFK + "<br />";
                // ReceivedDate feeds this label and also the "Received Date" line two below, so a
                // set value appears twice in the body.
                if (_BankDeposit.ReceivedDate != null) EmailBody = EmailBody + "<b>Recorded Date</b>:&nbsp;" + _BankDeposit.ReceivedDate + "<br />";
                if (_BankDeposit.CreatedDate != null) EmailBody = EmailBody + "<b>Date Recorded</b>:&nbsp;" + _BankDeposit.CreatedDate + "<br />";
                if (_BankDeposit.ReceivedDate != null) EmailBody = EmailBody + "<b>Received Date</b>:&nbsp;" + _BankDeposit.ReceivedDate + "<br />";
                // Only the values 1 and 0 produce an Is Import line, so any other value leaves the
                // line out.
                if (_BankDeposit.IsImport==1) EmailBody = EmailBody + "<b>Is Import</b>:&nbsp;" + "True" + "<br />";
                if (_BankDeposit.IsImport==0) EmailBody = EmailBody + "<b>Is Import</b>:&nbsp;" + "False" + "<br />";
                if (_BankDeposit.FileImport_FileName != null) EmailBody = EmailBody + "<b>File Name</b>:&nbsp;" + _BankDeposit.FileImport_FileName + "<br />";
                // Each file-import counter from here down is printed only when it is non-zero. A
                // run with 0 rows updated, for instance, shows no updated line at all rather than
                // a 0.
                if (_BankDeposit.FileImport_NoOfRowsImported != 0) EmailBody = EmailBody + "<b>FileImport_NoOfRowsImported</b>:&nbsp;" + _BankDeposit.FileImport_NoOfRowsImported + "<br />";
                if (_BankDeposit.FileImport_NoOfRowsCreated != 0) EmailBody = EmailBody + "<b>FileImport_NoOfRowsCreated</b>:&nbsp;" + _BankDeposit.FileImport_NoOfRowsCreated + "<br />";
                if (_BankDeposit.FileImport_NoOfRowsUpdated != 0) EmailBody = EmailBody + "<b>No of Batches Updated</b>:&nbsp;" + _BankDeposit.FileImport_NoOfRowsUpdated + "<br />";
                if (_BankDeposit.FileImport_ErrorsFound != 0) EmailBody = EmailBody + "<b>FileImport_ErrorsFound</b>:&nbsp;" + _BankDeposit.FileImport_ErrorsFound + "<br />";
                if (_BankDeposit.FileImport_ErrorReport != null) EmailBody = EmailBody + "<b>File Import Status</b>:&nbsp;" + _BankDeposit.FileImport_ErrorReport + "<br />";
                if (_BankDeposit.FoundRecordsToProcessNext != 0) EmailBody = EmailBody + "<b>No of Records To Process Next</b>:&nbsp;" + _BankDeposit.FoundRecordsToProcessNext + "<br />";
                if (_BankDeposit.SysRef != null) EmailBody = EmailBody + "<b>SysRef</b>:&nbsp;" + _BankDeposit.SysRef + "<br />";

                string ToAddress = EmailAddress;

                // The current user's email is fetched on every call and passed as the second
                // argument to SendMail, next to the looked-up recipient.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the client name in upper case. The other three Process hooks
                // use the same subject plus a suffix naming their record type.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", EmailBody, "STATEMENT PROCESSING REPORT NOTIFICATIONS from " + ClientName.ToUpper(), true, "");

                ToAddress = null;
                UserEmail = null;
                EmailBody = null;
            }

            #region Send PhoneNumber                  

            // The SMS text starts with the deposit's EntryID. The fourth argument here is the
            // passed parameter named ChannelId, whereas the other Process hooks pass a fixed
            // literal in that position.
            if (PhoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNumber, _BankDeposit.EntryID + " : Your action has been successful on " + ClientName + ".", "", ErpWeb.Services.MyCode.Utils.GetPassedParameter("ChannelId"), "", "");
            }

            #endregion

            ClientName = null;
            EmailAddress = null;
            PhoneNumber = null;

        }

        /// <summary>
        /// Has an empty body, so the task completes at once and no mandate, under any Action, is
        /// rejected here.
        /// </summary>
        public static async Task ValidateBankAccountMandatesHook(BankAccountMandate _BankAccountMandate, CrudAction Action)
        {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS flow as the deposit hook, but with the mandate's
        /// own fields and subject suffix.
        /// </summary>
        public static async Task ProcessBankAccountMandatesHook(BankAccountMandate _BankAccountMandate, CrudAction Action, string Remarks = "", bool IsSilent = false)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = ""; 
            string PhoneNumber = "";

            (EmailAddress, PhoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankAccountMandate._TableName, _BankAccountMandate.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";

                // Appending to the empty string gives the same start as the deposit hook's direct
                // assignment.
                EmailBody = EmailBody + "<b>Description</b>:&nbsp;" + _BankAccountMandate.EntryID.ToString() + "<br />";
                if (Action == CrudAction.Create) EmailBody = EmailBody + "<b>Recorded By</b>:&nbsp;" + _BankAccountMandate.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) EmailBody = EmailBody + "<b>Last Updated By</b>:&nbsp;" + _BankAccountMandate.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) EmailBody = EmailBody + "<b>Deleted By</b>:&nbsp;" + _BankAccountMandate.UpdatedBy.ToString() + "<br />";
                // Unlike the deposit body, these fields are written with no null or zero check, so
                // every one appears on each mail.
                EmailBody = EmailBody + "<b>CustomerBankAccountFK</b>:&nbsp;" + _BankAccountMandate.CustomerBankAccountFK.ToString() + "<br />";
                // MaxAmount uses the same "#,##0.00" format as the deposit Amount, so 5000 is
                // shown as "5,000.00".
                EmailBody = EmailBody + "<b>MaxAmount</b>:&nbsp;" + _BankAccountMandate.MaxAmount.ToString("#,##0.00") + "<br />";
                // The five period flags are each written as their value's text, whatever that
                // value is, so all five lines always appear together.
                EmailBody = EmailBody + "<b>IsPerTransaction</b>:&nbsp;" + _BankAccountMandate.IsPerTransaction + "<br />";
                EmailBody = EmailBody + "<b>IsPerDay</b>:&nbsp;" + _BankAccountMandate.IsPerDay + "<br />";
                EmailBody = EmailBody + "<b>IsPerWeek</b>:&nbsp;" + _BankAccountMandate.IsPerWeek + "<br />";
                EmailBody = EmailBody + "<b>IsPerMonth</b>:&nbsp;" + _BankAccountMandate.IsPerMonth + "<br />";
                EmailBody = EmailBody + "<b>IsPerYear</b>:&nbsp;" + _BankAccountMandate.IsPerYear + "<br />";
                if (_BankAccountMandate.SysRef != null) EmailBody = EmailBody + "<b>SysRef</b>:&nbsp;" + _BankAccountMandate.SysRef + "<br />";

                string ToAddress = EmailAddress;

                string UserEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", EmailBody, "STATEMENT PROCESSING REPORT NOTIFICATIONS from " + ClientName.ToUpper() + " - BANK ACCOUNT MANDATES", true, "");

                ToAddress = null;
                UserEmail = null;
                EmailBody = null;
            }

            #region Send PhoneNumber                  

            if (PhoneNumber != "")
            {
                // Unlike the deposit message, this SMS names the record type instead of the
                // EntryID, so the text is the same for every mandate.
                await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNumber, "Bank Account Mandate : Your action has been successful on " + ClientName + ".", "", "202", "", "");
            }

            #endregion

            ClientName = null;
            EmailAddress = null;
            PhoneNumber = null;

        }

        /// <summary>
        /// Has an empty body, so mandate classes pass validation for any Action.
        /// </summary>
        public static async Task ValidateBankAccountMandateClassesHook(BankAccountMandateClass _BankAccountMandateClass, CrudAction Action)
        {
        }

        public static async Task ProcessBankAccountMandateClassesHook(BankAccountMandateClass _BankAccountMandateClass, CrudAction Action, string Remarks = "", bool IsSilent = false)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = ""; string PhoneNumber = "";

            (EmailAddress, PhoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankAccountMandateClass._TableName, _BankAccountMandateClass.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";

                EmailBody = EmailBody + "<b>Description</b>:&nbsp;" + _BankAccountMandateClass.EntryID.ToString() + "<br />";
                if (Action == CrudAction.Create) EmailBody = EmailBody + "<b>Recorded By</b>:&nbsp;" + _BankAccountMandateClass.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) EmailBody = EmailBody + "<b>Last Updated By</b>:&nbsp;" + _BankAccountMandateClass.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) EmailBody = EmailBody + "<b>Deleted By</b>:&nbsp;" + _BankAccountMandateClass.UpdatedBy.ToString() + "<br />";
                // The parent mandate key, the class and the count are always included in the body.
                EmailBody = EmailBody + "<b>BankAccountMandateFK</b>:&nbsp;" + _BankAccountMandateClass.BankAccountMandateFK.ToString() + "<br />";
                EmailBody = EmailBody + "<b>SignatoryClass</b>:&nbsp;" + _BankAccountMandateClass.SignatoryClass + "<br />";
                EmailBody = EmailBody + "<b>SignatoryCount</b>:&nbsp;" + _BankAccountMandateClass.SignatoryCount + "<br />";
                if (_BankAccountMandateClass.SysRef != null) EmailBody = EmailBody + "<b>SysRef</b>:&nbsp;" + _BankAccountMandateClass.SysRef + "<br />";

                string ToAddress = EmailAddress;

                string UserEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", EmailBody, "STATEMENT PROCESSING REPORT NOTIFICATIONS from " + ClientName.ToUpper() + " - BANK ACCOUNT MANDATE CLASSES", true, "");

                ToAddress = null;
                UserEmail = null;
                EmailBody = null;
            }

            #region Send PhoneNumber                  

            if (PhoneNumber != "")
            {
                // This uses the same fixed fourth argument as the mandate hook, and the message
                // names the record type.
                await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNumber, "Bank Account Mandate Class : Your action has been successful on " + ClientName + ".", "", "202", "", "");
            }

            #endregion

            ClientName = null;
            EmailAddress = null;
            PhoneNumber = null;

        }

        /// <summary>
        /// The check runs on every call, with no null guard, unlike the deposit hook. It passes
        /// NoncorporateNoncorporateFK and two false arguments, whereas the deposit check passes a
        /// single argument.
        /// </summary>
        public static async Task ValidateBankAccountSignatoriesHook(BankAccountSignatory _BankAccountSignatory, CrudAction Action)
        {
            await CommonBusinessLogic.ValidateCustomer(_BankAccountSignatory.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// Sends the same notifications as the other Process hooks. The body lists the bank
        /// account, the signatory class and NoncorporateFK.
        /// </summary>
        public static async Task ProcessBankAccountSignatoriesHook(BankAccountSignatory _BankAccountSignatory, CrudAction Action, string Remarks = "", bool IsSilent = false)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = ""; string PhoneNumber = "";

            (EmailAddress, PhoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankAccountSignatory._TableName, _BankAccountSignatory.EntryID, EmailAddress, PhoneNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "";

                EmailBody = EmailBody + "<b>Description</b>:&nbsp;" + _BankAccountSignatory.EntryID.ToString() + "<br />";
                if (Action == CrudAction.Create) EmailBody = EmailBody + "<b>Recorded By</b>:&nbsp;" + _BankAccountSignatory.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) EmailBody = EmailBody + "<b>Last Updated By</b>:&nbsp;" + _BankAccountSignatory.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) EmailBody = EmailBody + "<b>Deleted By</b>:&nbsp;" + _BankAccountSignatory.UpdatedBy.ToString() + "<br />";
                EmailBody = EmailBody + "<b>CustomerBankAccountFK</b>:&nbsp;" + _BankAccountSignatory.CustomerBankAccountFK.ToString() + "<br />";
                EmailBody = EmailBody + "<b>SignatoryClass</b>:&nbsp;" + _BankAccountSignatory.SignatoryClass + "<br />";
                // The body reports NoncorporateFK, while validation above used
                // NoncorporateNoncorporateFK, so the value mailed is not necessarily the one that
                // was checked.
                EmailBody = EmailBody + "<b>NoncorporateFK</b>:&nbsp;" + _BankAccountSignatory.NoncorporateFK.ToString() + "<br />";
                if (_BankAccountSignatory.SysRef != null) EmailBody = EmailBody + "<b>SysRef</b>:&nbsp;" + _BankAccountSignatory.SysRef + "<br />";

                string ToAddress = EmailAddress;

                string UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix marks this mail as coming from the signatory hook, apart from
                // the mandate and class mails.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, UserEmail, "", "", EmailBody, "STATEMENT PROCESSING REPORT NOTIFICATIONS from " + ClientName.ToUpper() + " - BANK ACCOUNT SIGNATORIES", true, "");

                ToAddress = null;
                UserEmail = null;
                EmailBody = null;
            }

            #region Send PhoneNumber                  

            if (PhoneNumber != "")
            {
                // The SMS is sent even when no email went out, because it depends only on the
                // phone number returned by the lookup.
                await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNumber, "Bank Account Signatory : Your action has been successful on " + ClientName + ".", "", "202", "", "");
            }

            #endregion

            ClientName = null;
            EmailAddress = null;
            PhoneNumber = null;

        }

    }


}
