/*
 * Builds plain-text notices about created, edited or deleted customs-clearance records (duty
 * assessments, duty payments, item lines and wire transfers) and sends them by email and SMS. Each
 * method with a body follows the same path. It looks up recipient email addresses and cell numbers
 * for the record's table and entry, then builds a text body of "label + value" blocks and mails
 * it. Last, it sends a short SMS that holds only a title. The two lists returned by
 * MyCode.Utils.GetEmailSmsAddress gate the two channels separately, so a change can produce an
 * email, an SMS, both or neither. Field labels and titles come from the shared Messages resources.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Runtime.ConstrainedExecution;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Duty Assessment Emails

        /// <summary>
        /// Sends the duty-assessment notice. The recipient lookup is keyed on fqa._TableName and
        /// fqa.EntryID, so it uses whatever EntryID holds when this is called.
        /// </summary>
        public async static Task SendModifyDutyAssessmentEmail(FormqDutyAssessment fqa, MyCode.Utils.CrudAction act, string option, bool flag)
        {
            // get client name
            string clientName = MyCode.Utils.GetClientName();

            // this email address is blank for sending async mails through the Entry Recipient settings
            string toEmailAddress = "";

            // get entry recipient's cell list
            string recipientCellList = "";

            // get email notification settings for the changed document
            (toEmailAddress, recipientCellList) = await MyCode.Utils.GetEmailSmsAddress(fqa._TableName, fqa.EntryID, toEmailAddress, recipientCellList);

            #region send notification email to users
            // The lookup starts from the empty string and may leave it empty. Only a non-empty
            // address list builds and sends the email, so when no recipients are set for this
            // table and entry nothing is mailed. The SMS step below still runs on its own check.
            if (toEmailAddress != "")
            {
                #region  email content

                // The body is built by repeated string concatenation. Each block ends in two
                // newlines, so in a plain-text mail every field shows as its own paragraph.
                string notification = "Changes were made to authorization details. \n\n";

                // show entry reference
                notification = notification + Messages.EntryIDMsg + fqa.EntryID.ToString() + "\n\n";

                // The act value picks at most one author line. Create reports CreatedBy, while
                // Edit and Delete both report UpdatedBy under different labels. Any other
                // CrudAction value adds no author line.
                if (act == MyCode.Utils.CrudAction.Create) notification = notification + Messages.CreatedByIDMsg + fqa.CreatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Edit) notification = notification + Messages.ModifiedByIDMsg + fqa.UpdatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Delete) notification = notification + Messages.DeletedByMsg + fqa.UpdatedBy.ToString() + "\n\n";

                // write other fields
                notification = notification + Messages.FormqFKMsg + fqa.FormqFK.ToString() + "\n\n";
                notification = notification + Messages.DestinationPortFKMsg + fqa.DestinationPortFK.ToString() + "\n\n";
                // Optional fields are left out when null rather than printed blank. Dates use the
                // "dd-MMM-yyyy" pattern: a two-digit day, the abbreviated month name from the
                // current culture and a four-digit year.
                if (fqa.ClearanceDate != null)
                    notification = notification + Messages.ClearanceDateMsg + fqa.ClearanceDate.Value.ToString("dd-MMM-yyyy") + "\n\n";
                // The "n0" format prints the key with group separators and no decimals. Under an
                // English culture, 12345 prints as "12,345".
                if (fqa.CarrierFK != null)
                    notification = notification + Messages.CarrierFKMsg + fqa.CarrierFK.Value.ToString("n0") + "\n\n";
                if (fqa.ClearingAgentFK != null)
                    notification = notification + Messages.ClearingAgentFKMsg + fqa.ClearingAgentFK.Value.ToString("n0") + "\n\n";
                // DutyAssessed has no format string, so it shows in its default ToString form for
                // the current culture.
                notification = notification + Messages.DutyAssessedMsg + fqa.DutyAssessed.ToString() + "\n\n";
                if (fqa.DateAssessed != null)
                    notification = notification + Messages.DateAssessedMsg + fqa.DateAssessed.Value.ToString("dd-MMM-yyyy") + "\n\n";
                if (fqa.ExpectedPaymentDate != null)
                    notification = notification + Messages.ExpectedPaymentDateMsg + fqa.ExpectedPaymentDate.Value.ToString("dd-MMM-yyyy") + "\n\n";
                // Notes is appended verbatim, including any line breaks it holds.
                if (fqa.Notes != null) notification = notification + Messages.NotesMsg + fqa.Notes + "\n\n";

                // show sysref
                if (fqa.SysRef != null)
                    notification = notification + Messages.SysRefMsg + fqa.SysRef + "\n\n";

                #endregion  email content

                // The address list from the lookup is also used as the sender address. The
                // reply-to is the address returned by CommonBusinessLogic.GetUserEmail.
                string fromEmailAddress = toEmailAddress; //email by same user
                // The subject upper-cases the client name, but the SMS text below uses it as
                // returned. The email is awaited first, so an exception thrown by SendMail ends
                // the method before the SMS step.
                string mailReplyTo = await CommonBusinessLogic.GetUserEmail();

                // send email
                await MyCode.Utils.SendMail(fromEmailAddress, mailReplyTo, "", "",
                    notification, Messages.WeldafenMsg + clientName.ToUpper() + Messages.AuthorizationNoteMsg, true, "");

                // blank email elements
                fromEmailAddress = null;
                mailReplyTo = null;
                notification = null;
            }
            #endregion  send notification email to users

            #region send notification sms to users

            // get sms list here
            if (recipientCellList != "")
                await MyCode.Utils.SendSMS(recipientCellList, Messages.WeldafenMsg + clientName + Messages.AuthorizationNoteMsg, "", Messages.YesStatusMsg, "", "");

            #endregion  send notification sms to users
        }

        public async static Task SendModifyDutyAssessmentEmail(FormqDutyPayment _table, MyCode.Utils.CrudAction act)
        {
        }

        #endregion Duty Assessment Emails

        #region Duty Payment Emails

        /// <summary>
        /// Same flow as the assessment notice, applied to duty payments. It has its own heading
        /// line, and the email subject and SMS both use the payment note title.
        /// </summary>
        public async static Task SendModifyDutyPaymentEmail(FormqDutyPayment fqa, MyCode.Utils.CrudAction act, string option, bool flag)
        {
            // get client name
            string clientName = MyCode.Utils.GetClientName();

            // this email address is blank for sending async mails through the Entry Recipient settings
            string toEmailAddress = "";

            // get entry recipient's cell list
            string recipientCellList = "";

            // get email notification settings for the changed document
            (toEmailAddress, recipientCellList) = await MyCode.Utils.GetEmailSmsAddress(fqa._TableName, fqa.EntryID, toEmailAddress, recipientCellList);

            #region send notification email to users
            // The same empty-string gate applies: without an email list nothing is mailed. The SMS
            // step still depends only on the cell list.
            if (toEmailAddress != "")
            {
                #region  email content

                string notification = "Changes were made to payment details. \n\n";

                // show entry reference
                notification = notification + Messages.EntryIDMsg + fqa.EntryID.ToString() + "\n\n";

                if (act == MyCode.Utils.CrudAction.Create) notification = notification + Messages.CreatedByIDMsg + fqa.CreatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Edit) notification = notification + Messages.ModifiedByIDMsg + fqa.UpdatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Delete) notification = notification + Messages.DeletedByMsg + fqa.UpdatedBy.ToString() + "\n\n";

                // write other fields

                notification = notification + Messages.FormqDutyAssessmentFKMsg + fqa.FormqDutyAssessmentFK.ToString() + "\n\n";
                // AmountPaid and DatePaid are formatted directly, with no null check, so these
                // blocks are always present. "n0" drops the decimals by rounding, so 1500.4 prints
                // as "1,500" under an English culture.
                notification = notification + Messages.AmountPaidMsg + fqa.AmountPaid.ToString("n0") + "\n\n";
                notification = notification + Messages.DatePaidMsg + fqa.DatePaid.ToString("dd-MMM-yyyy") + "\n\n";
                // Both bank-account keys print as raw identifiers, not as account names or
                // numbers.
                notification = notification + Messages.PayerBankAccountFKMsg + fqa.PayerBankAccountFK.ToString() + "\n\n";
                notification = notification + Messages.PayeeBankAccountFKMsg + fqa.PayeeBankAccountFK.ToString() + "\n\n";

                // show sysref
                if (fqa.SysRef != null)
                    notification = notification + Messages.SysRefMsg + fqa.SysRef + "\n\n";

                #endregion  email content

                string fromEmailAddress = toEmailAddress; //email by same user
                string mailReplyTo = await CommonBusinessLogic.GetUserEmail();

                // send email
                await MyCode.Utils.SendMail(fromEmailAddress, mailReplyTo, "", "",
                    notification, Messages.WeldafenMsg + clientName.ToUpper() + Messages.PaymentNoteMsg, true, "");

                // blank email elements
                fromEmailAddress = null;
                mailReplyTo = null;
                notification = null;
            }
            #endregion  send notification email to users

            #region send notification sms to users

            // get sms list here
            if (recipientCellList != "")
                await MyCode.Utils.SendSMS(recipientCellList, Messages.WeldafenMsg + clientName + Messages.PaymentNoteMsg, "", Messages.YesStatusMsg, "", "");

            #endregion  send notification sms to users
        }

        #endregion Duty Payment Emails

        #region Formq Item Emails

        public async static Task SendModifyFormqItemEmail(FormqItems fqa, MyCode.Utils.CrudAction act)
        {
        }

        /// <summary>
        /// Sends the item-line notice. The email subject and SMS use the item note title.
        /// </summary>
        public async static Task SendModifyFormqItemEmail(FormqItems fqa, MyCode.Utils.CrudAction act, string option, bool flag)
        {
            // get client name
            string clientName = MyCode.Utils.GetClientName();

            // this email address is blank for sending async mails through the Entry Recipient settings
            string toEmailAddress = "";

            // get entry recipient's cell list
            string recipientCellList = "";

            // get email notification settings for the changed document
            (toEmailAddress, recipientCellList) = await MyCode.Utils.GetEmailSmsAddress(fqa._TableName, fqa.EntryID, toEmailAddress, recipientCellList);

            #region send notification email to users
            if (toEmailAddress != "")
            {
                #region  email content

                string notification = "Changes were made to authorization details. \n\n";

                // show entry reference
                notification = notification + Messages.EntryIDMsg + fqa.EntryID.ToString() + "\n\n";

                if (act == MyCode.Utils.CrudAction.Create) notification = notification + Messages.CreatedByIDMsg + fqa.CreatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Edit) notification = notification + Messages.ModifiedByIDMsg + fqa.UpdatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Delete) notification = notification + Messages.DeletedByMsg + fqa.UpdatedBy.ToString() + "\n\n";

                // write other fields

                notification = notification + Messages.FormqFKMsg + fqa.FormqFK.ToString() + "\n\n";

                // ItemDescription is appended as it is. A null value concatenates as empty text,
                // which leaves the label with no value after it.
                notification = notification + Messages.ItemDescriptionMsg + fqa.ItemDescription + "\n\n";
                notification = notification + Messages.QuantityMsg + fqa.Quantity.ToString() + "\n\n";
                // UnitsOfMeasureFK and UnitCost are optional and left out when null. UnitCost also
                // uses "n0", so a cost of 12.60 prints as "13" and the fraction is not shown.
                if (fqa.UnitsOfMeasureFK != null) notification = notification + Messages.UnitsOfMeasureFKMsg + fqa.UnitsOfMeasureFK.Value.ToString("n0") + "\n\n";
                if (fqa.UnitCost != null) notification = notification + Messages.UnitCostMsg + fqa.UnitCost.Value.ToString("n0") + "\n\n";
                // IsDiscount prints in the bool's ToString form, True or False.
                notification = notification + Messages.IsDiscountMsg + fqa.IsDiscount.ToString() + "\n\n";

                // show sysref
                if (fqa.SysRef != null)
                    notification = notification + Messages.SysRefMsg + fqa.SysRef + "\n\n";

                #endregion  email content

                string fromEmailAddress = toEmailAddress; //email by same user
                string mailReplyTo = await CommonBusinessLogic.GetUserEmail();

                // send email
                await MyCode.Utils.SendMail(fromEmailAddress, mailReplyTo, "", "",
                    notification, Messages.WeldafenMsg + clientName.ToUpper() + Messages.ItemNoteMsg, true, "");

                // blank email elements
                fromEmailAddress = null;
                mailReplyTo = null;
                notification = null;
            }
            #endregion  send notification email to users

            #region send notification sms to users

            // get sms list here
            if (recipientCellList != "")
                await MyCode.Utils.SendSMS(recipientCellList, Messages.WeldafenMsg + clientName + Messages.ItemNoteMsg, "", Messages.YesStatusMsg, "", "");

            #endregion  send notification sms to users
        }

        #endregion Formq Item Emails

        #region Wire Transfer Emails

        public async static Task SendModifyWireTransferEmail(FormqWireTransfer fqa, MyCode.Utils.CrudAction act)
        {
        }

        /// <summary>
        /// The wire-transfer notice carries only the entry reference, the author line and SysRef,
        /// with no fields specific to the transfer. Its subject and SMS use the authorization note
        /// title.
        /// </summary>
        public async static Task SendModifyWireTransferEmail(FormqWireTransfer fqa, MyCode.Utils.CrudAction act, string option, bool flag)
        {
            // get client name
            string clientName = MyCode.Utils.GetClientName();

            // this email address is blank for sending async mails through the Entry Recipient settings
            string toEmailAddress = "";

            // get entry recipient's cell list
            string recipientCellList = "";

            // get email notification settings for the changed document
            (toEmailAddress, recipientCellList) = await MyCode.Utils.GetEmailSmsAddress(fqa._TableName, fqa.EntryID, toEmailAddress, recipientCellList);

            #region send notification email to users
            // The email and SMS gates are independent. A record whose settings return only cell
            // numbers still gets an SMS, made of the message prefix, client name and note title,
            // with none of the field details.
            if (toEmailAddress != "")
            {
                #region  email content

                string notification = "Changes were made to authorization details. \n\n";

                // show entry reference
                notification = notification + Messages.EntryIDMsg + fqa.EntryID.ToString() + "\n\n";

                if (act == MyCode.Utils.CrudAction.Create) notification = notification + Messages.CreatedByIDMsg + fqa.CreatedBy.ToString() + "\n\n";
                if (act == MyCode.Utils.CrudAction.Edit) notification = notification + Messages.ModifiedByIDMsg + fqa.UpdatedBy.ToString() + "\n\n";
                // SysRef is the last block in each of these bodies and is left out when null.
                if (act == MyCode.Utils.CrudAction.Delete) notification = notification + Messages.DeletedByMsg + fqa.UpdatedBy.ToString() + "\n\n";

                // show sysref
                if (fqa.SysRef != null)
                    notification = notification + Messages.SysRefMsg + fqa.SysRef + "\n\n";

                #endregion  email content

                // As in the other notices, the looked-up address list is both sender and recipient
                // list, and the current user's email is the reply-to.
                string fromEmailAddress = toEmailAddress; //email by same user
                string mailReplyTo = await CommonBusinessLogic.GetUserEmail();

                // send email
                await MyCode.Utils.SendMail(fromEmailAddress, mailReplyTo, "", "",
                    notification, Messages.WeldafenMsg + clientName.ToUpper() + Messages.AuthorizationNoteMsg, true, "");

                // blank email elements
                fromEmailAddress = null;
                mailReplyTo = null;
                notification = null;
            }
            #endregion  send notification email to users

            #region send notification sms to users

            // get sms list here
            if (recipientCellList != "")
                await MyCode.Utils.SendSMS(recipientCellList, Messages.WeldafenMsg + clientName + Messages.AuthorizationNoteMsg, "", Messages.YesStatusMsg, "", "");

            #endregion  send notification sms to users
        }

        #endregion Wire Transfer Emails
    }
}
