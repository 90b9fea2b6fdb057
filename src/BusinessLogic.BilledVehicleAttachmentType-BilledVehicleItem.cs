/*
 * Sends change notifications for four billed-vehicle entity types (attachment type, vehicle class,
 * customer link and item) when they are created, edited or deleted. Each public Insert, Update and
 * Delete method passes the entity and a CrudAction to a private Notification method. The other
 * three types then also run a Validation method. Each Notification method asks Utils for the
 * opt-in email and SMS addresses tied to the entity's table and EntryID. It builds a one-line
 * subject of the entity's fields and sends it by mail, and sends a short fixed SMS, each only when
 * the matching address is non-empty.
 */
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region BilledVehicleAttachmentType

        /// <summary>
        /// Unlike the other three types, attachment type operations only notify; there is no
        /// validation step after the notification.
        /// </summary>
        public async Task InsertBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BilledVehicleAttachmentTypeNotification(entity, Utils.CrudAction.Create);
        }


        public async Task UpdateBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BilledVehicleAttachmentTypeNotification(entity, Utils.CrudAction.Edit);
        }

        public async Task DeleteBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BilledVehicleAttachmentTypeNotification(entity, Utils.CrudAction.Delete);
        }

        /// <summary>
        /// Shared by the three public attachment-type methods; crudAction only changes which actor
        /// phrase appears in the email subject.
        /// </summary>
        async Task BilledVehicleAttachmentTypeNotification(BilledVehicleAttachmentType entity, Utils.CrudAction crudAction)
        {
            // The client name appears in both the email heading (upper-cased) and the SMS text.
            string clientName = Utils.GetClientName();

            string subscriberEmail = "";
            string subscriberPhone = "";

            // Get opt-in email and sms address from the role table
            (subscriberEmail, subscriberPhone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, subscriberEmail, subscriberPhone);

            // Send Email
            if (subscriberEmail != "")
            {
                // Exactly one of the three conditional parts is non-empty, so the subject carries
                // one action phrase. Create reports CreatedBy, while Edit and Delete both report
                // UpdatedBy. For EntryID 42 and Create by "user1" it starts "{0}bT42}bC
                // ~BilledVehicleAttachmentType~ {0}bTCREATED}bC by: {0}bTuser1}bC". Every value is
                // wrapped in the same {0}bT … }bC pair.
                string subject = "{0}bT" + entity.EntryID + "}bC ~BilledVehicleAttachmentType~" + ((crudAction == Utils.CrudAction.Create) ? " {0}bTCREATED}bC by: {0}bT" + entity.CreatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Edit) ? " {0}bTUPDATED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Delete) ? " {0}bTDELETED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "");
                // Further fields are appended as "  ||  Name: value" segments; non-nullable fields
                // are always added.
                subject = subject + "  ||  BilledVehicleAttachmentTypeName: {0}bT" + entity.BilledVehicleAttachmentTypeName + "}bC";
                subject = subject + "  ||  IsRequired: {0}bT" + entity.IsRequired + "}bC";

                string emailToAddress = subscriberEmail;
                // The sender address is looked up only when there is an email to send.
                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                // The built field summary is passed as the fifth argument and the fixed client
                // heading as the sixth.
                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", subject, "RALVOVEX Notification: " + clientName.ToUpper() + " Data Object Activity", true);
            }

            // Send SMS
            if (subscriberPhone != "")
            {
                // The SMS names only the client and the entity type; no field values or EntryID
                // are included, and it is sent independently of whether an email went out.
                await Utils.SendSMS(subscriberPhone, "RALVOVEX NOTIFICATION: " + clientName + " DATA OBJECT ACTIVITY ON BilledVehicleAttachmentType", "", "5550100000", "", "");
            }

        }

        #endregion

        #region BilledVehicleClass

        /// <summary>
        /// Notification is awaited before validation, so subscribers are messaged before any
        /// validation runs.
        /// </summary>
        public async Task InsertBilledVehicleClass(BilledVehicleClass entity)
        {
            await BilledVehicleClassNotification(entity, Utils.CrudAction.Create);
            await BilledVehicleClassValidation(entity, Utils.CrudAction.Create);
        }


        public async Task UpdateBilledVehicleClass(BilledVehicleClass entity)
        {
            await BilledVehicleClassNotification(entity, Utils.CrudAction.Edit);
            await BilledVehicleClassValidation(entity, Utils.CrudAction.Edit);
        }

        public async Task DeleteBilledVehicleClass(BilledVehicleClass entity)
        {
            await BilledVehicleClassNotification(entity, Utils.CrudAction.Delete);
            await BilledVehicleClassValidation(entity, Utils.CrudAction.Delete);
        }

        Task BilledVehicleClassValidation(BilledVehicleClass entity, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        async Task BilledVehicleClassNotification(BilledVehicleClass entity, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            string subscriberEmail = "";
            string subscriberPhone = "";

            // Get opt-in email and sms address from the role table
            (subscriberEmail, subscriberPhone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, subscriberEmail, subscriberPhone);

            // Send Email
            if (subscriberEmail != "")
            {
                // Same subject pattern as the attachment type, with ~BilledVehicleClass~ as the
                // type tag.
                string subject = "{0}bT" + entity.EntryID + "}bC ~BilledVehicleClass~" + ((crudAction == Utils.CrudAction.Create) ? " {0}bTCREATED}bC by: {0}bT" + entity.CreatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Edit) ? " {0}bTUPDATED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Delete) ? " {0}bTDELETED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "");
                subject = subject + "  ||  BilledVehicleClassName: {0}bT" + entity.BilledVehicleClassName + "}bC";

                // The rate is added only when present and is formatted with two decimals, so 12.5
                // is shown as "12.50".
                if (entity.VehicleClassRate != null)
                    subject = subject + "  ||  VehicleClassRate (USD): {0}bT" + entity.VehicleClassRate.Value.ToString("0.00") + "}bC";

                string emailToAddress = subscriberEmail;
                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", subject, "RALVOVEX Notification: " + clientName.ToUpper() + " Data Object Activity", true);
            }

            // Send SMS
            if (subscriberPhone != "")
            {
                await Utils.SendSMS(subscriberPhone, "RALVOVEX NOTIFICATION: " + clientName + " DATA OBJECT ACTIVITY ON BilledVehicleClass", "", "5550100000", "", "");
            }
        }

        /// <summary>
        /// Customer operations notify first and then validate the linked customer, so any effect of
        /// ValidateCustomer comes after the messages are sent.
        /// </summary>
        public async Task InsertBilledVehicleCustomer(BilledVehicleCustomer entity)
        {
            await BilledVehicleCustomerNotification(entity, Utils.CrudAction.Create);
            await BilledVehicleCustomerValidation(entity, Utils.CrudAction.Create);
        }


        public async Task UpdateBilledVehicleCustomer(BilledVehicleCustomer entity)
        {
            await BilledVehicleCustomerNotification(entity, Utils.CrudAction.Edit);
            await BilledVehicleCustomerValidation(entity, Utils.CrudAction.Edit);
        }

        public async Task DeleteBilledVehicleCustomer(BilledVehicleCustomer entity)
        {
            await BilledVehicleCustomerNotification(entity, Utils.CrudAction.Delete);
            await BilledVehicleCustomerValidation(entity, Utils.CrudAction.Delete);
        }

        async Task BilledVehicleCustomerValidation(BilledVehicleCustomer entity, Utils.CrudAction crudAction)
        {
            // Only the linked customer object is passed; crudAction is not used, so all three
            // operations run the same check.
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerFK);
        }

        async Task BilledVehicleCustomerNotification(BilledVehicleCustomer entity, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            string subscriberEmail = "";
            string subscriberPhone = "";

            // Get opt-in email and sms address from the role table
            (subscriberEmail, subscriberPhone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, subscriberEmail, subscriberPhone);

            // Send Email
            if (subscriberEmail != "")
            {
                // The subject starts with the same action and actor pattern, tagged
                // ~BilledVehicleCustomer~.
                string subject = "{0}bT" + entity.EntryID + "}bC ~BilledVehicleCustomer~" + ((crudAction == Utils.CrudAction.Create) ? " {0}bTCREATED}bC by: {0}bT" + entity.CreatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Edit) ? " {0}bTUPDATED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Delete) ? " {0}bTDELETED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "");
                // BilledVehicleFK is written as its raw value, not resolved to a name.
                subject = subject + "  ||  BilledVehicleFK: {0}bT" + entity.BilledVehicleFK + "}bC";
                // CustomerCustomerFK is dereferenced without a null check, so it must be loaded.
                // The corporate and noncorporate checks are independent. If both keys are set, two
                // CustomerFK segments appear, and if neither is set, none does.
                if (entity.CustomerCustomerFK.CorporateFK != null)
                    subject = subject + "  ||  CustomerFK: {0}bT" + entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "}bC";
                if (entity.CustomerCustomerFK.NoncorporateFK != null)
                    subject = subject + "  ||  CustomerFK: {0}bT" + entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "}bC";

                // Dates use day, abbreviated month name and four-digit year; DateStarted is always
                // included, DateStopped only when set.
                subject = subject + "  ||  DateStarted: {0}bT" + entity.DateStarted.ToString("dd-MMM-yyyy") + "}bC";
                if(entity.DateStopped != null)
                    subject = subject + "  ||  DateStopped: {0}bT" + entity.DateStopped.Value.ToString("dd-MMM-yyyy") + "}bC";
                // SysRef is appended only when it is not null.
                if (entity.SysRef != null)
                    subject = subject + "  ||  SysRef: {0}bT" + entity.SysRef + "}bC";

                string emailToAddress = subscriberEmail;
                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", subject, "RALVOVEX Notification: " + clientName.ToUpper() + " Data Object Activity", true);
            }

            // Send SMS
            if (subscriberPhone != "")
            {
                await Utils.SendSMS(subscriberPhone, "RALVOVEX NOTIFICATION: " + clientName + " DATA OBJECT ACTIVITY ON BilledVehicleCustomer", "", "5550100000", "", "");
            }
        }

        #endregion

        #region BilledVehicleItem

        /// <summary>
        /// Item operations follow the same notify-then-validate order as vehicle class and
        /// customer.
        /// </summary>
        public async Task InsertBilledVehicleItem(BilledVehicleItem entity)
        {
            await BilledVehicleItemNotification(entity, Utils.CrudAction.Create);
            await BilledVehicleItemValidation(entity, Utils.CrudAction.Create);
        }


        public async Task UpdateBilledVehicleItem(BilledVehicleItem entity)
        {
            await BilledVehicleItemNotification(entity, Utils.CrudAction.Edit);
            await BilledVehicleItemValidation(entity, Utils.CrudAction.Edit);
        }

        public async Task DeleteBilledVehicleItem(BilledVehicleItem entity)
        {
            await BilledVehicleItemNotification(entity, Utils.CrudAction.Delete);
            await BilledVehicleItemValidation(entity, Utils.CrudAction.Delete);
        }

        Task BilledVehicleItemValidation(BilledVehicleItem entity, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        async Task BilledVehicleItemNotification(BilledVehicleItem entity, Utils.CrudAction crudAction)
        {

            string clientName = Utils.GetClientName();

            string subscriberEmail = "";
            string subscriberPhone = "";

            // Get opt-in email and sms address from the role table
            (subscriberEmail, subscriberPhone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, subscriberEmail, subscriberPhone);

            // Send Email
            if (subscriberEmail != "")
            {
                // Same subject pattern, tagged ~BilledVehicleItem~.
                string subject = "{0}bT" + entity.EntryID + "}bC ~BilledVehicleItem~" + ((crudAction == Utils.CrudAction.Create) ? " {0}bTCREATED}bC by: {0}bT" + entity.CreatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Edit) ? " {0}bTUPDATED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "") + ((crudAction == Utils.CrudAction.Delete) ? " {0}bTDELETED}bC by: {0}bT" + entity.UpdatedBy + "}bC" : "");
                // The item name comes from the reroute item when ToInventoryRerouteItemFK is set.
                // Otherwise it comes from ItemFK.StoreBookItemFK, which then must both be loaded.
                subject = subject + "  ||  ItemName: {0}bT" + ((entity.ToInventoryRerouteItemFK != null) ? entity.ToInventoryRerouteItemFK.ItemName : entity.ItemFK.StoreBookItemFK.ItemName) + "}bC";
                // Quantity and InvoiceStatus are always appended, using their default string
                // forms.
                subject = subject + "  ||  Quantity: {0}bT" + entity.Quantity + "}bC";
                subject = subject + "  ||  InvoiceStatus: {0}bT" + entity.InvoiceStatus + "}bC";

                // Each optional invoice, billing, payment, comment and vehicle field is added only
                // when not null, so the subject length varies with how far the item has
                // progressed.
                if(entity.InvoiceNo != null)
                    subject = subject + "  ||  InvoiceNo: {0}bT" + entity.InvoiceNo + "}bC";
                if(entity.InvoiceDate != null)
                    subject = subject + "  ||  InvoiceDate: {0}bT" + entity.InvoiceDate.Value.ToString("dd-MMM-yyyy") + "}bC";
                if(entity.BilledDate != null)
                    subject = subject + "  ||  BilledDate: {0}bT" + entity.BilledDate.Value.ToString("dd-MMM-yyyy") + "}bC";
                if(entity.PaymentDate != null)
                    subject = subject + "  ||  PaymentDate: {0}bT" + entity.PaymentDate.Value.ToString("dd-MMM-yyyy") + "}bC";
                if(entity.Comments != null)
                    subject = subject + "  ||  Comments: {0}bT" + entity.Comments + "}bC";
                if(entity.VehicleNo != null)
                    subject = subject + "  ||  VehicleNo: {0}bT" + entity.VehicleNo + "}bC";


                string emailToAddress = subscriberEmail;
                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", subject, "RALVOVEX Notification: " + clientName.ToUpper() + " Data Object Activity", true);
            }

            // Send SMS
            if (subscriberPhone != "")
            {
                // As for the other types, the SMS carries only the client and type name, not the
                // item details.
                await Utils.SendSMS(subscriberPhone, "RALVOVEX NOTIFICATION: " + clientName + " DATA OBJECT ACTIVITY ON BilledVehicleItem", "", "5550100000", "", "");
            }


        }
        #endregion
    }
}
