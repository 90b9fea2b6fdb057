/*
 * Sends email and SMS alerts after a create, edit or delete of a customer address, employee
 * address, user address-book record or vehicle parking rate, with one SendNotification overload
 * per record type. Each overload asks Utils.GetEmailSmsAddress for the recipients tied to the
 * record's table name and entry ID. When it gets an email, it builds an HTML body of labelled
 * lines separated by <br />, takes the current user's address from
 * CommonBusinessLogic.GetUserEmail as sender, and calls Utils.SendMail. When it gets a mobile
 * number, it sends a short SMS through Utils.SendSMS. The two channels are independent and awaited
 * one after the other, so the SMS goes out only after the mail call completes.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Generic area

        /// <summary>
        /// The navigation properties used below, CustomerCustomerFK and its corporate or
        /// noncorporate child, are dereferenced without a null check, so they must be loaded before
        /// this call.
        /// </summary>
        public async Task SendNotification(AddressBookCustomer entity, CrudAction crudAction, string token = "", bool delNote = false)
        {

            var clientName = Utils.GetClientName();
            // Both start empty and are replaced by the tuple from the lookup; an empty string
            // means that channel has no recipient.
            var email = "";
            var mobile = "";

            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);

            // Only an exact empty string skips the email branch.
            if (email != "")
            {
                // Free-text values below go through HtmlEncode so markup in the data shows as text
                // in the HTML body, for example Notes "A<B" becomes "A&lt;B"; numeric IDs and
                // booleans are written as they are.
                var body = $"ID: {entity.EntryID} <br />";
                // At most one author line is added, chosen by the action; delete reports UpdatedBy
                // with a "(Deleted by)" marker, and any other action adds no author line.
                if (crudAction == CrudAction.Create) body += $"Created By contact#: {entity.CreatedBy} <br />";
                if (crudAction == CrudAction.Edit) body += $"Updated By contact#: {entity.UpdatedBy} <br />";
                if (crudAction == CrudAction.Delete) body += $"Updated By contact#:  (Deleted by) {entity.UpdatedBy} <br />";

                // The two checks are not exclusive, so a customer with both foreign keys set gets
                // two Customer lines.
                if (entity.CustomerCustomerFK.CorporateFK != null) body += $"Customer: {HttpUtility.HtmlEncode(entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName)} <br />";
                if (entity.CustomerCustomerFK.NoncorporateFK != null) body += $"Customer: {HttpUtility.HtmlEncode(entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName)} <br />";
                // The "#,0" format prints the stored ID, not a name, with culture-dependent
                // thousands grouping and no decimals, e.g. 12345 gives "12,345" under an English
                // culture.
                if (entity.AddressCountryFK != null) body += $"Country: {entity.AddressCountryFK.Value.ToString("#,0")} <br />";
                if (entity.AddressStateFK != null) body += $"State: {entity.AddressStateFK.Value.ToString("#,0")} <br />";
                if (entity.AddressTownFK != null) body += $"Town: {entity.AddressTownFK.Value.ToString("#,0")} <br />";
                if (entity.AddressStreetFK != null) body += $"Street: {entity.AddressStreetFK.Value.ToString("#,0")} <br />";
                body += $"Building#: {HttpUtility.HtmlEncode(entity.AddressBuildingFK)} <br />";
                body += $"Address line 1: {HttpUtility.HtmlEncode(entity.AddressLine1)} <br />";
                if (entity.AddressLine2 != null) body += $"Address line 2: {HttpUtility.HtmlEncode(entity.AddressLine2)} <br />";
                if (entity.AddressTypesFK != null) body += $"Type: {entity.AddressTypesFK.Value.ToString("#,0")} <br />";
                body += $"Is Active: {entity.IsActive} <br />";
                body += $"Is Primary: {entity.IsPrimary} <br />";
                body += $"Is Billing: {entity.IsBilling} <br />";
                body += $"Is Shipping: {entity.IsShipping} <br />";
                if (entity.Notes != null) body += $"Notes: {HttpUtility.HtmlEncode(entity.Notes)} <br />";
                if (entity.SysRef != null) body += $"SysRef: {HttpUtility.HtmlEncode(entity.SysRef)} <br />";

                // The sender lookup happens only when there is an email to send.
                string sender = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name plus a fixed suffix, e.g. "north"
                // gives "NORTH Address Book Customer Updates"; the client name must not be null,
                // since ToUpper is called on it.
                await Utils.SendMail(email, sender, "", "", body, clientName.ToUpper() + " Address Book Customer Updates", true);
            }

            if (mobile != "")
            {
                // The SMS carries no record details, only the client name and a trailing " - ".
                var smsBody = "Address Book Customer Updates from " + clientName + " - ";
                await Utils.SendSMS(mobile, smsBody, "", "en", "");
            }
        }

        /// <summary>
        /// Same flow as the customer overload, except that the customer line is replaced by an
        /// employee line; EmployeeEmployeeFK must be loaded.
        /// </summary>
        public async Task SendNotification(AddressBookEmployee entity, CrudAction crudAction, string token = "", bool delNote = false)
        {

            var clientName = Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);

            if (email != "")
            {
                var body = $"ID: {entity.EntryID} <br />";
                if (crudAction == CrudAction.Create) body += $"Created By contact#: {entity.CreatedBy} <br />";
                if (crudAction == CrudAction.Edit) body += $"Updated By contact#: {entity.UpdatedBy} <br />";
                if (crudAction == CrudAction.Delete) body += $"Updated By contact#:  (Deleted by) {entity.UpdatedBy} <br />";

                // The middle name and its trailing space are skipped when null: "Ann", null, "Lee"
                // gives "Ann Lee", and with middle "B" it gives "Ann B Lee". The full name is
                // encoded as one string, and EmployeeFK is printed before it.
                body += $"Employee: {entity.EmployeeFK}  {HttpUtility.HtmlEncode(entity.EmployeeEmployeeFK.FirstName + " " + (entity.EmployeeEmployeeFK.MiddleName != null ? entity.EmployeeEmployeeFK.MiddleName + " " : "") + entity.EmployeeEmployeeFK.LastName)} <br />";
                if (entity.AddressCountryFK != null) body += $"Country: {entity.AddressCountryFK.Value.ToString("#,0")} <br />";
                if (entity.AddressStateFK != null) body += $"State: {entity.AddressStateFK.Value.ToString("#,0")} <br />";
                if (entity.AddressTownFK != null) body += $"Town: {entity.AddressTownFK.Value.ToString("#,0")} <br />";
                if (entity.AddressStreetFK != null) body += $"Street: {entity.AddressStreetFK.Value.ToString("#,0")} <br />";
                body += $"Building#: {HttpUtility.HtmlEncode(entity.AddressBuildingFK)} <br />";
                body += $"Address line 1: {HttpUtility.HtmlEncode(entity.AddressLine1)} <br />";
                if (entity.AddressLine2 != null) body += $"Address line 2: {HttpUtility.HtmlEncode(entity.AddressLine2)} <br />";
                if (entity.AddressTypesFK != null) body += $"Type: {entity.AddressTypesFK.Value.ToString("#,0")} <br />";
                body += $"Is Active: {entity.IsActive} <br />";
                body += $"Is Primary: {entity.IsPrimary} <br />";
                body += $"Is Billing: {entity.IsBilling} <br />";
                body += $"Is Shipping: {entity.IsShipping} <br />";
                if (entity.Notes != null) body += $"Notes: {HttpUtility.HtmlEncode(entity.Notes)} <br />";
                if (entity.SysRef != null) body += $"SysRef: {HttpUtility.HtmlEncode(entity.SysRef)} <br />";

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(email, sender, "", "", body, clientName.ToUpper() + " Address Book Employee Updates", true);
            }

            if (mobile != "")
            {
                var smsBody = "Address Book Employee Updates from " + clientName + " - ";
                await Utils.SendSMS(mobile, smsBody, "", "en", "");
            }
        }

        /// <summary>
        /// The email for users holds only the ID and the author line; this is the only overload
        /// whose SMS uses token and delNote.
        /// </summary>
        public async Task SendNotification(AddressBookUser entity, CrudAction crudAction, string token = "", bool delNote = false)
        {

            var clientName = Utils.GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);

            if (email != "")
            {
                var body = $"ID: {entity.EntryID} <br />";
                if (crudAction == CrudAction.Create) body += $"Created By contact#: {entity.CreatedBy} <br />";
                if (crudAction == CrudAction.Edit) body += $"Updated By contact#: {entity.UpdatedBy} <br />";
                if (crudAction == CrudAction.Delete) body += $"Updated By contact#:  (Deleted by) {entity.UpdatedBy} <br />";

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(email, sender, "", "", body, clientName.ToUpper() + " Address Book User Updates", true);
            }

            if (mobile != "")
            {
                // With delNote true and token "abc", the text ends "- Please send your Deletion
                // Note at abc"; with delNote false, token is ignored. The leading space in the
                // literal yields a double space after the colon.
                var smsBody = "Notification from " + clientName + " : " + " Address Book User Updates" + (delNote ? " - Please send your Deletion Note at " + token : "");
                await Utils.SendSMS(mobile, smsBody, "", "en", "");
            }
        }

        /// <summary>
        /// There are no token or delNote parameters here, so the SMS never carries a deletion note.
        /// </summary>
        public async Task SendNotification(VehicleParkingRate entity, CrudAction crudAction)
        {

            // Resolved through the using static import of Utils, so this is the same helper the
            // other overloads call with a qualifier.
            var clientName = GetClientName();
            var email = "";
            var mobile = "";

            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);

            if (email != "")
            {
                var body = $"ID: {entity.EntryID} <br />";
                if (crudAction == CrudAction.Create) body += $"Created By contact#: {entity.CreatedBy} <br />";
                if (crudAction == CrudAction.Edit) body += $"Updated By contact#: {entity.UpdatedBy} <br />";
                if (crudAction == CrudAction.Delete) body += $"Updated By contact#:  (Deleted by) {entity.UpdatedBy} <br />";

                body += $"Vehicle Class: {entity.VehicleClassFK} <br />";
                body += $"Parking Location: {entity.ParkingLocationFK} <br />";
                // In "dd/MM/yyyy" the slash is the culture's date separator, so the printed
                // separator can differ under another culture.
                if (entity.EffectiveDate.HasValue) body += $"Effective Date: {entity.EffectiveDate.Value.ToString("dd/MM/yyyy")} <br />";
                if (entity.DaysOfWeekFK.HasValue) body += $"Day: {entity.DaysOfWeekFK.Value.ToString("#,0")} <br />";
                if (entity.SpecificDate.HasValue) body += $"Specific Date: {entity.SpecificDate.Value.ToString("dd/MM/yyyy")} <br />";
                // "#,0" drops fractional digits by rounding, so if these hours were stored with
                // fractions, 7.5 would print as 8.
                if (entity.StartHour.HasValue) body += $"Start Time: {entity.StartHour.Value.ToString("#,0")} <br />";
                if (entity.EndHour.HasValue) body += $"End Time: {entity.EndHour.Value.ToString("#,0")} <br />";
                // Both the currency key and the name from CurrencyCurrencyFK are encoded; that
                // navigation must be loaded whenever CurrencyFK is set.
                if (entity.CurrencyFK != null) body += $"Currency: {HttpUtility.HtmlEncode(entity.CurrencyFK)}  {HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName)} <br />";
                // Rates shown with "#,0" lose their decimals in the message, e.g. 2.75 prints as
                // 3.
                if (entity.ParkingRateHalfHour.HasValue) body += $"RateHalfHour: {entity.ParkingRateHalfHour.Value.ToString("#,0")} <br />";
                // Rate1Hour is added every time and uses default formatting, so its decimals are
                // kept, unlike the optional rates formatted with "#,0".
                body += $"Rate1Hour: {entity.ParkingRate1Hour} <br />";
                if (entity.ParkingRate3Hours.HasValue) body += $"Rate3Hours: {entity.ParkingRate3Hours.Value.ToString("#,0")} <br />";
                if (entity.ParkingRate6Hours.HasValue) body += $"Rate6Hours: {entity.ParkingRate6Hours.Value.ToString("#,0")} <br />";
                if (entity.ParkingRate12Hours.HasValue) body += $"Rate12Hours: {entity.ParkingRate12Hours.Value.ToString("#,0")} <br />";
                if (entity.ParkingRate24Hours.HasValue) body += $"Rate24Hours: {entity.ParkingRate24Hours.Value.ToString("#,0")} <br />";
                if (entity.ParkingRate1Week.HasValue) body += $"Rate1Week: {entity.ParkingRate1Week.Value.ToString("#,0")} <br />";
                if (entity.ParkingRate2Weeks.HasValue) body += $"Rate2Weeks: {entity.ParkingRate2Weeks.Value.ToString("#,0")} <br />";
                // The one-month and three-month rates also use default formatting rather than
                // "#,0", so they keep their decimals.
                if (entity.ParkingRate1Month.HasValue) body += $"Rate1Month: {entity.ParkingRate1Month} <br />";
                if (entity.ParkingRate3Months.HasValue) body += $"Rate3Months: {entity.ParkingRate3Months} <br />";
                if (entity.PostingChartFK.HasValue) body += $"PostingChart: {entity.PostingChartFK.Value.ToString("#,0")} <br />";
                if (entity.SysRef != null) body += $"SysRef: {HttpUtility.HtmlEncode(entity.SysRef)} <br />";

                // The free-parking flag is always listed, while the minutes line appears only when
                // a value is stored.
                body += $"Is Free Parking: {entity.IsFreeParking} <br />";
                if (entity.FreeParkingMinutes.HasValue) body += $"Free Parking Minutes: {entity.FreeParkingMinutes.Value.ToString("#,0")} <br />";

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(email, sender, "", "", body, clientName.ToUpper() + " Vehicle Parking Rate Updates", true);
            }

            if (mobile != "")
            {
                // As in the address overloads, the SMS only names the update type and the client.
                var smsBody = "Vehicle Parking Rate Updates from " + clientName + " - ";
                await Utils.SendSMS(mobile, smsBody, "", "en", "");
            }
        }

        #endregion

    }
}
