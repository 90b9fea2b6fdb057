/*
 * Notifies a client contact by email and SMS after a record of one of four types is created,
 * edited or deleted. Each method looks up an email and a mobile number using the record's table
 * name and EntryID. When an email comes back, it builds a plain-text body from the record's fields
 * and mails it from the current user's address. When a mobile number comes back, it sends a short
 * SMS that names only the record type and the client. The two sends are independent, so either,
 * both or neither may happen.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notification for an ExceptionType record; the action argument only
        /// decides which author line goes into the email body.
        /// </summary>
        public async static Task CreateExceptionLog(ExceptionType ET, Utils.CrudAction action)
        {
            #region SMSEmail Start

            string ClientName = Utils.GetClientName();
            // Both values start empty, are passed into GetEmailSmsAddress and are replaced by the
            // pair it returns; each is later compared with "" to decide whether that channel is
            // used.
            string ClientEmail = "";
            string ClientMobile = "";

            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(ET._TableName, ET.EntryID, ClientEmail, ClientMobile);

            // An empty email skips only the mail block; the SMS check below still runs on its own.
            if (ClientEmail != "")
            {
                #region Get Email Message

                string strEmailMessage = "";
                // This heading text is the same for every action, so an Edit still begins with
                // "has been created" and differs only in the author line that follows.
                strEmailMessage = "ExceptionType has been created";
                strEmailMessage += "\n" + "EntryID : " + ET.EntryID.ToString() + "\n";
                // At most one of these three lines matches. Edit and Delete both report UpdatedBy,
                // and any other action value adds no author line. Each entry is wrapped in "\n" on
                // both sides, so consecutive entries are separated by a blank line, e.g.
                // "\nEntryID : 5\n\nCreated By : 3\n".
                if (action == Utils.CrudAction.Create) strEmailMessage += "\n" + "Created By : " + ET.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) strEmailMessage += "\n" + "Updated By : " + ET.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) strEmailMessage += "\n" + "Updated By : " + ET.UpdatedBy.ToString() + "\n";
                strEmailMessage += "\n" + "ExceptionTypeName : " + ET.ExceptionTypeName + "\n";

                #endregion Get Email Message

                #region New SendMail

                Task<string> task1 = CommonBusinessLogic.GetUserEmail();
                // The sender address is awaited before SendMail is called, because it is passed in
                // as the from argument.
                string strFromEmail = await task1;
                // The subject is "OLA-", then the uppercased client name, then the type name; e.g.
                // client "north" gives "OLA-NORTH ExceptionType".
                await Utils.SendMail(
                    ClientEmail,
                    strFromEmail,
                    "",
                    "",
                    strEmailMessage,
                    "OLA-" + ClientName.ToUpper() + " ExceptionType",
                    true
                );

                #endregion New SendMail
            }

            #region Send SMS

            // The SMS text holds only the type name and client name, with none of the record
            // fields used in the email.
            if (ClientMobile != "")
            {
                await Utils.SendSMS(ClientMobile, "ExceptionType : " + ClientName, "", "-1", "", "");
            }

            #endregion Send SMS

            #endregion SMSEmail End
        }

        /// <summary>
        /// Same flow as the ExceptionType method, for IndustryClassificationManagement records; the
        /// email also lists the classification and department keys and the start and stop dates.
        /// </summary>
        public async static Task CreateIndustryClassificationManagementLog(IndustryClassificationManagement ICM, Utils.CrudAction action, string userName, bool notify)
        {
            #region SMSEmail Start

            string ClientName = Utils.GetClientName();
            string ClientEmail = "";
            string ClientMobile = "";

            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(ICM._TableName, ICM.EntryID, ClientEmail, ClientMobile);

            if (ClientEmail != "")
            {
                #region Get Email Message

                string strEmailMessage = "";
                strEmailMessage = "IndustryClassificationManagement has been created";
                strEmailMessage += "\n" + "EntryID : " + ICM.EntryID.ToString() + "\n";
                if (action == Utils.CrudAction.Create) strEmailMessage += "\n" + "Created By : " + ICM.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) strEmailMessage += "\n" + "Updated By : " + ICM.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) strEmailMessage += "\n" + "Updated By : " + ICM.UpdatedBy.ToString() + "\n";
                strEmailMessage += "\n" + "IndustryClassificationFK : " + ICM.IndustryClassificationFK.ToString() + "\n";
                strEmailMessage += "\n" + "DepartmentFK : " + ICM.DepartmentFK.ToString() + "\n";
                // HH already gives a 24-hour clock, so the tt AM/PM designator appears alongside
                // it rather than replacing it.
                strEmailMessage += "\n" + "DateStarted : " + ICM.DateStarted.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                // DateStopped is nullable; its line is left out entirely when it has no value,
                // instead of being printed empty. SysRef below follows the same rule.
                if (ICM.DateStopped != null) strEmailMessage += "\n" + "DateStopped : " + ICM.DateStopped.Value.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                if (ICM.SysRef != null) strEmailMessage += "\n" + "SysRef : " + ICM.SysRef + "\n";

                #endregion Get Email Message

                #region New SendMail

                Task<string> task1 = CommonBusinessLogic.GetUserEmail();
                string strFromEmail = await task1;
                await Utils.SendMail(
                    ClientEmail,
                    strFromEmail,
                    "",
                    "",
                    strEmailMessage,
                    "OLA-" + ClientName.ToUpper() + " IndustryClassificationManagement",
                    true
                );

                #endregion New SendMail
            }

            #region Send SMS

            if (ClientMobile != "")
            {
                // The SMS goes out whether or not the email branch ran, as long as a mobile number
                // was returned.
                await Utils.SendSMS(ClientMobile, "IndustryClassificationManagement : " + ClientName, "", "-1", "", "");
            }

            #endregion Send SMS

            #endregion SMSEmail End
        }

        /// <summary>
        /// Same flow for InvoiceProcessingException records; the body adds the invoice and
        /// exception-type keys, the raised and resolved dates, and both note fields.
        /// </summary>
        public async static Task CreateInvoiceProcessingExceptionLog(InvoiceProcessingException IPE, Utils.CrudAction action, string userName, bool notify)
        {
            #region SMSEmail Start

            string ClientName = Utils.GetClientName();
            string ClientEmail = "";
            string ClientMobile = "";

            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(IPE._TableName, IPE.EntryID, ClientEmail, ClientMobile);

            if (ClientEmail != "")
            {
                #region Get Email Message

                string strEmailMessage = "";
                strEmailMessage = "InvoiceProcessingException has been created";
                strEmailMessage += "\n" + "EntryID : " + IPE.EntryID.ToString() + "\n";
                if (action == Utils.CrudAction.Create) strEmailMessage += "\n" + "Created By : " + IPE.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) strEmailMessage += "\n" + "Updated By : " + IPE.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) strEmailMessage += "\n" + "Updated By : " + IPE.UpdatedBy.ToString() + "\n";
                strEmailMessage += "\n" + "InvoiceFK : " + IPE.InvoiceFK.ToString() + "\n";
                strEmailMessage += "\n" + "ExceptionTypeFK : " + IPE.ExceptionTypeFK.ToString() + "\n";
                // DateRaised is always printed, while DateResolved on the next line appears only
                // once it has a value.
                strEmailMessage += "\n" + "DateRaised : " + IPE.DateRaised.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                if (IPE.DateResolved != null) strEmailMessage += "\n" + "DateResolved : " + IPE.DateResolved.Value.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                // ExceptionNotes is appended without a null check; C# string concatenation turns
                // null into an empty string, so the line then reads "ExceptionNotes : " with
                // nothing after it.
                strEmailMessage += "\n" + "ExceptionNotes : " + IPE.ExceptionNotes + "\n";
                // ResolutionNotes and SysRef are added only when non-null, so an unresolved
                // exception's email ends after its notes or system reference.
                if (IPE.ResolutionNotes != null) strEmailMessage += "\n" + "ResolutionNotes : " + IPE.ResolutionNotes + "\n";
                if (IPE.SysRef != null) strEmailMessage += "\n" + "SysRef : " + IPE.SysRef + "\n";

                #endregion Get Email Message

                #region New SendMail

                Task<string> task1 = CommonBusinessLogic.GetUserEmail();
                string strFromEmail = await task1;
                await Utils.SendMail(
                    ClientEmail,
                    strFromEmail,
                    "",
                    "",
                    strEmailMessage,
                    "OLA-" + ClientName.ToUpper() + " InvoiceProcessingException",
                    true
                );

                #endregion New SendMail
            }

            #region Send SMS

            if (ClientMobile != "")
            {
                await Utils.SendSMS(ClientMobile, "InvoiceProcessingException : " + ClientName, "", "-1", "", "");
            }

            #endregion Send SMS

            #endregion SMSEmail End
        }

        /// <summary>
        /// Same flow for InvoiceRequestProcessingException records; the fields match the
        /// InvoiceProcessingException method except that the record is keyed on InvoiceRequestFK.
        /// </summary>
        public async static Task CreateInvoiceRequestProcessingExceptionLog(InvoiceRequestProcessingException IRPE, Utils.CrudAction action, string userName, bool notify)
        {
            #region SMSEmail Start

            string ClientName = Utils.GetClientName();
            string ClientEmail = "";
            string ClientMobile = "";

            (ClientEmail, ClientMobile) = await Utils.GetEmailSmsAddress(IRPE._TableName, IRPE.EntryID, ClientEmail, ClientMobile);

            if (ClientEmail != "")
            {
                #region Get Email Message

                string strEmailMessage = "";
                strEmailMessage = "InvoiceRequestProcessingException has been created";
                strEmailMessage += "\n" + "EntryID : " + IRPE.EntryID.ToString() + "\n";
                if (action == Utils.CrudAction.Create) strEmailMessage += "\n" + "Created By : " + IRPE.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) strEmailMessage += "\n" + "Updated By : " + IRPE.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) strEmailMessage += "\n" + "Updated By : " + IRPE.UpdatedBy.ToString() + "\n";
                // InvoiceRequestFK takes the place that InvoiceFK holds in the invoice variant;
                // the remaining lines follow the same order.
                strEmailMessage += "\n" + "InvoiceRequestFK : " + IRPE.InvoiceRequestFK.ToString() + "\n";
                strEmailMessage += "\n" + "ExceptionTypeFK : " + IRPE.ExceptionTypeFK.ToString() + "\n";
                strEmailMessage += "\n" + "DateRaised : " + IRPE.DateRaised.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                // Optional fields follow the same rule as in the other methods: a null
                // DateResolved, ResolutionNotes or SysRef drops its whole line.
                if (IRPE.DateResolved != null) strEmailMessage += "\n" + "DateResolved : " + IRPE.DateResolved.Value.ToString("yyyy-MM-dd HH:mm:ss.fff tt") + "\n";
                strEmailMessage += "\n" + "ExceptionNotes : " + IRPE.ExceptionNotes + "\n";
                if (IRPE.ResolutionNotes != null) strEmailMessage += "\n" + "ResolutionNotes : " + IRPE.ResolutionNotes + "\n";
                if (IRPE.SysRef != null) strEmailMessage += "\n" + "SysRef : " + IRPE.SysRef + "\n";

                #endregion Get Email Message

                #region New SendMail

                Task<string> task1 = CommonBusinessLogic.GetUserEmail();
                string strFromEmail = await task1;
                // The subject ends with the type name, so recipients can tell the four record
                // types apart from the subject line alone.
                await Utils.SendMail(
                    ClientEmail,
                    strFromEmail,
                    "",
                    "",
                    strEmailMessage,
                    "OLA-" + ClientName.ToUpper() + " InvoiceRequestProcessingException",
                    true
                );

                #endregion New SendMail
            }

            #region Send SMS

            if (ClientMobile != "")
            {
                // The SMS carries only the type name and client name, separated by " : ".
                await Utils.SendSMS(ClientMobile, "InvoiceRequestProcessingException : " + ClientName, "", "-1", "", "");
            }

            #endregion Send SMS

            #endregion SMSEmail End
        }
    }
}
