/*
 * After a row is committed, each AfterCommit method here looks up an email address and SMS number
 * for that row's table and EntryID, and sends a notification on each channel that comes back
 * non-empty. The email body is built field by field from the entity's own values and related
 * records. The SMS text carries only the client name. All fixed wording in both messages is
 * fetched by integer key through Text. The BeforeCommit hooks do no work and return an already
 * completed task.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Returns whatever A.OTWB.B yields for the key; every fixed piece of message text in this
        /// class is fetched here rather than written inline.
        /// </summary>
        private static string Text(int key)
        {
            return global::A.OTWB.B(key);
        }

        /// <summary>
        /// Notification for a committed InspectionTeamAgent row; action decides which audit user is
        /// reported, and the customer line depends on which customer link is set.
        /// </summary>
        public static async Task InspectionTeamAgentAfterCommit(InspectionTeamAgent entity, Utils.CrudAction action, string note, bool flag)
        {
            // Used twice: upper-cased in the email subject and unchanged in the SMS text.
            string clientName = Utils.GetClientName();
            // Both values start empty and are replaced by the tuple the lookup returns; a channel
            // still empty after the call is skipped.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            // The whole body is assembled only when there is an address, so no lookups of related
            // records happen otherwise.
            if (emailAddress != "")
            {
                string body = Text(3622296);
                // Each field follows the same shape: a label key, the value, then the closing
                // piece from Text(1490130), so fields stay uniformly separated.
                body = body + Text(2951020) + entity.EntryID.ToString() + Text(1490130);
                // At most one of these three lines applies: Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy under different labels; any other action adds
                // no user line.
                if (action == Utils.CrudAction.Create) body = body + Text(2951041) + entity.CreatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Edit) body = body + Text(2951066) + entity.UpdatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Delete) body = body + Text(2951089) + entity.UpdatedBy.ToString() + Text(1490130);
                body = body + Text(3622452) + entity.InspectionFK.ToString() + Text(1490130);
                // Both customer branches use the same label and each reads the related name only
                // after checking its own key has a value; if both keys were set, both names would
                // be added.
                if (entity.CustomerCustomerFK.CorporateFK.HasValue) body = body + Text(2951530) + entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + Text(1490130);
                if (entity.CustomerCustomerFK.NoncorporateFK.HasValue) body = body + Text(2951530) + entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + Text(1490130);
                // Optional dates are included only when present and share one format string,
                // fetched by key.
                if (entity.DateStarted.HasValue) body = body + Text(2953706) + entity.DateStarted.Value.ToString(Text(2953735)) + Text(1490130);
                if (entity.DateEnded.HasValue) body = body + Text(3008003) + entity.DateEnded.Value.ToString(Text(2953735)) + Text(1490130);
                // Written through bool.ToString, so it appears as True or False.
                body = body + Text(3622477) + entity.IsTeamLeader.ToString() + Text(1490130);
                if (entity.SysRef != null) body = body + Text(2951187) + entity.SysRef + Text(1490130);

                // The mail goes to the looked-up address, with the current user's address from
                // GetUserEmail as the second argument; the subject wraps the upper-cased client
                // name between a shared prefix key and an entity-specific suffix key.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, Text(1490557) + clientName.ToUpper() + Text(3622506), true, "");
            }

            // Independent of the email branch, so a change may produce an email, an SMS, both or
            // neither.
            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, Text(3622547) + clientName + Text(2951288), "", Text(9421), "", "");
        }

        /// <summary>
        /// No checks run before commit; returning a completed task lets callers await every hook
        /// the same way.
        /// </summary>
        public static Task InspectionTeamStaffBeforeCommit(InspectionTeamStaff entity, Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same flow as the team agent notification, but the body names the staff employee instead
        /// of a customer.
        /// </summary>
        public static async Task InspectionTeamStaffAfterCommit(InspectionTeamStaff entity, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = Text(3622642);
                body = body + Text(2951020) + entity.EntryID.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Create) body = body + Text(2951041) + entity.CreatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Edit) body = body + Text(2951066) + entity.UpdatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Delete) body = body + Text(2951089) + entity.UpdatedBy.ToString() + Text(1490130);
                body = body + Text(3622452) + entity.InspectionFK.ToString() + Text(1490130);
                // The middle name and its trailing separator are added together, so a null middle
                // name gives first name, one separator, last name, with no doubled separator.
                body = body + Text(2967043) + entity.EmployeeFK.ToString() + Text(9524) + entity.EmployeeEmployeeFK.FirstName + Text(2154)
                    + (entity.EmployeeEmployeeFK.MiddleName != null ? entity.EmployeeEmployeeFK.MiddleName + Text(2154) : "")
                    + entity.EmployeeEmployeeFK.LastName + Text(1490130);
                if (entity.DateStarted.HasValue) body = body + Text(2953706) + entity.DateStarted.Value.ToString(Text(2953735)) + Text(1490130);
                if (entity.DateEnded.HasValue) body = body + Text(3008003) + entity.DateEnded.Value.ToString(Text(2953735)) + Text(1490130);
                body = body + Text(3622477) + entity.IsTeamLeader.ToString() + Text(1490130);
                if (entity.SysRef != null) body = body + Text(2951187) + entity.SysRef + Text(1490130);

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, Text(1490557) + clientName.ToUpper() + Text(3622798), true, "");
            }

            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, Text(3622839) + clientName + Text(2951288), "", Text(9421), "", "");
        }

        public static Task InspectionTypeBeforeCommit(InspectionType entity, Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The body for an inspection type holds only the audit lines and the type name.
        /// </summary>
        public static async Task InspectionTypeAfterCommit(InspectionType entity, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = Text(3622934);
                body = body + Text(2951020) + entity.EntryID.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Create) body = body + Text(2951041) + entity.CreatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Edit) body = body + Text(2951066) + entity.UpdatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Delete) body = body + Text(2951089) + entity.UpdatedBy.ToString() + Text(1490130);
                body = body + Text(3623078) + entity.InspectionTypeName + Text(1490130);

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, Text(1490557) + clientName.ToUpper() + Text(3623123), true, "");
            }

            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, Text(3623154) + clientName + Text(2951288), "", Text(9421), "", "");
        }

        public static Task InsuranceBrokerBeforeCommit(InsuranceBroker entity, Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Name and department key are always included; Description and SysRef are added only when
        /// non-null.
        /// </summary>
        public static async Task InsuranceBrokerAfterCommit(InsuranceBroker entity, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = Text(3623237);
                body = body + Text(2951020) + entity.EntryID.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Create) body = body + Text(2951041) + entity.CreatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Edit) body = body + Text(2951066) + entity.UpdatedBy.ToString() + Text(1490130);
                if (action == Utils.CrudAction.Delete) body = body + Text(2951089) + entity.UpdatedBy.ToString() + Text(1490130);
                body = body + Text(3623383) + entity.InsuranceBrokerName + Text(1490130);
                body = body + Text(3046037) + entity.DepartmentFK.ToString() + Text(1490130);
                if (entity.Description != null) body = body + Text(3103071) + entity.Description + Text(1490130);
                if (entity.SysRef != null) body = body + Text(2951187) + entity.SysRef + Text(1490130);

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, Text(1490557) + clientName.ToUpper() + Text(3623430), true, "");
            }

            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, Text(3623463) + clientName + Text(2951288), "", Text(9421), "", "");
        }

        /// <summary>
        /// No checks run before an InsuranceBrokerage row is committed.
        /// </summary>
        public static Task InsuranceBrokerageBeforeCommit(InsuranceBrokerage entity, Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }
    }
}
