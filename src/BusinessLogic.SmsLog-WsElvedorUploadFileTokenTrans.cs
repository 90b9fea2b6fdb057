/*
 * Builds and sends change notifications for four record types. Each Send_Email_SMS_In_App overload
 * looks up the mail and phone recipients for the record's table and entry, then writes the
 * record's fields as HTML lines of bold labels and values. It mails that HTML and afterwards sends
 * a fixed one-line SMS. The overloads follow the same flow and differ only in which fields they
 * list and which ones they leave out when null or unset. Text values go through Html before
 * entering the mail, while numbers and dates are formatted directly.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Turns any field into HTML-safe text. Null becomes the empty string; anything else is
        /// converted with ToString and then encoded, so a value such as a&lt;b renders as
        /// a&amp;lt;b and can't break the mail markup.
        /// </summary>
        private static string Html(object value) => value == null ? "" : WebUtility.HtmlEncode(value.ToString());

        public static async Task Send_Notification_In_App(SmsLog Item, Utils.CrudAction action)
        {
        }

        public static async Task Send_Email_SMS_In_App(SmsLog Item, Utils.CrudAction action)
        {
            // Read once up front so that the mail subject and the SMS text name the same client.
            string clientName = Utils.GetClientName();
            string user_emails = "";
            // Both strings start empty and are replaced by the pair the lookup returns for the
            // record's table name and entry ID. An empty string afterwards means no recipient is
            // set up for that channel.
            string user_phones = "";
            (user_emails, user_phones) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, user_emails, user_phones);
            // Mail is built and sent only when the lookup returned address text. The SMS check
            // below is separate, so a record can trigger mail, SMS, both or neither.
            if (user_emails != "")
            {
                string subject = "";
                string message;
                // Every mail starts with the source table and entry ID, the same values used for
                // the recipient lookup.
                message = "<strong>&nbsp;Source Table &nbsp;: </strong>" + Html(Item._TableName) + "<br />";
                message = message + "<strong>&nbsp;Entry ID &nbsp;: </strong>" + Html(Item.EntryID) + "<br />";
                // The three action checks are separate ifs on one enum value, so at most one actor
                // line is added. Any other action value adds none.
                if (action == Utils.CrudAction.Create)
                {
                    message = message + "<strong>&nbsp;Created By : </strong>" + Html(Item.CreatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Edit)
                {
                    message = message + "<strong>&nbsp;Updated By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Delete)
                {
                    // Deletes show the UpdatedBy value under the Deleted By label.
                    message = message + "<strong>&nbsp;Deleted By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                // DestinationNumber and MsgContent are always listed and show an empty value when
                // null. The optional fields below are left out entirely when unset.
                message = message + "<strong>&nbsp;Destination Number &nbsp;: </strong>" + Html(Item.DestinationNumber) + "<br />";
                if (Item.MsgCount.HasValue)
                {
                    // The 0,0.00 pattern forces at least two integer digits, group separators and
                    // two decimals. So 1234 prints as 1,234.00 and 5 as 05.00, using the current
                    // culture's separators.
                    message = message + "<strong>&nbsp;Msg Count &nbsp;: </strong>" + Item.MsgCount.Value.ToString("0,0.00") + "<br />";
                }

                // The null check drops the whole line; without it, Html would still print the
                // label followed by an empty value.
                if (Item.SourceAdress != null)
                    message = message + "<strong>&nbsp;Source Adress&nbsp;: </strong>" + Html(Item.SourceAdress) + "<br />";
                message = message + "<strong>&nbsp;Msg Content &nbsp;: </strong>" + Html(Item.MsgContent) + "<br />";
                if (Item.SvcAccount != null)
                    message = message + "<strong>&nbsp;Svc Account &nbsp;: </strong>" + Html(Item.SvcAccount) + "<br />";
                if (Item.ResponseCode.HasValue)
                {
                    // Uses the same number pattern as the message count, so a response code of 200
                    // appears as 200.00.
                    message = message + "<strong>&nbsp;Response Code &nbsp;: </strong>" + Item.ResponseCode.Value.ToString("0,0.00") + "<br />";
                }

                string from_email = user_emails;
                // The current user's address is passed as the second SendMail argument, next to
                // the looked-up recipient list.
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject is always " by " plus the upper-cased client name and the portal
                // suffix. With client "acme" it is " by ACME @ NORVARIO Cloud ERP Portal". A null
                // client name throws here, before anything is mailed.
                await Utils.SendMail(from_email, cc, "", "", message, subject + " by " + clientName.ToUpper() + " @ NORVARIO Cloud ERP Portal", true, "", Array.Empty<string>());
                from_email = null;
                cc = null;
                message = null;
                subject = null;
            }

            // The SMS holds only a fixed sentence with the client name as returned, not
            // upper-cased, and none of the record's fields. It runs after the mail, so an
            // exception in the mail step stops it.
            if (user_phones != "")
            {
                await Utils.SendSMS(user_phones, "New log entry was made by " + clientName + " @ NORVARIO Cloud ERP Portal.", "", "+233", "", "");
            }
        }

        public static async Task Send_Notification_In_App(WsElvedorTransactionRequery Item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Same flow as the SmsLog overload, listing the requery's parent foreign key, references,
        /// customer, username and response fields.
        /// </summary>
        public static async Task Send_Email_SMS_In_App(WsElvedorTransactionRequery Item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string user_emails = "";
            string user_phones = "";
            (user_emails, user_phones) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, user_emails, user_phones);
            if (user_emails != "")
            {
                string subject = "";
                string message;
                message = "<strong>&nbsp;Source Table &nbsp;: </strong>" + Html(Item._TableName) + "<br />";
                message = message + "<strong>&nbsp;Entry ID &nbsp;: </strong>" + Html(Item.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                {
                    message = message + "<strong>&nbsp;Created By : </strong>" + Html(Item.CreatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Edit)
                {
                    message = message + "<strong>&nbsp;Updated By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Delete)
                {
                    message = message + "<strong>&nbsp;Deleted By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                // The foreign key, TransRef and Username are always shown; Customer_id, the
                // response fields and SysRef appear only when not null.
                message = message + "<strong>&nbsp;Ws Elvedor Upload File Token TransFK &nbsp;: </strong>" + Html(Item.WsElvedorUploadFileTokenTransFK) + "<br />";
                message = message + "<strong>&nbsp;Trans Ref&nbsp;: </strong>" + Html(Item.TransRef) + "<br />";
                if (Item.Customer_id != null)
                    message = message + "<strong>&nbsp;Customer_id&nbsp;: </strong>" + Html(Item.Customer_id) + "<br />";
                message = message + "<strong>&nbsp;Username&nbsp;: </strong>" + Html(Item.Username) + "<br />";
                if (Item.Responsecode != null)
                    message = message + "<strong>&nbsp;Response Code&nbsp;: </strong>" + Html(Item.Responsecode) + "<br />";
                if (Item.Responsedesc != null)
                    message = message + "<strong>&nbsp;Response Description&nbsp;: </strong>" + Html(Item.Responsedesc) + "<br />";
                if (Item.SysRef != null)
                    message = message + "<strong>&nbsp;Sys Ref&nbsp;: </strong>" + Html(Item.SysRef) + "<br />";
                string from_email = user_emails;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // As in the SmsLog overload, subject stays empty, so the mail subject is only " by
                // " plus the upper-cased client name and the portal suffix.
                await Utils.SendMail(from_email, cc, "", "", message, subject + " by " + clientName.ToUpper() + " @ NORVARIO Cloud ERP Portal", true, "", Array.Empty<string>());
                from_email = null;
                cc = null;
                message = null;
                subject = null;
            }

            if (user_phones != "")
            {
                // Same fixed SMS text as the other overloads, sent to the looked-up phone list.
                await Utils.SendSMS(user_phones, "New log entry was made by " + clientName + " @ NORVARIO Cloud ERP Portal.", "", "+233", "", "");
            }
        }

        public static async Task Send_Notification_In_App(WsElvedorUploadFileToken Item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Lists the upload token's fields. It is the only overload that also prints a date.
        /// </summary>
        public static async Task Send_Email_SMS_In_App(WsElvedorUploadFileToken Item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string user_emails = "";
            string user_phones = "";
            (user_emails, user_phones) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, user_emails, user_phones);
            if (user_emails != "")
            {
                string subject = "";
                string message;
                message = "<strong>&nbsp;Source Table &nbsp;: </strong>" + Html(Item._TableName) + "<br />";
                message = message + "<strong>&nbsp;Entry ID &nbsp;: </strong>" + Html(Item.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                {
                    message = message + "<strong>&nbsp;Created By : </strong>" + Html(Item.CreatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Edit)
                {
                    message = message + "<strong>&nbsp;Updated By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Delete)
                {
                    message = message + "<strong>&nbsp;Deleted By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                // The API FK, batch ID, access code, username and, further down, the sender FK are
                // always listed, even when empty.
                message = message + "<strong>&nbsp;Ws Elvedor Api FK &nbsp;: </strong>" + Html(Item.WsElvedorApiFK) + "<br />";
                message = message + "<strong>&nbsp;Batch Id&nbsp;: </strong>" + Html(Item.BatchId) + "<br />";
                message = message + "<strong>&nbsp;Access Code&nbsp;: </strong>" + Html(Item.Accesscode) + "<br />";
                message = message + "<strong>&nbsp;Username&nbsp;: </strong>" + Html(Item.Username) + "<br />";
                if (Item.Responsecode != null)
                    message = message + "<strong>&nbsp;Response Code&nbsp;: </strong>" + Html(Item.Responsecode) + "<br />";
                if (Item.Responsedesc != null)
                    message = message + "<strong>&nbsp;Response Description&nbsp;: </strong>" + Html(Item.Responsedesc) + "<br />";
                message = message + "<strong>&nbsp;Sender FK &nbsp;: </strong>" + Html(Item.SenderFK) + "<br />";
                if (Item.SysRef != null)
                    message = message + "<strong>&nbsp;Sys Ref&nbsp;: </strong>" + Html(Item.SysRef) + "<br />";
                if (Item.IcePaymentFK.HasValue)
                {
                    // Foreign keys here use the same 0,0.00 pattern as counts, so a key of 42
                    // appears as 42.00 and 12345 as 12,345.00.
                    message = message + "<strong>&nbsp;Ice Payment FK &nbsp;: </strong>" + Item.IcePaymentFK.Value.ToString("0,0.00") + "<br />";
                }

                if (Item.DateConfirmed.HasValue)
                {
                    // dd/MM/yyyy gives a two-digit day, a two-digit month and a four-digit year.
                    // The slash is replaced by the current culture's date separator, and no time
                    // of day is shown.
                    message = message + "<strong>&nbsp;Date Confirmed &nbsp;: </strong>" + Item.DateConfirmed.Value.ToString("dd/MM/yyyy") + "<br />";
                }

                if (Item.CustomerMandateFK.HasValue)
                {
                    message = message + "<strong>&nbsp;Customer Mandate FK &nbsp;: </strong>" + Item.CustomerMandateFK.Value.ToString("0,0.00") + "<br />";
                }

                // Each nullable key is listed only when it has a value, so unset links add no line
                // at all.
                if (Item.IppFundingAccountFK.HasValue)
                {
                    message = message + "<strong>&nbsp;Ipp Funding Account FK &nbsp;: </strong>" + Item.IppFundingAccountFK.Value.ToString("0,0.00") + "<br />";
                }

                string from_email = user_emails;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from_email, cc, "", "", message, subject + " by " + clientName.ToUpper() + " @ NORVARIO Cloud ERP Portal", true, "", Array.Empty<string>());
                from_email = null;
                cc = null;
                message = null;
                subject = null;
            }

            if (user_phones != "")
            {
                await Utils.SendSMS(user_phones, "New log entry was made by " + clientName + " @ NORVARIO Cloud ERP Portal.", "", "+233", "", "");
            }
        }

        public static async Task Send_Notification_In_App(WsElvedorUploadFileTokenTrans Item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Same flow as the requery overload, listing the parent upload token's FK where the
        /// requery lists its transaction FK.
        /// </summary>
        public static async Task Send_Email_SMS_In_App(WsElvedorUploadFileTokenTrans Item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string user_emails = "";
            string user_phones = "";
            (user_emails, user_phones) = await Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, user_emails, user_phones);
            if (user_emails != "")
            {
                string subject = "";
                string message;
                message = "<strong>&nbsp;Source Table &nbsp;: </strong>" + Html(Item._TableName) + "<br />";
                message = message + "<strong>&nbsp;Entry ID &nbsp;: </strong>" + Html(Item.EntryID) + "<br />";
                if (action == Utils.CrudAction.Create)
                {
                    message = message + "<strong>&nbsp;Created By : </strong>" + Html(Item.CreatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Edit)
                {
                    message = message + "<strong>&nbsp;Updated By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                if (action == Utils.CrudAction.Delete)
                {
                    message = message + "<strong>&nbsp;Deleted By : </strong>" + Html(Item.UpdatedBy) + "<br />";
                }

                // The token FK, TransRef and Username are always shown; the optional fields after
                // them appear only when not null.
                message = message + "<strong>&nbsp;Ws Elvedor Upload File Token FK &nbsp;: </strong>" + Html(Item.WsElvedorUploadFileTokenFK) + "<br />";
                message = message + "<strong>&nbsp;Trans Ref&nbsp;: </strong>" + Html(Item.TransRef) + "<br />";
                if (Item.Customer_id != null)
                    message = message + "<strong>&nbsp;Customer_id&nbsp;: </strong>" + Html(Item.Customer_id) + "<br />";
                message = message + "<strong>&nbsp;Username&nbsp;: </strong>" + Html(Item.Username) + "<br />";
                if (Item.Responsecode != null)
                    message = message + "<strong>&nbsp;Response Code&nbsp;: </strong>" + Html(Item.Responsecode) + "<br />";
                if (Item.Responsedesc != null)
                    message = message + "<strong>&nbsp;Response Description&nbsp;: </strong>" + Html(Item.Responsedesc) + "<br />";
                if (Item.SysRef != null)
                    message = message + "<strong>&nbsp;Sys Ref&nbsp;: </strong>" + Html(Item.SysRef) + "<br />";
                string from_email = user_emails;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject again reduces to the upper-cased client name and portal suffix,
                // because subject is never set.
                await Utils.SendMail(from_email, cc, "", "", message, subject + " by " + clientName.ToUpper() + " @ NORVARIO Cloud ERP Portal", true, "", Array.Empty<string>());
                from_email = null;
                cc = null;
                message = null;
                subject = null;
            }

            if (user_phones != "")
            {
                // The message does not say which table or entry changed; recipients learn only
                // that a log entry was made for the client.
                await Utils.SendSMS(user_phones, "New log entry was made by " + clientName + " @ NORVARIO Cloud ERP Portal.", "", "+233", "", "");
            }
        }
    }
}
