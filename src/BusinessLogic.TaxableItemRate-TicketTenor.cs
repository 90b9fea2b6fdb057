/*
 * Builds and sends change notices for several record types through overloads of EntityQueueBL on
 * the partial BusinessLogic class. The four-argument overloads for TaxableItemRate, TaxableItem
 * and TerminationType look up email and SMS recipients from the record's table name and EntryID.
 * They render the record's fields as rows between Utils markup fragments, mail that markup from
 * the current user's address, and then send a short SMS that points at the email. The two-argument
 * TelephoneExpenses overload validates the expense's customer or supplier key. No state is shared
 * between calls: every value comes from the passed record and the helper calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task EntityQueueBL(TaxableItemRate _tblItemRates, Utils.CrudAction _action)
        {
        }
        /// <summary>
        /// Recipients are resolved per table and entry. Email and SMS are handled independently, so
        /// a record with only an SMS address still gets the SMS even though no email is built.
        /// </summary>
        public static async Task EntityQueueBL(TaxableItemRate _tblItemRates, Utils.CrudAction _action, string _Qref = "",
             bool _Initiator = false)
        {
            // Both addresses start as empty strings and are passed in and returned as a tuple, so
            // an empty result means that channel is skipped.
            string _DBClt = Utils.GetClientName(); string _Email = ""; string _Sms = "";
            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_tblItemRates._TableName, _tblItemRates.EntryID, _Email, _Sms);
            if (_Email != "")
            {
                // The first row always carries EntryID. It is not HTML-encoded because it is
                // appended as a plain value, while the free-text fields below go through
                // HtmlEncode.
                string _Html = Utils.DivStart; ; _Html += Utils.RowStart + "InEntryID:" + Utils.Tab + _tblItemRates.EntryID + Utils.RowEnd;
                if (_action == Utils.CrudAction.Create) _Html += Utils.RowStart + "Created By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.CreatedBy) + Utils.RowEnd;
                if (_action == Utils.CrudAction.Edit) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.UpdatedBy) + Utils.RowEnd;
                // Delete reuses the UpdatedBy field and the "Updated By:" label. Any other action
                // value adds no user row at all.
                if (_action == Utils.CrudAction.Delete) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.UpdatedBy) + Utils.RowEnd;

                _Html += Utils.RowStart + "Income Source FK:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.IncomeSourceFK) + Utils.RowEnd;
                _Html += Utils.RowStart + "Taxable Item FK:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.TaxableItemFK) + Utils.RowEnd;

                // DateStarted is always shown, formatted as two-digit day, abbreviated month and
                // four-digit year. The "/" in the pattern becomes the current culture's date
                // separator.
                _Html += Utils.RowStart + "Date Started:" + Utils.Tab + _tblItemRates.DateStarted.ToString("dd/MMM/yyyy") + Utils.RowEnd;
                // Optional fields add a row only when they have a value, so the number of rows in
                // the message varies from record to record.
                if (_tblItemRates.DateStopped != null)
                _Html += Utils.RowStart + "Date Stopped:" + Utils.Tab + ((DateTime)_tblItemRates.DateStopped).ToString("dd/MMM/yyyy") + Utils.RowEnd;
                // N4 gives four decimals with group separators. For example, 1234.5 renders as
                // "1,234.5000" under an en-US culture.
                if (_tblItemRates.TaxableRatePercent != null)
                _Html += Utils.RowStart + "Taxable Rate Percent:" + Utils.Tab + ((decimal)_tblItemRates.TaxableRatePercent).ToString("N4") + Utils.RowEnd;

                // The two flags are appended with their default string form, so they read "True"
                // or "False".
                _Html += Utils.RowStart + "Apply Tax Table:" + Utils.Tab + _tblItemRates.ApplyTaxTable + Utils.RowEnd;
                _Html += Utils.RowStart + "Is Deduction:" + Utils.Tab + _tblItemRates.IsDeduction + Utils.RowEnd;

                if (_tblItemRates.SysRef != null)
                _Html += Utils.RowStart + "System Ref:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItemRates.SysRef) + Utils.RowEnd;

                string _To = _Email;
                // The sender is the current user's email, fetched only after the body is built and
                // only when there is a recipient.
                string _From = await CommonBusinessLogic.GetUserEmail();

                // The subject names the client database in upper case. For example, a client name
                // of "demo" gives "DB Validation Messages from: DEMO DB".
                await Utils.SendMail(_To, _From, "", "", _Html,
                    "DB Validation Messages from: " + _DBClt.ToUpper() + " DB", true, "", new string[] { });

                // tidy up
                _To = null;
                _From = null;
                _Html = null;
            }

            // The SMS carries only the client name and a pointer to the email, not the record
            // details.
            if (_Sms != "")
            {
                // Sms alerts generation
                await Utils.SendSMS(_Sms, "DB Validation Error occured on DB," + _DBClt + "; Kindly check email for more details.", "", "EORI", "", "");
            }
        }
        public static async Task EntityQueueBL(TaxableItem _tblItems, Utils.CrudAction _action)
        {
        }
        /// <summary>
        /// Follows the same recipient lookup, row building and mail-then-SMS order as the
        /// TaxableItemRate overload, with this record's own fields.
        /// </summary>
        public static async Task EntityQueueBL(TaxableItem _tblItems, Utils.CrudAction _action, string _Qref = "",
            bool _Initiator = false)
        {
            string _DBClt = Utils.GetClientName(); string _Email = ""; string _Sms = "";
            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_tblItems._TableName, _tblItems.EntryID, _Email, _Sms);
            if (_Email != "")
            {
                string _Html = Utils.DivStart; ; _Html += Utils.RowStart + "InEntryID:" + Utils.Tab + _tblItems.EntryID + Utils.RowEnd;
                if (_action == Utils.CrudAction.Create) _Html += Utils.RowStart + "Created By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItems.CreatedBy) + Utils.RowEnd;
                if (_action == Utils.CrudAction.Edit) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItems.UpdatedBy) + Utils.RowEnd;
                if (_action == Utils.CrudAction.Delete) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItems.UpdatedBy) + Utils.RowEnd;

                _Html += Utils.RowStart + "Taxable Item Name:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItems.TaxableItemName) + Utils.RowEnd;
                // N0 prints RevenueFK as a whole number with group separators. For example, 1234
                // becomes "1,234" under en-US, and a null key leaves the row out.
                if (_tblItems.RevenueFK != null)
                _Html += Utils.RowStart + "Revenue FK:" + Utils.Tab + ((int)_tblItems.RevenueFK).ToString("N0") + Utils.RowEnd;

                if (_tblItems.SysRef != null)
                _Html += Utils.RowStart + "System Ref:" + Utils.Tab + HttpUtility.HtmlEncode(_tblItems.SysRef) + Utils.RowEnd;

                string _To = _Email;
                string _From = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_To, _From, "", "", _Html,
                    "DB Validation Messages from: " + _DBClt.ToUpper() + " DB", true, "", new string[] { });

                // tidy up
                _To = null;
                _From = null;
                _Html = null;
            }

            if (_Sms != "")
            {
                // Sms alerts generation
                await Utils.SendSMS(_Sms, "DB Validation Error occured on DB," + _DBClt + "; Kindly check email for more details.", "", "EORI", "", "");
            }
        }
        public static async Task EntityQueueBL(TelephoneExpenses _tblTelephone, Utils.CrudAction _action)
        {
            // The expense's customer or supplier foreign key is checked through the shared
            // validation helper. Any outcome or exception comes from that call.
            await CommonBusinessLogic.ValidateCustomer(_tblTelephone.CustomerSupplierFK);
        }
        public static async Task EntityQueueBL(TelephoneExpenses _tblTelephone, Utils.CrudAction _action, string _Qref = "",
             bool _Initiator = false)
        {
        }
        public static async Task EntityQueueBL(TerminationType _tblTermType, Utils.CrudAction _action)
        {
        }
        /// <summary>
        /// Same notification flow as the other overloads. Apart from the entry and user rows, only
        /// the termination type name is added.
        /// </summary>
        public static async Task EntityQueueBL(TerminationType _tblTermType, Utils.CrudAction _action, string _Qref = "",
    bool _Initiator = false)
        {
            string _DBClt = Utils.GetClientName(); string _Email = ""; string _Sms = "";
            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_tblTermType._TableName, _tblTermType.EntryID, _Email, _Sms);
            if (_Email != "")
            {
                string _Html = Utils.DivStart; ; _Html += Utils.RowStart + "InEntryID:" + Utils.Tab + _tblTermType.EntryID + Utils.RowEnd;
                if (_action == Utils.CrudAction.Create) _Html += Utils.RowStart + "Created By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblTermType.CreatedBy) + Utils.RowEnd;
                if (_action == Utils.CrudAction.Edit) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblTermType.UpdatedBy) + Utils.RowEnd;
                if (_action == Utils.CrudAction.Delete) _Html += Utils.RowStart + "Updated By:" + Utils.Tab + HttpUtility.HtmlEncode(_tblTermType.UpdatedBy) + Utils.RowEnd;

                // The name is HTML-encoded before it goes into the markup, like the other
                // free-text fields.
                _Html += Utils.RowStart + "Termination Type Name:" + Utils.Tab + HttpUtility.HtmlEncode(_tblTermType.TerminationTypeName) + Utils.RowEnd;

                string _To = _Email;
                string _From = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_To, _From, "", "", _Html,
                    "DB Validation Messages from: " + _DBClt.ToUpper() + " DB", true, "", new string[] { });

                // tidy up
                _To = null;
                _From = null;
                _Html = null;
            }

            // This runs after any email has been sent, or on its own when no email address was
            // found.
            if (_Sms != "")
            {
                // Sms alerts generation
                await Utils.SendSMS(_Sms, "DB Validation Error occured on DB," + _DBClt + "; Kindly check email for more details.", "", "EORI", "", "");
            }
        }
        public static async Task EntityQueueBL(TicketTenor _tblTicket, Utils.CrudAction _action)
        {
        }
    }
}
