/*
 * Builds and sends change notifications for chat login, blocked-list, note and Heritage
 * account-balance records after a create, edit or delete. Each Notify method asks
 * GetEmailSmsAddress for an email and a mobile target tied to the record's table name and entry
 * ID. It sends a table of record fields by email when the email target is non-empty, and a fixed
 * text by SMS when the mobile target is non-empty. The Process methods take the same record and
 * action, but every branch breaks without further work. All methods are static members of the
 * partial BusinessLogic class and share its helpers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region ChatWS
        // chat
        static async Task NotifyChatLogin(ChatLogin cp, CrudAction ca)
        {
            // The client name appears in both the upper-cased email subject and the SMS text.
            string client = GetClientName();
            string sender = "";
            string mobile = "";
            (sender, mobile) = await GetEmailSmsAddress(cp._TableName, cp.EntryID, sender, mobile);
            // GetEmailSmsAddress looks up targets by table name and entry ID. An empty email
            // string skips this whole block, and whether an SMS goes out below does not depend on
            // it.
            if (sender != "") // send email
            {
                // Every case breaks at once, so the action shapes the body only through the if
                // tests below.
                switch (ca)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                //email
                string body = $"{Parameter.Table('T', _LocalHost)}";
                body = body + $"<tr><td><b>EntryID: </b></td><td>{cp.EntryID.ToString()}</td></tr>";
                // Exactly one of these three rows is added for Create, Edit or Delete, since ca
                // holds a single value. Create shows CreatedBy, while Edit and Delete both show
                // UpdatedBy; any other action adds none.
                if (ca == CrudAction.Create) body = body + $"<tr><td><b>CreatedBy: </b></td><td>{cp.CreatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Edit) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Delete) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                body = body + $"<tr><td><b>CountryCode: </b></td><td>{cp.PhoneCountryCodeFK.ToString()}</td></tr>";
                // Free-text values go through HtmlEncode so characters such as < or & show as text
                // instead of altering the markup, while numeric keys are written unencoded.
                body = body + $"<tr><td><b>CellNo: </b></td><td>{WebUtility.HtmlEncode(cp.PhoneNumber.ToString())}</td></tr>";
                body = body + $"<tr><td><b>UserID: </b></td><td>{cp.ChatUserFK.ToString()}</td></tr>";

                // The device row appears only when the nullable key has a value. D10 left-pads it
                // with zeros to ten digits, so 42 prints as 0000000042.
                if (cp.UserDeviceFK.HasValue)
                    body = body + $"<tr><td><b>DeviceFK: </b></td><td>{cp.UserDeviceFK.Value.ToString("D10")}</td></tr>";

                // This row is written even when DeviceID is null: ?. yields null, HtmlEncode
                // passes null through, and the interpolation leaves an empty cell.
                body = body + $"<tr><td><b>DeviceID: </b></td><td>{WebUtility.HtmlEncode(cp.DeviceID?.ToString())}</td></tr>";
                // WebToken, SysRef and DeviceCount rows are added only when their value is
                // non-null.
                if (cp.WebToken != null) body = body + $"<tr><td><b>WebToken: </b></td><td>{WebUtility.HtmlEncode(cp.WebToken.ToString())}</td></tr>";
                if (cp.SysRef != null) body = body + $"<tr><td><b>SysRef: </b></td><td>{WebUtility.HtmlEncode(cp.SysRef.ToString())}</td></tr>";
                if (cp.DeviceCount != null) body = body + $"<tr><td><b>DeviceCount: </b></td><td>{cp.DeviceCount.Value.ToString("D10")}</td></tr>";

                string mail = sender;
                // The current user's email from CommonBusinessLogic is passed to SendMail next to
                // the looked-up recipient.
                string cc = await CommonBusinessLogic.GetUserEmail();

                // The subject is a fixed prefix plus the upper-cased client name, so client abc
                // gives Chat Login: ABC.
                await SendMail(mail, cc, "", "", body, $@"Chat Login: {client.ToUpper()}", true, "");
                mail = null;
                cc = null;
                body = null;
            }

            // This check runs after the email send is awaited, so when both targets exist the
            // email goes first. The SMS wording depends on neither the action nor the record.
            if (mobile != "") // send sms
            {
                await SendSMS(
                    mobile,
                    "Server " + client + " -- " + "User login chat successful always.",
                    "", "SMS", "", "");
            }
        }
        /// <summary>
        /// Takes the record and action, but every switch case breaks at once, so awaiting it
        /// completes with no effect.
        /// </summary>
        static async Task ProcessChatBlockedList(ChatBlockedList cp, CrudAction ca)
        {
            switch (ca)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Same lookup, email-then-SMS order and subject pattern as NotifyChatLogin, listing the
        /// sender key, the blocker and the unblocked flag instead.
        /// </summary>
        static async Task NotifyChatBlockedList(ChatBlockedList cp, CrudAction ca)
        {

            string client = GetClientName();
            string sender = "";
            string mobile = "";
            (sender, mobile) = await GetEmailSmsAddress(cp._TableName, cp.EntryID, sender, mobile);
            if (sender != "") // send email
            {
                switch (ca)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                //email
                string body = $"{Parameter.Table('T', _LocalHost)}";
                body = body + $"<tr><td><b>EntryID: </b></td><td>{cp.EntryID.ToString()}</td></tr>";
                if (ca == CrudAction.Create) body = body + $"<tr><td><b>CreatedBy: </b></td><td>{cp.CreatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Edit) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Delete) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                body = body + $"<tr><td><b>SenderFK: </b></td><td>{cp.SenderFK.ToString()}</td></tr>";
                body = body + $"<tr><td><b>BlockedBy: </b></td><td>{cp.BlockedBy.ToString()}</td></tr>";
                // IsUnBlocked is printed with bool ToString, so it reads True or False.
                body = body + $"<tr><td><b>IsUnBlock: </b></td><td>{cp.IsUnBlocked.ToString()}</td></tr>";
                if (cp.SysRef != null) body = body + $"<tr><td><b>SysRef: </b></td><td>{WebUtility.HtmlEncode(cp.SysRef.ToString())}</td></tr>";

                string mail = sender;
                string cc = await CommonBusinessLogic.GetUserEmail();

                await SendMail(mail, cc, "", "", body, $@"BlockedList ID: {client.ToUpper()}", true, "");
                mail = null;
                cc = null;
                body = null;
            }

            if (mobile != "") // send sms
            {
                await SendSMS(
                    mobile,
                    "Server " + client + " -- " + "User block other  always.",
                    "", "SMS", "", "");
            }
        }
        /// <summary>
        /// As with ProcessChatBlockedList, each case breaks without further work.
        /// </summary>
        static async Task ProcessChatNotes(ChatNotes cp, CrudAction ca)
        {
            switch (ca)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Follows the same email-then-SMS flow, listing the chat key, the noting user, the date
        /// noted and the note text.
        /// </summary>
        static async Task NotifyChatNotes(ChatNotes cp, CrudAction ca)
        {

            string client = GetClientName();
            string sender = "";
            string mobile = "";
            (sender, mobile) = await GetEmailSmsAddress(cp._TableName, cp.EntryID, sender, mobile);
            if (sender != "") // send email
            {
                switch (ca)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                //email
                string body = $"{Parameter.Table('T', _LocalHost)}";
                body = body + $"<tr><td><b>EntryID: </b></td><td>{cp.EntryID.ToString()}</td></tr>";
                if (ca == CrudAction.Create) body = body + $"<tr><td><b>CreatedBy: </b></td><td>{cp.CreatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Edit) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                if (ca == CrudAction.Delete) body = body + $"<tr><td><b>UpdatedBy: </b></td><td>{cp.UpdatedBy.ToString()}</td></tr>";
                body = body + $"<tr><td><b>ChatFK: </b></td><td>{cp.ChatFK.ToString()}</td></tr>";
                // DateNoted is shown as a two-digit day, abbreviated month name and four-digit
                // year, joined by hyphens; the month name follows the current culture.
                body = body + $"<tr><td><b>DateNoted: </b></td><td>{cp.DateNoted.ToString("dd-MMM-yyyy")}</td></tr>";
                body = body + $"<tr><td><b>NotedBy: </b></td><td>{cp.NotedBy.ToString()}</td></tr>";
                // Notes may be null; ?. turns that into an empty cell instead of an exception.
                body = body + $"<tr><td><b>Notes: </b></td><td>{WebUtility.HtmlEncode(cp.Notes?.ToString())}</td></tr>";
                if (cp.SysRef != null) body = body + $"<tr><td><b>SysRef: </b></td><td>{WebUtility.HtmlEncode(cp.SysRef.ToString())}</td></tr>";

                string mail = sender;
                string cc = await CommonBusinessLogic.GetUserEmail();

                await SendMail(mail, cc, "", "", body, $@"Chat Note: {client.ToUpper()}", true, "");
                mail = null;
                cc = null;
                body = null;
            }

            if (mobile != "") // send sms
            {
                await SendSMS(
                    mobile,
                    "Server " + client + " -- " + "User add user note always.",
                    "", "SMS", "", "");
            }
        }
        #endregion

        #region  HeritageWS
        /// <summary>
        /// Branches on the action with no work in any case, so the call completes without effect.
        /// </summary>
        static async Task ProcessHeritageAccountBalance(WsHeritageAccountBalance cp, CrudAction ca)
        {
            switch (ca)
            {
                case CrudAction.Create:
                    break;
                case CrudAction.Edit:
                    break;
                case CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Uses the same lookup and send steps as the chat notifiers, but the body carries no
        /// record fields, only the two Parameter.Table fragments.
        /// </summary>
        static async Task NotifyHeritageAccountBalance(WsHeritageAccountBalance cp, CrudAction ca)
        {

            string client = GetClientName();
            string sender = "";
            string mobile = "";
            (sender, mobile) = await GetEmailSmsAddress(cp._TableName, cp.EntryID, sender, mobile);
            if (sender != "") // send email
            {
                switch (ca)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                //email
                string body = $"{Parameter.Table('T', _LocalHost)}";

                // The 'B' fragment is appended directly after the 'T' fragment, with no rows
                // between them.
                body = body + Parameter.Table('B');

                string mail = sender;
                string cc = await CommonBusinessLogic.GetUserEmail();

                // The current user's email is passed alongside the recipient here as well, and the
                // subject again ends with the upper-cased client name.
                await SendMail(mail, cc, "", "", body, $@"Chat Note: {client.ToUpper()}", true, "");
                mail = null;
                cc = null;
                body = null;
            }

            if (mobile != "") // send sms
            {
                await SendSMS(
                    mobile,
                    "Server " + client + " -- " + "User add user note always.",
                    "", "SMS", "", "");
            }
        }
        #endregion
    }
}
