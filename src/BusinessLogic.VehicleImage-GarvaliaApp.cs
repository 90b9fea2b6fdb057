/*
 * Builds and sends change notifications for vehicle images, trip ratings, trip rating items and
 * device contacts on the shared BusinessLogic partial class. Each notifier reads the client name
 * and then asks Utils.GetEmailSmsAddress for recipients, keyed by the record's table name and
 * entry id. It then sends an email if an address came back and an SMS if a number came back, each
 * decided on its own. The email body is built by appending one line per field, skipping optional
 * fields that are unset. The action chosen decides which user is reported.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Web.UI;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using A;
using System.Dynamic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // Notify the configured recipients of a vehicle image change
        private async Task NotifyVehicleImageChange(VehicleImage vehicleImage, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // Read once up front because both the email subject and the SMS text use it. The
            // subject upper-cases it, so it must not be null whenever an email goes out.
            string clientName = Utils.GetClientName();
            // Both values start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them. An empty string afterwards means that channel has no recipient for
            // this record.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(vehicleImage._TableName, vehicleImage.EntryID, emailAddress, smsNumber);
            // Email and SMS are decided separately, so a record may get both, either or neither.
            // The email is awaited first, so an exception from SendMail propagates before the SMS
            // is attempted.
            if (emailAddress != "")
            {
                // Each field is appended between its own leading text and the same trailing text,
                // so the order of these statements is the order the recipient reads.
                string body = global::A.OTWB.B(3008182);
                body += global::A.OTWB.B(2951020) + vehicleImage.EntryID + global::A.OTWB.B(1490130);
                // At most one of these three branches matches. Create reports CreatedBy, while
                // Edit and Delete both report UpdatedBy, and any other action adds no user line.
                // For example, Delete with UpdatedBy "user7" adds one line carrying user7.
                if (action == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + vehicleImage.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + vehicleImage.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + vehicleImage.UpdatedBy + global::A.OTWB.B(1490130);
                // CapturedBy here and Filename below are appended with no check. In C#
                // concatenating a null string adds nothing, so the line still appears with an
                // empty value.
                body += global::A.OTWB.B(3008322) + vehicleImage.CapturedBy + global::A.OTWB.B(1490130);
                // DateCaptured is formatted directly, so it is a plain DateTime. DateProcessed
                // below reads .Value only after its HasValue check.
                body += global::A.OTWB.B(3008349) + vehicleImage.DateCaptured.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Nullable values are reported only when set. A null ProcessedBy skips its line
                // entirely rather than printing an empty value.
                if (vehicleImage.ProcessedBy.HasValue)
                {
                    body += global::A.OTWB.B(3008380) + vehicleImage.ProcessedBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }
                if (vehicleImage.DateProcessed.HasValue)
                {
                    body += global::A.OTWB.B(3008409) + vehicleImage.DateProcessed.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                }
                body += global::A.OTWB.B(3008442) + vehicleImage.Filename + global::A.OTWB.B(1490130);
                if (vehicleImage.FileSize.HasValue)
                {
                    body += global::A.OTWB.B(3008463) + vehicleImage.FileSize.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }
                // Reference fields use explicit null checks, so an empty but non-null string still
                // produces a line with nothing after the leading text.
                if (!(vehicleImage.MimeType == null))
                    body += global::A.OTWB.B(3008486) + vehicleImage.MimeType + global::A.OTWB.B(1490130);
                if (!(vehicleImage.Notes == null))
                    body += global::A.OTWB.B(2953118) + vehicleImage.Notes + global::A.OTWB.B(1490130);
                if (!(vehicleImage.SysRef == null))
                    body += global::A.OTWB.B(2951187) + vehicleImage.SysRef + global::A.OTWB.B(1490130);
                if (!(vehicleImage.GoogleStreetName == null))
                    body += global::A.OTWB.B(2977690) + vehicleImage.GoogleStreetName + global::A.OTWB.B(1490130);
                // Latitude and longitude are checked independently. With Lat set and Lng null,
                // only the Lat line is written.
                if (vehicleImage.Lat.HasValue)
                    body += global::A.OTWB.B(2951787) + vehicleImage.Lat.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (vehicleImage.Lng.HasValue)
                    body += global::A.OTWB.B(2951798) + vehicleImage.Lng.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                string toAddress = emailAddress;
                // The sender is whatever GetUserEmail returns, and it is fetched only when an
                // email is actually sent.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject places the upper-cased client name between two fixed pieces. The two
                // string arguments after the sender, and the last argument, are passed empty.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3008509), true, "");
            }
            if (smsNumber != "")
            {
                // The SMS carries the client name as given, not upper-cased, and includes none of
                // the record's fields or the action.
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3008536) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        private async Task LogTripRatingChange(TripRating tripRating, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }

        // Notify the configured recipients of a trip rating change
        private async Task NotifyTripRatingChange(TripRating tripRating, Utils.CrudAction action = Utils.CrudAction.Create, string extraInfo = "", bool notify = true)
        {
            // Same flow as the vehicle image notifier, with recipients looked up by this trip
            // rating's table name and entry id.
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(tripRating._TableName, tripRating.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3008615);
                body = body + global::A.OTWB.B(2951020) + tripRating.EntryID + global::A.OTWB.B(1490130);
                // The same action rule applies: Create reports CreatedBy, while Edit and Delete
                // report UpdatedBy.
                if (action == Utils.CrudAction.Create)
                    body = body + global::A.OTWB.B(2951041) + tripRating.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body = body + global::A.OTWB.B(2951066) + tripRating.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body = body + global::A.OTWB.B(2951089) + tripRating.UpdatedBy + global::A.OTWB.B(1490130);
                // TripFK, TripRatingItemFK, AssignedRating and RatedBy are always appended. Only
                // Notes and SysRef below are optional.
                body = body + global::A.OTWB.B(3008751) + tripRating.TripFK + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3008764) + tripRating.TripRatingItemFK + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3008801) + tripRating.AssignedRating + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3003901) + tripRating.RatedBy + global::A.OTWB.B(1490130);
                if (!(tripRating.Notes == null))
                    body = body + global::A.OTWB.B(2953118) + tripRating.Notes + global::A.OTWB.B(1490130);
                if (!(tripRating.SysRef == null))
                    body = body + global::A.OTWB.B(2951187) + tripRating.SysRef + global::A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject differs from the other notifiers only in its trailing piece after
                // the upper-cased client name.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3008836), true, "");
            }
            if (smsNumber != "")
            {
                // Sent whenever a number came back, whether or not an email was sent above.
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3008859) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        private async Task LogTripRatingItemChange(TripRatingItem tripRatingItem, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }

        // Notify the configured recipients of a trip rating item change
        private async Task NotifyTripRatingItemChange(TripRatingItem tripRatingItem, Utils.CrudAction action = Utils.CrudAction.Create, string extraInfo = "", bool notify = true)
        {
            // Same lookup and email-then-SMS sequence, keyed by the trip rating item's table name
            // and entry id.
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(tripRatingItem._TableName, tripRatingItem.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3008934);
                body = body + global::A.OTWB.B(2951020) + tripRatingItem.EntryID + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    body = body + global::A.OTWB.B(2951041) + tripRatingItem.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body = body + global::A.OTWB.B(2951066) + tripRatingItem.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body = body + global::A.OTWB.B(2951089) + tripRatingItem.UpdatedBy + global::A.OTWB.B(1490130);
                // TripRatingItemName is the only record field reported besides the entry id and
                // the acting user.
                body = body + global::A.OTWB.B(3009080) + tripRatingItem.TripRatingItemName + global::A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3009127), true, "");
            }
            // An SMS can go out even when no email address was found, since the two checks are
            // independent.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3009158) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        private async Task LogGarvaliaContactChange(GarvaliaContact garvaliaContact, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }

        // Notify the configured recipients of a device contact change
        private async Task NotifyGarvaliaContactChange(GarvaliaContact garvaliaContact, Utils.CrudAction action = Utils.CrudAction.Create, string extraInfo = "", bool notify = true)
        {
            // Same lookup and email-then-SMS sequence, keyed by the contact's table name and entry
            // id.
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(garvaliaContact._TableName, garvaliaContact.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3009243);
                body = body + global::A.OTWB.B(2951020) + garvaliaContact.EntryID + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    body = body + global::A.OTWB.B(2951041) + garvaliaContact.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body = body + global::A.OTWB.B(2951066) + garvaliaContact.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body = body + global::A.OTWB.B(2951089) + garvaliaContact.UpdatedBy + global::A.OTWB.B(1490130);
                // GarvaliaDeviceFK and ContactName are always appended and tie the contact to its
                // device in the message.
                body = body + global::A.OTWB.B(3009379) + garvaliaContact.GarvaliaDeviceFK + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3009404) + garvaliaContact.ContactName + global::A.OTWB.B(1490130);
                // EmailAddress here is the contact's own field, unrelated to the recipient address
                // returned by GetEmailSmsAddress. It is reported only when non-null.
                if (!(garvaliaContact.EmailAddress == null))
                    body = body + global::A.OTWB.B(2951470) + garvaliaContact.EmailAddress + global::A.OTWB.B(1490130);
                // Phone is appended with no check, so a contact with a null EmailAddress still
                // gets a phone line.
                body = body + global::A.OTWB.B(2974163) + garvaliaContact.Phone + global::A.OTWB.B(1490130);
                if (!(garvaliaContact.SysRef == null))
                    body = body + global::A.OTWB.B(2951187) + garvaliaContact.SysRef + global::A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The upper-cased client name again requires a non-null name whenever a recipient
                // address exists.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3009433), true, "");
            }
            if (smsNumber != "")
            {
                // Uses the same argument layout as the other notifiers' SMS calls, with only the
                // leading text differing.
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3009456) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        private async Task LogGarvaliaAppChange(GarvaliaApp garvaliaApp, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }
    }
}
