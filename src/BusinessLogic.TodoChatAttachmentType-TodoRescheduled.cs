/*
 * Sends change notifications for five to-do record types, each through a pair of methods: a _BLL
 * method with an empty body and an _AML method that does the notifying. Every _AML method gets the
 * client name, awaits GetEmailSmsAddress with the record's table name and EntryID, and then runs
 * two independent branches. When an e-mail address comes back, it builds a summary string of
 * labelled fields from the record and mails it, passing the current user's e-mail as the second
 * argument. When an SMS target comes back, it texts a short line containing the client name. The
 * e-mail branch always runs before the SMS branch, and no state is kept between calls.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.UI;
using ErpWeb.Services.Controllers;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Code Above Here Is Protected and Auto Generated Only Place Middle Tier Business Logic Below This Line
        /// <summary>
        /// Takes the record and the action but has an empty body, so awaiting it completes at once
        /// and leaves the record untouched.
        /// </summary>
        public async Task TodoChatAttachmentType_BLL(TodoChatAttachmentType TodoChatAttachmentType, CrudAction action)
        {
        }

        public async Task TodoChatAttachmentType_AML(TodoChatAttachmentType TodoChatAttachmentType, CrudAction action, string Service, bool isApiCall)
        {
            // Fetched up front because both the mail and the SMS use it. ToUpper in the e-mail
            // branch needs it non-null, while the SMS concatenation treats null as empty.
            string client = GetClientName();
            // Both start empty, so if GetEmailSmsAddress hands back empty strings, neither branch
            // runs and the method sends nothing.
            string setEmail = "";
            string setSms = "";

            // This call is awaited before either check, since both branches test the address
            // strings.
            (setEmail, setSms) = await GetEmailSmsAddress(TodoChatAttachmentType._TableName, TodoChatAttachmentType.EntryID, setEmail, setSms);

            // Only the empty string skips the e-mail. A null address would pass this test, because
            // null != "" is true.
            if (setEmail != "")
            {
                // The summary starts from an OTWB.B value that differs for each record type and
                // grows by appending. The EntryID, user and SysRef labels use the same numbers in
                // all five types.
                string strSubject = OTWB.B(2955305);
                // Every field follows the same pattern: label, value, then the OTWB.B(1490130)
                // terminator. For EntryID 42 the segment is the label, then "42", then the
                // terminator.
                strSubject = strSubject + OTWB.B(2951020) + TodoChatAttachmentType.EntryID.ToString() + OTWB.B(1490130);
                // At most one of these three lines applies. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other CrudAction adds no user segment, so
                // the summary goes straight from the entry ID to the fields.
                if (action == CrudAction.Create) strSubject = strSubject + OTWB.B(2951041) + TodoChatAttachmentType.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) strSubject = strSubject + OTWB.B(2951066) + TodoChatAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) strSubject = strSubject + OTWB.B(2951089) + TodoChatAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                // The name is appended as it is, so a null name leaves its label followed by an
                // empty value.
                strSubject = strSubject + OTWB.B(2955469) + TodoChatAttachmentType.TodoChatAttachmentTypeName + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2955534) + TodoChatAttachmentType.IsRequired.ToString() + OTWB.B(1490130);

                // SendMail gets the looked-up address first and the current user's e-mail second,
                // then two empty strings, the summary fifth and a client-prefixed line sixth.
                string MailTo = setEmail;
                // The current user's e-mail is fetched only inside the e-mail branch, so no lookup
                // happens when setEmail is empty.
                string CurrUser = await CommonBusinessLogic.GetUserEmail();
                // The client name is upper-cased in the mail body but passed unchanged into the
                // SMS text.
                await SendMail(MailTo, CurrUser, "", "", strSubject, OTWB.B(1490557) + client.ToUpper() + OTWB.B(2955557), true, "");
                MailTo = null;
                CurrUser = null;
                strSubject = null;
            }

            // Checked independently of the e-mail branch, so a record can get an SMS only, an
            // e-mail only, both or neither.
            if (setSms != "")
            {

                // The SMS is awaited after the e-mail. An exception from SendMail or the user
                // lookup therefore means no SMS goes out for this change.
                await SendSMS(setSms, OTWB.B(2955604) + client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public async Task TodoGroup_BLL(TodoGroup TodoGroup, CrudAction action)
        {
        }

        public async Task TodoGroup_AML(TodoGroup TodoGroup, CrudAction action, string Service, bool isApiCall)
        {
            string client = GetClientName();
            string setEmail = "";
            string setSms = "";

            (setEmail, setSms) = await GetEmailSmsAddress(TodoGroup._TableName, TodoGroup.EntryID, setEmail, setSms);

            if (setEmail != "")
            {
                string strSubject = OTWB.B(2955707);
                strSubject = strSubject + OTWB.B(2951020) + TodoGroup.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) strSubject = strSubject + OTWB.B(2951041) + TodoGroup.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) strSubject = strSubject + OTWB.B(2951066) + TodoGroup.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) strSubject = strSubject + OTWB.B(2951089) + TodoGroup.UpdatedBy.ToString() + OTWB.B(1490130);
                // ChatUserFK is written as its raw key value through ToString(), not as a
                // looked-up name.
                strSubject = strSubject + OTWB.B(2954215) + TodoGroup.ChatUserFK.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2955841) + TodoGroup.GroupName + OTWB.B(1490130);
                // A null SysRef adds no segment. A null GroupName on the line above still adds its
                // label with an empty value, because C# concatenation treats null as an empty
                // string.
                if (TodoGroup.SysRef != null)  strSubject = strSubject + OTWB.B(2951187) + TodoGroup.SysRef + OTWB.B(1490130);

                string MailTo = setEmail;
                string CurrUser = await CommonBusinessLogic.GetUserEmail();
                // The part of the sixth argument after the upper-cased client name is again
                // specific to each type, so every record type gets its own mail line.
                await SendMail(MailTo, CurrUser, "", "", strSubject, OTWB.B(1490557) + client.ToUpper() + OTWB.B(2955866), true, "");
                MailTo = null;
                CurrUser = null;
                strSubject = null;
            }

            if (setSms != "")
            {

                // Only the leading OTWB.B value differs between the five types. The value after
                // the client name and the fourth argument, OTWB.B(9421), are the same in every
                // call.
                await SendSMS(setSms, OTWB.B(2955887) + client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public async Task TodoGroupMember_BLL(TodoGroupMember TodoGroupMember, CrudAction action)
        {
        }

        public async Task TodoGroupMember_AML(TodoGroupMember TodoGroupMember, CrudAction action, string Service, bool isApiCall)
        {
            string client = GetClientName();
            string setEmail = "";
            string setSms = "";

            (setEmail, setSms) = await GetEmailSmsAddress(TodoGroupMember._TableName, TodoGroupMember.EntryID, setEmail, setSms);

            if (setEmail != "")
            {
                string strSubject = OTWB.B(2955960);
                strSubject = strSubject + OTWB.B(2951020) + TodoGroupMember.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) strSubject = strSubject + OTWB.B(2951041) + TodoGroupMember.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) strSubject = strSubject + OTWB.B(2951066) + TodoGroupMember.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) strSubject = strSubject + OTWB.B(2951089) + TodoGroupMember.UpdatedBy.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2956108) + TodoGroupMember.TodoGroupFK.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2956133) + TodoGroupMember.Member.ToString() + OTWB.B(1490130);
                // SysRef is the one optional field here. A null value drops both its label and its
                // trailing value.
                if (TodoGroupMember.SysRef != null)  strSubject = strSubject + OTWB.B(2951187) + TodoGroupMember.SysRef + OTWB.B(1490130);

                string MailTo = setEmail;
                string CurrUser = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MailTo, CurrUser, "", "", strSubject, OTWB.B(1490557) + client.ToUpper() + OTWB.B(2956150), true, "");
                MailTo = null;
                CurrUser = null;
                strSubject = null;
            }

            if (setSms != "")
            {

                await SendSMS(setSms, OTWB.B(2956183) + client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public async Task TodoRecurring_BLL(TodoRecurring TodoRecurring, CrudAction action)
        {
        }

        /// <summary>
        /// The summary here reads a navigation property and a nullable date, so the loaded state of
        /// the record matters more than in the other _AML methods.
        /// </summary>
        public async Task TodoRecurring_AML(TodoRecurring TodoRecurring, CrudAction action, string Service, bool isApiCall)
        {
            string client = GetClientName();
            string setEmail = "";
            string setSms = "";

            (setEmail, setSms) = await GetEmailSmsAddress(TodoRecurring._TableName, TodoRecurring.EntryID, setEmail, setSms);

            if (setEmail != "")
            {
                string strSubject = OTWB.B(2956270);
                strSubject = strSubject + OTWB.B(2951020) + TodoRecurring.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) strSubject = strSubject + OTWB.B(2951041) + TodoRecurring.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) strSubject = strSubject + OTWB.B(2951066) + TodoRecurring.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) strSubject = strSubject + OTWB.B(2951089) + TodoRecurring.UpdatedBy.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2954778) + TodoRecurring.TodoFK.ToString() + OTWB.B(1490130);
                // FrequencyFrequencyFK must be loaded here. If it is null, reading FrequencyName
                // throws, and neither the e-mail nor the SMS goes out.
                strSubject = strSubject + OTWB.B(2956412) + TodoRecurring.FrequencyFK.ToString() + OTWB.B(9524) + TodoRecurring.FrequencyFrequencyFK.FrequencyName + OTWB.B(1490130);
                // StartDate uses the same OTWB.B format argument as EndDate below, so both dates
                // appear in one layout.
                strSubject = strSubject + OTWB.B(2956435) + TodoRecurring.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // EndDate is nullable, so .Value is read only after the null check. An open-ended
                // rule adds no end-date segment at all.
                if (TodoRecurring.EndDate != null) strSubject = strSubject + OTWB.B(2956460) + TodoRecurring.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (TodoRecurring.SysRef != null)  strSubject = strSubject + OTWB.B(2951187) + TodoRecurring.SysRef + OTWB.B(1490130);

                string MailTo = setEmail;
                string CurrUser = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MailTo, CurrUser, "", "", strSubject, OTWB.B(1490557) + client.ToUpper() + OTWB.B(2956481), true, "");
                MailTo = null;
                CurrUser = null;
                strSubject = null;
            }

            if (setSms != "")
            {

                await SendSMS(setSms, OTWB.B(2956510) + client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public async Task TodoRescheduled_BLL(TodoRescheduled TodoRescheduled, CrudAction action)
        {
        }

        public async Task TodoRescheduled_AML(TodoRescheduled TodoRescheduled, CrudAction action, string Service, bool isApiCall)
        {
            string client = GetClientName();
            string setEmail = "";
            string setSms = "";

            (setEmail, setSms) = await GetEmailSmsAddress(TodoRescheduled._TableName, TodoRescheduled.EntryID, setEmail, setSms);

            if (setEmail != "")
            {
                string strSubject = OTWB.B(2956563);
                strSubject = strSubject + OTWB.B(2951020) + TodoRescheduled.EntryID.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Create) strSubject = strSubject + OTWB.B(2951041) + TodoRescheduled.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Edit) strSubject = strSubject + OTWB.B(2951066) + TodoRescheduled.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == CrudAction.Delete) strSubject = strSubject + OTWB.B(2951089) + TodoRescheduled.UpdatedBy.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2956673) + TodoRescheduled.TodoRecurringFK.ToString() + OTWB.B(1490130);
                strSubject = strSubject + OTWB.B(2956702) + TodoRescheduled.RescheduleDate.ToString(OTWB.B(11)) + OTWB.B(1490130);
                // RescheduleReasonRescheduleReasonReference must be non-null for the same reason.
                // The reason's key and its DatasetTypeName share one segment, joined by the
                // OTWB.B(9524) separator.
                strSubject = strSubject + OTWB.B(2956731) + TodoRescheduled.RescheduleReason.ToString() + OTWB.B(9524) + TodoRescheduled.RescheduleReasonRescheduleReasonReference.DatasetTypeName + OTWB.B(1490130);
                if (TodoRescheduled.SysRef != null)  strSubject = strSubject + OTWB.B(2951187) + TodoRescheduled.SysRef + OTWB.B(1490130);

                string MailTo = setEmail;
                string CurrUser = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MailTo, CurrUser, "", "", strSubject, OTWB.B(1490557) + client.ToUpper() + OTWB.B(2956781), true, "");
                MailTo = null;
                CurrUser = null;
                strSubject = null;
            }

            if (setSms != "")
            {

                await SendSMS(setSms, OTWB.B(2956808) + client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        #endregion Code Above Here Is Protected and Auto Generated Only Place Middle Tier Business Logic Below This Line
    }
}
