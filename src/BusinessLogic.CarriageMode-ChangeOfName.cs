/*
 * Sends e-mail and SMS notices after a record of one of five kinds changes, with one
 * LogEventBookings overload per kind. Each overload first asks Utils.GetEmailSmsAddress for the
 * addresses tied to the record's table name and EntryID. It then handles the two channels on their
 * own: an empty e-mail address skips the HTML message, and an empty mobile number skips the SMS.
 * The e-mail body is a chain of <p>-separated fields, with a CreatedBy or UpdatedBy line chosen by
 * the CrudAction, sent under a subject that carries the upper-cased client name. The ChangeOfName
 * overload also validates the customer and adds a section for each of the record's attachments.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notice for a CarriageMode record. The caller passes the action so the body can
        /// report who made the change.
        /// </summary>
        public static async Task LogEventBookings(CarriageMode x, CrudAction crudAction = CrudAction.None, string remarks = "", bool isBatch = false)
        {
            var clientName = GetClientName();

            // Both strings start empty because they go into GetEmailSmsAddress and come back
            // through the tuple. If the lookup leaves one unchanged, the matching send below is
            // skipped.
            string entrySmsMobile = "";
            string entryEmailAddress = "";

            (entryEmailAddress, entrySmsMobile) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID, entryEmailAddress, entrySmsMobile);

            // The e-mail and SMS checks are independent, so a record with only a mobile number
            // still gets the SMS.
            if (entryEmailAddress != "")
            {
                string emailFrom;

                var message = "Carriage Mode <p> Carriage Mode has been made.";
                message = message + "<p> EntryID: " + x.EntryID + ".";
		// At most one of these three lines applies. Create reports CreatedBy, while Edit and
		// Delete both report UpdatedBy. CrudAction.None, the default, adds neither line.
		if (crudAction == CrudAction.Create) message = message + "<p> CreatedBy: " + x.CreatedBy + ".";
                if (crudAction == CrudAction.Edit) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (crudAction == CrudAction.Delete) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                message = message + "<p> Carriage Mode Name: " + x.CarriageModeName + ".";

                var emailTo = entryEmailAddress;
                // The recipient is the looked-up address, and the sender is the current user's
                // address from GetUserEmail.
                emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject is built on each call. For a client named abc it ends with "on ABC {
                // WEBAPP }", because only the client name is upper-cased.
                await Utils.SendMail(emailTo, emailFrom, "", "", message, "Notice: CRUD of the WWW(How Things Work) on " + clientName.ToUpper() + " { WEBAPP }",  true);

                emailTo = null;
                emailFrom = null;
                message = null;
            }
            if (entrySmsMobile != "")
            {
                // The SMS carries no record fields, only the client name, and points the reader to
                // the e-mail even when no e-mail address was found.
                var smsMessage = "- Lead Admin - WEBAPP: " + clientName + " Carriage Modes has been made. Please check your email for details.";

                await Utils.SendSMS(entrySmsMobile, smsMessage, "", "NOTICEINFO","", "");
            }
        }
        
        /// <summary>
        /// Follows the same flow as the CarriageMode overload. ParentFK and SysRef are added only
        /// when they are not null, while the name and the two flags are always written.
        /// </summary>
        public static async Task LogEventBookings(Category x, CrudAction crudAction = CrudAction.None, string remarks = "", bool isBatch = false)
        {
            var clientName = GetClientName();

            string entrySmsMobile = "";
            string entryEmailAddress = "";

            (entryEmailAddress, entrySmsMobile) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID, entryEmailAddress, entrySmsMobile);

            if (entryEmailAddress != "")
            {
                string emailFrom;

                var message = "Category <p> Category has been made.";
                message = message + "<p> EntryID: " + x.EntryID + ".";
		if (crudAction == CrudAction.Create) message = message + "<p> CreatedBy: " + x.CreatedBy + ".";
                if (crudAction == CrudAction.Edit) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (crudAction == CrudAction.Delete) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (x.ParentFK != null) message = message + "<p> ParentFK: " + x.ParentFK + ".";
                message = message + "<p> Category Name: " + x.CategoryName + ".";
                // Boolean flags are joined into the text by string concatenation, so they appear
                // as True or False.
                message = message + "<p> Is Hidden: " + x.IsHidden + ".";
                message = message + "<p> Is Dashboard: " + x.IsDashboard + ".";
                if (x.SysRef != null) message = message + "<p> System Reference: " + x.SysRef + ".";

                var emailTo = entryEmailAddress;
                emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", message, "Notice: CRUD of the WWW(How Things Work) on " + clientName.ToUpper() + " { WEBAPP }",  true);

                emailTo = null;
                emailFrom = null;
                message = null;
            }
            if (entrySmsMobile != "")
            {
                var smsMessage = "- Lead Admin - WEBAPP: " + clientName + " Categories has been made. Please check your email for details.";

                await Utils.SendSMS(entrySmsMobile, smsMessage, "", "NOTICEINFO","", "");
            }
        }
        
        /// <summary>
        /// Follows the same flow as the CarriageMode overload, with the cause-of-death name as the
        /// only extra field.
        /// </summary>
        public static async Task LogEventBookings(CauseOfDeath x, CrudAction crudAction = CrudAction.None, string remarks = "", bool isBatch = false)
        {
            var clientName = GetClientName();

            string entrySmsMobile = "";
            string entryEmailAddress = "";

            (entryEmailAddress, entrySmsMobile) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID, entryEmailAddress, entrySmsMobile);

            if (entryEmailAddress != "")
            {
                string emailFrom;

                var message = "Cause Of Death <p> Cause Of Death has been made.";
                message = message + "<p> EntryID: " + x.EntryID + ".";
		if (crudAction == CrudAction.Create) message = message + "<p> CreatedBy: " + x.CreatedBy + ".";
                if (crudAction == CrudAction.Edit) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (crudAction == CrudAction.Delete) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                message = message + "<p> Cause Of Death Name: " + x.CauseOfDeathName + ".";

                var emailTo = entryEmailAddress;
                emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", message, "Notice: CRUD of the WWW(How Things Work) on " + clientName.ToUpper() + " { WEBAPP }",  true);

                emailTo = null;
                emailFrom = null;
                message = null;
            }
            if (entrySmsMobile != "")
            {
                var smsMessage = "- Lead Admin - WEBAPP: " + clientName + " Cause Of Deaths has been made. Please check your email for details.";

                await Utils.SendSMS(entrySmsMobile, smsMessage, "", "NOTICEINFO","", "");
            }
        }
        
        /// <summary>
        /// Follows the same flow as the CarriageMode overload, with the certificate type name as
        /// the only extra field.
        /// </summary>
        public static async Task LogEventBookings(CertificateType x, CrudAction crudAction = CrudAction.None, string remarks = "", bool isBatch = false)
        {
            var clientName = GetClientName();

            string entrySmsMobile = "";
            string entryEmailAddress = "";

            (entryEmailAddress, entrySmsMobile) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID, entryEmailAddress, entrySmsMobile);

            if (entryEmailAddress != "")
            {
                string emailFrom;

                var message = "Certificate Type <p> Certificate Type has been made.";
                message = message + "<p> EntryID: " + x.EntryID + ".";
		if (crudAction == CrudAction.Create) message = message + "<p> CreatedBy: " + x.CreatedBy + ".";
                if (crudAction == CrudAction.Edit) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (crudAction == CrudAction.Delete) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                message = message + "<p> Certificate Type Name: " + x.CertificateTypeName + ".";

                var emailTo = entryEmailAddress;
                emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", message, "Notice: CRUD of the WWW(How Things Work) on " + clientName.ToUpper() + " { WEBAPP }",  true);

                emailTo = null;
                emailFrom = null;
                message = null;
            }
            if (entrySmsMobile != "")
            {
                var smsMessage = "- Lead Admin - WEBAPP: " + clientName + " Certificate Types has been made. Please check your email for details.";

                await Utils.SendSMS(entrySmsMobile, smsMessage, "", "NOTICEINFO","", "");
            }
        }
        
        /// <summary>
        /// Sends the notice for a ChangeOfName record. Unlike the other overloads, it checks the
        /// customer, links the applicant's detail page and lists every attachment in the same
        /// e-mail body.
        /// </summary>
        public static async Task LogEventBookings(ChangeOfName x, CrudAction crudAction = CrudAction.None, string remarks = "", bool isBatch = false)
        {
            var clientName = GetClientName();

            string entrySmsMobile = "";
            string entryEmailAddress = "";

            (entryEmailAddress, entrySmsMobile) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID, entryEmailAddress, entrySmsMobile);

            if (entryEmailAddress != "")
            {
                string emailFrom;

                //check if customer still doesnt exist
                await CommonBusinessLogic.ValidateCustomer(x.CustomerApplicant);
                // ValidateCustomer is awaited before any of the message is built, so the customer
                // check runs only when an e-mail address exists.
                var strItem = "Change Of Name ";
                // Attachments are loaded once and reused for the count line and for the
                // per-attachment section below. A null result counts as zero.
                var ChangeOfNameAttachments = await GetChangeOfNameAttachments(x.EntryID);
                // The opening names the action, for example "Change Of Name Edit has been made.",
                // and then links the applicant. The link base is ConfigItems.WebUrl, trimmed, with
                // every occurrence of WebPortalSub removed. If WebUrl is abc/sub/ and WebPortalSub
                // is sub/, the base is abc/. After the base come CustomerApplicantDetails, sys set
                // to the upper-cased GetCompSys value, member set to CustomerApplicantFK, and
                // stem=3.
                var message = (strItem + String.Format("<p> Change Of Name {0} has been made.", crudAction.ToString()) + "<p> Customer: <a href=" + ConfigItems.WebUrl.Trim().Replace(ConfigItems.WebPortalSub, "") + "CustomerApplicantDetails?sys=" + new clsCore_CompSys(CoreStatics.CoreSession).GetCompSys(-1, CoreStatics.CoreSession).ToUpper() + "&member=" + x.CustomerApplicantFK + "&stem=3 target=_blank>" + x.CustomerApplicant + "</a>");
                message = message + "<p> EntryID: " + x.EntryID + ".";
                // If the list is null or empty, the count prints as 0 instead of failing on Count.
                message = message + "<p> Attachments: " + (ChangeOfNameAttachments != null && ChangeOfNameAttachments.Count > 0 ? ChangeOfNameAttachments.Count : 0) + ".";
		if (crudAction == CrudAction.Create) message = message + "<p> CreatedBy: " + x.CreatedBy + ".";
                if (crudAction == CrudAction.Edit) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                if (crudAction == CrudAction.Delete) message = message + "<p> UpdatedBy: " + x.UpdatedBy + ".";
                message = message + "<p> Customer: " + x.Customer + ".";
                message = message + "<p> Customer Applicant: " + x.CustomerApplicant + ".";
                message = message + "<p> Entry Date: " + x.EntryDate + ".";
                message = message + "<p> Appointment Date: " + x.AppointmentDate + ".";
                message = message + "<p> Consulted Person: " + x.ConsultedPerson + ".";
                message = message + "<p> Consulted Person Phone: " + x.ConsultedPersonPhone + ".";
                message = message + "<p> Name Effect Date: " + x.NameEffectDate + ".";
                message = message + "<p> State: " + x.State + ".";
                message = message + "<p> Challenge Number: " + x.ChallengeNo + ".";
                // HandleCompleted is written as YES or NO rather than as the boolean's own text.
                message = message + String.Format("<p> Handle Completed: {0}.", x.HandleCompleted ? "YES" : "NO");
                message = message + "<p> Handle Summary: " + x.HandleSummary + ".";
                message = message + "<p> Note: " + x.CustomerNote + ".";
                message = message + "<p> Official Document Notification: " + x.OfficialDocumentNotification + ".";
                message = message + "<p> Applicant Confirmation Indicator: " + x.ApplicantConfirmationIndicator + ".";
                message = message + "<p> Is Amended Indicator: " + x.IsAmendedIndicator + ".";
                message = message + "<p> Cause Of Death Name: " + x.CauseOfDeathName + ".";
                message = message + "<p> Certificate Type Name: " + x.CertificateTypeName + ".";
                // The two FK lines appear only when set, while the matching name lines above are
                // always written.
                if (x.CauseOfDeathFK != null) message = message + "<p> Cause Of Death FK: " + x.CauseOfDeathFK + ".";
                if (x.CertificateTypeFK != null) message = message + "<p> Certificate Type FK: " + x.CertificateTypeFK + ".";

                // Each attachment is appended to the same body, so one e-mail covers the record
                // and all of its attachments.
                if ((ChangeOfNameAttachments != null && ChangeOfNameAttachments.Count > 0))
                {
                    message = message + "<p> ChangeOfNameAttachments of " + ChangeOfNameAttachments.Count + ".";
                    foreach (var item in ChangeOfNameAttachments)
                    {
                        strItem = "Change Of Name ";
                        // The format fills {0} with the action name, {1} with the file-name
                        // fragment and {2} with the title. An Edit of a.pdf titled T gives
                        // "<p>Change Of Name Edit attachment.<p> FileName: a.pdf.Title: T.".
                        var msgAttachment = String.Format("<p>Change Of Name {0} attachment.{1}Title: {2}.",
                            crudAction.ToString(), "<p> FileName: " + item.FileName + ".", item.Title);
                        msgAttachment = msgAttachment + "<p> EntryID: " + item.EntryID + ".";
			// Each attachment reports its own CreatedBy or UpdatedBy under the same rule as the
			// parent record.
			if (crudAction == CrudAction.Create) msgAttachment = msgAttachment + "<p> CreatedBy: " + item.CreatedBy + ".";
                        if (crudAction == CrudAction.Edit) msgAttachment = msgAttachment + "<p> UpdatedBy: " + item.UpdatedBy + ".";
                        if (crudAction == CrudAction.Delete) msgAttachment = msgAttachment + "<p> UpdatedBy: " + item.UpdatedBy + ".";
                        // ChangeOfNameFK ties the attachment back to the parent record whose
                        // EntryID is printed above.
                        msgAttachment = msgAttachment + "<p> Change Of Name ID: " + item.ChangeOfNameFK + ".";

                        message = message + msgAttachment;
                    }
                }

                var emailTo = entryEmailAddress;
                emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", message, "Notice: CRUD of the WWW(How Things Work) on " + clientName.ToUpper() + " { WEBAPP }",  true);

                emailTo = null;
                emailFrom = null;
                message = null;
            }
            if (entrySmsMobile != "")
            {
                // As in the other overloads, the SMS only points to the e-mail and names the
                // client.
                var smsMessage = "- Lead Admin - WEBAPP: " + clientName + " Change Of Names has been made. Please check your email for details.";

                await Utils.SendSMS(entrySmsMobile, smsMessage, "", "NOTICEINFO","", "");
            }
        }
    }
}
