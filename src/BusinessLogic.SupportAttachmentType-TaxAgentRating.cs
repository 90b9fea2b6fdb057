/*
 * Sends a notification about a changed record for several entity types, and holds a before-save
 * check for one of them. Each SendAppNotification method gets an email address and a phone number
 * for the record's table and EntryID from GetEmailSmsAddress. When an address comes back, it
 * builds a mail body from the record's fields and sends it with SendMail. When a phone number
 * comes back, it sends a short fixed SMS naming the app. The OperateBefore overload for
 * TaxAgentRating rejects a create or edit whose linked audit lacks a start or end date, by
 * throwing.
 */
using System.Data.SqlClient;
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //SupportAttachmentType
        public async Task SendAppNotificationSupportAttachmentType(SupportAttachmentType objSupportAttachmentType, CrudAction crudAction)
        {
            // appName is used twice: uppercased inside the mail subject, and as written inside the
            // SMS text.
            var appName = GetClientName();
            // Both values start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them; each channel below runs only if its value comes back non-empty.
            string email = "", handPhone = "";

            (email, handPhone) = await GetEmailSmsAddress(objSupportAttachmentType._TableName, objSupportAttachmentType.EntryID, email, handPhone);

            // The mail and SMS branches are independent, so a record can trigger mail only, SMS
            // only, both or neither.
            if (email != "")
            {
                var body = $"{OTWB.B(3766598)}";

                // Every body line is a label piece, then the field value, then the same closing
                // piece OTWB.B(1490130), so all lines share one terminator.
                body += $"{OTWB.B(2951020)}{objSupportAttachmentType.EntryID.ToString()}{OTWB.B(1490130)}";
                // These are separate ifs, but crudAction holds one value, so at most one actor
                // line is added: Create shows CreatedBy, while Edit and Delete both show
                // UpdatedBy; any other action adds none.
                if (crudAction == CrudAction.Create)
                    body += $"{OTWB.B(2951041)}{objSupportAttachmentType.CreatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Edit)
                    body += $"{OTWB.B(2951066)}{objSupportAttachmentType.UpdatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Delete)
                    body += $"{OTWB.B(2951089)}{objSupportAttachmentType.UpdatedBy.ToString()}{OTWB.B(1490130)}";

                body += $"{OTWB.B(3766758)}{objSupportAttachmentType.SupportAttachmentTypeName}{OTWB.B(1490130)}";
                body += $"{OTWB.B(2955534)}{objSupportAttachmentType.IsRequired.ToString()}{OTWB.B(1490130)}";


                // The looked-up address is the first SendMail argument and the result of
                // CommonBusinessLogic.GetUserEmail is the second; the subject is a shared prefix,
                // the uppercased app name and a suffix specific to this entity.
                var fromEmail = email;
                string smtpServerEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, smtpServerEmail, "", "", body, OTWB.B(1490557) + appName.ToUpper() + OTWB.B(3766819), true);
            }

            if (handPhone != "")
            {
                // The SMS carries no record fields, only the app name between two fixed pieces.
                var smsBody = $"{OTWB.B(3766864)}{appName}{OTWB.B(2951288)}";

                await SendSMS(handPhone, smsBody, "", OTWB.B(9421), "", "");
            }
        }

        public async Task OperateBefore(SuspensionType objSuspensionType, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create)
            { }
            else if (crudAction == CrudAction.Edit)
            { }
            else if (crudAction == CrudAction.Delete)
            { }
        }

        //Suspension
        public async Task SendAppNotificationSuspensionType(SuspensionType objSuspension, CrudAction crudAction)
        {
            var appName = GetClientName();
            string email = "", handPhone = "";

            (email, handPhone) = await GetEmailSmsAddress(objSuspension._TableName, objSuspension.EntryID, email, handPhone);

            if (email != "")
            {
                var body = $"{OTWB.B(3766963)}";

                body += $"{OTWB.B(2951020)}{objSuspension.EntryID.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Create)
                    body += $"{OTWB.B(2951041)}{objSuspension.CreatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Edit)
                    body += $"{OTWB.B(2951066)}{objSuspension.UpdatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Delete)
                    body += $"{OTWB.B(2951089)}{objSuspension.UpdatedBy.ToString()}{OTWB.B(1490130)}";

                body += $"{OTWB.B(3767107)}{objSuspension.SuspensionTypeName}{OTWB.B(1490130)}";
                // The deduction line is added only when PayDeductionPercent has a value, formatted
                // with the format string from OTWB.B(1485974); a null percent leaves the line out
                // entirely.
                if (objSuspension.PayDeductionPercent.HasValue)
                    body += $"{OTWB.B(3085157)}{objSuspension.PayDeductionPercent.Value.ToString(OTWB.B(1485974))}{OTWB.B(1490130)}";

                // IsNokRequired is always written, via bool.ToString, so it reads True or False.
                body += $"{OTWB.B(3767152)}{objSuspension.IsNokRequired.ToString()}{OTWB.B(1490130)}";


                var fromEmail = email;
                string smtpServerEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, smtpServerEmail, "", "", body, OTWB.B(1490557) + appName.ToUpper() + OTWB.B(3767183), true);
            }

            if (handPhone != "")
            {
                // Same SMS shape as the other entities, differing only in the leading piece.
                var smsBody = $"{OTWB.B(3767214)}{appName}{OTWB.B(2951288)}";

                await SendSMS(handPhone, smsBody, "", OTWB.B(9421), "", "");
            }
        }

        public async Task OperateBefore(SysMail objSysMail, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create)
            { }
            else if (crudAction == CrudAction.Edit)
            { }
            else if (crudAction == CrudAction.Delete)
            { }
        }

        //NOTIFICATION
        public async Task SendAppNotificationSysMail(SysMail objSysMail, CrudAction crudAction)
        {
            var appName = GetClientName();
            string email = "", handPhone = "";

            (email, handPhone) = await GetEmailSmsAddress(objSysMail._TableName, objSysMail.EntryID, email, handPhone);

            if (email != "")
            {
                var body = $"{OTWB.B(3767297)}";

                body += $"{OTWB.B(2951020)}{objSysMail.EntryID.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Create)
                    body += $"{OTWB.B(2951041)}{objSysMail.CreatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Edit)
                    body += $"{OTWB.B(2951066)}{objSysMail.UpdatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Delete)
                    body += $"{OTWB.B(2951089)}{objSysMail.UpdatedBy.ToString()}{OTWB.B(1490130)}";

                // SourceTable and TableEntryID point at the record the stored mail belongs to, and
                // are always listed.
                body += $"{OTWB.B(3767427)}{objSysMail.SourceTable}{OTWB.B(1490130)}";
                body += $"{OTWB.B(3767456)}{objSysMail.TableEntryID.ToString()}{OTWB.B(1490130)}";
                body += $"{OTWB.B(3585913)}{objSysMail.EmailFrom}{OTWB.B(1490130)}";
                // EmailTo, EmailCc, EmailBcc and Subject are each skipped when null; EmailFrom and
                // Body are always appended, and a null there interpolates as an empty value.
                if (objSysMail.EmailTo != null)
                    body += $"{OTWB.B(3585892)}{objSysMail.EmailTo}{OTWB.B(1490130)}";
                if (objSysMail.EmailCc != null)
                    body += $"{OTWB.B(3585938)}{objSysMail.EmailCc}{OTWB.B(1490130)}";
                if (objSysMail.EmailBcc != null)
                    body += $"{OTWB.B(3585959)}{objSysMail.EmailBcc}{OTWB.B(1490130)}";
                if (objSysMail.Subject != null)
                    body += $"{OTWB.B(3085551)}{objSysMail.Subject}{OTWB.B(1490130)}";
                body += $"{OTWB.B(3549292)}{objSysMail.Body}{OTWB.B(1490130)}";
                body += $"{OTWB.B(3767489)}{objSysMail.IsBodyHtml.ToString()}{OTWB.B(1490130)}";
                // The sent date appears only once SmtpSentDate is set, formatted with the string
                // from OTWB.B(2954571).
                if (objSysMail.SmtpSentDate.HasValue)
                    body += $"{OTWB.B(3767514)}{objSysMail.SmtpSentDate.Value.ToString(OTWB.B(2954571))}{OTWB.B(1490130)}";

                var fromEmail = email;
                string smtpServerEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, smtpServerEmail, "", "", body, OTWB.B(1490557) + appName.ToUpper() + OTWB.B(3767547), true);
            }

            if (handPhone != "")
            {
                // No blank line separates this SMS from the send, but the flow matches the other
                // entities.
                var smsBody = $"{OTWB.B(3767564)}{appName}{OTWB.B(2951288)}";
                await SendSMS(handPhone, smsBody, "", OTWB.B(9421), "", "");
            }
        }

        public async Task OperateBefore(TaxAgentCriteria objTaxAgentCriteria, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create)
            { }
            else if (crudAction == CrudAction.Edit)
            { }
            else if (crudAction == CrudAction.Delete)
            { }
        }

        public async Task SendAppNotificationTaxAgentCriteria(TaxAgentCriteria objTaxAgentCriteria, CrudAction crudAction)
        {
            var appName = GetClientName();
            string email = "", handPhone = "";

            (email, handPhone) = await GetEmailSmsAddress(objTaxAgentCriteria._TableName, objTaxAgentCriteria.EntryID, email, handPhone);

            if (email != "")
            {
                var body = $"{OTWB.B(3767633)}";

                // Beyond the shared ID and actor lines, this entity adds only CriteriaName.
                body += $"{OTWB.B(2951020)}{objTaxAgentCriteria.EntryID.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Create)
                    body += $"{OTWB.B(2951041)}{objTaxAgentCriteria.CreatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Edit)
                    body += $"{OTWB.B(2951066)}{objTaxAgentCriteria.UpdatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Delete)
                    body += $"{OTWB.B(2951089)}{objTaxAgentCriteria.UpdatedBy.ToString()}{OTWB.B(1490130)}";

                body += $"{OTWB.B(3076765)}{objTaxAgentCriteria.CriteriaName}{OTWB.B(1490130)}";

                var fromEmail = email;
                string smtpServerEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(fromEmail, smtpServerEmail, "", "", body, OTWB.B(1490557) + appName.ToUpper() + OTWB.B(3767783), true);
            }

            if (handPhone != "")
            {
                var smsBody = $"{OTWB.B(3767818)}{appName}{OTWB.B(2951288)}";

                await SendSMS(handPhone, smsBody, "", OTWB.B(9421), "", "");
            }
        }

        public async Task OperateBefore(TaxAgentRating objTaxAgentRating, CrudAction crudAction)
        {
            // Delete skips both checks, so a rating can be removed whatever state its audit is in.
            if (crudAction == CrudAction.Create || crudAction == CrudAction.Edit)
            {
                // The audit is reached through two navigation properties,
                // TaxAuditTeamAgentTaxAuditTeamAgentFK and then TaxAuditTaxAuditFK, so both must
                // be non-null here or member access throws before either date is checked.
                if (objTaxAgentRating.TaxAuditTeamAgentTaxAuditTeamAgentFK.TaxAuditTaxAuditFK.DateAuditStarted == null)
                {
                    // The start date is tested first, so an audit with neither date reports only
                    // this message; the exception propagates out of the returned Task.
                    throw new Exception($"{OTWB.B(3767907)}");
                }
                // Reached only when the start date is set; a started but unfinished audit fails
                // here.
                if(objTaxAgentRating.TaxAuditTeamAgentTaxAuditTeamAgentFK.TaxAuditTaxAuditFK.DateAuditEnded == null)
                {
                    throw new Exception($"{OTWB.B(3768000)}");
                }
            }
        }

        public async Task SendAppNotificationTaxAgentRating(TaxAgentRating objTaxAgentRating, CrudAction crudAction)
        {
            var appName = GetClientName();
            string email = "", handPhone = "";

            (email, handPhone) = await GetEmailSmsAddress(objTaxAgentRating._TableName, objTaxAgentRating.EntryID, email, handPhone);

            if (email != "")
            {
                var body = $"{OTWB.B(3768027)}";

                body += $"{OTWB.B(2951020)}{objTaxAgentRating.EntryID.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Create)
                    body += $"{OTWB.B(2951041)}{objTaxAgentRating.CreatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Edit)
                    body += $"{OTWB.B(2951066)}{objTaxAgentRating.UpdatedBy.ToString()}{OTWB.B(1490130)}";
                if (crudAction == CrudAction.Delete)
                    body += $"{OTWB.B(2951089)}{objTaxAgentRating.UpdatedBy.ToString()}{OTWB.B(1490130)}";

                // Names come through the TaxAgentCriteriaCriteriaFK and TaxScaleTaxScaleFK
                // navigation properties, so both must be non-null when this runs, or member access
                // throws and no mail is sent.
                body += $"{OTWB.B(3767107)}{objTaxAgentRating.TaxAgentCriteriaCriteriaFK.CriteriaName}{OTWB.B(1490130)}";
                body += $"{OTWB.B(3085157)}{objTaxAgentRating.TaxScaleTaxScaleFK.ScaleName}{OTWB.B(1490130)}";
                // Rating is interpolated directly, with no format string.
                body += $"{OTWB.B(3085157)}{objTaxAgentRating.Rating}{OTWB.B(1490130)}";

                var fromEmail = email;
                string smtpServerEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix OTWB.B(3768082) is specific to this entity; the rest of the
                // send matches the other methods.
                await SendMail(fromEmail, smtpServerEmail, "", "", body, OTWB.B(1490557) + appName.ToUpper() + OTWB.B(3768082), true);
            }

            if (handPhone != "")
            {
                // Sent whenever a phone number was found, even when the mail branch above was
                // skipped.
                var smsBody = $"{OTWB.B(3768121)}{appName}{OTWB.B(2951288)}";

                await SendSMS(handPhone, smsBody, "", OTWB.B(9421), "", "");
            }
        }
    }
}
