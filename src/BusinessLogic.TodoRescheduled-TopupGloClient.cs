/*
 * Builds and sends email and SMS notifications for rescheduled, shared and tagged to-do records
 * and for top-up channel and client records, as part of the BusinessLogic partial class. Each
 * Send…Notification method asks Utils.GetEmailSmsAddress for recipients keyed by the record's
 * _TableName and EntryID. It then mails an HTML body of "name = value<br>" lines to that address
 * and to the address from CommonBusinessLogic.GetUserEmail, and sends a short SMS if a number came
 * back. The email and SMS steps are independent, so either, both or neither may happen. Each
 * Process…Rules method takes the same (item, action) pair and tests the action against Create,
 * Edit and Delete.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Web.UI;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Net.Security;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

            private async System.Threading.Tasks.Task SendTodoRescheduledNotification(TodoRescheduled item, Utils.CrudAction iCrud)
            {
                String iMsgBody;
                String iEmailAddress;
                String iMessageNo;
                String iClientName;

                // The client name is read once and reused in the upper-cased mail subject and, as
                // returned, in the SMS text.
                iClientName = Utils.GetClientName();
                // Both recipients start empty because they are passed in to GetEmailSmsAddress;
                // the returned tuple overwrites them, and an empty result means that channel is
                // skipped below.
                iEmailAddress = "";
                iMessageNo = "";
                (iEmailAddress, iMessageNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, iEmailAddress, iMessageNo);

                // Only the email part depends on this check; the SMS test further down runs
                // whether or not an address was found.
                if (iEmailAddress != "")
                {
                    // The body is built by appending one "label = value<br>" line at a time, so
                    // the field order here is the order shown in the mail.
                    iMsgBody = "";
                    iMsgBody = iMsgBody + "EntryID = " + item.EntryID.ToString() + "<br>";
                    // At most one of these three lines adds text, since iCrud holds one value;
                    // Edit and Delete both report UpdatedBy, and any other action value leaves the
                    // body with no audit line. Example: EntryID 42, Create, CreatedBy 7 gives
                    // "EntryID = 42<br>Created By = 7<br>" so far.
                    if (iCrud == Utils.CrudAction.Create) { iMsgBody = iMsgBody + "Created By = " + item.CreatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Edit) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Delete) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    iMsgBody = iMsgBody + "TodoFK = " + item.TodoFK.ToString() + "<br>";
                    // The "d" format gives the culture's short date pattern, so the date text
                    // depends on the server's current culture.
                    iMsgBody = iMsgBody + "NextDueDate = " + item.NextDueDate.ToString("d") + "<br>";
                    iMsgBody = iMsgBody + "NextDueTime = " + item.NextDueTime.ToString() + "<br>";
                    // SysRef is added only when it is not null, so the mail has no empty SysRef
                    // line.
                    if (item.SysRef != null) { iMsgBody = iMsgBody + "SysRef = " + item.SysRef + "<br>"; }
                    String main_email = iEmailAddress;
                    // A second recipient is fetched on every send and passed as the second
                    // SendMail argument, next to the looked-up address.
                    String backup_email = await CommonBusinessLogic.GetUserEmail();
                    // The subject text is the same for Create, Edit and Delete; only the audit
                    // line in the body reflects the action.
                    await Utils.SendMail(main_email, backup_email, "", "", iMsgBody, "Todo Rescheduled " + iClientName.ToUpper() + " Created", true);
                    main_email = null;
                    backup_email = null;
                    iMsgBody = null;
                }
                // The SMS carries no record fields, only a fixed phrase and the client name, and
                // its wording does not vary with iCrud.
                if (iMessageNo != "")
                {
                    await Utils.SendSMS(iMessageNo, "New Todo Rescheduled created in " + iClientName, "", "8888", "", "");
                }
            }

            /// <summary>
            /// Same flow as the rescheduled notification, but the body reports the shared person
            /// and group instead of the due date and time.
            /// </summary>
            private async System.Threading.Tasks.Task SendTodoSharedNotification(TodoShared item, Utils.CrudAction iCrud)
            {
                String iMsgSubject;
                String iMsgBody;
                String iEmailAddress;
                String iMessageNo;
                String iClientName;

                iClientName = Utils.GetClientName();
                iEmailAddress = "";
                iMessageNo = "";
                (iEmailAddress, iMessageNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, iEmailAddress, iMessageNo);

                if (iEmailAddress != "")
                {
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    iMsgBody = "";
                    iMsgBody = iMsgBody + "EntryID = " + item.EntryID.ToString() + "<br>";
                    if (iCrud == Utils.CrudAction.Create) { iMsgBody = iMsgBody + "Created By = " + item.CreatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Edit) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Delete) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    iMsgBody = iMsgBody + "TodoFK = " + item.TodoFK.ToString() + "<br>";
                    // The != null test on a nullable value checks HasValue, so reading .Value
                    // inside cannot throw; when both are null neither line appears.
                    if (item.SharedPerson != null)
                    {
                        // The "d" format string is applied to the underlying value, so its output
                        // follows that type's own meaning of "d".
                        iMsgBody = iMsgBody + "SharedPerson = " + item.SharedPerson.Value.ToString("d") + "<br>";
                    }
                    if (item.SharedGroup != null)
                    {
                        iMsgBody = iMsgBody + "SharedGroup = " + item.SharedGroup.Value.ToString("d") + "<br>";
                    }
                    if (item.SysRef != null) { iMsgBody = iMsgBody + "SysRef = " + item.SysRef + "<br>"; }
                    String main_email = iEmailAddress;
                    String backup_email = await CommonBusinessLogic.GetUserEmail();
                    // The subject names the record type and the upper-cased client name; the body
                    // built above already holds the entry details.
                    await Utils.SendMail(main_email, backup_email, "", "", iMsgBody, "Todo Shared " + iClientName.ToUpper() + " Created", true);
                    main_email = null;
                    backup_email = null;
                    iMsgBody = null;
                }
                // As in every sender here, an SMS is sent whenever a number was returned, even if
                // no email address was found.
                if (iMessageNo != "")
                {
                    await Utils.SendSMS(iMessageNo, "New Todo Shared created in " + iClientName, "", "8888", "", "");
                }
            }

            /// <summary>
            /// Each action is tested by its own if, not else-if; as written none of the branches
            /// has statements, so awaiting this completes with no side effects.
            /// </summary>
            private async System.Threading.Tasks.Task ProcessTodoSharedRules(TodoShared item, Utils.CrudAction iCrud)
            {
                if (iCrud == Utils.CrudAction.Create)
                {
                }
                if ((iCrud == Utils.CrudAction.Edit))
                {
                }
                if ((iCrud == Utils.CrudAction.Delete))
                {
                }
            }

            /// <summary>
            /// Same flow as the other senders; the entity-specific lines are the owning to-do key
            /// and the tag key.
            /// </summary>
            private async System.Threading.Tasks.Task SendTodoTagNotification(TodoTag item, Utils.CrudAction iCrud)
            {
                String iMsgSubject;
                String iMsgBody;
                String iEmailAddress;
                String iMessageNo;
                String iClientName;

                iClientName = Utils.GetClientName();
                iEmailAddress = "";
                iMessageNo = "";
                (iEmailAddress, iMessageNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, iEmailAddress, iMessageNo);

                if (iEmailAddress != "")
                {
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    iMsgBody = "";
                    iMsgBody = iMsgBody + "EntryID = " + item.EntryID.ToString() + "<br>";
                    if (iCrud == Utils.CrudAction.Create) { iMsgBody = iMsgBody + "Created By = " + item.CreatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Edit) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Delete) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    iMsgBody = iMsgBody + "TodoFK = " + item.TodoFK.ToString() + "<br>";
                    // The label says "Tag" but the value printed is TagFK, the key, not a tag
                    // name.
                    iMsgBody = iMsgBody + "Tag = " + item.TagFK.ToString() + "<br>";
                    // Optional reference line; skipped when SysRef is null.
                    if (item.SysRef != null) { iMsgBody = iMsgBody + "SysRef = " + item.SysRef + "<br>"; }
                    String main_email = iEmailAddress;
                    String backup_email = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(main_email, backup_email, "", "", iMsgBody, "Todo Tag " + iClientName.ToUpper() + " Created", true);
                    main_email = null;
                    backup_email = null;
                    iMsgBody = null;
                }
                if (iMessageNo != "")
                {
                    await Utils.SendSMS(iMessageNo, "New Todo Tag created in " + iClientName, "", "8888", "", "");
                }
            }

            /// <summary>
            /// Tag rule hook with one branch per action; none holds any statements, so awaiting it
            /// changes nothing.
            /// </summary>
            private async System.Threading.Tasks.Task ProcessTodoTagRules(TodoTag item, Utils.CrudAction iCrud)
            {
                if (iCrud == Utils.CrudAction.Create)
                {
                }
                if ((iCrud == Utils.CrudAction.Edit))
                {
                }
                if ((iCrud == Utils.CrudAction.Delete))
                {
                }
            }
            
            /// <summary>
            /// Channel rule hook with the same three independent action tests; no branch contains
            /// code, so the call has no effect.
            /// </summary>
            private async System.Threading.Tasks.Task ProcessTopupGloChannelRules(TopupGloChannel item, Utils.CrudAction iCrud)
            {
                if (iCrud == Utils.CrudAction.Create)
                {
                }
                if ((iCrud == Utils.CrudAction.Edit))
                {
                }
                if ((iCrud == Utils.CrudAction.Delete))
                {
                }
            }

            /// <summary>
            /// Channel notifications add only the Channel value after the audit line and do not
            /// append SysRef.
            /// </summary>
            private async System.Threading.Tasks.Task SendTopupGloChannelNotification(TopupGloChannel item, Utils.CrudAction iCrud)
            {
                String iMsgSubject;
                String iMsgBody;
                String iEmailAddress;
                String iMessageNo;
                String iClientName;

                iClientName = Utils.GetClientName();
                iEmailAddress = "";
                iMessageNo = "";
                (iEmailAddress, iMessageNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, iEmailAddress, iMessageNo);

                if (iEmailAddress != "")
                {
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    iMsgBody = "";
                    iMsgBody = iMsgBody + "EntryID = " + item.EntryID.ToString() + "<br>";
                    if (iCrud == Utils.CrudAction.Create) { iMsgBody = iMsgBody + "Created By = " + item.CreatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Edit) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Delete) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    // Channel is concatenated without a null check; C# string concatenation turns
                    // a null operand into an empty string, giving "Channel = <br>".
                    iMsgBody = iMsgBody + "Channel = " + item.Channel + "<br>";
                    String main_email = iEmailAddress;
                    String backup_email = await CommonBusinessLogic.GetUserEmail();
                    // The subject spells out "Topup GLO Channel" followed by the upper-cased
                    // client name.
                    await Utils.SendMail(main_email, backup_email, "", "", iMsgBody, "Topup GLO Channel " + iClientName.ToUpper() + " Created", true);
                    main_email = null;
                    backup_email = null;
                    iMsgBody = null;
                }
                if (iMessageNo != "")
                {
                    // The SMS goes to the number returned by GetEmailSmsAddress, independent of
                    // whether the mail above was sent.
                    await Utils.SendSMS(iMessageNo, "New Topup GLO Channel created in " + iClientName, "", "8888", "", "");
                }
            }

            /// <summary>
            /// Client rule hook with the same three separate action checks; none holds statements,
            /// so awaiting it completes with no effect.
            /// </summary>
            private async System.Threading.Tasks.Task ProcessTopupGloClientRules(TopupGloClient item, Utils.CrudAction iCrud)
            {
                if (iCrud == Utils.CrudAction.Create)
                {
                }
                if ((iCrud == Utils.CrudAction.Edit))
                {
                }
                if ((iCrud == Utils.CrudAction.Delete))
                {
                }
            }

            /// <summary>
            /// The client notification body is the smallest here: only EntryID and the one audit
            /// line chosen by iCrud.
            /// </summary>
            private async System.Threading.Tasks.Task SendTopupGloClientNotification(TopupGloClient item, Utils.CrudAction iCrud)
            {
                String iMsgSubject;
                String iMsgBody;
                String iEmailAddress;
                String iMessageNo;
                String iClientName;

                iClientName = Utils.GetClientName();
                iEmailAddress = "";
                iMessageNo = "";
                (iEmailAddress, iMessageNo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, iEmailAddress, iMessageNo);

                if (iEmailAddress != "")
                {
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    if (iCrud == Utils.CrudAction.Create) { }
                    iMsgBody = "";
                    // For example, EntryID 5 with Edit and UpdatedBy 9 gives the full body
                    // "EntryID = 5<br>Updated By = 9<br>".
                    iMsgBody = iMsgBody + "EntryID = " + item.EntryID.ToString() + "<br>";
                    if (iCrud == Utils.CrudAction.Create) { iMsgBody = iMsgBody + "Created By = " + item.CreatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Edit) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    if (iCrud == Utils.CrudAction.Delete) { iMsgBody = iMsgBody + "Updated By = " + item.UpdatedBy.ToString() + "<br>"; }
                    // No further entity fields are appended, so the body ends after the audit
                    // line.
                    String main_email = iEmailAddress;
                    String backup_email = await CommonBusinessLogic.GetUserEmail();
                    // The subject is fixed apart from the client name and does not vary with
                    // iCrud.
                    await Utils.SendMail(main_email, backup_email, "", "", iMsgBody, "Topup GLO Client " + iClientName.ToUpper() + " Created", true);
                    main_email = null;
                    backup_email = null;
                    iMsgBody = null;
                }
                // As in the other senders, an empty number from the lookup means no SMS is sent.
                if (iMessageNo != "")
                {
                    await Utils.SendSMS(iMessageNo, "New Topup GLO Client created in " + iClientName, "", "8888", "", "");
                }
            }

    }
}
