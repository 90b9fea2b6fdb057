/*
 * Builds and sends change alerts for four record types (events fares, expected durations, event
 * tickets and exchange rates) as part of the shared BusinessLogic class. Each type has one method
 * that sends the alert and two hook methods named for the points before and after the write. The
 * alert method looks up an email address and a mobile number for the record's table and entry ID.
 * It then sends an HTML email listing the record's fields and who acted, a short SMS, or both,
 * depending on which of the two lookup results is non-empty. Nothing is shared between the methods
 * except the static helpers in Utils and CommonBusinessLogic.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region EventsFare, Regular Fare

        /// <summary>
        /// Builds the events fare alert and sends it. Email and SMS are independent: each is sent
        /// only when its own lookup result is not the empty string, so a record can trigger both,
        /// one or neither. Both sends are awaited in turn, email first, so a failing email send
        /// stops the SMS from going out.
        /// </summary>
        public async Task EventsFareEmailSMS(EventsFare EventsFare, Utils.CrudAction Action)
        {
            // Read once and used twice: upper-cased in the mail subject and left as it is in the
            // SMS text.
            string ClientName = Utils.GetClientName();
            // Both start empty and are passed into the lookup, whose returned pair replaces them.
            string EmailAddress = "";
            string MobileNumber = "";

            // EmailAddress and MobileNumber take what the lookup gives, and are tested below.
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(EventsFare._TableName, EventsFare.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                // The body is HTML, with each field as a label and value followed by a br tag.
                string BodyContents = "";
                BodyContents = @"Events Fare Entry";
                BodyContents += @"<br />Entry ID: " + EventsFare.EntryID.ToString() + @"<br />";
                // Only one user line is added: CreatedBy for Create, and UpdatedBy for Edit or
                // Delete, under different labels. Any other action value adds no user line.
                if (Action == Utils.CrudAction.Create)
                    BodyContents += @"Created By: " + EventsFare.CreatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Edit)
                    BodyContents += @"Modified By: " + EventsFare.UpdatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Delete)
                    BodyContents += @"Deleted By: " + EventsFare.UpdatedBy.ToString() + @"<br />";
                BodyContents += @"Events FK: " + EventsFare.EventsFK.ToString() + @"<br />";
                BodyContents += @"Ticket Type FK: " + EventsFare.TicketTypeFK.ToString() + @"<br />";
                BodyContents += @"Events Location: " + EventsFare.EventsLocation.ToString() + @"<br />";
                // N2 gives two decimals with group separators from the current culture, so 1234.5
                // prints as 1,234.50 under an English culture.
                BodyContents += @"Fare Amount: " + EventsFare.FareAmount.ToString("N2") + @"<br />";
                // The currency name is read from the related currency object, so that object must
                // be loaded whenever the key is set.
                if (EventsFare.CurrencyFK != null)
                    BodyContents += @"Currency FK: " + EventsFare.CurrencyFK.ToString() + @" / " + EventsFare.CurrencyCurrencyFK.CurrencyName + @"<br />";
                if (EventsFare.SysRef != null)
                    BodyContents += @"Sys Ref: " + EventsFare.SysRef + @"<br />";

                // The address found by the lookup is passed as the first argument of SendMail.
                string MailFrom = EmailAddress; //comma separated multiple addresses. '' to use default mail system mail id address
                // The current user's email is used as the reply-to address.
                string MailReplyTo = await CommonBusinessLogic.GetUserEmail();  // '' to use Mail from
                string MailBCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailSubject = @"System Generated E-Mail Alert - " + ClientName.ToUpper() + @" - Events Fare Entry Created/Modified/Deleted";
                bool EnableReadReceipt = true;
                string AttachmentFile = ""; //comma separated multiple files: full path with name
                // No attachments: an empty file string and an empty content-ID array.
                string[] AttachmentContentId = Array.Empty<string>();//comma separated multiple contented ids

                await Utils.SendMail(MailFrom, MailReplyTo, MailBCC, MailCC, BodyContents,
                    MailSubject, EnableReadReceipt, AttachmentFile, AttachmentContentId);
            }

            // The SMS text is fixed apart from the client name, so it never says which action took
            // place or which entry was affected.
            if (MobileNumber != "")
            {
                string SMSBodyText = @"Created/modified/deleted Events Fare Entry - " + ClientName + @", posted request to create/modify/delete";
                await Utils.SendSMS(MobileNumber, SMSBodyText, "", "", "", "");
            }
        }

        /// <summary>
        /// Hook for work before the write. The branches are tested in the order Create, Edit,
        /// Delete, and an action outside these three matches none of them.
        /// </summary>
        public async Task EventsFareBeforeAfterInsertUpdateDelete(EventsFare EventsFare, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//before insert
            else if (Action == Utils.CrudAction.Edit) { }//before update
            else if (Action == Utils.CrudAction.Delete) { }//before delete
        }

        /// <summary>
        /// Hook for work after the write, with the same three-way branch on the action as the
        /// before hook.
        /// </summary>
        public async Task EventsFareAfterExecute(EventsFare EventsFare, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//after insert
            else if (Action == Utils.CrudAction.Edit) { }//after update
            else if (Action == Utils.CrudAction.Delete) { }//after delete
        }

        #endregion

        #region ExpectedDuration, Regular Fare

        /// <summary>
        /// Sends the expected duration alert in the same way as the events fare alert. Only the
        /// field lines differ, and most of them are optional duration units.
        /// </summary>
        public async Task ExpectedDurationEmailSMS(ExpectedDuration ExpectedDuration, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ExpectedDuration._TableName, ExpectedDuration.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string BodyContents = "";
                BodyContents = @"Expected Duration Entry";
                BodyContents += @"<br />Entry ID: " + ExpectedDuration.EntryID.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Create)
                    BodyContents += @"Created By: " + ExpectedDuration.CreatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Edit)
                    BodyContents += @"Modified By: " + ExpectedDuration.UpdatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Delete)
                    BodyContents += @"Deleted By: " + ExpectedDuration.UpdatedBy.ToString() + @"<br />";
                // The name is appended without a null check. Concatenating a null string in C#
                // gives an empty value, so the line still appears with nothing after the label.
                BodyContents += @"Expected Duration Name: " + ExpectedDuration.ExpectedDurationName + @"<br />";
                // Each unit line appears only when that unit has a value, so a record with only
                // hours set shows a single duration line, for example 2.50 for two and a half
                // hours.
                if (ExpectedDuration.ExpectedMinutes != null)
                    BodyContents += @"Expected Minutes: " + ExpectedDuration.ExpectedMinutes.Value.ToString("N2") + @"<br />";
                if (ExpectedDuration.ExpectedHours != null)
                    BodyContents += @"Expected Hours: " + ExpectedDuration.ExpectedHours.Value.ToString("N2") + @"<br />";
                if (ExpectedDuration.ExpectedDays != null)
                    BodyContents += @"Expected Days: " + ExpectedDuration.ExpectedDays.Value.ToString("N2") + @"<br />";
                if (ExpectedDuration.ExpectedWeeks != null)
                    BodyContents += @"Expected Weeks: " + ExpectedDuration.ExpectedWeeks.Value.ToString("N2") + @"<br />";
                // Months are printed with default formatting rather than N2, so no decimals are
                // forced and no group separators are added.
                if (ExpectedDuration.ExpectedMonths != null)
                    BodyContents += @"Expected Months: " + ExpectedDuration.ExpectedMonths.ToString() + @"<br />";

                string MailFrom = EmailAddress; //comma separated multiple addresses. '' to use default mail system mail id address
                string MailReplyTo = await CommonBusinessLogic.GetUserEmail();  // '' to use Mail from
                string MailBCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailSubject = @"System Generated E-Mail Alert - " + ClientName.ToUpper() + @" - Expected Duration Entry Created/Modified/Deleted";
                bool EnableReadReceipt = true;
                string AttachmentFile = ""; //comma separated multiple files: full path with name
                string[] AttachmentContentId = Array.Empty<string>();//comma separated multiple contented ids

                await Utils.SendMail(MailFrom, MailReplyTo, MailBCC, MailCC, BodyContents,
                    MailSubject, EnableReadReceipt, AttachmentFile, AttachmentContentId);
            }

            if (MobileNumber != "")
            {
                string SMSBodyText = @"Created/modified/deleted Expected Duration Entry - " + ClientName + @", posted request to create/modify/delete";
                await Utils.SendSMS(MobileNumber, SMSBodyText, "", "", "", "");
            }
        }

        /// <summary>
        /// Before-write hook for expected durations, with the same branch order as the other hooks.
        /// </summary>
        public async Task ExpectedDurationBeforeAfterInsertUpdateDelete(ExpectedDuration ExpectedDuration, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//before insert
            else if (Action == Utils.CrudAction.Edit) { }//before update
            else if (Action == Utils.CrudAction.Delete) { }//before delete
        }

        /// <summary>
        /// After-write hook for expected durations.
        /// </summary>
        public async Task ExpectedDurationAfterExecute(ExpectedDuration ExpectedDuration, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//after insert
            else if (Action == Utils.CrudAction.Edit) { }//after update
            else if (Action == Utils.CrudAction.Delete) { }//after delete
        }

        #endregion

        #region EventsTicket, Regular Fare

        /// <summary>
        /// Sends the event ticket alert in the same way as the events fare alert, with ticket
        /// fields in the body.
        /// </summary>
        public async Task EventsTicketEmailSMS(EventsTicket EventsTicket, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(EventsTicket._TableName, EventsTicket.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string BodyContents = "";
                BodyContents = @"Events Ticket Entry";
                BodyContents += @"<br />Entry ID: " + EventsTicket.EntryID.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Create)
                    BodyContents += @"Created By: " + EventsTicket.CreatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Edit)
                    BodyContents += @"Modified By: " + EventsTicket.UpdatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Delete)
                    BodyContents += @"Deleted By: " + EventsTicket.UpdatedBy.ToString() + @"<br />";
                // Device and tag IDs are always written. A null value leaves the label followed by
                // nothing.
                BodyContents += @"Device ID: " + EventsTicket.DeviceID + @"<br />";
                BodyContents += @"Tag Id: " + EventsTicket.TagId + @"<br />";
                BodyContents += @"Events Activity FK: " + EventsTicket.EventsActivityFK.ToString() + @"<br />";
                // The ticket type is formatted with N2 like the amounts, so a value of 3 prints as
                // 3.00.
                if (EventsTicket.TicketTypeFK != null)
                    BodyContents += @"Ticket Type FK: " + EventsTicket.TicketTypeFK.Value.ToString("N2") + @"<br />";
                if (EventsTicket.AmountPaid != null)
                    BodyContents += @"Amount Paid: " + EventsTicket.AmountPaid.Value.ToString("N2") + @"<br />";
                if (EventsTicket.TransactionFee != null)
                    BodyContents += @"Transaction Fee: " + EventsTicket.TransactionFee.Value.ToString("N2") + @"<br />";
                // Ticket ID and Sys Ref are strings, so they are tested against null and appended
                // as they are.
                if (EventsTicket.TicketID != null)
                    BodyContents += @"Ticket ID: " + EventsTicket.TicketID + @"<br />";
                if (EventsTicket.SysRef != null)
                    BodyContents += @"Sys Ref: " + EventsTicket.SysRef + @"<br />";

                string MailFrom = EmailAddress; //comma separated multiple addresses. '' to use default mail system mail id address
                string MailReplyTo = await CommonBusinessLogic.GetUserEmail();  // '' to use Mail from
                string MailBCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailSubject = @"System Generated E-Mail Alert - " + ClientName.ToUpper() + @" - Events Ticket Entry Created/Modified/Deleted";
                bool EnableReadReceipt = true;
                string AttachmentFile = ""; //comma separated multiple files: full path with name
                string[] AttachmentContentId = Array.Empty<string>();//comma separated multiple contented ids

                await Utils.SendMail(MailFrom, MailReplyTo, MailBCC, MailCC, BodyContents,
                    MailSubject, EnableReadReceipt, AttachmentFile, AttachmentContentId);
            }

            if (MobileNumber != "")
            {
                string SMSBodyText = @"Created/modified/deleted Events Ticket Entry - " + ClientName + @", posted request to create/modify/delete";
                await Utils.SendSMS(MobileNumber, SMSBodyText, "", "", "", "");
            }
        }

        /// <summary>
        /// Before-write hook for event tickets.
        /// </summary>
        public async Task EventsTicketBeforeAfterInsertUpdateDelete(EventsTicket EventsTicket, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//before insert
            else if (Action == Utils.CrudAction.Edit) { }//before update
            else if (Action == Utils.CrudAction.Delete) { }//before delete
        }

        /// <summary>
        /// After-write hook for event tickets.
        /// </summary>
        public async Task EventsTicketAfterExecute(EventsTicket EventsTicket, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//after insert
            else if (Action == Utils.CrudAction.Edit) { }//after update
            else if (Action == Utils.CrudAction.Delete) { }//after delete
        }

        #endregion

        #region ExchangeRate, Regular Fare

        /// <summary>
        /// Sends the exchange rate alert in the same way as the events fare alert. The currency
        /// line comes before the rate and date lines.
        /// </summary>
        public async Task ExchangeRateEmailSMS(ExchangeRate ExchangeRate, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ExchangeRate._TableName, ExchangeRate.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string BodyContents = "";
                BodyContents = @"Exchange Rate Entry";
                BodyContents += @"<br />Entry ID: " + ExchangeRate.EntryID.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Create)
                    BodyContents += @"Created By: " + ExchangeRate.CreatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Edit)
                    BodyContents += @"Modified By: " + ExchangeRate.UpdatedBy.ToString() + @"<br />";
                if (Action == Utils.CrudAction.Delete)
                    BodyContents += @"Deleted By: " + ExchangeRate.UpdatedBy.ToString() + @"<br />";
                // As with fares, the currency name comes from the related currency object and
                // needs it loaded when the key is set.
                if (ExchangeRate.CurrencyFK != null)
                    BodyContents += @"Currency FK: " + ExchangeRate.CurrencyFK.ToString() + @" / " + ExchangeRate.CurrencyCurrencyFK.CurrencyName + @"<br />";
                // The rate uses default ToString, so all of its stored digits are shown, unlike
                // the open market rate, which is cut to two decimals by N2.
                BodyContents += @"Equivalent Per USD: " + ExchangeRate.EquivalentPerUSD.ToString() + @"<br />";
                // Day and month are padded to two digits and the year is four digits. The slash in
                // the pattern is the date separator of the current culture, so some cultures print
                // another character in its place.
                BodyContents += @"Exchange Date: " + ExchangeRate.ExchangeDate.ToString("dd/MM/yyyy") + @"<br />";
                if (ExchangeRate.SysRef != null)
                    BodyContents += @"Sys Ref: " + ExchangeRate.SysRef + @"<br />";
                // The open market rate is optional and appears only when it has a value.
                if (ExchangeRate.OpenMarketPerUSD != null)
                    BodyContents += @"Open Market Per USD: " + ExchangeRate.OpenMarketPerUSD.Value.ToString("N2") + @"<br />";

                string MailFrom = EmailAddress; //comma separated multiple addresses. '' to use default mail system mail id address
                string MailReplyTo = await CommonBusinessLogic.GetUserEmail();  // '' to use Mail from
                string MailBCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailCC = ""; //comma separated multiple addresses. '' if no addresses
                string MailSubject = @"System Generated E-Mail Alert - " + ClientName.ToUpper() + @" - Exchange Rate Entry Created/Modified/Deleted";
                bool EnableReadReceipt = true;
                string AttachmentFile = ""; //comma separated multiple files: full path with name
                string[] AttachmentContentId = Array.Empty<string>();//comma separated multiple contented ids

                await Utils.SendMail(MailFrom, MailReplyTo, MailBCC, MailCC, BodyContents,
                    MailSubject, EnableReadReceipt, AttachmentFile, AttachmentContentId);
            }

            // The same fixed SMS pattern as the other record types, with the record type name in
            // the text.
            if (MobileNumber != "")
            {
                string SMSBodyText = @"Created/modified/deleted Exchange Rate Entry - " + ClientName + @", posted request to create/modify/delete";
                await Utils.SendSMS(MobileNumber, SMSBodyText, "", "", "", "");
            }
        }

        /// <summary>
        /// Before-write hook for exchange rates.
        /// </summary>
        public async Task ExchangeRateBeforeAfterInsertUpdateDelete(ExchangeRate ExchangeRate, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//before insert
            else if (Action == Utils.CrudAction.Edit) { }//before update
            else if (Action == Utils.CrudAction.Delete) { }//before delete
        }

        /// <summary>
        /// After-write hook for exchange rates.
        /// </summary>
        public async Task ExchangeRateAfterExecute(ExchangeRate ExchangeRate, Utils.CrudAction Action)
        {
            if (Action == Utils.CrudAction.Create) { }//after insert
            else if (Action == Utils.CrudAction.Edit) { }//after update
            else if (Action == Utils.CrudAction.Delete) { }//after delete
        }

        #endregion


    }
}
