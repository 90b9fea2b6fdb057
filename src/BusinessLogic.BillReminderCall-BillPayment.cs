/*
 * Sends change notices for four billing record types: reminder calls, bill periods, bill providers
 * and bill payments. Each Grab method passes the row's table name and entry id to
 * Utils.GetEmailSmsAddress, which returns a sender address and an SMS number. If the sender is
 * non-empty, the method builds an HTML body of "Label: value<br/>" lines and mails it to the
 * signed-in user. If the number is non-empty, it texts a fixed one-line notice. The methods share
 * no fields, and within one call the mail is awaited before the SMS step starts.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        public async Task ProcessBillReminderCall(BillReminderCall _DBRow, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
        }


        /// <summary>
        /// Builds the notice for one reminder-call row. A thrown exception from the address lookup
        /// or from SendMail propagates out of the method, and in the mail case the SMS step is
        /// never reached.
        /// </summary>
        public async Task GrabBillReminderCall(BillReminderCall _DBRow, Utils.CrudAction Action, string UserName, bool Deleted)
        {
            // The client name appears upper-cased in the mail subject and unchanged in the SMS
            // text.
            string _Client = Utils.GetClientName();
            // Both values start empty, are passed into the lookup and are replaced by its returned
            // tuple. An empty result switches that channel off.
            string _From = "";
            string _To = "";
            // The email and SMS sends below are gated separately on these two addresses, so
            // either, both or neither may go out for one change.
            (_From, _To) = await Utils.GetEmailSmsAddress(
                _DBRow._TableName, 
                _DBRow.EntryID,
                _From,
                _To);
            if (_From != "")
            {
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                // The heading text is the same for every action. The action shows only in the
                // single By line added below.
                string _Body = "<b>DATABASE RECORD CREATED</b><br/><br/>";
                _Body = _Body + "Entry ID: " + _DBRow.EntryID.ToString() + "<br/>";
                // At most one of the three By lines is added. The Delete line reads UpdatedBy, so
                // UpdatedBy must already be set on the row when a delete reaches here.
                if (Action == Utils.CrudAction.Create)
                    _Body = _Body + "Created By: " + _DBRow.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    _Body = _Body + "Updated By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    _Body = _Body + "Deleted By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                // C# concatenation turns a null string into nothing, so a null BillTracker still
                // prints its label with an empty value.
                _Body = _Body + "Bill Tracker: " + _DBRow.BillTracker + "<br/>";
                // ReminderPhoneFK is printed as the stored key value. No phone number is looked
                // up.
                _Body = _Body + "Phone Number: " + _DBRow.ReminderPhoneFK.ToString() + "<br/>";
                // Optional fields are left out of the body entirely when null rather than printed
                // blank.
                if (_DBRow.ReminderCount != null)
                    _Body = _Body + "Reminder Count: " + _DBRow.ReminderCount.Value.ToString("###,###,###,##0.00") + "<br/>";
                // The hour is on a 12-hour clock, zero-padded, with an AM/PM designator, e.g. 2:05
                // in the afternoon prints as "02:05 PM".
                _Body = _Body + "Reminder Date: " + _DBRow.ReminderDate.ToString("M/d/yyyy hh:mm tt") + "<br/>";
                // SysRef is printed as stored and is omitted from the body when null.
                if (_DBRow.SysRef != null)
                    _Body = _Body + "Sys Ref: " + _DBRow.SysRef + "<br/>";
                string from = _From;
                // The email goes to the signed-in user's address; only the sender comes from the
                // per-record lookup above.
                string to = await CommonBusinessLogic.GetUserEmail();
                // ToUpper is called on the client name, so GetClientName must not return null here
                // or this line throws.
                string subject = "base_billing: " +_Client.ToUpper() + " DATABASE UPDATE";
                // The body contains <br/> and <b> tags, so it is sent in the HTML form the Grab
                // methods all use. The attachment list is empty.
                await Utils.SendMail(from, to, "", "", _Body, subject, true, "", new string[] { });
                from = null; to = null; _Body = null; 
            }

            // This check is independent of the mail branch, so a number alone still produces a
            // text.
            if (_To != "")
            {
                // The SMS carries no field values, only the client name and a fixed text for the
                // record type.
                string _Body = _Client + ": NEW BILL TRACKER ENTERED";
                await Utils.SendSMS(_To, _Body, "", Utils.SystemID, "", "");
            }
        }


        public async Task ProcessBillPeriod(BillPeriod _DBRow, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
        }


        /// <summary>
        /// Follows the same flow as GrabBillReminderCall, but with a bill period's name and its
        /// start and end dates.
        /// </summary>
        public async Task GrabBillPeriod(BillPeriod _DBRow, Utils.CrudAction Action, string UserName, bool Deleted)
        {
            string _Client = Utils.GetClientName();
            string _From = "";
            string _To = "";
            (_From, _To) = await Utils.GetEmailSmsAddress(
                _DBRow._TableName,
                _DBRow.EntryID,
                _From,
                _To);
            if (_From != "")
            {
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                string _Body = "<b>DATABASE RECORD CREATED</b><br/><br/>";
                _Body = _Body + "Entry ID: " + _DBRow.EntryID.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    _Body = _Body + "Created By: " + _DBRow.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    _Body = _Body + "Updated By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    _Body = _Body + "Deleted By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                _Body = _Body + "Bill Period Name: " + _DBRow.BillPeriodName + "<br/>";
                // ddd and MMM print abbreviated day and month names from the current culture.
                _Body = _Body + "StartDate: " + _DBRow.Startdate.ToString("ddd dd MMM yyyy") + "<br/>";
                // The dd part is zero-padded, so the fifth day of a month prints as 05.
                _Body = _Body + "EndDate: " + _DBRow.Enddate.ToString("ddd dd MMM yyyy") + "<br/>";
                string from = _From;
                string to = await CommonBusinessLogic.GetUserEmail();
                string subject = "base_billing: " + _Client.ToUpper() + " DATABASE UPDATE";
                await Utils.SendMail(from, to, "", "", _Body, subject, true, "", new string[] { });
                from = null; to = null; _Body = null;
            }
            if (_To != "")
            {
                // The SMS names the record type only and carries no dates or names from the row.
                string _Body = _Client + ": NEW BILL PERIOD ENTERED";
                await Utils.SendSMS(_To, _Body, "", Utils.SystemID, "", "");
            }

        }

        public async Task ProcessBillProvider(BillProvider _DBRow, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }
            if (Action == Utils.CrudAction.Edit) { }
            if (Action == Utils.CrudAction.Delete) { }
        }


        /// <summary>
        /// Follows the same flow for a bill provider and adds the customer's corporate or
        /// non-corporate full name when a customer is linked.
        /// </summary>
        public async Task GrabBillProvider(BillProvider _DBRow, Utils.CrudAction Action, string UserName, bool Deleted)
        {
            string _Client = Utils.GetClientName();
            string _From = "";
            string _To = "";
            (_From, _To) = await Utils.GetEmailSmsAddress(
                _DBRow._TableName,
                _DBRow.EntryID,
                _From,
                _To);
            if (_From != "")
            {
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                string _Body = "<b>DATABASE RECORD CREATED</b><br/><br/>";
                _Body = _Body + "Entry ID: " + _DBRow.EntryID.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    _Body = _Body + "Created By: " + _DBRow.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    _Body = _Body + "Updated By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    _Body = _Body + "Deleted By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                _Body = _Body + "Bill Provider Name: " + _DBRow.BillProviderName + "<br/>";
                // CustomerCustomerFK is dereferenced without a null check, so the customer
                // navigation must be loaded whenever CustomerFK is set. If both CorporateFK and
                // NoncorporateFK are set, two Customer lines appear.
                if (_DBRow.CustomerFK != null)
                {
                    // The second-level navigations CorporateCorporateFK and
                    // NoncorporateNoncorporateFK are also dereferenced directly, so each must be
                    // loaded whenever its key is set.
                    if (_DBRow.CustomerCustomerFK.CorporateFK != null)
                        _Body = _Body + "Customer: " + _DBRow.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
                    if (_DBRow.CustomerCustomerFK.NoncorporateFK != null)
                        _Body = _Body + "Customer: " + _DBRow.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
                }
                if (_DBRow.SysRef != null)
                    _Body = _Body + "Sys Ref: " + _DBRow.SysRef + "<br/>";
                string from = _From;
                string to = await CommonBusinessLogic.GetUserEmail();
                string subject = "base_billing: " + _Client.ToUpper() + " DATABASE UPDATE";
                await Utils.SendMail(from, to, "", "", _Body, subject, true, "", new string[] { });
                from = null; to = null; _Body = null;
            }
            if (_To != "")
            {
                string _Body = _Client + ": NEW BILL PROVIDER ENTERED";
                await Utils.SendSMS(_To, _Body, "", Utils.SystemID, "", "");
            }

        }


        /// <summary>
        /// Builds the payment notice from the row and action alone. Unlike the other Grab methods,
        /// it takes no user name or deleted flag.
        /// </summary>
        public async Task GrabBillPayment(BillPayment _DBRow, Utils.CrudAction Action)
        {
            string _Client = Utils.GetClientName();
            string _From = "";
            string _To = "";
            (_From, _To) = await Utils.GetEmailSmsAddress(
                _DBRow._TableName,
                _DBRow.EntryID,
                _From,
                _To);
            if (_From != "")
            {
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                if (Action == Utils.CrudAction.Create) { }
                string _Body = "<b>DATABASE RECORD CREATED</b><br/><br/>";
                _Body = _Body + "Entry ID: " + _DBRow.EntryID.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    _Body = _Body + "Created By: " + _DBRow.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    _Body = _Body + "Updated By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    _Body = _Body + "Deleted By: " + _DBRow.UpdatedBy.ToString() + "<br/>";
                // BillTrackerFK is printed as the raw key value, not as a tracker name.
                _Body = _Body + "Bill Tracker: " + _DBRow.BillTrackerFK.ToString() + "<br/>";
                // AmountPaid uses the same two-decimal grouped format, e.g. 1500 gives "1,500.00".
                _Body = _Body + "Amount Paid: " + _DBRow.AmountPaid.ToString("###,###,###,##0.00") + "<br/>";
                // The date paid uses the same abbreviated day-and-month pattern as the bill period
                // dates.
                _Body = _Body + "Date Paid: " + _DBRow.DatePaid.ToString("ddd dd MMM yyyy") + "<br/>";
                _Body = _Body + "Paid By: " + _DBRow.PaidBy.ToString() + "<br/>";
                // Counts use the two-decimal money format, so a payment count of 3 prints as
                // "3.00".
                if (_DBRow.PmtCount != null)
                    _Body = _Body + "Payment Count: " + _DBRow.PmtCount.Value.ToString("###,###,###,##0.00") + "<br/>";
                // The PmtRef value is printed under the label "Plan Ref".
                if (_DBRow.PmtRef != null)
                    _Body = _Body + "Plan Ref: " + _DBRow.PmtRef + "<br/>";
                if (_DBRow.SysRef != null)
                    _Body = _Body + "Sys Ref: " + _DBRow.SysRef + "<br/>";
                string from = _From;
                string to = await CommonBusinessLogic.GetUserEmail();
                string subject = "base_billing: " + _Client.ToUpper() + " DATABASE UPDATE";
                await Utils.SendMail(from, to, "", "", _Body, subject, true, "", new string[] { });
                from = null; to = null; _Body = null;
            }
            if (_To != "")
            {
                // As in the other methods, this SMS is sent whether or not the email branch ran.
                string _Body = _Client + ": NEW BILL PAYMENT ENTERED";
                await Utils.SendSMS(_To, _Body, "", Utils.SystemID, "", "");
            }

        }


    }


}
