/*
 * Builds and sends change notifications for four kinds of record, and gives each of them an empty
 * hook for create, edit and delete. Every Notify method follows the same path. It looks up email
 * and SMS targets for the record's table and EntryID. If an email target comes back, it builds an
 * HTML table of the record's fields and sends it from the current user's address. If an SMS target
 * comes back, it sends a fixed text message. No fields are read or written here, so each call
 * stands alone and no call order is required.
 */
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
        /// <summary>
        /// Sends the change notice for an attachment-type record. The email part and the SMS part
        /// are checked separately, so one call can send both, one, or neither.
        /// </summary>
        public async Task NotifyOfShipmentItemsAttachmentTypeChanges(ShipmentItemsAttachmentType entity, MyCode.Utils.CrudAction crudAction)
        {
            // The client name goes into the email subject in upper case and into the SMS text as
            // returned.
            var Client = MyCode.Utils.GetClientName();
            // Both targets start empty and are passed into the lookup, which returns the values to
            // use. After the lookup, an empty string means that channel has no recipient.
            var Email = "";
            var SMS = "";

            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, SMS);

            // Only an empty string skips the email. The SMS check further down runs whatever
            // happens here.
            if (Email != "")
            {
                string MessageBody;

                //Now get the body of the notification of what transaction occurred
                MessageBody = "<table>";
                // Every field becomes one table row: a bold label cell, then a value cell ending
                // in a line break.
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>EntryID</b></td>";
                MessageBody = MessageBody + "<td>" + entity.EntryID.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                // At most one audit row is added, chosen by the action. Any action value other
                // than these three adds no audit row.
                if (crudAction == MyCode.Utils.CrudAction.Create) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>CreatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.CreatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Edit) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                // A delete shows the UpdatedBy value under the UpdatedBy label, the same row an
                // edit produces.
                if (crudAction == MyCode.Utils.CrudAction.Delete) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>ShipmentItemsAttachmentTypeName</b></td>";
                // The name is free text, so it is HTML-encoded before going into the markup. For
                // example, A<B becomes A&lt;B and cannot break the table.
                MessageBody = MessageBody + "<td>" + WebUtility.HtmlEncode(entity.ShipmentItemsAttachmentTypeName) + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>IsRequired</b></td>";
                // The boolean prints as True or False.
                MessageBody = MessageBody + "<td>" + entity.IsRequired.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";

                var MailTo = Email;
                // The sender address is fetched only on this path, after the body is built, so no
                // lookup happens when there is no email target.
                var YourEmailAddress = await CommonBusinessLogic.GetUserEmail(); // Sender

                // The subject is built from the upper-cased client name. For example, client north
                // gives Client-NORTH followed by the fixed suffix text.
                await MyCode.Utils.SendMail(MailTo, YourEmailAddress, "", "", MessageBody, "Client-" + Client.ToUpper() + " for Test TaskType Changes",
                        true, "", new string[] { });

                MailTo = null;
                YourEmailAddress = null;
                MessageBody = null;
            }

            // The SMS text carries no record data, only the client name in its original case.
            if (SMS != "")
                await MyCode.Utils.SendSMS(SMS,
                                "Message from " + Client + ". We will notify you on successful consultation. Thank you.", "", "sms", "", "");
        }

        /// <summary>
        /// Hook run for charge records. Each of the three actions is tested on its own, and every
        /// branch is empty, so the call has no effect for any action value.
        /// </summary>
        public async Task ShipmentItemsChargesActions(ShipmentItemsCharges entity, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Sends the change notice for a charge record. It follows the same lookup, email and SMS
        /// order as the method above, with charge-specific rows.
        /// </summary>
        public async Task NotifyOfShipmentItemsCharges(ShipmentItemsCharges entity, MyCode.Utils.CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            var Client = MyCode.Utils.GetClientName();
            var Email = "";
            var SMS = "";

            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, SMS);

            if (Email != "")
            {
                string MessageBody;

                //Now get the body of the notification of what transaction occurred
                MessageBody = "<table>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>EntryID</b></td>";
                MessageBody = MessageBody + "<td>" + entity.EntryID.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                if (crudAction == MyCode.Utils.CrudAction.Create) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>CreatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.CreatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Edit) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Delete) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>ShipmentItemsFK</b></td>";
                // Foreign keys appear as their raw numeric ids, with no name lookup.
                MessageBody = MessageBody + "<td>" + entity.ShipmentItemsFK.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>ChargeTypeFK</b></td>";
                MessageBody = MessageBody + "<td>" + entity.ChargeTypeFK.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>ChargeAmount</b></td>";
                // N2 gives two decimals with group separators, and the current culture decides the
                // separator characters. For example, 1234.5 shows as 1,234.50 under an English-US
                // culture.
                MessageBody = MessageBody + "<td>" + entity.ChargeAmount.ToString("N2") + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                // The currency row appears only when a currency id is set. It then also reads
                // CurrencyName through the CurrencyCurrencyFK navigation, so that navigation must
                // already be populated or the dereference throws.
                if (entity.CurrencyFK != null)
                {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>CurrencyFK</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.CurrencyFK.ToString() + "-" + WebUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>DueDate</b></td>";
                // The date prints as two-digit day, two-digit month and four-digit year, joined by
                // literal dashes. The time of day is dropped.
                MessageBody = MessageBody + "<td>" + entity.DueDate.ToString("dd-MM-yyyy") + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                if (entity.BillDetailsFK != null) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>BillDetailsFK</b></td>";
                    // The nullable id is formatted with N2 like an amount, so an id of 42 shows as
                    // 42.00. The row is skipped when the id is null.
                    MessageBody = MessageBody + "<td>" + entity.BillDetailsFK.Value.ToString("N2") + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                // A null SysRef leaves its row out entirely. An empty string still produces a row
                // with an empty value cell.
                if (entity.SysRef != null) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>SysRef</b></td>";
                    MessageBody = MessageBody + "<td>" + WebUtility.HtmlEncode(entity.SysRef) + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }

                var MailTo = Email;
                var YourEmailAddress = await CommonBusinessLogic.GetUserEmail(); // Sender

                await MyCode.Utils.SendMail(MailTo, YourEmailAddress, "", "", MessageBody, "Client-" + Client.ToUpper() + " for Test ShipmentItemsCharges Changes",
                        true, "", new string[] { });

                MailTo = null;
                YourEmailAddress = null;
                MessageBody = null;
            }

            if (SMS != "")
                await MyCode.Utils.SendSMS(SMS,
                                "Message from " + Client + ". We will notify you on successful consultation. Thank you.", "", "sms", "", "");
        }

        /// <summary>
        /// Hook run for tracking records. All three action branches are empty, so nothing happens
        /// for any action.
        /// </summary>
        public async Task ShipmentTrackingActions(ShipmentTracking entity, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Sends the change notice for a tracking record. It uses the same flow as the other Notify
        /// methods, with shipment, address and arrival and departure rows.
        /// </summary>
        public async Task NotifyOfShipmentTracking(ShipmentTracking entity, MyCode.Utils.CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            var Client = MyCode.Utils.GetClientName();
            var Email = "";
            var SMS = "";

            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, SMS);

            if (Email != "")
            {
                string MessageBody;

                //Now get the body of the notification of what transaction occurred
                MessageBody = "<table>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>EntryID</b></td>";
                MessageBody = MessageBody + "<td>" + entity.EntryID.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                if (crudAction == MyCode.Utils.CrudAction.Create) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>CreatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.CreatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Edit) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Delete) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>ShipmentFK</b></td>";
                MessageBody = MessageBody + "<td>" + entity.ShipmentFK.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>AddressLocationFK</b></td>";
                // The address cell shows the location id, a dash, and then the encoded text that
                // GetAddressLocation returns for the AddressLocationAddressLocationFK navigation.
                // Unlike the currency row, this row has no null check around it.
                MessageBody = MessageBody + "<td>" + entity.AddressLocationFK.ToString() + "-" + WebUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(entity.AddressLocationAddressLocationFK)) + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>DateArrived</b></td>";
                MessageBody = MessageBody + "<td>" + entity.DateArrived.ToString("dd-MM-yyyy") + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                // DateLeft is nullable, so its row is added only when it has a value. That check
                // is what lets the next lines read Value without throwing.
                if (entity.DateLeft != null) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>DateLeft</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.DateLeft.Value.ToString("dd-MM-yyyy") + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (entity.SysRef != null) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>SysRef</b></td>";
                    MessageBody = MessageBody + "<td>" + WebUtility.HtmlEncode(entity.SysRef) + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }

                var MailTo = Email;
                var YourEmailAddress = await CommonBusinessLogic.GetUserEmail(); // Sender

                // The subject follows the same pattern, with the upper-cased client name and a
                // tracking suffix.
                await MyCode.Utils.SendMail(MailTo, YourEmailAddress, "", "", MessageBody, "Client-" + Client.ToUpper() + " for Test ShipmentTracking Changes",
                        true, "", new string[] { });

                MailTo = null;
                YourEmailAddress = null;
                MessageBody = null;
            }

            if (SMS != "")
                await MyCode.Utils.SendSMS(SMS,
                                "Message from " + Client + ". We will notify you on successful consultation. Thank you.", "", "sms", "", "");
        }

        /// <summary>
        /// Hook run for chat message records. Every action branch is empty.
        /// </summary>
        public async Task SkypeMessageActions(SkypeMessage entity, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

		/// <summary>
		/// Sends the change notice for a chat message record. It builds rows for topic, poster,
		/// post time, message text and message id, plus the audit row and an optional SysRef row.
		/// </summary>
		public async Task NotifyOfSkypeMessage (SkypeMessage entity, MyCode.Utils.CrudAction crudAction, string extraInfo, bool extraFlag)
		{
			var Client = MyCode.Utils.GetClientName();
			var Email = "";
			var SMS = "";

            (Email, SMS) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, SMS);

            if (Email != "")
            {
                string MessageBody;

                //Now get the body of the notification of what transaction occurred
                MessageBody = "<table>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>EntryID</b></td>";
                // The local MessageBody holds the HTML being built. It is a different thing from
                // entity.MessageBody, which is the message text shown in a row further down.
                MessageBody = MessageBody + "<td>" + entity.EntryID.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                if (crudAction == MyCode.Utils.CrudAction.Create) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>CreatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.CreatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Edit) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                if (crudAction == MyCode.Utils.CrudAction.Delete) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>UpdatedBy</b></td>";
                    MessageBody = MessageBody + "<td>" + entity.UpdatedBy.ToString() + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>SkypeTopicFK</b></td>";
                MessageBody = MessageBody + "<td>" + entity.SkypeTopicFK.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>PostedBy</b></td>";
                // PostedBy is written with ToString and is not HTML-encoded.
                MessageBody = MessageBody + "<td>" + entity.PostedBy.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>DatePosted</b></td>";
                // Unlike the other dates, the post time keeps hours and minutes on a 24-hour clock
                // after a spaced dash. For example, 2:05 pm shows as 14:05.
                MessageBody = MessageBody + "<td>" + entity.DatePosted.ToString("dd-MM-yyyy - HH:mm") + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>MessageBody</b></td>";
                // The posted message text is user content, so it is HTML-encoded before it goes
                // into the body.
                MessageBody = MessageBody + "<td>" + WebUtility.HtmlEncode(entity.MessageBody) + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                MessageBody = MessageBody + "<tr>";
                MessageBody = MessageBody + "<td><b>MessagesID</b></td>";
                // The message id is written as its raw value.
                MessageBody = MessageBody + "<td>" + entity.MessagesID.ToString() + "<br/></td>";
                MessageBody = MessageBody + "</tr>";
                if (entity.SysRef != null) {
                    MessageBody = MessageBody + "<tr>";
                    MessageBody = MessageBody + "<td><b>SysRef</b></td>";
                    MessageBody = MessageBody + "<td>" + WebUtility.HtmlEncode(entity.SysRef) + "<br/></td>";
                    MessageBody = MessageBody + "</tr>";
                }

                var MailTo = Email;
                // The sender is again the current user's address, fetched only when an email will
                // actually be sent.
                var YourEmailAddress = await CommonBusinessLogic.GetUserEmail(); // Sender

                await MyCode.Utils.SendMail(MailTo, YourEmailAddress, "", "", MessageBody, "Client-" + Client.ToUpper() + " for Test SkypeMessage Changes",
                        true, "", new string[] { });

                MailTo = null;
                YourEmailAddress = null;
                MessageBody = null;
            }

            // As in the other methods, the SMS is sent whenever a number was found, even if no
            // email was sent.
            if (SMS != "")
                await MyCode.Utils.SendSMS(SMS,
                                "Message from " + Client + ". We will notify you on successful consultation. Thank you.", "", "sms", "", "");
        }

        /// <summary>
        /// Hook run for chat participant records. It checks create, edit and delete in turn, and
        /// all three branches are empty.
        /// </summary>
        public async Task SkypeParticipantsActions(SkypeParticipants entity, MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

    }
}
