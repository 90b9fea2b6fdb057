/*
 * Sends notifications after records of four types (chat bot sessions, destinations, destination
 * schedules and driver-from-destination entries) are saved, through paired before/after hooks that
 * take the record and the CRUD action performed on it. All the before hooks shown, including the
 * one for driver-to-destination entries, have empty bodies. Each after hook asks
 * MyCode.Utils.GetEmailSmsAddress for email and SMS recipient strings keyed by the record's table
 * name and EntryID. If email recipients come back, it builds an HTML summary of the record's
 * fields and mails it, also passing the current user's email. If SMS recipients come back, it
 * sends a fixed text message, decided separately from the email, so either, both or neither may go
 * out.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Has an empty body, so it completes at once with no effect for every chat bot session and
        /// action.
        /// </summary>
        public async Task OnBeforeChatBotSessionAction(ChatBotSession AfterOrBefore, MyCode.Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Builds and sends the notifications for a saved chat bot session; the record's fields are
        /// only read, never changed.
        /// </summary>
        public async Task OnAfterChatBotSessionAction(ChatBotSession ChatBotSession, MyCode.Utils.CrudAction CrudAction)
        {
            // Read once and used twice: upper-cased in the email subject and in its stored case in
            // the SMS text.
            var ClientName = MyCode.Utils.GetClientName();

            // The lookup receives these empty strings and returns the pair that replaces them; an
            // empty result is what turns each channel off below.
            var emailAddresses = "";
            var smsAddresses = "";
            (emailAddresses, smsAddresses) = await MyCode.Utils.GetEmailSmsAddress(ChatBotSession._TableName, ChatBotSession.EntryID, emailAddresses, smsAddresses);

            // Only an exactly empty string skips the email; any other returned value goes to
            // SendMail as the recipient list.
            if (emailAddresses != "")
            {
                string message = "";

                // _TableName
                message = "<span style='width:150px;display:table-cell;color:black'>ChatBot Session Table:</span> " + "chatbotsession" + "<br />";
                // Each row is a label in a span styled as a 150px table cell, then the value and a
                // line break, so labels line up in a column; EntryID 42 gives the row "ID: 42".
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "ID" + ":</span> " + ChatBotSession.EntryID.ToString() + "<br />";

                // CrudAction selects at most one of these three rows: Create shows CreatedBy,
                // while Edit and Delete both show UpdatedBy under the label "Updated By". Any
                // other action adds no author row.
                if (CrudAction == MyCode.Utils.CrudAction.Create) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Created By" + ":</span> " + ChatBotSession.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + ChatBotSession.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + ChatBotSession.UpdatedBy.ToString() + "<br />";

                // ChatLoginFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Chat Login" + ":</span> " + ChatBotSession.ChatLoginFK.ToString() + "<br />";

                // Session Count
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Session Count" + ":</span> " + ChatBotSession.SessionCount.ToString() + "<br />";

                // Start Time
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Start Time" + ":</span> " + ChatBotSession.StartTime.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";

                // End Time
                if (ChatBotSession.EndTime != null)
                    message = message + "<span style='width:150px;display:table-cell;color:black'>" + "End Time" + ":</span> " + ChatBotSession.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";

                // SysRef
                if (ChatBotSession.SysRef != null) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "System Reference" + ":</span> " + WebUtility.HtmlEncode(ChatBotSession.SysRef) + "<br />";

                // ChatBotClientFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Chat Bot Session" + ":</span> " + ChatBotSession.ChatBotClientFK.ToString() + "<br />";



                // The looked-up recipients go in the first argument and the current user's email
                // from GetUserEmail in the second, while the empty-string arguments are passed
                // through unchanged.
                var toAddresses = emailAddresses;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject wording is the same for create, edit and delete; for a client name
                // "demo" it ends "to the DEMO website database (CHATBOTSESSION)."
                await MyCode.Utils.SendMail(toAddresses, userEmail, "", "", message, "An item has been added and saved to the " + ClientName.ToUpper() + " website database (CHATBOTSESSION).", true, "");
                // Clears the locals after the send; nothing later in the method reads them.
                toAddresses = null; userEmail = null; message = null;
            }


            // Checked on its own, so the SMS is sent even when the lookup found no email
            // recipients.
            if (smsAddresses != "")
            {
                // The text holds only the client name, with no record fields; "20276" and the
                // empty strings are fixed arguments handed to SendSMS.
                await MyCode.Utils.SendSMS(smsAddresses, "A new ChatBot Session item has been added and saved to the " + ClientName + " website database.", "", "20276", "", "");

            }
        }

        /// <summary>
        /// Has an empty body and performs no check before a destination is saved.
        /// </summary>
        public async Task OnBeforeCpDestinationAction(CpDestination AfterOrBefore, MyCode.Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Follows the same lookup, email and SMS sequence as the chat bot session hook, listing
        /// the destination's name, address and reference.
        /// </summary>
        public async Task OnAfterCpDestinationAction(CpDestination CpDestination, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            // Both start empty and are overwritten by the tuple the lookup returns for this table
            // and EntryID.
            var emailAddresses = "";
            var smsAddresses = "";
            (emailAddresses, smsAddresses) = await MyCode.Utils.GetEmailSmsAddress(CpDestination._TableName, CpDestination.EntryID, emailAddresses, smsAddresses);

            // Skips the whole email block, including the GetUserEmail call, when no email
            // recipients are returned.
            if (emailAddresses != "")
            {
                string message = "";

                // _TableName
                message = "<span style='width:150px;display:table-cell;color:black'>Destination Table:</span> " + "cpdestination" + "<br />";
                // Free-text fields further down, such as DestinationName and DestinationAddress,
                // are HTML-encoded before being added, so markup in them shows as text; numeric
                // IDs are appended as is.
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "ID" + ":</span> " + CpDestination.EntryID.ToString() + "<br />";

                // One author row at most, chosen by the action: CreatedBy for Create, UpdatedBy
                // for Edit and Delete.
                if (CrudAction == MyCode.Utils.CrudAction.Create) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Created By" + ":</span> " + CpDestination.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDestination.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDestination.UpdatedBy.ToString() + "<br />";

                // DestinationName
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Destination Name" + ":</span> " + WebUtility.HtmlEncode(CpDestination.DestinationName) + "<br />";

                // DestinationAddress
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Destination Address" + ":</span> " + WebUtility.HtmlEncode(CpDestination.DestinationAddress.ToString()) + "<br />";

                // SysRef
                if (CpDestination.SysRef != null) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "System Reference" + ":</span> " + WebUtility.HtmlEncode(CpDestination.SysRef) + "<br />";



                var toAddresses = emailAddresses;
                // Awaited only after the message is fully built, so a failure here stops the mail
                // but leaves the SMS step unreached as well.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the table as CPDESTINATION after the upper-cased client name.
                await MyCode.Utils.SendMail(toAddresses, userEmail, "", "", message, "An item has been added and saved to the " + ClientName.ToUpper() + " website database (CPDESTINATION).", true, "");
                toAddresses = null; userEmail = null; message = null;
            }


            // Sends the SMS whenever the lookup returned any recipients, whatever the outcome of
            // the email branch.
            if (smsAddresses != "")
            {
                // Like the other hooks, the text is fixed apart from the client name and does not
                // say which action occurred.
                await MyCode.Utils.SendSMS(smsAddresses, "A new Destination item has been added and saved to the " + ClientName + " website database.", "", "20276", "", "");

            }
        }

        /// <summary>
        /// Has an empty body; destination schedules pass through unchanged before saving.
        /// </summary>
        public async Task OnBeforeCpDestinationScheduleAction(CpDestinationSchedule AfterOrBefore, MyCode.Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Sends notifications for a saved destination schedule, listing its destination, opening
        /// hours and days.
        /// </summary>
        public async Task OnAfterCpDestinationScheduleAction(CpDestinationSchedule CpDestinationSchedule, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var emailAddresses = "";
            var smsAddresses = "";
            (emailAddresses, smsAddresses) = await MyCode.Utils.GetEmailSmsAddress(CpDestinationSchedule._TableName, CpDestinationSchedule.EntryID, emailAddresses, smsAddresses);

            // As in the other hooks, nothing is built or mailed unless the lookup returned email
            // recipients.
            if (emailAddresses != "")
            {
                string message = "";

                // _TableName
                message = "<span style='width:150px;display:table-cell;color:black'>Destination Schedule Table:</span> " + "cpdestinationschedule" + "<br />";
                // Rows after this one show DestinationFK and DaysOfWeekFK as raw key values rather
                // than looked-up names.
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "ID" + ":</span> " + CpDestinationSchedule.EntryID.ToString() + "<br />";

                // Exactly as above: Create shows CreatedBy, while Edit and Delete show UpdatedBy.
                if (CrudAction == MyCode.Utils.CrudAction.Create) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Created By" + ":</span> " + CpDestinationSchedule.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDestinationSchedule.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDestinationSchedule.UpdatedBy.ToString() + "<br />";

                // DestinationFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Destination" + ":</span> " + CpDestinationSchedule.DestinationFK.ToString() + "<br />";

                // ResumptionTime
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Resumption Time" + ":</span> " + CpDestinationSchedule.ResumptionTime.ToString() + "<br />";

                // ClosingTime
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Closing Time" + ":</span> " + CpDestinationSchedule.ClosingTime.ToString() + "<br />";

                // DaysOfWeekFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Days Of Week" + ":</span> " + CpDestinationSchedule.DaysOfWeekFK.ToString() + "<br />";

                // SysRef
                if (CpDestinationSchedule.SysRef != null) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "System Reference" + ":</span> " + WebUtility.HtmlEncode(CpDestinationSchedule.SysRef) + "<br />";



                // ResumptionTime and ClosingTime above are written with their type's default
                // ToString and no format string, unlike the fixed yyyy-MM-dd HH:mm:ss used for
                // chat bot session times.
                var toAddresses = emailAddresses;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries CPDESTINATIONSCHEDULE after the upper-cased client name.
                await MyCode.Utils.SendMail(toAddresses, userEmail, "", "", message, "An item has been added and saved to the " + ClientName.ToUpper() + " website database (CPDESTINATIONSCHEDULE).", true, "");
                toAddresses = null; userEmail = null; message = null;
            }


            // SMS recipients are handled independently of the email result.
            if (smsAddresses != "")
            {
                // A fixed "Destination Schedule" message with only the client name filled in.
                await MyCode.Utils.SendSMS(smsAddresses, "A new Destination Schedule item has been added and saved to the " + ClientName + " website database.", "", "20276", "", "");

            }
        }

        /// <summary>
        /// Has an empty body; no work is done before a driver-from-destination entry is saved.
        /// </summary>
        public async Task OnBeforeCpDriverFromDestinationAction(CpDriverFromDestination AfterOrBefore, MyCode.Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Sends notifications for a saved driver-from-destination entry, listing its schedule,
        /// vehicle and date.
        /// </summary>
        public async Task OnAfterCpDriverFromDestinationAction(CpDriverFromDestination CpDriverFromDestination, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var emailAddresses = "";
            var smsAddresses = "";
            (emailAddresses, smsAddresses) = await MyCode.Utils.GetEmailSmsAddress(CpDriverFromDestination._TableName, CpDriverFromDestination.EntryID, emailAddresses, smsAddresses);

            // The email block runs only when the lookup returned a non-empty recipient string.
            if (emailAddresses != "")
            {
                string message = "";

                // _TableName
                message = "<span style='width:150px;display:table-cell;color:black'>Driver From Destination Table:</span> " + "cpdriverfromdestination" + "<br />";
                // Rows after this one show DestinationScheduleFK and VehicleFK as raw keys, and
                // ScheduledDate as yyyy-MM-dd, so a time part is not shown.
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "ID" + ":</span> " + CpDriverFromDestination.EntryID.ToString() + "<br />";

                // One author row per call, chosen by CrudAction; Delete reuses UpdatedBy.
                if (CrudAction == MyCode.Utils.CrudAction.Create) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Created By" + ":</span> " + CpDriverFromDestination.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDriverFromDestination.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Updated By" + ":</span> " + CpDriverFromDestination.UpdatedBy.ToString() + "<br />";

                // DestinationScheduleFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Destination Schedule" + ":</span> " + CpDriverFromDestination.DestinationScheduleFK.ToString() + "<br />";

                // VehicleFK
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Vehicle" + ":</span> " + CpDriverFromDestination.VehicleFK.ToString() + "<br />";

                // ScheduledDate
                message = message + "<span style='width:150px;display:table-cell;color:black'>" + "Scheduled Date" + ":</span> " + CpDriverFromDestination.ScheduledDate.ToString("yyyy-MM-dd") + "<br />";

                // SysRef
                if (CpDriverFromDestination.SysRef != null) message = message + "<span style='width:150px;display:table-cell;color:black'>" + "System Reference" + ":</span> " + WebUtility.HtmlEncode(CpDriverFromDestination.SysRef) + "<br />";



                var toAddresses = emailAddresses;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with CPDRIVERFROMDESTINATION in parentheses.
                await MyCode.Utils.SendMail(toAddresses, userEmail, "", "", message, "An item has been added and saved to the " + ClientName.ToUpper() + " website database (CPDRIVERFROMDESTINATION).", true, "");
                toAddresses = null; userEmail = null; message = null;
            }


            // Sent whenever SMS recipients exist, independent of the email branch.
            if (smsAddresses != "")
            {
                // Fixed text naming the record type and client only.
                await MyCode.Utils.SendSMS(smsAddresses, "A new Driver From Destination item has been added and saved to the " + ClientName + " website database.", "", "20276", "", "");

            }
        }

        /// <summary>
        /// Has an empty body, so driver-to-destination entries pass through with no work done
        /// before saving.
        /// </summary>
        public async Task OnBeforeCpDriverToDestinationAction(CpDriverToDestination AfterOrBefore, MyCode.Utils.CrudAction CrudAction)
        {
        }
    }
}
