/*
 * Sends optional email and SMS notifications after a create, edit or delete of six kinds of
 * record, with one static method per record type on the partial BusinessLogic class. Each method
 * first asks Utils.GetEmailSmsAddress for the addresses configured for the record's table name and
 * entry id. In most methods a non-empty email address leads to an HTML body of labelled fields,
 * each ended by "<br />", mailed from that configured address to the address returned by
 * CommonBusinessLogic.GetUserEmail. A non-empty SMS address gets a fixed alert naming the client.
 * In every method the email step runs before the SMS step, and no state is shared between calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The BusinessLogic class provides common methods related to
    /// the extension CRUD methods performed by the various modules of the system
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// CRUD ACTIONS OF Cac Capital Change Discount TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="ccd"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task CrudCacCapitalChangeDiscount(
            CacCapitalChangeDiscount ccd,
            Utils.CrudAction action
            )
        {
            /* START CONFIG */
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are passed in. The tuple returned by
            // GetEmailSmsAddress then replaces both, and an empty result turns that channel off
            // for this call.
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ccd._TableName, ccd.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            if (emailAddress != "")
            {
                // The body starts with the resource header text. One "label + value + <br />" line
                // is appended per field, so the order of these lines is the order the recipient
                // reads.
                string emailBody = DataResource.RecordDetailsNotification;
                emailBody += DataResource.EntryId + ccd.EntryID.ToString() + "<br />";
                // Only the line matching the action is added. For any action other than Create,
                // Edit or Delete, the body gets no user line at all.
                if (action == Utils.CrudAction.Create)
                    emailBody += DataResource.CreatedBy + ccd.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody += DataResource.UpdatedBy + ccd.UpdatedBy.ToString() + "<br />";
                // The delete line prints UpdatedBy under the DeletedBy label, so whatever user
                // value the record holds in UpdatedBy at delete time is what the mail shows.
                if (action == Utils.CrudAction.Delete)
                    emailBody += DataResource.DeletedBy + ccd.UpdatedBy.ToString() + "<br />";
                emailBody += DataResource.CacCapitalChangeFK + ccd.CacCapitalChangeFK.ToString() + "<br />";
                // ValuationDate is formatted with the pattern held in
                // DataResource.SimpleDateFormat, so changing that resource changes the date text
                // in this mail and in the lien discount mail.
                emailBody += DataResource.ValuationDate + ccd.ValuationDate.ToString(DataResource.SimpleDateFormat) + "<br />";
                emailBody += DataResource.DiscountPerShare + ccd.DiscountPerShare.ToString() + "<br />";
                // Notes and SysRef are optional. A null value drops the whole line, but an empty
                // string still adds the label with nothing after it.
                if (ccd.Notes != null)
                    emailBody += DataResource.Comment + ccd.Notes + "<br />";
                if (ccd.SysRef != null)
                    emailBody += DataResource.SysRef + ccd.SysRef + "<br />";
                // The configured address is the sender. The recipient is whatever
                // CommonBusinessLogic.GetUserEmail returns, awaited here just before the send.
                string emailAddressFrom = emailAddress;
                string emailAddressTo = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the app name, the client name in upper case and fixed resource
                // words with single spaces; for a client name "north", the second word becomes
                // "NORTH".
                await Utils.SendMail(
                    emailAddressFrom,
                    emailAddressTo,
                    "",
                    "",
                    emailBody,
                    DataResource.EmailAppName + " " + clientName.ToUpper() + " " + DataResource.CacCapitalChange + " " + DataResource.DiscountFor + " " + DataResource.CompanyLiquidation,
                    true,
                    ""
                    );
                // These locals are cleared after the send. The method keeps nothing else, so no
                // value carries over to the next call.
                emailAddressFrom = null;
                emailAddressTo = null;
                emailBody = null;
            }
            // This check comes after the email step, so if building or sending the mail throws, no
            // SMS goes out for this record.
            if (smsAddress != "")
            {
                // The SMS text uses the client name as returned, not upper-cased, and carries no
                // record details or action. The country code always comes from
                // DataResource.DefaultCountryCode.
                await Utils.SendSMS(
                    smsAddress,
                    DataResource.SMSAppName + " " + clientName +
                    " " + DataResource.SmsNewRecordsAlert,
                    "",
                    DataResource.DefaultCountryCode
                    );
            }
        }

        /// <summary>
        /// CRUD ACTIONS OF Cac Company Lien Discount TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="cld"></param>
        /// <param name="action"></param>
        /// <param name="userId"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public static async Task CrudCacCompanyLienDiscount(
            CacCompanyLienDiscount cld,
            Utils.CrudAction action,
            string userId,
            bool notify
            )
        {
            /* START CONFIG */
            string clientName = Utils.GetClientName();
            // The same lookup as in the capital change discount method, keyed here by the lien
            // discount's table name and entry id.
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(cld._TableName, cld.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            if (emailAddress != "")
            {
                string emailBody = DataResource.RecordDetailsNotification;
                emailBody += DataResource.EntryId + cld.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create)
                    emailBody += DataResource.CreatedBy + cld.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody += DataResource.UpdatedBy + cld.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody += DataResource.DeletedBy + cld.UpdatedBy.ToString() + "<br />";
                // The lien foreign key and the Discount value replace the capital change key and
                // DiscountPerShare used in the mail above. The header, user line and optional
                // Notes and SysRef lines follow the same rules.
                emailBody += DataResource.CacCompanyLienFK + cld.CacCompanyLienFK.ToString() + "<br />";
                emailBody += DataResource.ValuationDate + cld.ValuationDate.ToString(DataResource.SimpleDateFormat) + "<br />";
                emailBody += DataResource.Discount + cld.Discount.ToString() + "<br />";
                if (cld.Notes != null)
                    emailBody += DataResource.Comment + cld.Notes + "<br />";
                if (cld.SysRef != null)
                    emailBody += DataResource.SysRef + cld.SysRef + "<br />";
                string emailAddressFrom = emailAddress;
                string emailAddressTo = await CommonBusinessLogic.GetUserEmail();
                // The subject keeps the CacCapitalChange and DiscountFor words from the mail above
                // but ends with the Discount resource word instead of CompanyLiquidation.
                await Utils.SendMail(
                    emailAddressFrom,
                    emailAddressTo,
                    "",
                    "",
                    emailBody,
                    DataResource.EmailAppName + " " + clientName.ToUpper() + " " + DataResource.CacCapitalChange + " " + DataResource.DiscountFor + " " + DataResource.Discount,
                    true,
                    ""
                    );
                emailAddressFrom = null;
                emailAddressTo = null;
                emailBody = null;
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(
                    smsAddress,
                    DataResource.SMSAppName + " " + clientName +
                    " " + DataResource.SmsNewRecordsAlert,
                    "",
                    DataResource.DefaultCountryCode
                    );
            }
        }
        /// <summary>
        /// CRUD ACTIONS OF ChatUserAttachment TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="cua"></param>
        /// <param name="action"></param>
        /// <param name="userId"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public static async Task CrudChatUserAttachment(
            ChatUserAttachment cua,
            Utils.CrudAction action,
            string userId,
            bool notify
            )
        {
            /* START CONFIG */
            string clientName = Utils.GetClientName();
            // Same address lookup, keyed by the chat attachment's table name and entry id.
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(cua._TableName, cua.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            if (emailAddress != "")
            {
                // This email branch builds no mail itself. When ChatUserFK is above zero, it
                // awaits NotifyAfterPost with ChatUserChatUserFK, the action, userId and notify. A
                // ChatUserFK of zero or below skips the email work, while the SMS step below still
                // runs.
                if (cua.ChatUserFK > 0)
                    await NotifyAfterPost(cua.ChatUserChatUserFK, action, userId, notify);
            }
            if (smsAddress != "")
            {
                // Reached even when the email branch did nothing, since each channel depends only
                // on its own looked-up address.
                await Utils.SendSMS(
                    smsAddress,
                    DataResource.SMSAppName + " " + clientName +
                    " " + DataResource.SmsNewRecordsAlert,
                    "",
                    DataResource.DefaultCountryCode
                    );
            }
        }

        /// <summary>
        /// CRUD ACTIONS OF ChatUserAttachmentType TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="cuat"></param>
        /// <param name="action"></param>
        /// <param name="userId"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public static async Task CrudChatUserAttachmentType(
            ChatUserAttachmentType cuat,
            Utils.CrudAction action,
            string userId,
            bool notify
            )
        {
            /* START CONFIG */
            string clientName = Utils.GetClientName();
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(cuat._TableName, cuat.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            if (emailAddress != "")
            {
                // The body follows the same header, entry id and action-dependent user line as the
                // discount mails.
                string emailBody = DataResource.RecordDetailsNotification;
                emailBody += DataResource.EntryId + cuat.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create)
                    emailBody += DataResource.CreatedBy + cuat.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit)
                    emailBody += DataResource.UpdatedBy + cuat.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete)
                    emailBody += DataResource.DeletedBy + cuat.UpdatedBy.ToString() + "<br />";
                emailBody += DataResource.AttachmentType + cuat.ChatUserAttachmentTypeName + "<br />";
                // IsRequired goes through bool.ToString, so the mail shows "True" or "False"
                // rather than a resource word.
                emailBody += DataResource.IsRequired + cuat.IsRequired.ToString() + "<br />";
                string emailAddressFrom = emailAddress;
                string emailAddressTo = await CommonBusinessLogic.GetUserEmail();
                // The subject is five words joined by spaces: the app name, the upper-cased client
                // name, and the chat module, files attachment and attachment type resource words.
                await Utils.SendMail(
                    emailAddressFrom,
                    emailAddressTo,
                    "",
                    "",
                    emailBody,
                    DataResource.EmailAppName + " " + clientName.ToUpper() + " " + DataResource.ChatModule + " " + DataResource.FilesAttachment +
                    " " + DataResource.FileAttachmentType,
                    true,
                    ""
                    );
                emailAddressFrom = null;
                emailAddressTo = null;
                emailBody = null;
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(
                    smsAddress,
                    DataResource.SMSAppName + " " + clientName +
                    " " + DataResource.SmsNewRecordsAlert,
                    "",
                    DataResource.DefaultCountryCode
                    );
            }
        }
        /// <summary>
        /// CRUD ACTIONS OF PickupProduct TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="action"></param>
        /// <param name="userId"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public static async Task CrudPickupProduct(
            PickupProduct pp,
            Utils.CrudAction action,
            string userId,
            bool notify
            )
        {
            /* START CONFIG */
            string logoPath = "";
            // logoPath stays empty here and is passed as the last SendMail argument.
            string clientName = Utils.GetClientName();
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(pp._TableName, pp.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            try
            {
                // Only the sends sit inside the try. The GetEmailSmsAddress lookup above runs
                // before it, so its failures reach the caller directly.
                if (emailAddress != "")
                {
                    // The subject suffix depends on the action. For Create, Edit and Delete it is
                    // the matching notification text. For any other action it stays empty, and the
                    // subject then ends in a trailing space.
                    string emailSubject = "";
                    if (action == Utils.CrudAction.Create)
                        emailSubject = DataResource.NewRecordNotification;
                    else if (action == Utils.CrudAction.Edit)
                        emailSubject = DataResource.UpdateNotification;
                    else if (action == Utils.CrudAction.Delete)
                        emailSubject = DataResource.DeleteNotification;
                    // This body has only the header, the entry id and the user line. No product
                    // fields are listed, so edits to product data are not visible in the mail.
                    string emailBody = DataResource.RecordDetailsNotification;
                    emailBody += DataResource.EntryId + pp.EntryID.ToString() + "<br />";
                    if (action == Utils.CrudAction.Create)
                        emailBody += DataResource.CreatedBy + pp.CreatedBy.ToString() + "<br />";
                    if (action == Utils.CrudAction.Edit)
                        emailBody += DataResource.UpdatedBy + pp.UpdatedBy.ToString() + "<br />";
                    if (action == Utils.CrudAction.Delete)
                        emailBody += DataResource.DeletedBy + pp.UpdatedBy.ToString() + "<br />";
                    string emailAddressFrom = emailAddress;
                    // The recipient is resolved only inside the email branch, so when no email
                    // address is configured, GetUserEmail is never called.
                    string emailAddressTo = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(
                        emailAddressFrom,
                        emailAddressTo,
                        "",
                        "",
                        emailBody,
                        DataResource.EmailAppName + " " + clientName.ToUpper() + " " + DataResource.Category + " " + DataResource.Product + " " + emailSubject,
                        true,
                        logoPath
                        );
                    emailAddressFrom = null;
                    emailAddressTo = null;
                    emailBody = null;
                }
                if (smsAddress != "")
                {
                    // Reached after a successful email send, or directly when the email address is
                    // empty.
                    await Utils.SendSMS(
                        smsAddress,
                        DataResource.SMSAppName + " " + clientName +
                        " " + DataResource.SmsNewRecordsAlert,
                        "",
                        DataResource.DefaultCountryCode
                        );
                }
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace, so a
                // failure from GetUserEmail, SendMail or SendSMS reaches the caller as thrown.
                throw;
            }
        }

        /// <summary>
        /// CRUD ACTIONS OF PickupProductAttachment TABLE
        /// - NOTIFICATIONS VIA SMS/EMAIL
        /// </summary>
        /// <param name="ppattach"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task CrudPickupProductAttachment(
            PickupProductAttachment ppattach,
            Utils.CrudAction action
            )
        {
            /* START CONFIG */
            string logoPath = "";
            string clientName = Utils.GetClientName();
            string smsAddress = "";
            string emailAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ppattach._TableName, ppattach.EntryID, emailAddress, smsAddress);
            /* END CONFIG */
            try
            {
                if (emailAddress != "")
                {
                    // The subject suffix follows the same action mapping as the product method,
                    // and stays empty for any other action.
                    string emailSubject = "";
                    if (action == Utils.CrudAction.Create)
                        emailSubject = DataResource.NewRecordNotification;
                    else if (action == Utils.CrudAction.Edit)
                        emailSubject = DataResource.UpdateNotification;
                    else if (action == Utils.CrudAction.Delete)
                        emailSubject = DataResource.DeleteNotification;
                    string emailBody = DataResource.RecordDetailsNotification;
                    emailBody += DataResource.EntryId + ppattach.EntryID.ToString() + "<br />";
                    if (action == Utils.CrudAction.Create)
                        emailBody += DataResource.CreatedBy + ppattach.CreatedBy.ToString() + "<br />";
                    if (action == Utils.CrudAction.Edit)
                        emailBody += DataResource.UpdatedBy + ppattach.UpdatedBy.ToString() + "<br />";
                    if (action == Utils.CrudAction.Delete)
                        emailBody += DataResource.DeletedBy + ppattach.UpdatedBy.ToString() + "<br />";
                    string emailAddressFrom = emailAddress;
                    string emailAddressTo = await CommonBusinessLogic.GetUserEmail();
                    // The subject inserts the FileAttachment word between Product and the action
                    // text, which sets these mails apart from the product mails.
                    await Utils.SendMail(
                        emailAddressFrom,
                        emailAddressTo,
                        "",
                        "",
                        emailBody,
                        DataResource.EmailAppName + " " + clientName.ToUpper() + " " + DataResource.Category + " " + DataResource.Product + " " + DataResource.FileAttachment + " " + emailSubject,
                        true,
                        logoPath
                        );
                    emailAddressFrom = null;
                    emailAddressTo = null;
                    emailBody = null;
                }
                // The SMS is identical to the product method's, so a recipient cannot tell a
                // product alert from an attachment alert by its text.
                if (smsAddress != "")
                {
                    await Utils.SendSMS(
                        smsAddress,
                        DataResource.SMSAppName + " " + clientName +
                        " " + DataResource.SmsNewRecordsAlert,
                        "",
                        DataResource.DefaultCountryCode
                        );
                }
            }
            catch
            {
                // Rethrows the caught exception unchanged, as in the product method.
                throw;
            }
        }
    }
}
