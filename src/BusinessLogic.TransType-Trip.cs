/*
 * Provides save hooks for four row types (TransType, TransTypeCredit, TransTypeDebit and Trip) as
 * overloads of the same two methods on the partial BusinessLogic class, so the row's compile-time
 * type selects the handler. BeforeSaveAsync branches on the CRUD action, but its branches hold no
 * statements, so the row passes through unchanged. AfterSaveNotificationAsync looks up an email
 * address and an SMS number for the row's table and EntryID. It then mails an HTML summary to the
 * current user and sends a short text message, skipping either channel when its looked-up value is
 * an empty string.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region BEFORE

        /// <summary>
        /// Create, Edit and Delete are tested in separate if statements rather than else-if, so
        /// each enum value reaches only its own block.
        /// </summary>
        public async Task BeforeSaveAsync(TransType Row, Utils.CrudAction mAction)
        {
            if (mAction == Utils.CrudAction.Create)
            {
            }

            if (mAction == Utils.CrudAction.Edit)
            {
            }

            if (mAction == Utils.CrudAction.Delete)
            {
            }
        }

        #endregion
        #region NOTIFY

        /// <summary>
        /// Email is sent before SMS, and both are awaited in sequence, so an exception from
        /// GetEmailSmsAddress or SendMail ends the method before any SMS is attempted.
        /// </summary>
        public async Task AfterSaveNotificationAsync(TransType Row, Utils.CrudAction mAction)
        {
            string mClientName = Utils.GetClientName();
            // Both start as empty strings and are passed into the lookup, which returns the pair
            // that replaces them; an empty result switches that channel off.
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, SMSNumber);
            // Email is only attempted when the lookup yields a non-empty address, independent of
            // whether an SMS number exists.
            if (EmailAddress != "")
            {
                // The body is built as HTML, with labels in italics and one field per line
                // separated by br tags.
                string mBody = "A new TransType was <b>SAVED</b><br /><br />";
                mBody += "<i>EntryID: </i>" + Row.EntryID.ToString() + "<br />";
                // Exactly one of these three lines applies for a given action: a create reports
                // the creator, while an edit or delete reports UpdatedBy.
                if (mAction == Utils.CrudAction.Create) mBody += "<i>CreatedBy: </i>" + Row.CreatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Edit) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Delete) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                mBody += "<i>TransTypeName: </i>" + Row.TransTypeName + "<br />";


                // The looked-up address becomes the sender, and the recipient is the signed-in
                // user's email, so the notice goes to the person who saved.
                string MailFrom = EmailAddress;
                string MailTo = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the upper-cased client name; for a client name of "north" it
                // reads "ERP NORTH - New TransType".
                await Utils.SendMail(MailFrom, MailTo, "", "", mBody, "ERP " + mClientName.ToUpper() + " - New TransType", true);
                MailFrom = null;
                MailTo = null;
                mBody = null;
            }

            // The SMS check runs even when no email was sent, so a row can produce a text, a mail,
            // both or neither.
            if (SMSNumber != "")
            {
                // Unlike the mail, the text carries only the entity kind and the client name as
                // returned, without upper-casing, and no row fields.
                await Utils.SendSMS(SMSNumber, "A new TransType was saved in " + mClientName + ".", "", "YOUR_SMS_SUBSCRIPTION_ID", "", "");
            }
        }

        #endregion




        #region BEFORE

        /// <summary>
        /// Same empty per-action branches as the TransType hook, applied to credit rows.
        /// </summary>
        public async Task BeforeSaveAsync(TransTypeCredit Row, Utils.CrudAction mAction)
        {
            if (mAction == Utils.CrudAction.Create)
            {
            }

            if (mAction == Utils.CrudAction.Edit)
            {
            }

            if (mAction == Utils.CrudAction.Delete)
            {
            }
        }

        #endregion
        #region NOTIFY

        /// <summary>
        /// Follows the TransType notifier but reports the credit row's two foreign keys and its
        /// optional SysRef.
        /// </summary>
        public async Task AfterSaveNotificationAsync(TransTypeCredit Row, Utils.CrudAction mAction)
        {
            string mClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                string mBody = "A new TransTypeCredit was <b>SAVED</b><br /><br />";
                mBody += "<i>EntryID: </i>" + Row.EntryID.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Create) mBody += "<i>CreatedBy: </i>" + Row.CreatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Edit) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Delete) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                // The foreign keys appear as raw key values, not as resolved names of the linked
                // records.
                mBody += "<i>TransTypeFK: </i>" + Row.TransTypeFK.ToString() + "<br />";
                mBody += "<i>AccountChartFK: </i>" + Row.AccountChartFK.ToString() + "<br />";
                // SysRef is written only when not null, so the mail omits the label entirely
                // rather than showing an empty value.
                if (Row.SysRef != null) mBody += "<i>SysRef: </i>" + Row.SysRef + "<br />";


                string MailFrom = EmailAddress;
                string MailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailTo, "", "", mBody, "ERP " + mClientName.ToUpper() + " - New TransTypeCredit", true);
                MailFrom = null;
                MailTo = null;
                mBody = null;
            }

            if (SMSNumber != "")
            {
                await Utils.SendSMS(SMSNumber, "A new TransTypeCredit was saved in " + mClientName + ".", "", "YOUR_SMS_SUBSCRIPTION_ID", "", "");
            }
        }

        #endregion




        #region BEFORE

        /// <summary>
        /// Same empty per-action branches, applied to debit rows.
        /// </summary>
        public async Task BeforeSaveAsync(TransTypeDebit Row, Utils.CrudAction mAction)
        {
            if (mAction == Utils.CrudAction.Create)
            {
            }

            if (mAction == Utils.CrudAction.Edit)
            {
            }

            if (mAction == Utils.CrudAction.Delete)
            {
            }
        }

        #endregion
        #region NOTIFY

        /// <summary>
        /// Mirrors the TransTypeCredit notifier line for line, changing only the entity name in
        /// body, subject and SMS text.
        /// </summary>
        public async Task AfterSaveNotificationAsync(TransTypeDebit Row, Utils.CrudAction mAction)
        {
            string mClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                string mBody = "A new TransTypeDebit was <b>SAVED</b><br /><br />";
                mBody += "<i>EntryID: </i>" + Row.EntryID.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Create) mBody += "<i>CreatedBy: </i>" + Row.CreatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Edit) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Delete) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                mBody += "<i>TransTypeFK: </i>" + Row.TransTypeFK.ToString() + "<br />";
                mBody += "<i>AccountChartFK: </i>" + Row.AccountChartFK.ToString() + "<br />";
                if (Row.SysRef != null) mBody += "<i>SysRef: </i>" + Row.SysRef + "<br />";


                string MailFrom = EmailAddress;
                string MailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailTo, "", "", mBody, "ERP " + mClientName.ToUpper() + " - New TransTypeDebit", true);
                MailFrom = null;
                MailTo = null;
                mBody = null;
            }

            if (SMSNumber != "")
            {
                await Utils.SendSMS(SMSNumber, "A new TransTypeDebit was saved in " + mClientName + ".", "", "YOUR_SMS_SUBSCRIPTION_ID", "", "");
            }
        }

        #endregion




        #region BEFORE

        /// <summary>
        /// Same empty per-action branches, applied to Trip rows.
        /// </summary>
        public async Task BeforeSaveAsync(Trip Row, Utils.CrudAction mAction)
        {
            if (mAction == Utils.CrudAction.Create)
            {
            }

            if (mAction == Utils.CrudAction.Edit)
            {
            }

            if (mAction == Utils.CrudAction.Delete)
            {
            }
        }

        #endregion
        #region NOTIFY

        /// <summary>
        /// Same lookup, mail and SMS sequence as the other notifiers, keyed by the Trip row's table
        /// name and EntryID.
        /// </summary>
        public async Task AfterSaveNotificationAsync(Trip Row, Utils.CrudAction mAction)
        {
            string mClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSNumber = "";
            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                // The Trip mail carries no entity-specific fields, only the EntryID and the
                // creator or updater line.
                string mBody = "A new Trip was <b>SAVED</b><br /><br />";
                mBody += "<i>EntryID: </i>" + Row.EntryID.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Create) mBody += "<i>CreatedBy: </i>" + Row.CreatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Edit) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";
                if (mAction == Utils.CrudAction.Delete) mBody += "<i>UpdatedBy: </i>" + Row.UpdatedBy.ToString() + "<br />";


                string MailFrom = EmailAddress;
                string MailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailTo, "", "", mBody, "ERP " + mClientName.ToUpper() + " - New Trip", true);
                MailFrom = null;
                MailTo = null;
                mBody = null;
            }

            if (SMSNumber != "")
            {
                // As in the other notifiers, this call passes three empty strings and a fixed
                // subscription identifier alongside the number and message.
                await Utils.SendSMS(SMSNumber, "A new Trip was saved in " + mClientName + ".", "", "YOUR_SMS_SUBSCRIPTION_ID", "", "");
            }
        }

        #endregion


    }
}
