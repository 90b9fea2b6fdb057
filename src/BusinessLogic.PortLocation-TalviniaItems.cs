/*
 * Sends notices after a create, edit or delete on five kinds of record: port locations, item
 * shipments, Talvinia waivers, Talvinia purposes and Talvinia items. Each method asks
 * Utils.GetEmailSmsAddress for an email list and an SMS list, keyed by the record's table name and
 * EntryID. If the email list is non-empty, it builds a string of angle-bracketed tags naming the
 * record, the acting user and selected fields, and mails it with the address from
 * CommonBusinessLogic.GetUserEmail. If the SMS list is non-empty, it texts a fixed short message
 * pointing to the email. The two channels are checked separately, so an empty email list does not
 * stop the SMS.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike its siblings, this stamps CreatedOn or UpdatedOn on the passed object, adds a
        /// details link to the mail text and reads the SMS key from configuration. The stamps are
        /// set only inside the email branch, so with no email recipients the object is left
        /// untouched.
        /// </summary>
        internal async Task PortLocation_AfterCRUD(PortLocation objPortLocation, Utils.CrudAction action, string note, bool flag)
        {
            // The client name appears upper-cased in the email line and as-is in the SMS text.
            string clientName = Utils.GetClientName();

            // Both lists start empty and are passed into the lookup, whose returned pair replaces
            // them.
            string EmailSendList = "";
            string SMSSendList = "";

            //Define the list of emails those who are supposed to receive the email  .
            (EmailSendList, SMSSendList) = await Utils.GetEmailSmsAddress(objPortLocation._TableName, objPortLocation.EntryID, EmailSendList, SMSSendList);

            // An empty list means no email recipients, and the whole email branch is skipped.
            if (EmailSendList != "")
            {
                // Edit and Delete both write UpdatedOn; only Create writes CreatedOn.
                if (action == Utils.CrudAction.Create)
                    objPortLocation.CreatedOn = DateTime.Now;
                if (action == Utils.CrudAction.Edit)
                    objPortLocation.UpdatedOn = DateTime.Now;
                if (action == Utils.CrudAction.Delete)
                    objPortLocation.UpdatedOn = DateTime.Now;


                // For EntryID 7 created by user 3, the text starts "Port Location record <EntryID
                // : 7> added by <CreatedBy : 3>". An action other than the three listed gets no
                // actor clause.
                string MessageSubject = "Port Location record <EntryID : " + objPortLocation.EntryID.ToString() + ">";
                if (action == Utils.CrudAction.Create)
                    MessageSubject = MessageSubject + " added by <CreatedBy : " + objPortLocation.CreatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Edit)
                    MessageSubject = MessageSubject + " edited by <UpdatedBy : " + objPortLocation.UpdatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Delete)
                    MessageSubject = MessageSubject + " deleted by <UpdatedBy : " + objPortLocation.UpdatedBy.ToString() + ">";

                // String fields are concatenated directly, so a null name or code still adds its
                // tag with nothing after the colon.
                MessageSubject = MessageSubject + " <LocationName : " + objPortLocation.PortLocationName + ">";
                MessageSubject = MessageSubject + " <LocationCode : " + objPortLocation.LocationCode + ">";
                MessageSubject = MessageSubject + " <PortFK : " + objPortLocation.PortFK.ToString() + ">";

                // The body is the tag string plus an HTML anchor to
                // /PortLocation/Details/{EntryID} on the host from Utils.GetHost. It is passed to
                // SendMail in the position where the other methods pass MessageSubject itself.
                string MessageBody = MessageSubject + " <a href=" + Utils.GetHost() + "/PortLocation/Details/" + objPortLocation.EntryID.ToString() + ">Click here</a> to view the details of the entry.<br><br>";

                //Send Email  
                await Utils.SendMail(EmailSendList, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "New notification on : " + clientName.ToUpper() + " portal", true, "", new string[] { });

            }

            //Preparing sms
            if (SMSSendList != "")
            {
                // The SMS carries no record details, only the client name and a pointer to the
                // email.
                string MessageBody = "New notification on " + clientName + " portal, please check email for details";

                //Send SMS
                await Utils.SendSMS(SMSSendList, MessageBody, "", Utils.GetConfigValue("SMSAPIKey"), "", "");

            }
        }
        /// <summary>
        /// Builds the same tag string as PortLocation_AfterCRUD, without timestamps or a link, and
        /// mails the tag string itself.
        /// </summary>
        internal async Task ItemShipment_AfterCRUD(ItemShipment objItemShipment, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();

            string EmailSendList = "";
            string SMSSendList = "";

            //Define the list of emails those who are supposed to receive the email  .
            (EmailSendList, SMSSendList) = await Utils.GetEmailSmsAddress(objItemShipment._TableName, objItemShipment.EntryID, EmailSendList, SMSSendList);

            // As above, an empty email list skips straight to the SMS check.
            if (EmailSendList != "")
            {
                string MessageSubject = "Item Shipment record <EntryID : " + objItemShipment.EntryID.ToString() + ">";
                if (action == Utils.CrudAction.Create)
                    MessageSubject = MessageSubject + " added by <CreatedBy : " + objItemShipment.CreatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Edit)
                    MessageSubject = MessageSubject + " edited by <UpdatedBy : " + objItemShipment.UpdatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Delete)
                    MessageSubject = MessageSubject + " deleted by <UpdatedBy : " + objItemShipment.UpdatedBy.ToString() + ">";

                // Both foreign keys are always appended, whatever the action.
                MessageSubject = MessageSubject + " <ShipmentFK : " + objItemShipment.ShipmentFK.ToString() + ">";
                MessageSubject = MessageSubject + " <ShipmentItemsFK : " + objItemShipment.ShipmentItemsFK.ToString() + ">";
                // Optional numeric fields are added only when they hold a value. "N0" uses the
                // current culture, with group separators and no decimals, so 12345.6 becomes
                // "12,346" under a comma-grouping culture.
                if (objItemShipment.CifValue.HasValue)
                    MessageSubject = MessageSubject + " <CifValue : " + objItemShipment.CifValue.Value.ToString("N0") + ">";
                // The tag joins the key and the related currency's name with "-". When CurrencyFK
                // has a value, CurrencyCurrencyFK must be loaded and non-null, or reading
                // CurrencyName throws.
                if (objItemShipment.CurrencyFK.HasValue)
                    MessageSubject = MessageSubject + " <CurrencyFK : " + objItemShipment.CurrencyFK.ToString() + "-" + objItemShipment.CurrencyCurrencyFK.CurrencyName + ">";
                // Only null is tested, so an empty SysRef still adds an empty tag.
                if (objItemShipment.SysRef != null)
                    MessageSubject = MessageSubject + " <SysRef : " + objItemShipment.SysRef + ">";

                //Send Email  
                await Utils.SendMail(EmailSendList, await CommonBusinessLogic.GetUserEmail(), "", "", MessageSubject, "New notification on : " + clientName.ToUpper() + " portal", true, "", new string[] { });

            }

            //Preparing sms
            if (SMSSendList != "")
            {
                // Same fixed SMS text as the other methods.
                string MessageBody = "New notification on " + clientName + " portal, please check email for details";

                //Send SMS
                await Utils.SendSMS(SMSSendList, MessageBody, "", "YOUR_SMS_API_KEY", "", "");

            }
        }
        /// <summary>
        /// Builds the subject from the actor clause, three always-present classification keys and
        /// three optional percent or fee figures.
        /// </summary>
        internal async Task TalviniaWaiver_AfterCRUD(TalviniaWaiver objTalviniaWaiver, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();

            string EmailSendList = "";
            string SMSSendList = "";

            //Define the list of emails those who are supposed to receive the email  .
            (EmailSendList, SMSSendList) = await Utils.GetEmailSmsAddress(objTalviniaWaiver._TableName, objTalviniaWaiver.EntryID, EmailSendList, SMSSendList);

            // The email branch runs only when the lookup returned a non-empty email list.
            if (EmailSendList != "")
            {
                string MessageSubject = "Talvinia Waiver record <EntryID : " + objTalviniaWaiver.EntryID.ToString() + ">";
                if (action == Utils.CrudAction.Create)
                    MessageSubject = MessageSubject + " added by <CreatedBy : " + objTalviniaWaiver.CreatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Edit)
                    MessageSubject = MessageSubject + " edited by <UpdatedBy : " + objTalviniaWaiver.UpdatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Delete)
                    MessageSubject = MessageSubject + " deleted by <UpdatedBy : " + objTalviniaWaiver.UpdatedBy.ToString() + ">";

                // The three foreign keys are appended unconditionally. If they are nullable and
                // empty, ToString yields an empty value after the colon.
                MessageSubject = MessageSubject + " <TalviniaPurposeFK : " + objTalviniaWaiver.TalviniaPurposeFK.ToString() + ">";
                MessageSubject = MessageSubject + " <IndustryClassificationFK : " + objTalviniaWaiver.IndustryClassificationFK.ToString() + ">";
                MessageSubject = MessageSubject + " <GoodsClassificationFK : " + objTalviniaWaiver.GoodsClassificationFK.ToString() + ">";
                // The percent and fee values are rounded to whole numbers by "N0", so 12.7 is
                // shown as "13" and a fee of 1500 as "1,500" under a comma-grouping culture.
                if (objTalviniaWaiver.MaxPercentWaiver.HasValue)
                    MessageSubject = MessageSubject + " <MaxPercentWaiver : " + objTalviniaWaiver.MaxPercentWaiver.Value.ToString("N0") + ">";
                if (objTalviniaWaiver.ProcessingFeePercent.HasValue)
                    MessageSubject = MessageSubject + " <ProcessingFeePercent : " + objTalviniaWaiver.ProcessingFeePercent.Value.ToString("N0") + ">";
                if (objTalviniaWaiver.ProcessingFeeAmount.HasValue)
                    MessageSubject = MessageSubject + " <ProcessingFeeAmount : " + objTalviniaWaiver.ProcessingFeeAmount.Value.ToString("N0") + ">";
                // A null SysRef is left out; any other string, including empty, is tagged.
                if (objTalviniaWaiver.SysRef != null)
                    MessageSubject = MessageSubject + " <SysRef : " + objTalviniaWaiver.SysRef + ">";

                //Send Email  
                await Utils.SendMail(EmailSendList, await CommonBusinessLogic.GetUserEmail(), "", "", MessageSubject, "New notification on : " + clientName.ToUpper() + " portal", true, "", new string[] { });

            }

            //Preparing sms
            if (SMSSendList != "")
            {
                // The SMS goes out whenever its list is non-empty, independently of whether an
                // email was sent.
                string MessageBody = "New notification on " + clientName + " portal, please check email for details";

                //Send SMS
                await Utils.SendSMS(SMSSendList, MessageBody, "", "YOUR_SMS_API_KEY", "", "");

            }
        }
        /// <summary>
        /// The summary is just the actor clause and TalviniaPurposeName. A null name still adds the
        /// tag, with nothing after the colon.
        /// </summary>
        internal async Task TalviniaPurpose_AfterCRUD(TalviniaPurpose objTalviniaPurpose, Utils.CrudAction action, string note, bool flag)
        {
            // The client name is read before the lookup and reused in both the email line and the
            // SMS.
            string clientName = Utils.GetClientName();

            string EmailSendList = "";
            string SMSSendList = "";

            //Define the list of emails those who are supposed to receive the email  .
            (EmailSendList, SMSSendList) = await Utils.GetEmailSmsAddress(objTalviniaPurpose._TableName, objTalviniaPurpose.EntryID, EmailSendList, SMSSendList);

            if (EmailSendList != "")
            {
                // The actor clause depends on action: CreatedBy for Create, UpdatedBy for Edit and
                // Delete.
                string MessageSubject = "Talvinia Purpose record <EntryID : " + objTalviniaPurpose.EntryID.ToString() + ">";
                if (action == Utils.CrudAction.Create)
                    MessageSubject = MessageSubject + " added by <CreatedBy : " + objTalviniaPurpose.CreatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Edit)
                    MessageSubject = MessageSubject + " edited by <UpdatedBy : " + objTalviniaPurpose.UpdatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Delete)
                    MessageSubject = MessageSubject + " deleted by <UpdatedBy : " + objTalviniaPurpose.UpdatedBy.ToString() + ">";

                MessageSubject = MessageSubject + " <TalviniaPurposeName : " + objTalviniaPurpose.TalviniaPurposeName + ">";

                //Send Email  
                await Utils.SendMail(EmailSendList, await CommonBusinessLogic.GetUserEmail(), "", "", MessageSubject, "New notification on : " + clientName.ToUpper() + " portal", true, "", new string[] { });

            }

            //Preparing sms
            if (SMSSendList != "")
            {
                // The SMS text is the same fixed notice as in the other methods.
                string MessageBody = "New notification on " + clientName + " portal, please check email for details";

                //Send SMS
                await Utils.SendSMS(SMSSendList, MessageBody, "", "YOUR_SMS_API_KEY", "", "");

            }
        }
        /// <summary>
        /// Takes only the record and the action; there are no note or flag parameters here.
        /// </summary>
        internal async Task TalviniaItems_AfterCRUD(TalviniaItems objTalviniaItems, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();

            string EmailSendList = "";
            string SMSSendList = "";

            //Define the list of emails those who are supposed to receive the email  .
            (EmailSendList, SMSSendList) = await Utils.GetEmailSmsAddress(objTalviniaItems._TableName, objTalviniaItems.EntryID, EmailSendList, SMSSendList);

            // Nothing below in this branch runs when the email list is empty.
            if (EmailSendList != "")
            {
                // TalviniaItems records are announced under the "Talvinia Application" heading.
                string MessageSubject = "Talvinia Application record <EntryID : " + objTalviniaItems.EntryID.ToString() + ">";
                // For a record deleted by user 5, the clause reads " deleted by <UpdatedBy : 5>".
                if (action == Utils.CrudAction.Create)
                    MessageSubject = MessageSubject + " added by <CreatedBy : " + objTalviniaItems.CreatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Edit)
                    MessageSubject = MessageSubject + " edited by <UpdatedBy : " + objTalviniaItems.UpdatedBy.ToString() + ">";
                if (action == Utils.CrudAction.Delete)
                    MessageSubject = MessageSubject + " deleted by <UpdatedBy : " + objTalviniaItems.UpdatedBy.ToString() + ">";

                // The application and shipment-item keys are always appended.
                MessageSubject = MessageSubject + " <TalviniaApplicationFK : " + objTalviniaItems.TalviniaApplicationFK.ToString() + ">";
                MessageSubject = MessageSubject + " <ShipmentItemsFK : " + objTalviniaItems.ShipmentItemsFK.ToString() + ">";
                // Appended unconditionally with default ToString and no format string, so it is
                // not rounded the way the "N0"-formatted granted value below is.
                MessageSubject = MessageSubject + " <PercentWaiverRequested : " + objTalviniaItems.PercentWaiverRequested.ToString() + ">";
                // The granted percent is shown only when set and is rounded to a whole number by
                // "N0".
                if (objTalviniaItems.PercentWaiverGranted.HasValue)
                    MessageSubject = MessageSubject + " <PercentWaiverGranted : " + objTalviniaItems.PercentWaiverGranted.Value.ToString("N0") + ">";
                // SysRef is tagged unless it is null.
                if (objTalviniaItems.SysRef != null)
                    MessageSubject = MessageSubject + " <SysRef : " + objTalviniaItems.SysRef + ">";

                //Send Email  
                await Utils.SendMail(EmailSendList, await CommonBusinessLogic.GetUserEmail(), "", "", MessageSubject, "New notification on : " + clientName.ToUpper() + " portal", true, "", new string[] { });

            }

            //Preparing sms
            if (SMSSendList != "")
            {
                // Sent to the SMS list with the same fixed wording as the other four methods.
                string MessageBody = "New notification on " + clientName + " portal, please check email for details";

                //Send SMS
                await Utils.SendSMS(SMSSendList, MessageBody, "", "YOUR_SMS_API_KEY", "", "");

            }
        }
    }
}
