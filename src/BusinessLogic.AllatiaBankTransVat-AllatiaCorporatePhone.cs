/*
 * Sends change notifications for five record types: bank-transaction VAT and withholding entries,
 * and corporate address, email and phone entries. Each "Mod" handler looks up an email recipient
 * and an SMS target using the record's table name and entry ID. When the email value is non-empty,
 * it builds an HTML summary of the record and mails it along with the current user's address.
 * Separately, when the SMS value is non-empty, it sends a short text. Every step is awaited in
 * turn, so the mail is sent before the SMS. The "App" handlers branch on the action, but every
 * branch is empty.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Security.Authentication;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "ACCOUNTING"       

        #region "AllatiaBankTransVat"
        /// <summary>
        /// Handles a change to a VAT entry on a bank transaction: it looks up recipients, emails an
        /// HTML summary of the record, then sends an SMS, with each send guarded by its own
        /// non-empty check.
        /// </summary>
        public async Task AllatiaBankTransVatModDataChanged(AllatiaBankTransVat data, Utils.CrudAction crudAction)
        {
            // The client name is read once and reused in both the mail subject and the SMS text.
            string ClientName = Utils.GetClientName();
            string msgTo = "";
            // Both values start empty, so if the lookup returns them unchanged, neither the email
            // nor the SMS is sent.
            string sysRef = "";
            (msgTo, sysRef) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, msgTo, sysRef);
            // The email branch depends only on msgTo; the sysRef check below is independent of it.
            if (msgTo != "")
            {

                // Every case goes straight to break, so the action has no effect here; it only
                // matters in the "By" lines below.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        break;

                    case Utils.CrudAction.Edit:
                        break;

                    case Utils.CrudAction.Delete:
                        break;
                }



                // The summary starts with the same fixed bold heading whatever the action or
                // record type.
                string msg = "<b>New Bank Registration</b>";

                msg = msg + "<br/>Action Entry ID: " + data.EntryID.ToString() + "";
                // At most one of these three lines is appended. Create records CreatedBy, while
                // both Edit and Delete record UpdatedBy. Any other action value adds no user line.
                if (crudAction == Utils.CrudAction.Create) msg = msg + "<br/>Created By: " + HttpUtility.HtmlEncode(data.CreatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Edit) msg = msg + "<br/>Updated By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Delete) msg = msg + "<br/>Deleted By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                msg = msg + "<br/>Id: " + data.Id.ToString() + "";
                msg = msg + "<br/>Allatia Bank Trans ID: " + data.AllatiaBankTransId.ToString() + "";
                msg = msg + "<br/>Allatia Bank Trans FK: " + data.AllatiaBankTransFK.ToString() + "";
                // Optional values appear only when present. The "c" format applies the current
                // culture's currency style, so under en-US 1234.5 becomes "$1,234.50", and the
                // result is HTML-encoded before it is appended.
                if (data.VatAmount.HasValue == true) msg = msg + "<br/>Vat Amount: " + HttpUtility.HtmlEncode(data.VatAmount.Value.ToString("c")) + "";
                // The fixed pattern gives a four-digit year, two-digit month and two-digit day
                // separated by hyphens, whatever the culture's default date layout.
                if (data.DateRemitted.HasValue == true) msg = msg + "<br/>Date Remitted: " + data.DateRemitted.Value.ToString("yyyy-MM-dd") + "";
                // A null SysRef is left out entirely, while any non-null value, including an empty
                // one, adds a labelled line after HTML-encoding.
                if (data.SysRef != null) msg = msg + "<br/>SysRef: " + HttpUtility.HtmlEncode(data.SysRef) + "";

                // The looked-up address is passed as the first argument of SendMail, and the
                // current user's email is passed as the second.
                string sendFrom = msgTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Updated " plus the upper-cased client name plus " Registration",
                // so client "acme" gives "Updated ACME Registration".
                await Utils.SendMail(sendFrom, emailFrom, "", "", msg, "Updated " + ClientName.ToUpper() + " Registration", true);
                // The locals are cleared after the send, and nothing later in the method reads
                // them.
                sendFrom = null;
                emailFrom = null;
                msg = null;
            }
            // This runs whether or not the email was sent, so a record with only an SMS target
            // still produces a text.
            if (sysRef != "")
            {
                // The text uses the client name exactly as returned, without the upper-casing
                // applied to the mail subject.
                await Utils.SendSMS(sysRef, "GarvaLia ERP: Sent" + ClientName + " Registration", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Branches on the action, but every case is empty, so the method only reads the client
        /// name and completes.
        /// </summary>
        public async Task AllatiaBankTransVatAppDataChanged(AllatiaBankTransVat data, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();

            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    break;

                case Utils.CrudAction.Edit:
                    break;

                case Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion


        #region "AllatiaBankTransWht"
        /// <summary>
        /// Handles a change to a withholding entry on a bank transaction, following the same
        /// lookup, email and SMS sequence as the VAT handler.
        /// </summary>
        public async Task AllatiaBankTransWhtModDataChanged(AllatiaBankTransWht data, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            string msgTo = "";
            string sysRef = "";
            (msgTo, sysRef) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, msgTo, sysRef);
            if (msgTo != "")
            {

                // As in the VAT handler, the action does not change flow here and only selects the
                // "By" line.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        break;

                    case Utils.CrudAction.Edit:
                        break;

                    case Utils.CrudAction.Delete:
                        break;
                }



                string msg = "<b>New Bank Registration</b>";

                msg = msg + "<br/>Action Entry ID: " + data.EntryID.ToString() + "";
                // Create adds the creator, while Edit and Delete both add UpdatedBy, with each
                // value HTML-encoded.
                if (crudAction == Utils.CrudAction.Create) msg = msg + "<br/>Created By: " + HttpUtility.HtmlEncode(data.CreatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Edit) msg = msg + "<br/>Updated By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Delete) msg = msg + "<br/>Deleted By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                msg = msg + "<br/>Id: " + data.Id.ToString() + "";
                msg = msg + "<br/>Allatia Bank Trans ID: " + data.AllatiaBankTransId.ToString() + "";
                msg = msg + "<br/>Allatia Bank Trans FK: " + data.AllatiaBankTransFK.ToString() + "";
                // The withholding amount is shown only when it has a value, formatted as currency
                // in the current culture.
                if (data.WhtAmount.HasValue == true) msg = msg + "<br/>Wht Amount: " + HttpUtility.HtmlEncode(data.WhtAmount.Value.ToString("c")) + "";
                if (data.DateRemitted.HasValue == true) msg = msg + "<br/>Date Remitted: " + data.DateRemitted.Value.ToString("yyyy-MM-dd") + "";
                if (data.SysRef != null) msg = msg + "<br/>SysRef: " + HttpUtility.HtmlEncode(data.SysRef) + "";

                // The looked-up recipient value is the first argument of SendMail, just as in the
                // other handlers.
                string sendFrom = msgTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendFrom, emailFrom, "", "", msg, "Updated " + ClientName.ToUpper() + " Registration", true);
                sendFrom = null;
                emailFrom = null;
                msg = null;
            }
            // The SMS check runs after the email block and is independent of it.
            if (sysRef != "")
            {
                await Utils.SendSMS(sysRef, "GarvaLia ERP: Sent" + ClientName + " Registration", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Every action case is empty, so this handler has no effect.
        /// </summary>
        public async Task AllatiaBankTransWhtAppDataChanged(AllatiaBankTransWht data, Utils.CrudAction crudAction)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    break;

                case Utils.CrudAction.Edit:
                    break;

                case Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion


        #region "AllatiaCorporateAddress"
        /// <summary>
        /// Handles a change to a corporate address entry, reporting the corporate account ID and
        /// foreign key along with the address text.
        /// </summary>
        public async Task AllatiaCorporateAddressModDataChanged(AllatiaCorporateAddress data, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            string msgTo = "";
            string sysRef = "";
            (msgTo, sysRef) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, msgTo, sysRef);
            if (msgTo != "")
            {

                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        break;

                    case Utils.CrudAction.Edit:
                        break;

                    case Utils.CrudAction.Delete:
                        break;
                }



                string msg = "<b>New Bank Registration</b>";

                msg = msg + "<br/>Action Entry ID: " + data.EntryID.ToString() + "";
                // Exactly one "By" line is added for Create, Edit or Delete, and Delete reports
                // UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) msg = msg + "<br/>Created By: " + HttpUtility.HtmlEncode(data.CreatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Edit) msg = msg + "<br/>Updated By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Delete) msg = msg + "<br/>Deleted By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                msg = msg + "<br/>Id: " + data.Id.ToString() + "";
                // The ID and foreign key are always appended, with no presence check.
                msg = msg + "<br/>Allatia Account Corporate ID: " + data.AllatiaAccountCorporateId.ToString() + "";
                msg = msg + "<br/>Allatia Account Corporate FK: " + data.AllatiaAccountCorporateFK.ToString() + "";
                // The address is free text, so it is HTML-encoded before being inserted into the
                // HTML body, and a null address adds no line.
                if (data.CorporateAddress != null) msg = msg + "<br/>Corporate Address: " + HttpUtility.HtmlEncode(data.CorporateAddress) + "";
                if (data.SysRef != null) msg = msg + "<br/>SysRef: " + HttpUtility.HtmlEncode(data.SysRef) + "";

                string sendFrom = msgTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject and sender arguments are built exactly as in the bank-transaction
                // handlers.
                await Utils.SendMail(sendFrom, emailFrom, "", "", msg, "Updated " + ClientName.ToUpper() + " Registration", true);
                sendFrom = null;
                emailFrom = null;
                msg = null;
            }
            // An SMS goes out whenever sysRef is non-empty, even if no email was sent.
            if (sysRef != "")
            {
                await Utils.SendSMS(sysRef, "GarvaLia ERP: Sent" + ClientName + " Registration", "", "9421", "", "");
            }
        }
        /// <summary>
        /// All branches are empty, so an address change triggers nothing here.
        /// </summary>
        public async Task AllatiaCorporateAddressAppDataChanged(AllatiaCorporateAddress data, Utils.CrudAction crudAction)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    break;

                case Utils.CrudAction.Edit:
                    break;

                case Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion


        #region "AllatiaCorporateEmail"
        /// <summary>
        /// Handles a change to a corporate email entry, using the same notification sequence as the
        /// address handler but including the email value.
        /// </summary>
        public async Task AllatiaCorporateEmailModDataChanged(AllatiaCorporateEmail data, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            string msgTo = "";
            string sysRef = "";
            (msgTo, sysRef) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, msgTo, sysRef);
            // When the lookup leaves msgTo empty, the whole HTML summary is skipped.
            if (msgTo != "")
            {

                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        break;

                    case Utils.CrudAction.Edit:
                        break;

                    case Utils.CrudAction.Delete:
                        break;
                }



                string msg = "<b>New Bank Registration</b>";

                msg = msg + "<br/>Action Entry ID: " + data.EntryID.ToString() + "";
                // These lines encode the user value before adding it, and only the line matching
                // the action is included.
                if (crudAction == Utils.CrudAction.Create) msg = msg + "<br/>Created By: " + HttpUtility.HtmlEncode(data.CreatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Edit) msg = msg + "<br/>Updated By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Delete) msg = msg + "<br/>Deleted By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                msg = msg + "<br/>Id: " + data.Id.ToString() + "";
                msg = msg + "<br/>Allatia Account Corporate ID: " + data.AllatiaAccountCorporateId.ToString() + "";
                msg = msg + "<br/>Allatia Account Corporate FK: " + data.AllatiaAccountCorporateFK.ToString() + "";
                // The stored corporate email is only displayed in the body; it is not used as a
                // recipient of the notification.
                if (data.CorporateEmail != null) msg = msg + "<br/>Corporate Email: " + HttpUtility.HtmlEncode(data.CorporateEmail) + "";
                if (data.SysRef != null) msg = msg + "<br/>SysRef: " + HttpUtility.HtmlEncode(data.SysRef) + "";

                string sendFrom = msgTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent using the looked-up address and the current user's address,
                // with a subject derived from the client name.
                await Utils.SendMail(sendFrom, emailFrom, "", "", msg, "Updated " + ClientName.ToUpper() + " Registration", true);
                sendFrom = null;
                emailFrom = null;
                msg = null;
            }
            // The SMS step runs on its own check after the mail has been awaited.
            if (sysRef != "")
            {
                await Utils.SendSMS(sysRef, "GarvaLia ERP: Sent" + ClientName + " Registration", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Each action case breaks immediately, so this method performs no work.
        /// </summary>
        public async Task AllatiaCorporateEmailAppDataChanged(AllatiaCorporateEmail data, Utils.CrudAction crudAction)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    break;

                case Utils.CrudAction.Edit:
                    break;

                case Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion


        #region "AllatiaCorporatePhone"
        /// <summary>
        /// Handles a change to a corporate phone entry, using the same notification sequence as the
        /// other corporate handlers but including the phone value.
        /// </summary>
        public async Task AllatiaCorporatePhoneModDataChanged(AllatiaCorporatePhone data, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            string msgTo = "";
            string sysRef = "";
            (msgTo, sysRef) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, msgTo, sysRef);
            if (msgTo != "")
            {

                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        break;

                    case Utils.CrudAction.Edit:
                        break;

                    case Utils.CrudAction.Delete:
                        break;
                }



                string msg = "<b>New Bank Registration</b>";

                msg = msg + "<br/>Action Entry ID: " + data.EntryID.ToString() + "";
                // One "By" line at most is added, with Edit and Delete both reporting UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) msg = msg + "<br/>Created By: " + HttpUtility.HtmlEncode(data.CreatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Edit) msg = msg + "<br/>Updated By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                if (crudAction == Utils.CrudAction.Delete) msg = msg + "<br/>Deleted By: " + HttpUtility.HtmlEncode(data.UpdatedBy.ToString()) + "";
                msg = msg + "<br/>Id: " + data.Id.ToString() + "";
                msg = msg + "<br/>Allatia Account Corporate ID: " + data.AllatiaAccountCorporateId.ToString() + "";
                msg = msg + "<br/>Allatia Account Corporate FK: " + data.AllatiaAccountCorporateFK.ToString() + "";
                // The phone value is only written into the email body; the SMS target comes from
                // sysRef, not from this field.
                if (data.CorporatePhone != null) msg = msg + "<br/>Corporate Phone: " + HttpUtility.HtmlEncode(data.CorporatePhone) + "";
                if (data.SysRef != null) msg = msg + "<br/>SysRef: " + HttpUtility.HtmlEncode(data.SysRef) + "";

                string sendFrom = msgTo;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as the other handlers, for example "Updated
                // ACME Registration" for client "acme".
                await Utils.SendMail(sendFrom, emailFrom, "", "", msg, "Updated " + ClientName.ToUpper() + " Registration", true);
                sendFrom = null;
                emailFrom = null;
                msg = null;
            }
            // An SMS is sent whenever the lookup produced a non-empty sysRef.
            if (sysRef != "")
            {
                await Utils.SendSMS(sysRef, "GarvaLia ERP: Sent" + ClientName + " Registration", "", "9421", "", "");
            }
        }
        /// <summary>
        /// All action cases are empty, so this handler returns without any effect.
        /// </summary>
        public async Task AllatiaCorporatePhoneAppDataChanged(AllatiaCorporatePhone data, Utils.CrudAction crudAction)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create:
                    break;

                case Utils.CrudAction.Edit:
                    break;

                case Utils.CrudAction.Delete:
                    break;
            }
        }

        #endregion






        #endregion
    }
}
