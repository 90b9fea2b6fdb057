/*
 * Sends email and SMS notices when job-related cost entries are posted: supplies, telephone,
 * transport fare and vehicle fuel. Each method runs the same steps. It looks up an email address
 * and a mobile number from the entry's table name and EntryID, then sends an email if an address
 * came back, then sends an SMS if a number came back. The email body is a string of label/value
 * lines joined with <br>, and the subject is built from the client name. The methods share no
 * state between calls, and each awaits the email before the SMS, so an exception from SendMail
 * means no SMS is sent.
 */
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// The action argument only decides which audit line is added to the body; an action other
        /// than Create, Edit or Delete adds none.
        /// </summary>
        public async Task SendJobSuppliesNotification(JobSupplies entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            // Both values start empty and are replaced by the tuple returned from
            // GetEmailSmsAddress. The two checks against "" below then pick which channels are
            // used, independently of each other.
            var emailAddress = "";
            var mobileNumber = "";
            (emailAddress, mobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobileNumber);
            // A non-empty address means an email is sent. If no address comes back, the body is
            // never built, but the SMS step still runs.
            if (emailAddress != "")
            {

                string body = "Job Material Posted<br>";
                body = body + "Entry Id: " + entry.EntryID + "<br>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy, with
                // different wording.
                if (action == MyCode.Utils.CrudAction.Create) body = body + "Created by user: " + entry.CreatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + "Last edited by user: " + entry.UpdatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + "Last changed by user: " + entry.UpdatedBy + "<br>";
                // Foreign keys are printed as raw ids through string concatenation, so a key with
                // no value adds only the label.
                body = body + "Job: " + entry.JobFK + "<br>";
                body = body + "SuppliesType: " + entry.SuppliesTypeFK + "<br>";
                body = body + "Quantity: " + entry.Quantity + "<br>";
                body = body + "UnitsOfMeasure: " + entry.UnitsOfMeasureFK + "<br>";
                body = body + "Supplier: " + entry.SupplierFK + "<br>";
                // The id is followed by whatever text GetAddressLocation returns for the related
                // AddressLocation object.
                body = body + "AddressLocation: " + entry.AddressLocationFK + " " + CommonBusinessLogic.GetAddressLocation(entry.AddressLocationAddressLocationFK) + "<br>";
                // The "n2" format groups thousands and keeps two decimals, so 1234.5 becomes
                // "1,234.50" under an English culture; separators follow the current culture.
                body = body + "Amount: " + entry.Amount.ToString("n2") + "<br>";
                // CurrencyName is read through the navigation property only when the key is set,
                // so that related object must be loaded whenever CurrencyFK has a value.
                if (entry.CurrencyFK.HasValue) body = body + "Currency: " + entry.CurrencyFK + " " + entry.CurrencyCurrencyFK.CurrencyName + "<br>";
                body = body + "TransDate: " + entry.TransDate.ToString("yyyy-MM-dd") + "<br>";
                // Free-text fields are HTML-encoded because the body is HTML built with <br>. A
                // Reference of "A&B <1>" is shown as text rather than read as markup.
                body = body + "Reference: " + HttpUtility.HtmlEncode(entry.Reference) + "<br>";
                if (entry.Notes != null) body = body + "Notes: " + HttpUtility.HtmlEncode(entry.Notes) + "<br>";
                if (entry.SysRef != null) body = body + "SysRef: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                // Optional numeric fields add a line only when they have a value, formatted with
                // two decimals; 42 becomes "42.00".
                if (entry.GoodsReceivedNotesFK.HasValue) body = body + "GoodsReceivedNotes: " + entry.GoodsReceivedNotesFK.Value.ToString("n2") + "<br>";
                if (entry.CostAllocation.HasValue) body = body + "CostAllocation: " + entry.CostAllocation.Value.ToString("n2") + "<br>";
                if (entry.ItemCount.HasValue) body = body + "ItemCount: " + entry.ItemCount.Value.ToString("n2") + "<br>";

                var toAddress = emailAddress;
                // The sender address is fetched only on the email path, after the body is built.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so "north" gives "INFORMATION FROM
                // NORTH - Job Material Posted".
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body,
                    "INFORMATION FROM " + clientName.ToUpper() + " - Job Material Posted", true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (mobileNumber != "")
            {
                // The SMS holds only the event name and client name, with none of the entry's
                // fields.
                await MyCode.Utils.SendSMS(mobileNumber, "Job Material Posted - (Info sent to " + clientName + ")", "", "ERP", "", "");
            }
        }




        /// <summary>
        /// Same flow as the supplies notice, with telephone fields. The body lists the customer
        /// phone and service provider ids in place of supplier and location.
        /// </summary>
        public async Task SendJobTelephoneNotification(JobTelephone entry, ErpWeb.Services.MyCode.Utils.CrudAction action, string info, bool flag)
        {
            string clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";
            var mobileNumber = "";
            (emailAddress, mobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobileNumber);
            // As in the other methods, the email and SMS branches are independent: either, both or
            // neither may run.
            if (emailAddress != "")
            {

                string body = "Job Telephone Posted<br>";
                body = body + "Entry Id: " + entry.EntryID + "<br>";
                if (action == MyCode.Utils.CrudAction.Create) body = body + "Created by user: " + entry.CreatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + "Last edited by user: " + entry.UpdatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + "Last changed by user: " + entry.UpdatedBy + "<br>";
                body = body + "Job: " + entry.JobFK + "<br>";
                body = body + "Customer Phone: " + entry.CustomerPhoneFK + "<br>";
                body = body + "Service Provider: " + entry.ServiceProviderFK + "<br>";
                body = body + "Amount: " + entry.Amount.ToString("n2") + "<br>";
                // CurrencyName comes from the loaded currency object only when CurrencyFK has a
                // value.
                if (entry.CurrencyFK.HasValue) body = body + "Currency: " + entry.CurrencyFK + " " + entry.CurrencyCurrencyFK.CurrencyName + "<br>";
    // This line holds two statements: the date as year-month-day, such as "2020-03-07", and then
    // the HTML-encoded Reference.
    body = body + "TransDate: " + entry.TransDate.ToString("yyyy-MM-dd") + "<br>";                    body = body + "Reference: " + HttpUtility.HtmlEncode(entry.Reference) + "<br>";
                if (entry.Notes != null) body = body + "Notes: " + HttpUtility.HtmlEncode(entry.Notes) + "<br>";
                if (entry.SysRef != null) body = body + "SysRef: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                // CostAllocation and ItemCount add a line only when they have a value, each
                // formatted with "n2".
                if (entry.CostAllocation.HasValue) body = body + "CostAllocation: " + entry.CostAllocation.Value.ToString("n2") + "<br>";
                if (entry.ItemCount.HasValue) body = body + "ItemCount: " + entry.ItemCount.Value.ToString("n2") + "<br>";

                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "Job Telephone Posted" matches the first line of the body.
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body,
                    "INFORMATION FROM " + clientName.ToUpper() + " - Job Telephone Posted", true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (mobileNumber != "")
            {
                // The SMS text names the event and the client only.
                await MyCode.Utils.SendSMS(mobileNumber, "Job Telephone Posted - (Info sent to " + clientName + ")", "", "ERP", "", "");
            }
        }


        /// <summary>
        /// Transport-fare version of the same flow. It lists the non-corporate party, the transport
        /// mode, and the start and end locations as raw ids.
        /// </summary>
        public async Task SendJobTransportFareNotification(JobTransportFare entry, ErpWeb.Services.MyCode.Utils.CrudAction action, string info, bool flag)
        {
            string clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";
            var mobileNumber = "";
            (emailAddress, mobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobileNumber);
            if (emailAddress != "")
            {

                string body = "Job Transport Fare Posted<br>";
                body = body + "Entry Id: " + entry.EntryID + "<br>";
                if (action == MyCode.Utils.CrudAction.Create) body = body + "Created by user: " + entry.CreatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) body = body + "Last edited by user: " + entry.UpdatedBy + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) body = body + "Last changed by user: " + entry.UpdatedBy + "<br>";
                body = body + "Job: " + entry.JobFK + "<br>";
                body = body + "Noncorporate: " + entry.NoncorporateFK + "<br>";
                body = body + "TransportMode: " + entry.TransportModeFK + "<br>";
                // The start and end locations are shown only as key values, without the address
                // lookup used for AddressLocation elsewhere.
                body = body + "StartLocation: " + entry.StartLocationFK + "<br>";
                body = body + "EndLocation: " + entry.EndLocationFK + "<br>";
                body = body + "Amount: " + entry.Amount.ToString("n2") + "<br>";
                if (entry.CurrencyFK.HasValue) body = body + "Currency: " + entry.CurrencyFK + " " + entry.CurrencyCurrencyFK.CurrencyName + "<br>";
    // This line holds two statements: the formatted TransDate and then the encoded Reference.
    body = body + "TransDate: " + entry.TransDate.ToString("yyyy-MM-dd") + "<br>";                    body = body + "Reference: " + HttpUtility.HtmlEncode(entry.Reference) + "<br>";
                if (entry.Notes != null) body = body + "Notes: " + HttpUtility.HtmlEncode(entry.Notes) + "<br>";
                if (entry.SysRef != null) body = body + "SysRef: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
                // The optional numeric lines appear only when the values are present.
                if (entry.CostAllocation.HasValue) body = body + "CostAllocation: " + entry.CostAllocation.Value.ToString("n2") + "<br>";
                if (entry.ItemCount.HasValue) body = body + "ItemCount: " + entry.ItemCount.Value.ToString("n2") + "<br>";

                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body,
                    "INFORMATION FROM " + clientName.ToUpper() + " - Job Transport Fare Posted", true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (mobileNumber != "")
            {
                // The SMS wording mirrors the email subject suffix.
                await MyCode.Utils.SendSMS(mobileNumber, "Job Transport Fare Posted - (Info sent to " + clientName + ")", "", "ERP", "", "");
            }
        }


        /// <summary>
        /// Vehicle-fuel version of the flow. Its fields use the "Fk" spelling and a
        /// CurrencyCurrency navigation property, and its SMS includes the EntryID.
        /// </summary>
        public async Task SendJobVehicleFuelNotification(JobVehicleFuel entry, ErpWeb.Services.MyCode.Utils.CrudAction action, string info, bool flag)
        {
string clientName = MyCode.Utils.GetClientName();
var emailAddress = "";
var mobileNumber = "";
(emailAddress, mobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobileNumber);
if (emailAddress != "") {

string body = "Vehicle Fuel Posted<br>";
body = body + "Entry Id: " + entry.EntryID + "<br>";
if (action == MyCode.Utils.CrudAction.Create) body = body + "Created by user: " + entry.CreatedBy + "<br>";
if (action == MyCode.Utils.CrudAction.Edit) body = body + "Last edited by user: " + entry.UpdatedBy + "<br>";
if (action == MyCode.Utils.CrudAction.Delete) body = body + "Last changed by user: " + entry.UpdatedBy + "<br>";
body = body + "Fleet: " + entry.FleetFk + "<br>";
body = body + "FuelType: " + entry.FuelTypeFk + "<br>";
body = body + "Supplier: " + entry.SupplierFk + "<br>";
// Litres is always printed with two decimals, so 40 becomes "40.00".
body = body + "Litres: " + entry.Litres.ToString("n2") + "<br>";
// The slip note line is added only when SlipNoteNumber is not null, and it is HTML-encoded.
if (entry.SlipNoteNumber != null) body = body + "SlipNoteNumber: " + HttpUtility.HtmlEncode(entry.SlipNoteNumber) + "<br>";
body = body + "AddressLocation: " + entry.AddressLocationFk + " " + CommonBusinessLogic.GetAddressLocation(entry.AddressLocationAddressLocationFk) + "<br>";
// The null-conditional operator means a missing UnitPrice adds the label with an empty value
// rather than throwing.
body = body + "UnitPrice: " + entry.UnitPrice?.ToString("n2") + "<br>";
body = body + "Amount: " + entry.Amount.ToString("n2") + "<br>";
// The name is read from CurrencyCurrency only when CurrencyFk has a value, so that object must be
// loaded in that case.
if (entry.CurrencyFk.HasValue) body = body + "Currency: " + entry.CurrencyFk + " " + entry.CurrencyCurrency.CurrencyName + "<br>";
body = body + "TransDate: " + entry.TransDate.ToString("yyyy-MM-dd") + "<br>";
body = body + "Reference: " + HttpUtility.HtmlEncode(entry.Reference) + "<br>";
// Comments takes the place of Notes for this entry type and is encoded the same way.
if (entry.Comments != null) body = body + "Comments: " + HttpUtility.HtmlEncode(entry.Comments) + "<br>";
if (entry.SysRef != null) body = body + "SysRef: " + HttpUtility.HtmlEncode(entry.SysRef) + "<br>";
// Camp, Asset and ItemCount use "n0", which prints whole numbers with grouping; 1234 becomes
// "1,234".
if (entry.CampFk.HasValue) body = body + "Camp: " + entry.CampFk.Value.ToString("n0") + "<br>";
if (entry.AssetFk.HasValue) body = body + "Asset: " + entry.AssetFk.Value.ToString("n0") + "<br>";
if (entry.ItemCount.HasValue) body = body + "ItemCount: " + entry.ItemCount.Value.ToString("n0") + "<br>";

var toAddress = emailAddress;
// The sender address is fetched just before sending, as in the other methods.
var fromAddress = await CommonBusinessLogic.GetUserEmail();
await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, 
    "INFORMATION FROM " + clientName.ToUpper() + " - Vehicle Fuel Posted", true);

toAddress = null;
fromAddress = null;
body = null;
}
if (mobileNumber != "")
{
    // Unlike the other SMS texts, this one embeds the EntryID; entry 57 gives "Vehicle Fuel Posted
    // - (EntryID 57) Info sent to " followed by the client name.
    await MyCode.Utils.SendSMS(mobileNumber, "Vehicle Fuel Posted - (EntryID " + (entry.EntryID) + ") Info sent to " + clientName, "", "ERP", "", "");
}
        }


    }
}
