/*
 * Sends notifications when records of four Allatia types and TaxTransBills rows are created,
 * edited or deleted. Each SendCrudNotifications overload first asks Utils.GetEmailSmsAddress for
 * an email list and a mobile list, keyed by the record's _TableName and EntryID. When the email
 * list is non-empty, it builds a plain-text body from the record's fields and mails it. When the
 * mobile list is non-empty, it sends a short SMS that carries no record fields. Email is awaited
 * first, so an exception in that step leaves the SMS unsent. The BeforeCrud overloads have empty
 * bodies and do nothing.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region AllatiaCorporatePhone Business Logic
        /// <summary>
        /// Builds a plain-text alert for one AllatiaCorporatePhone change, emails it and texts mobile
        /// recipients. DocStatus and sendEmail do not affect what is sent.
        /// </summary>
        async Task SendCrudNotifications(AllatiaCorporatePhone AllatiaCorporatePhone,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction,
                                            string DocStatus = "",
                                            bool sendEmail = false)
        {
            // The client name is read once, before the lookup. In this overload it feeds only the
            // upper-cased email subject and the SMS text, never the message body.
            string TypeDetail = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both locals start empty, are passed into the lookup and are then overwritten by its
            // returned pair. Whatever the lookup returns decides which of the two sends below
            // runs.
            string MailCC = "";
            string Mobile_Recipient = "";

            (MailCC, Mobile_Recipient) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(AllatiaCorporatePhone._TableName, AllatiaCorporatePhone.EntryID, MailCC, Mobile_Recipient);

            // Only an exactly empty string skips the email, and any other returned value enters
            // the branch. The SMS check below is separate, so a record can get email only, SMS
            // only, both or neither.
            if (MailCC != "")
            {
                // The entity name is fixed text here. The TaxTransBills alert instead takes it
                // from _TableName and adds the client name to the body.
                string message = "DESK ALERT: AllatiaCorporatePhone";
                // EntryID 42 gives a header of "DESK ALERT: AllatiaCorporatePhone: 42" followed by a
                // blank line. The action line then starts its own paragraph with " - ".
                message += ": " + AllatiaCorporatePhone.EntryID.ToString() + Environment.NewLine + Environment.NewLine;
                // These are three independent ifs on one enum value, so at most one action line is
                // added, and any other CrudAction value leaves it out. Create reports CreatedBy,
                // while Edit and Delete both report UpdatedBy.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += " - Has Been Created By : " + AllatiaCorporatePhone.CreatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += " - Has Been Modified By : " + AllatiaCorporatePhone.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += " - Has Been Deleted By : " + AllatiaCorporatePhone.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                message += "AllatiaCorporatePhone.Id: " + AllatiaCorporatePhone.Id.ToString() + Environment.NewLine + Environment.NewLine;

                // The Id, AllatiaAccountCorporateId and AllatiaAccountCorporateFK lines are always
                // written, whatever their values.
                message += "AllatiaCorporatePhone.AllatiaAccountCorporateId: " + AllatiaCorporatePhone.AllatiaAccountCorporateId.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaCorporatePhone.AllatiaAccountCorporateFK: " + AllatiaCorporatePhone.AllatiaAccountCorporateFK.ToString() + Environment.NewLine + Environment.NewLine;

                // A null CorporatePhone drops the whole line. When it is set, ToString on the
                // nullable prints the underlying value.
                if (AllatiaCorporatePhone.CorporatePhone.HasValue) message += "Corporate Phone: " + AllatiaCorporatePhone.CorporatePhone.ToString() + Environment.NewLine + Environment.NewLine;

                // Only null is skipped. An empty SysRef still writes a line that reads "SysRef:"
                // with nothing after it.
                if (AllatiaCorporatePhone.SysRef != null) message += "SysRef: " + AllatiaCorporatePhone.SysRef + Environment.NewLine + Environment.NewLine;

                string u = MailCC;
                // The current user's address is fetched only when an email will go out, and it
                // becomes the second SendMail argument after the lookup's list. With a client name
                // of north, the subject reads DESK ALERT: NORTH AllatiaCorporatePhone:
                // Notifications.
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(u, uEmail, "", "", message, "DESK ALERT: " + TypeDetail.ToUpper() + " AllatiaCorporatePhone: Notifications", true, "", new String[] { });
                u = null; uEmail = null;
                message = null;
            }

            // This runs only after the email step has been awaited, so an exception from
            // GetUserEmail or SendMail means this SMS is never reached.
            if (Mobile_Recipient != "")
            {
                // The SMS has no EntryID or field values, only the entity name and the client
                // name, e.g. AllatiaCorporatePhone: north Notifications. Unlike the subject, the
                // client name is not upper-cased here.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile_Recipient, "AllatiaCorporatePhone: " + TypeDetail + " Notifications", "", "YOUR_SMS_APPLICATION_ID", "", "");
            }
        }
        #endregion

        #region AllatiaSignatoryAddress Business Logic
        /// <summary>
        /// Empty hook for AllatiaSignatoryAddress. It returns an already-completed task, so awaiting it
        /// adds no work.
        /// </summary>
        async Task BeforeCrud(AllatiaSignatoryAddress AllatiaSignatoryAddress,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Same flow as the AllatiaCorporatePhone alert, but with signatory fields. Each field line
        /// ends with two newlines, so every value sits in its own paragraph.
        /// </summary>
        async Task SendCrudNotifications(AllatiaSignatoryAddress AllatiaSignatoryAddress,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction,
                                            string DocStatus = "",
                                            bool sendEmail = false)
        {
            // As in the overload above, the client name reaches only the subject and the SMS, not
            // the body.
            string TypeDetail = ErpWeb.Services.MyCode.Utils.GetClientName();
            string MailCC = "";
            string Mobile_Recipient = "";

            (MailCC, Mobile_Recipient) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(AllatiaSignatoryAddress._TableName, AllatiaSignatoryAddress.EntryID, MailCC, Mobile_Recipient);

            // Same empty-string rule as above. The body is assembled only inside this branch, so a
            // record with SMS recipients but no email list builds no message text.
            if (MailCC != "")
            {
                string message = "DESK ALERT: AllatiaSignatoryAddress";
                message += ": " + AllatiaSignatoryAddress.EntryID.ToString() + Environment.NewLine + Environment.NewLine;
                // Edit and Delete both read UpdatedBy, so a delete alert names whatever UpdatedBy
                // holds on the entity passed in.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += " - Has Been Created By : " + AllatiaSignatoryAddress.CreatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += " - Has Been Modified By : " + AllatiaSignatoryAddress.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += " - Has Been Deleted By : " + AllatiaSignatoryAddress.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                message += "AllatiaSignatoryAddress.Id: " + AllatiaSignatoryAddress.Id.ToString() + Environment.NewLine + Environment.NewLine;

                // Both signatory key lines are written unconditionally, in the same order as the
                // corporate phone alert's key lines.
                message += "AllatiaSignatoryAddress.AllatiaAccountSignatoryId: " + AllatiaSignatoryAddress.AllatiaAccountSignatoryId.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaSignatoryAddress.AllatiaAccountSignatoryFK: " + AllatiaSignatoryAddress.AllatiaAccountSignatoryFK.ToString() + Environment.NewLine + Environment.NewLine;

                // A null SignatoryAddress omits the line, but an empty or whitespace value is
                // still printed after its label.
                if (AllatiaSignatoryAddress.SignatoryAddress != null) message += "Signatory Address: " + AllatiaSignatoryAddress.SignatoryAddress + Environment.NewLine + Environment.NewLine;

                if (AllatiaSignatoryAddress.SysRef != null) message += "SysRef: " + AllatiaSignatoryAddress.SysRef + Environment.NewLine + Environment.NewLine;

                string u = MailCC;
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                // Example: with a client name of north, the subject reads DESK ALERT: NORTH
                // AllatiaSignatoryAddress: Notifications.
                await ErpWeb.Services.MyCode.Utils.SendMail(u, uEmail, "", "", message, "DESK ALERT: " + TypeDetail.ToUpper() + " AllatiaSignatoryAddress: Notifications", true, "", new String[] { });
                u = null; uEmail = null;
                message = null;
            }

            if (Mobile_Recipient != "")
            {
                // This runs after the email step, and the text is AllatiaSignatoryAddress: north
                // Notifications when the client name is north.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile_Recipient, "AllatiaSignatoryAddress: " + TypeDetail + " Notifications", "", "YOUR_SMS_APPLICATION_ID", "", "");
            }
        }
        #endregion

        #region AllatiaSignatoryEmail Business Logic
        /// <summary>
        /// Empty hook for AllatiaSignatoryEmail. It returns an already-completed task.
        /// </summary>
        async Task BeforeCrud(AllatiaSignatoryEmail AllatiaSignatoryEmail,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Same flow as the AllatiaSignatoryAddress alert. Only the optional field changes, to
        /// SignatoryEmail.
        /// </summary>
        async Task SendCrudNotifications(AllatiaSignatoryEmail AllatiaSignatoryEmail,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction,
                                            string DocStatus = "",
                                            bool sendEmail = false)
        {
            string TypeDetail = ErpWeb.Services.MyCode.Utils.GetClientName();
            string MailCC = "";
            string Mobile_Recipient = "";

            (MailCC, Mobile_Recipient) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(AllatiaSignatoryEmail._TableName, AllatiaSignatoryEmail.EntryID, MailCC, Mobile_Recipient);

            // Same recipient rule as the other overloads: only an empty email list skips the body
            // and the send.
            if (MailCC != "")
            {
                string message = "DESK ALERT: AllatiaSignatoryEmail";
                message += ": " + AllatiaSignatoryEmail.EntryID.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += " - Has Been Created By : " + AllatiaSignatoryEmail.CreatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += " - Has Been Modified By : " + AllatiaSignatoryEmail.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                // As elsewhere, Create names CreatedBy, and both Edit and Delete name UpdatedBy.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += " - Has Been Deleted By : " + AllatiaSignatoryEmail.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                message += "AllatiaSignatoryEmail.Id: " + AllatiaSignatoryEmail.Id.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaSignatoryEmail.AllatiaAccountSignatoryId: " + AllatiaSignatoryEmail.AllatiaAccountSignatoryId.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaSignatoryEmail.AllatiaAccountSignatoryFK: " + AllatiaSignatoryEmail.AllatiaAccountSignatoryFK.ToString() + Environment.NewLine + Environment.NewLine;

                // SignatoryEmail is tested with != null rather than HasValue. Only null omits the
                // line, and an empty value is still written.
                if (AllatiaSignatoryEmail.SignatoryEmail != null) message += "Signatory Email: " + AllatiaSignatoryEmail.SignatoryEmail + Environment.NewLine + Environment.NewLine;

                if (AllatiaSignatoryEmail.SysRef != null) message += "SysRef: " + AllatiaSignatoryEmail.SysRef + Environment.NewLine + Environment.NewLine;

                string u = MailCC;
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                // The body, subject and recipients follow the same pattern as the signatory
                // address alert, with only the entity name changed.
                await ErpWeb.Services.MyCode.Utils.SendMail(u, uEmail, "", "", message, "DESK ALERT: " + TypeDetail.ToUpper() + " AllatiaSignatoryEmail: Notifications", true, "", new String[] { });
                u = null; uEmail = null;
                message = null;
            }

            if (Mobile_Recipient != "")
            {
                // The SMS text, e.g. AllatiaSignatoryEmail: north Notifications, carries no record
                // data.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile_Recipient, "AllatiaSignatoryEmail: " + TypeDetail + " Notifications", "", "YOUR_SMS_APPLICATION_ID", "", "");
            }
        }
        #endregion

        #region AllatiaSignatoryPhone Business Logic
        /// <summary>
        /// Empty hook for AllatiaSignatoryPhone. It returns an already-completed task.
        /// </summary>
        async Task BeforeCrud(AllatiaSignatoryPhone AllatiaSignatoryPhone,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Same flow as the AllatiaSignatoryAddress alert, but the optional field is the nullable
        /// SignatoryPhone.
        /// </summary>
        async Task SendCrudNotifications(AllatiaSignatoryPhone AllatiaSignatoryPhone,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction,
                                            string DocStatus = "",
                                            bool sendEmail = false)
        {
            string TypeDetail = ErpWeb.Services.MyCode.Utils.GetClientName();
            string MailCC = "";
            string Mobile_Recipient = "";

            (MailCC, Mobile_Recipient) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(AllatiaSignatoryPhone._TableName, AllatiaSignatoryPhone.EntryID, MailCC, Mobile_Recipient);

            // The body is built only when the lookup returned a non-empty email list.
            if (MailCC != "")
            {
                string message = "DESK ALERT: AllatiaSignatoryPhone";
                message += ": " + AllatiaSignatoryPhone.EntryID.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += " - Has Been Created By : " + AllatiaSignatoryPhone.CreatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += " - Has Been Modified By : " + AllatiaSignatoryPhone.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                // Only one of these three lines can match, because CrudAction holds a single
                // value.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += " - Has Been Deleted By : " + AllatiaSignatoryPhone.UpdatedBy.ToString() + Environment.NewLine + Environment.NewLine;
                message += "AllatiaSignatoryPhone.Id: " + AllatiaSignatoryPhone.Id.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaSignatoryPhone.AllatiaAccountSignatoryId: " + AllatiaSignatoryPhone.AllatiaAccountSignatoryId.ToString() + Environment.NewLine + Environment.NewLine;

                message += "AllatiaSignatoryPhone.AllatiaAccountSignatoryFK: " + AllatiaSignatoryPhone.AllatiaAccountSignatoryFK.ToString() + Environment.NewLine + Environment.NewLine;

                // A null SignatoryPhone omits the line. Any stored value is printed through
                // ToString on the nullable.
                if (AllatiaSignatoryPhone.SignatoryPhone.HasValue) message += "Signatory Phone: " + AllatiaSignatoryPhone.SignatoryPhone.ToString() + Environment.NewLine + Environment.NewLine;

                if (AllatiaSignatoryPhone.SysRef != null) message += "SysRef: " + AllatiaSignatoryPhone.SysRef + Environment.NewLine + Environment.NewLine;

                string u = MailCC;
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                // With a client name of north, the subject reads DESK ALERT: NORTH
                // AllatiaSignatoryPhone: Notifications.
                await ErpWeb.Services.MyCode.Utils.SendMail(u, uEmail, "", "", message, "DESK ALERT: " + TypeDetail.ToUpper() + " AllatiaSignatoryPhone: Notifications", true, "", new String[] { });
                u = null; uEmail = null;
                message = null;
            }

            if (Mobile_Recipient != "")
            {
                // This is reached only after the email step completes without throwing.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile_Recipient, "AllatiaSignatoryPhone: " + TypeDetail + " Notifications", "", "YOUR_SMS_APPLICATION_ID", "", "");
            }
        }
        #endregion

        #region TaxTransBills Business Logic
        /// <summary>
        /// Empty hook for TaxTransBills, like the ones above. It does nothing before the operation
        /// and completes at once.
        /// </summary>
        async Task BeforeCrud(TaxTransBills TaxTransBills,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Same lookup and send flow as the overloads above, but the body is laid out differently.
        /// Each field is preceded, not followed, by two newlines, so the action text stays on the
        /// header line and the message ends without trailing blank lines.
        /// </summary>
        async Task SendCrudNotifications(TaxTransBills TaxTransBills,
                                            ErpWeb.Services.MyCode.Utils.CrudAction CrudAction,
                                            string DocStatus = "",
                                            bool sendEmail = false)
        {
            string TypeDetail = ErpWeb.Services.MyCode.Utils.GetClientName();
            string MailCC = "";
            string Mobile_Recipient = "";

            (MailCC, Mobile_Recipient) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(TaxTransBills._TableName, TaxTransBills.EntryID, MailCC, Mobile_Recipient);

            if (MailCC != "")
            {
                // Example: client name north, a _TableName of T, EntryID 7 and a Create by user 3
                // give the first line "DESK ALERT: north - T: 7 - Has Been Created By : 3".
                string message = "DESK ALERT: " + TypeDetail + " - " + TaxTransBills._TableName + ": " + TaxTransBills.EntryID.ToString();
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += " - Has Been Created By : " + TaxTransBills.CreatedBy.ToString();
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += " - Has Been Modified By : " + TaxTransBills.UpdatedBy.ToString();
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += " - Has Been Deleted By : " + TaxTransBills.UpdatedBy.ToString();
                // Id, TaxTransId, TaxTransFK, Ordinal and PostedAmount are always written, while
                // the other fields below are added only when not null.
                message += Environment.NewLine + Environment.NewLine + "TaxTransBills.Id: " + TaxTransBills.Id.ToString();

                message += Environment.NewLine + Environment.NewLine + "TaxTransBills.TaxTransId: " + TaxTransBills.TaxTransId.ToString();

                message += Environment.NewLine + Environment.NewLine + "TaxTransBills.TaxTransFK: " + TaxTransBills.TaxTransFK.ToString();

                message += Environment.NewLine + Environment.NewLine + "TaxTransBills.Ordinal: " + TaxTransBills.Ordinal.ToString();

                // Description and the three Properties1 fields are concatenated as they are,
                // without ToString. An empty value still produces a labelled line, and only null
                // omits one.
                if (TaxTransBills.Description != null) message += Environment.NewLine + Environment.NewLine + "Description: " + TaxTransBills.Description;

                if (TaxTransBills.Properties1Id != null) message += Environment.NewLine + Environment.NewLine + "Properties1Id: " + TaxTransBills.Properties1Id;

                if (TaxTransBills.Properties1Type != null) message += Environment.NewLine + Environment.NewLine + "Properties1Type: " + TaxTransBills.Properties1Type;

                if (TaxTransBills.Properties1Number != null) message += Environment.NewLine + Environment.NewLine + "Properties1Number: " + TaxTransBills.Properties1Number;

                // PostedAmount is printed whatever its value, between the optional Properties1
                // lines and SysRef, so the field order stays fixed even when optional lines are
                // missing.
                message += Environment.NewLine + Environment.NewLine + "TaxTransBills.PostedAmount: " + TaxTransBills.PostedAmount.ToString();

                if (TaxTransBills.SysRef != null) message += Environment.NewLine + Environment.NewLine + "SysRef: " + TaxTransBills.SysRef;

                string u = MailCC;
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                // This subject has no DESK ALERT prefix: a client name of north gives NORTH
                // TaxTransBills: Notifications.
                await ErpWeb.Services.MyCode.Utils.SendMail(u, uEmail, "", "", message, TypeDetail.ToUpper() + " TaxTransBills: Notifications", true, "", new String[] { });
                u = null; uEmail = null;
                message = null;
            }

            if (Mobile_Recipient != "")
            {
                // The SMS puts the client name first, as the subject does, but not upper-cased,
                // e.g. north TaxTransBills: Notifications.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile_Recipient, TypeDetail + " TaxTransBills: Notifications", "", "YOUR_SMS_APPLICATION_ID", "", "");
            }
        }
        #endregion
    }
}
