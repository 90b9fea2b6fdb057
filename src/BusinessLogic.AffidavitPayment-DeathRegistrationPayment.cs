/*
 * Sends an email notification for each create, edit or delete of an affidavit payment, a birth or
 * death registration fee, or a birth or death registration payment. Each of the five notification
 * methods returns at once unless the caller passes sendNotification as true. Otherwise it builds a
 * JSON-style text from the record's fields by string concatenation and mails it from the finance
 * sender to the address returned by CommonBusinessLogic.GetUserEmail. The mail footer is a
 * module-specific ending appended to the upper-cased client name. The four Log methods only map
 * the CRUD action to a verb in a local and send nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>Sub-Module: Affidavit Fee and Payment</summary>
        public async Task AffidavitPayment(AffidavitPayment affPayment, CrudAction crudAction, string ipAddress = "::1", bool sendNotification = false)
        {
            // The flag defaults to false, so callers must opt in; when it is false nothing is
            // built and no mail goes out.
            if (!sendNotification) return;
            string moduleName = CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT;
            string actionName = "Created";
            string messageJson = CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT_CREATED_NOTIFY;
            // These three checks are independent ifs; a CrudAction value other than Create, Edit
            // or Delete keeps the Create defaults set just above.
            if (crudAction == CrudAction.Create)
            {
                actionName = "Created";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT_CREATED_NOTIFY;
            }
            if (crudAction == CrudAction.Edit)
            {
                actionName = "Updated";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT_UPDATED_NOTIFY;
            }
            if (crudAction == CrudAction.Delete)
            {
                actionName = "Deleted";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT_DELETED_NOTIFY;
            }
            // The text is built one key at a time: numeric values go in bare, while text and dates
            // go inside double quotes. Every key ends with a comma that the final trim removes.
            string notification = "{";
            notification = notification + "\"EntryID\":" + affPayment.EntryID + ",";
            // Only Create writes CreatedBy. Edit and Delete both write the editor under the key
            // UpdatedBy. Any other action writes neither key.
            if (crudAction == CrudAction.Create) notification = notification + "\"CreatedBy\":" + affPayment.CreatedBy.ToString() + ",";
            if (crudAction == CrudAction.Edit) notification = notification + "\"UpdatedBy\":" + affPayment.UpdatedBy.ToString() + ",";
            if (crudAction == CrudAction.Delete) notification = notification + "\"UpdatedBy\":" + affPayment.UpdatedBy.ToString() + ",";
            notification = notification + "\"AffidavitFK\":" + affPayment.AffidavitFK.ToString() + ",";
            notification = notification + "\"Amount\":" + affPayment.Amount.ToString(CURRENCY_FORMAT) + ",";
            notification = notification + "\"TransDate\":\"" + affPayment.TransDate.ToString(DATE_FORMAT) + "\",";
            // A nullable field is emitted only when it has a value, so its key is left out rather
            // than written as null.
            if (affPayment.ValueDate.HasValue) notification = notification + "\"ValueDate\":\"" + affPayment.ValueDate.Value.ToString(DATE_FORMAT) + "\",";
            notification = notification + "\"BankAccountFK\":" + affPayment.BankAccountFK.ToString() + ",";
            // PaidBy.ToString() on the nullable runs only after the HasValue check, so it always
            // yields the underlying value's text here.
            if (affPayment.PaidBy.HasValue) notification = notification + "\"PaidBy\":" + affPayment.PaidBy.ToString() + ",";
            // PaymentRef is written unconditionally; in C# a null string concatenates as empty,
            // giving "PaymentRef":"".
            notification = notification + "\"PaymentRef\":\"" + affPayment.PaymentRef + "\",";
            if (affPayment.ReceiptRef != null) notification = notification + "\"ReceiptRef\":\"" + affPayment.ReceiptRef + "\",";
            if (affPayment.Notes != null) notification = notification + "\"Notes\":\"" + affPayment.Notes + "\",";
            if (affPayment.SysRef != null) notification = notification + "\"SysRef\":\"" + affPayment.SysRef + "\",";
            // Each key adds exactly one trailing comma, so TrimEnd strips only the last one before
            // the brace is added: "{"EntryID":5," becomes "{"EntryID":5}". EntryID and several
            // other keys are always written, so the result is never just "{}".
            notification = notification.TrimEnd(',') + "}";
            // ToUpper is called on this value below, so GetClientName must return non-null or the
            // call throws before any mail is sent.
            string clientName = Utils.GetClientName();

            // The recipient address is awaited before SendMail so the mail has a destination; a
            // failure here also stops the send.
            string adapterEmail = await CommonBusinessLogic.GetUserEmail();
            // The body argument is the built notification text. The footer joins the shared footer
            // start, the upper-cased client name and the affidavit footer end, in that order.
            await Utils.SendMail(CONSTANTS.MAIL_FINANCE_FROM, adapterEmail, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT,
               "", notification, CONSTANTS.MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START + clientName.ToUpper() +
               CONSTANTS.MSG_SYSTEM_MODULE_AFFIDAVIT_NOTIFY_FOOTER_END, true, "");
        }
        /// <summary>
        /// Maps the action to a verb in a local, defaulting to "Created" for values other than Edit
        /// and Delete. It has no notification flag and neither builds text nor sends mail.
        /// </summary>
        public async Task BirthRegistrationBookingLog(BirthRegistrationFee brFee, CrudAction crudAction)
        {
            string actionName = "Created";
            if (crudAction == CrudAction.Create) actionName = "Created";
            if (crudAction == CrudAction.Edit) actionName = "Updated";
            if (crudAction == CrudAction.Delete) actionName = "Deleted";
        }
        /// <summary>Sub-Module: Birth Registration Fee and Payment</summary>
        public async Task BirthRegistrationBooking(BirthRegistrationFee brFee, CrudAction crudAction, string ipAddress = "::1", bool sendNotification = false)
        {
            // Same opt-in gate as the affidavit method; this fee booking uses the birth module
            // constants for its defaults and branches.
            if (!sendNotification) return;
            string moduleName = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH;
            string actionName = "Created";
            string messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_CREATED_NOTIFY;
            if (crudAction == CrudAction.Create)
            {
                actionName = "Created";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_CREATED_NOTIFY;
            }
            if (crudAction == CrudAction.Edit)
            {
                actionName = "Updated";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_UPDATED_NOTIFY;
            }
            if (crudAction == CrudAction.Delete)
            {
                actionName = "Deleted";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_DELETED_NOTIFY;
            }
            // A fee record differs from a payment: it links a birth through BirthsFK and carries
            // an optional DueDate and WebGUID instead of transaction, bank and reference fields.
            string notification = "{";
            notification = notification + "\"EntryID\":" + brFee.EntryID + ",";
            if (crudAction == CrudAction.Create) notification = notification + "\"CreatedBy\":" + brFee.CreatedBy.ToString() + ",";
            if (crudAction == CrudAction.Edit) notification = notification + "\"UpdatedBy\":" + brFee.UpdatedBy.ToString() + ",";
            if (crudAction == CrudAction.Delete) notification = notification + "\"UpdatedBy\":" + brFee.UpdatedBy.ToString() + ",";
            notification = notification + "\"BirthsFK\":" + brFee.BirthsFK.ToString() + ",";
            notification = notification + "\"Amount\":" + brFee.Amount.ToString(CURRENCY_FORMAT) + ",";
            // DueDate appears only when set and is formatted with DATE_FORMAT inside quotes, as
            // are the other dates in this file.
            if (brFee.DueDate.HasValue) notification = notification + "\"DueDate\":\"" + brFee.DueDate.Value.ToString(DATE_FORMAT) + "\",";
            if (brFee.WebGUID != null) notification = notification + "\"WebGUID\":\"" + brFee.WebGUID + "\",";
            // Unlike the payment methods, fee methods write Notes even when it is null, which
            // yields "Notes":"".
            notification = notification + "\"Notes\":\"" + brFee.Notes + "\",";
            if (brFee.SysRef != null) notification = notification + "\"SysRef\":\"" + brFee.SysRef + "\",";
            // As in the other methods, only the single trailing comma left by the last key is
            // removed before the closing brace.
            notification = notification.TrimEnd(',') + "}";
            string clientName = Utils.GetClientName();

            string adapterEmail = await CommonBusinessLogic.GetUserEmail();
            // The mail uses the same finance sender, subject and recipient as the other methods;
            // only the footer end differs, using the birth ending.
            await Utils.SendMail(CONSTANTS.MAIL_FINANCE_FROM, adapterEmail, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT, 
                "", notification, CONSTANTS.MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START + clientName.ToUpper() + 
                CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_NOTIFY_FOOTER_END, true, "");
        }
        /// <summary>
        /// Like the other Log methods, it only sets a local verb from the action; Create and any
        /// unlisted value leave "Created".
        /// </summary>
        public async Task BirthRegistrationPaymentLog(BirthRegistrationPayment brPayment, CrudAction crudAction)
        {
            string actionName = "Created";
            if (crudAction == CrudAction.Create) actionName = "Created";
            if (crudAction == CrudAction.Edit) actionName = "Updated";
            if (crudAction == CrudAction.Delete) actionName = "Deleted";
        }
        /// <summary>Sub-Module: Birth Registration Fee and Payment</summary>
        public async Task BirthRegistrationPayment(BirthRegistrationPayment brPayment, CrudAction crudAction, string ipAddress = "::1", bool sendNotification = false)
        {
            // Builds the same key layout as the affidavit payment, except that the parent link is
            // BirthRegistrationFeeFK, pointing at a birth fee.
            if (!sendNotification) return;
            string moduleName = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH;
            string actionName = "Created";
            string messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_CREATED_NOTIFY;
            if (crudAction == CrudAction.Create)
            {
                actionName = "Created";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_CREATED_NOTIFY;
            }
            if (crudAction == CrudAction.Edit)
            {
                actionName = "Updated";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_UPDATED_NOTIFY;
            }
            if (crudAction == CrudAction.Delete)
            {
                actionName = "Deleted";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_DELETED_NOTIFY;
            }
            string notification = "{";
            notification = notification + "\"EntryID\":" + brPayment.EntryID + ",";
            if (crudAction == CrudAction.Create) notification = notification + "\"CreatedBy\":" + brPayment.CreatedBy.ToString() + ",";
            if (crudAction == CrudAction.Edit) notification = notification + "\"UpdatedBy\":" + brPayment.UpdatedBy.ToString() + ",";
            if (crudAction == CrudAction.Delete) notification = notification + "\"UpdatedBy\":" + brPayment.UpdatedBy.ToString() + ",";
            // The foreign key and BankAccountFK are written bare, so the receiver reads them as
            // numbers, not strings.
            notification = notification + "\"BirthRegistrationFeeFK\":" + brPayment.BirthRegistrationFeeFK.ToString() + ",";
            notification = notification + "\"Amount\":" + brPayment.Amount.ToString(CURRENCY_FORMAT) + ",";
            notification = notification + "\"TransDate\":\"" + brPayment.TransDate.ToString(DATE_FORMAT) + "\",";
            if (brPayment.ValueDate.HasValue) notification = notification + "\"ValueDate\":\"" + brPayment.ValueDate.Value.ToString(DATE_FORMAT) + "\",";
            notification = notification + "\"BankAccountFK\":" + brPayment.BankAccountFK.ToString() + ",";
            // A missing payer leaves the PaidBy key out entirely.
            if (brPayment.PaidBy.HasValue) notification = notification + "\"PaidBy\":" + brPayment.PaidBy.ToString() + ",";
            notification = notification + "\"PaymentRef\":\"" + brPayment.PaymentRef + "\",";
            if (brPayment.ReceiptRef != null) notification = notification + "\"ReceiptRef\":\"" + brPayment.ReceiptRef + "\",";
            if (brPayment.Notes != null) notification = notification + "\"Notes\":\"" + brPayment.Notes + "\",";
            if (brPayment.SysRef != null) notification = notification + "\"SysRef\":\"" + brPayment.SysRef + "\",";
            // Example: an Edit with UpdatedBy 4 adds "UpdatedBy":4, and whichever key comes last
            // has its comma trimmed here.
            notification = notification.TrimEnd(',') + "}";
            string clientName = Utils.GetClientName();

            string adapterEmail = await CommonBusinessLogic.GetUserEmail();

            // The footer ends with the birth ending, the same one the birth fee booking uses, so
            // birth fees and birth payments share a footer.
            await Utils.SendMail(CONSTANTS.MAIL_FINANCE_FROM, adapterEmail, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT,
                "", notification, CONSTANTS.MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START + clientName.ToUpper() +
                CONSTANTS.MSG_SYSTEM_MODULE_BIRTH_NOTIFY_FOOTER_END, true, "");
        }
        /// <summary>
        /// Same verb mapping as the birth Log methods, for death registration fees; no mail is
        /// sent.
        /// </summary>
        public async Task DeathRegistrationBookingLog(DeathRegistrationFee drFee, CrudAction crudAction)
        {
            string actionName = "Created";
            if (crudAction == CrudAction.Create) actionName = "Created";
            if (crudAction == CrudAction.Edit) actionName = "Updated";
            if (crudAction == CrudAction.Delete) actionName = "Deleted";
        }
        /// <summary>Sub-Module: death Registration Fee and Payment</summary>
        public async Task DeathRegistrationBooking(DeathRegistrationFee drFee, CrudAction crudAction, string ipAddress = "::1", bool sendNotification = false)
        {
            // Same opt-in gate; the death module constants replace the birth ones for defaults and
            // action branches.
            if (!sendNotification) return;
            string moduleName = CONSTANTS.MSG_SYSTEM_MODULE_DEATH;
            string actionName = "Created";
            string messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_CREATED_NOTIFY;
            if (crudAction == CrudAction.Create)
            {
                actionName = "Created";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_CREATED_NOTIFY;
            }
            if (crudAction == CrudAction.Edit)
            {
                actionName = "Updated";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_UPDATED_NOTIFY;
            }
            if (crudAction == CrudAction.Delete)
            {
                actionName = "Deleted";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_DELETED_NOTIFY;
            }
            string notification = "{";
            // EntryID is concatenated without an explicit ToString; string concatenation converts
            // it implicitly.
            notification = notification + "\"EntryID\":" + drFee.EntryID + ",";
            if (crudAction == CrudAction.Create) notification = notification + "\"CreatedBy\":" + drFee.CreatedBy.ToString() + ",";
            if (crudAction == CrudAction.Edit) notification = notification + "\"UpdatedBy\":" + drFee.UpdatedBy.ToString() + ",";
            if (crudAction == CrudAction.Delete) notification = notification + "\"UpdatedBy\":" + drFee.UpdatedBy.ToString() + ",";
            // The fee's parent link is DeathsFK, mirroring BirthsFK in the birth fee booking.
            notification = notification + "\"DeathsFK\":" + drFee.DeathsFK.ToString() + ",";
            notification = notification + "\"Amount\":" + drFee.Amount.ToString(CURRENCY_FORMAT) + ",";
            if (drFee.DueDate.HasValue) notification = notification + "\"DueDate\":\"" + drFee.DueDate.Value.ToString(DATE_FORMAT) + "\",";
            if (drFee.WebGUID != null) notification = notification + "\"WebGUID\":\"" + drFee.WebGUID + "\",";
            // Notes is always present in the fee text, empty when null, while SysRef below is left
            // out when null.
            notification = notification + "\"Notes\":\"" + drFee.Notes + "\",";
            if (drFee.SysRef != null) notification = notification + "\"SysRef\":\"" + drFee.SysRef + "\",";
            notification = notification.TrimEnd(',') + "}";
            string clientName = Utils.GetClientName();

            string adapterEmail = await CommonBusinessLogic.GetUserEmail();

            // Footer uses the death ending; the rest of the mail arguments match every other
            // method here.
            await Utils.SendMail(CONSTANTS.MAIL_FINANCE_FROM, adapterEmail, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT,
                "", notification, CONSTANTS.MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START + clientName.ToUpper() +
                CONSTANTS.MSG_SYSTEM_MODULE_DEATH_NOTIFY_FOOTER_END, true, "");
        }
        /// <summary>
        /// Verb mapping for death payments only; it takes no ipAddress or notification flag.
        /// </summary>
        public async Task DeathRegistrationPaymentLog(DeathRegistrationPayment drPayment, CrudAction crudAction)
        {
            string actionName = "Created";
            if (crudAction == CrudAction.Create) actionName = "Created";
            if (crudAction == CrudAction.Edit) actionName = "Updated";
            if (crudAction == CrudAction.Delete) actionName = "Deleted";
        }
        /// <summary>Sub-Module: death Registration Fee and Payment</summary>
        public async Task DeathRegistrationPayment(DeathRegistrationPayment drPayment, CrudAction crudAction, string ipAddress = "::1", bool sendNotification = false)
        {
            // Same opt-in gate and death constants as the death fee booking.
            if (!sendNotification) return;
            string moduleName = CONSTANTS.MSG_SYSTEM_MODULE_DEATH;
            string actionName = "Created";
            string messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_CREATED_NOTIFY;
            if (crudAction == CrudAction.Create)
            {
                actionName = "Created";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_CREATED_NOTIFY;
            }
            if (crudAction == CrudAction.Edit)
            {
                actionName = "Updated";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_UPDATED_NOTIFY;
            }
            if (crudAction == CrudAction.Delete)
            {
                actionName = "Deleted";
                messageJson = CONSTANTS.MSG_SYSTEM_MODULE_DEATH_DELETED_NOTIFY;
            }
            string notification = "{";
            notification = notification + "\"EntryID\":" + drPayment.EntryID + ",";
            if (crudAction == CrudAction.Create) notification = notification + "\"CreatedBy\":" + drPayment.CreatedBy.ToString() + ",";
            if (crudAction == CrudAction.Edit) notification = notification + "\"UpdatedBy\":" + drPayment.UpdatedBy.ToString() + ",";
            if (crudAction == CrudAction.Delete) notification = notification + "\"UpdatedBy\":" + drPayment.UpdatedBy.ToString() + ",";
            // DeathRegistrationFeeFK links this payment to its death fee, just as
            // BirthRegistrationFeeFK does for birth payments.
            notification = notification + "\"DeathRegistrationFeeFK\":" + drPayment.DeathRegistrationFeeFK.ToString() + ",";
            notification = notification + "\"Amount\":" + drPayment.Amount.ToString(CURRENCY_FORMAT) + ",";
            notification = notification + "\"TransDate\":\"" + drPayment.TransDate.ToString(DATE_FORMAT) + "\",";
            if (drPayment.ValueDate.HasValue) notification = notification + "\"ValueDate\":\"" + drPayment.ValueDate.Value.ToString(DATE_FORMAT) + "\",";
            notification = notification + "\"BankAccountFK\":" + drPayment.BankAccountFK.ToString() + ",";
            if (drPayment.PaidBy.HasValue) notification = notification + "\"PaidBy\":" + drPayment.PaidBy.ToString() + ",";
            notification = notification + "\"PaymentRef\":\"" + drPayment.PaymentRef + "\",";
            if (drPayment.ReceiptRef != null) notification = notification + "\"ReceiptRef\":\"" + drPayment.ReceiptRef + "\",";
            if (drPayment.Notes != null) notification = notification + "\"Notes\":\"" + drPayment.Notes + "\",";
            if (drPayment.SysRef != null) notification = notification + "\"SysRef\":\"" + drPayment.SysRef + "\",";
            // Trims the one trailing comma and closes the object, as in every other method.
            notification = notification.TrimEnd(',') + "}";
            string clientName = Utils.GetClientName();

            string adapterEmail = await CommonBusinessLogic.GetUserEmail();
            // Sent with the death footer ending, so death fees and death payments share a footer.
            await Utils.SendMail(CONSTANTS.MAIL_FINANCE_FROM, adapterEmail, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT,
                "", notification, CONSTANTS.MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START + clientName.ToUpper() +
                CONSTANTS.MSG_SYSTEM_MODULE_DEATH_NOTIFY_FOOTER_END, true, "");
        }
    }
}
