/*
 * Sends change notifications for several control-panel records: driver destinations, patron
 * addresses, riders, rider closings and travel-from-destination entries. The notifying methods
 * follow one pattern. They resolve the client name, then look up an email and an SMS destination
 * for the record's table name and entry ID. If an email address comes back, they build an HTML
 * body describing the record and the acting user, and mail it with the current user's email as the
 * second argument. If a mobile destination comes back, they then send a short plain-text SMS. The
 * email and SMS steps are independent, so either, both or neither may run.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a driver-to-destination record: emails the schedule, vehicle and date
        /// details, then texts a short notice.
        /// </summary>
        public async Task CpDVSBoolean(CpDriverToDestination cpDriverDestination, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
            string clientName = GetClientName();
            // Both destinations start empty and are replaced by the lookup's results; an empty
            // string left after the lookup means that channel is skipped.
            string email = "";
            string mobileMIME = "";
            (email, mobileMIME) = await GetEmailSmsAddress(cpDriverDestination._TableName, cpDriverDestination.EntryID, email, mobileMIME);

            // The email is built only when the lookup returned a non-empty address.
            if (email != "")
            {
                string body = "<p><strong>-Do Not Reply to this e-mail.-</strong></p>";
                body += "<p>ID : " + cpDriverDestination.EntryID + "<br />";
                // Only the line matching the action is added, so an action other than Create, Edit
                // or Delete yields no actor line. Delete reports UpdatedBy, since no separate
                // deleter field is read here.
                if (_CrudAction == CrudAction.Create) body += "Created By : " + HttpUtility.HtmlEncode(cpDriverDestination.CreatedBy) + "<br />";
                if (_CrudAction == CrudAction.Edit) body += "Updated By : " + HttpUtility.HtmlEncode(cpDriverDestination.UpdatedBy) + "<br />";
                if (_CrudAction == CrudAction.Delete) body += "Deleted By : " + HttpUtility.HtmlEncode(cpDriverDestination.UpdatedBy) + "<br />";
                // Foreign keys and the entry ID are concatenated unencoded, while free-text fields
                // go through HtmlEncode so that markup they contain cannot change the email's
                // HTML.
                body += "Driver FK: " + cpDriverDestination.DestinationScheduleFK + "<br />";
                body += "Vehicle FK: " + cpDriverDestination.VehicleFK + "<br />";
                // The format gives abbreviated day name, two-digit day, abbreviated month name and
                // two-digit year. A null date short-circuits to null, which concatenates as an
                // empty string and leaves just the label.
                body += "Scheduled Date: " + cpDriverDestination.ScheduledDate?.ToString("ddd, dd MMM yy") + "<br />";
                // SysRef is optional and is listed only when set.
                if (cpDriverDestination.SysRef != null) body += "SysRef: " + HttpUtility.HtmlEncode(cpDriverDestination.SysRef) + "<br />";
                // Recipients
                string Recipient = email;
                // The current user's address is awaited before sending because SendMail takes it
                // as its second argument.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the client name uppercased between fixed text; a client name of
                // "north" gives " FROM NORTH ERP - System Generated Emails".
                await SendMail(Recipient, userEmail, "", "", body, " FROM " + clientName.ToUpper() + " ERP - System Generated Emails", true, "");
                body = null;
                userEmail = null;
                Recipient = null;
            }

            // The SMS check runs whether or not an email was sent, so one record can produce both
            // messages.
            if (mobileMIME != "")
            {
                // SMS text is plain, so nothing is HTML-encoded; only the client name varies.
                string body = "**This message is auto-generated.** New New New Cpanel Driver Destination added by " + clientName;
                await SendSMS(mobileMIME, body);
            }
        }

        public async Task CpPatronBoolean(CpPatron cpPatron, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
        }

        /// <summary>
        /// Notifies about a patron's address: the email lists the chat user key and the encoded
        /// home address.
        /// </summary>
        public async Task CpPatronAddress(CpPatron cpPatron, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
            string clientName = GetClientName();
            string email = "";
            string mobileMIME = "";
            (email, mobileMIME) = await GetEmailSmsAddress(cpPatron._TableName, cpPatron.EntryID, email, mobileMIME);

            // This is the same email-only-when-an-address-was-found rule as the other methods.
            if (email != "")
            {
                string body = "<p><strong>-Do Not Reply to this e-mail.-</strong></p>";
                body += "<p>ID : " + cpPatron.EntryID + "<br />";
                if (_CrudAction == CrudAction.Create) body += "Created By : " + HttpUtility.HtmlEncode(cpPatron.CreatedBy) + "<br />";
                if (_CrudAction == CrudAction.Edit) body += "Updated By : " + HttpUtility.HtmlEncode(cpPatron.UpdatedBy) + "<br />";
                if (_CrudAction == CrudAction.Delete) body += "Deleted By : " + HttpUtility.HtmlEncode(cpPatron.UpdatedBy) + "<br />";
                // ChatUserFK goes through HtmlEncode, unlike the foreign keys in the other
                // methods, which are appended directly.
                body += "Chat UserFK: " + HttpUtility.HtmlEncode(cpPatron.ChatUserFK) + "<br />";
                body += "Home Address: " + HttpUtility.HtmlEncode(cpPatron.HomeAddress) + "<br />";
                // As elsewhere, SysRef appears only when it is non-null.
                if (cpPatron.SysRef != null) body += "SysRef: " + HttpUtility.HtmlEncode(cpPatron.SysRef) + "<br />";
                // Recipients
                string Recipient = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(Recipient, userEmail, "", "", body, " FROM " + clientName.ToUpper() + " ERP - System Generated Emails", true, "");
                body = null;
                userEmail = null;
                Recipient = null;
            }
            // A non-empty mobile destination triggers the patron SMS after any email has
            // completed.
            if (mobileMIME != "")
            {
                string body = "**This message is auto-generated.** New New New Cpanel Patron Address added by " + clientName;
                await SendSMS(mobileMIME, body);
            }
        }

        public async Task CpRiderToPatronBoolean(CpRider cpRider, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
        }

        /// <summary>
        /// Notifies about a rider linked to a patron: the email carries the patron and destination
        /// keys and the rider's encoded name.
        /// </summary>
        public async Task CpRiderToPatronSMS(CpRider cpRider, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
            string clientName = GetClientName();
            string email = "";
            string mobileMIME = "";
            (email, mobileMIME) = await GetEmailSmsAddress(cpRider._TableName, cpRider.EntryID, email, mobileMIME);

            if (email != "")
            {
                string body = "<p><strong>-Do Not Reply to this e-mail.-</strong></p>";
                body += "<p>ID : " + cpRider.EntryID + "<br />";
                if (_CrudAction == CrudAction.Create) body += "Created By : " + HttpUtility.HtmlEncode(cpRider.CreatedBy) + "<br />";
                if (_CrudAction == CrudAction.Edit) body += "Updated By : " + HttpUtility.HtmlEncode(cpRider.UpdatedBy) + "<br />";
                if (_CrudAction == CrudAction.Delete) body += "Deleted By : " + HttpUtility.HtmlEncode(cpRider.UpdatedBy) + "<br />";
                // PatronFK and DestinationFK are appended unencoded around the encoded RiderName.
                body += "Patron FK: " + cpRider.PatronFK + "<br />";
                body += "Rider Name: " + HttpUtility.HtmlEncode(cpRider.RiderName) + "<br />";
                body += "Destination FK: " + cpRider.DestinationFK + "<br />";
                if (cpRider.SysRef != null) body += "SysRef: " + HttpUtility.HtmlEncode(cpRider.SysRef) + "<br />";
                // Recipients
                string Recipient = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(Recipient, userEmail, "", "", body, " FROM " + clientName.ToUpper() + " ERP - System Generated Emails", true, "");
                body = null;
                userEmail = null;
                Recipient = null;
            }

            // The SMS follows the same rule: it is sent only when the lookup returned a non-empty
            // mobile destination.
            if (mobileMIME != "")
            {
                string body = "**This message is auto-generated.** New New New Cpanel Rider to Patron added by " + clientName;
                await SendSMS(mobileMIME, body);
            }
        }

        public async Task CpRiderClosingBoolean(CpRiderClosing cpRiderClosing, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
        }

        /// <summary>
        /// Notifies about a rider closing record: the email lists the rider key, the closing time
        /// and the day-of-week key.
        /// </summary>
        public async Task CpRiderClosingSMS(CpRiderClosing cpRiderClosing, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
            string clientName = GetClientName();
            string email = "";
            string mobileMIME = "";
            (email, mobileMIME) = await GetEmailSmsAddress(cpRiderClosing._TableName, cpRiderClosing.EntryID, email, mobileMIME);

            if (email != "")
            {
                string body = "<p><strong>-Do Not Reply to this e-mail.-</strong></p>";
                body += "<p>ID : " + cpRiderClosing.EntryID + "<br />";
                if (_CrudAction == CrudAction.Create) body += "Created By : " + HttpUtility.HtmlEncode(cpRiderClosing.CreatedBy) + "<br />";
                if (_CrudAction == CrudAction.Edit) body += "Updated By : " + HttpUtility.HtmlEncode(cpRiderClosing.UpdatedBy) + "<br />";
                if (_CrudAction == CrudAction.Delete) body += "Deleted By : " + HttpUtility.HtmlEncode(cpRiderClosing.UpdatedBy) + "<br />";
                body += "Rider FK: " + cpRiderClosing.RiderFK + "<br />";
                // ClosingTime is passed through HtmlEncode before it is concatenated, whatever its
                // type.
                body += "Closing Time: " + HttpUtility.HtmlEncode(cpRiderClosing.ClosingTime) + "<br />";
                // DaysOfWeekFK is a key and is appended as is, without encoding.
                body += "Days Of Week FK: " + cpRiderClosing.DaysOfWeekFK + "<br />";
                if (cpRiderClosing.SysRef != null) body += "SysRef: " + HttpUtility.HtmlEncode(cpRiderClosing.SysRef) + "<br />";
                // Recipients
                string Recipient = email;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(Recipient, userEmail, "", "", body, " FROM " + clientName.ToUpper() + " ERP - System Generated Emails", true, "");
                body = null;
                userEmail = null;
                Recipient = null;
            }

            // The rider closing SMS is sent only after the email step, if any, has finished
            // awaiting.
            if (mobileMIME != "")
            {
                string body = "**This message is auto-generated.** New New New Cpanel Rider Closing added by " + clientName;
                await SendSMS(mobileMIME, body);
            }
        }

        public async Task CpTravelFromDestinationBoolean(CpTravelFromDestination cpTravelFromDestination, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
        }

        /// <summary>
        /// Notifies about a travel-from-destination record. Its email carries no record-specific
        /// fields, only the ID, the actor line and the optional SysRef.
        /// </summary>
        public async Task CpTravelFromDestinationSMS(CpTravelFromDestination cpTravelFromDestination, CrudAction _CrudAction, string Recipients = "", bool SendAsGroup = false)
        {
            string clientName = GetClientName();
            string email = "";
            string mobileMIME = "";
            (email, mobileMIME) = await GetEmailSmsAddress(cpTravelFromDestination._TableName, cpTravelFromDestination.EntryID, email, mobileMIME);

            if (email != "")
            {
                string body = "<p><strong>-Do Not Reply to this e-mail.-</strong></p>";
                body += "<p>ID : " + cpTravelFromDestination.EntryID + "<br />";
                if (_CrudAction == CrudAction.Create) body += "Created By : " + HttpUtility.HtmlEncode(cpTravelFromDestination.CreatedBy) + "<br />";
                if (_CrudAction == CrudAction.Edit) body += "Updated By : " + HttpUtility.HtmlEncode(cpTravelFromDestination.UpdatedBy) + "<br />";
                if (_CrudAction == CrudAction.Delete) body += "Deleted By : " + HttpUtility.HtmlEncode(cpTravelFromDestination.UpdatedBy) + "<br />";
                // With no other fields, SysRef is the only record detail that can appear beyond
                // the ID and actor.
                if (cpTravelFromDestination.SysRef != null) body += "SysRef: " + HttpUtility.HtmlEncode(cpTravelFromDestination.SysRef) + "<br />";
                // Recipients
                string Recipient = email;
                // As in the other methods, the acting user's email is fetched only inside the
                // email branch, so no lookup happens when no address was found.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(Recipient, userEmail, "", "", body, " FROM " + clientName.ToUpper() + " ERP - System Generated Emails", true, "");
                body = null;
                userEmail = null;
                Recipient = null;
            }

            if (mobileMIME != "")
            {
                // The client name ends the message text, matching the other SMS notices.
                string body = "**This message is auto-generated.** New New New Cpanel Travel From Destination added by " + clientName;
                await SendSMS(mobileMIME, body);
            }
        }
    }
}
