/*
 * Sends email and SMS notices about a stored record of one of several notification types. Each
 * worker method passes the record's table name and entry ID to Utils.GetEmailSmsAddress, which
 * returns an email address and a mobile number. If an address comes back non-empty, the method
 * builds a text body from the record's fields and sends it with Utils.SendMail, with
 * CommonBusinessLogic.GetUserEmail as reply-to. If a number comes back non-empty, it sends a short
 * SMS naming the client. The two channels are checked separately, so one, both or neither may
 * fire, and each two-argument overload only returns a completed task.
 */
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services.MyCode;
using System;
using System.Net.Http;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Does no work for a Notification and hands back an already completed task, so awaiting it
        /// returns at once.
        /// </summary>
        public static Task SendNotification(Notification obj, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Email runs first and is fully awaited before the SMS, so a failure thrown by the lookup
        /// or by SendMail means the SMS is never sent.
        /// </summary>
        public static async Task SendNotifEmail(NotifyEmail obj, Utils.CrudAction crudAction, string mailSubject, bool isStandardMsg = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            // Both start empty and are replaced by the tuple from GetEmailSmsAddress, and later
            // tests compare against the empty string.
            string mobileNo = "";
            (emailAddress, mobileNo) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, mobileNo);
            // An empty address skips the whole body build; the mobile check below still runs on
            // its own.
            if (emailAddress != "")
            {
                string text = global::A.OTWB.B(3696442) + global::A.OTWB.B(2951020);
                // Each value in the body is followed by the same closing piece, B(1490130), so
                // every field ends the same way.
                text = text + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Only one of these three tests can match a given action. Create appends
                // CreatedBy, while Edit and Delete both append UpdatedBy after different labels.
                // Any other action adds no user line. For example, Edit with EntryID 42 and
                // UpdatedBy 7 gives the entry line for 42, then the edit label and 7.
                if (crudAction.Equals(Utils.CrudAction.Create))
                {
                    text = text + global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Edit))
                {
                    text = text + global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Delete))
                {
                    text = text + global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                text = text + global::A.OTWB.B(2961554) + obj.SenderFK.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(2961796) + obj.ReceiverFK.ToString() + global::A.OTWB.B(1490130);
                string str = text;
                string str2 = global::A.OTWB.B(2954829);
                DateTime dateSent = obj.DateSent;
                // DateSent is always written, using the format passed to ToString.
                text = str + str2 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // The dateSent local is reused to hold NextSendDate, which is appended only when
                // it has a value.
                if (obj.NextSendDate.HasValue)
                {
                    string str3 = text;
                    string str4 = global::A.OTWB.B(3696580);
                    dateSent = obj.NextSendDate.Value;
                    text = str3 + str4 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                }

                // A null SysRef is left out, but an empty one still adds its label.
                if (obj.SysRef != null)
                {
                    text = text + global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                }

                string to = emailAddress;
                string replyTo = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the client name in upper case, so "acme" shows as "ACME", while
                // the SMS below keeps the name as returned.
                await Utils.SendMail(to, replyTo, "", "", text, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3696613), true);
            }

            if (mobileNo != "")
            {
                // The SMS text is just the client name between two fixed pieces and carries none
                // of the record's fields.
                await Utils.SendSMS(mobileNo, global::A.OTWB.B(3696638) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Does no work for a NotifyPush and returns a completed task.
        /// </summary>
        public static Task SendNotifObject(NotifyPush obj, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the same email layout and SMS as SendNotifEmail, but from a NotifyPush record and
        /// with its own heading and subject pieces.
        /// </summary>
        public static async Task SendNotifPush(NotifyPush obj, Utils.CrudAction crudAction, string mailSubject, bool isStandardMsg = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string mobileNo = "";
            (emailAddress, mobileNo) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, mobileNo);
            if (emailAddress != "")
            {
                string text = global::A.OTWB.B(3696715) + global::A.OTWB.B(2951020);
                text = text + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction.Equals(Utils.CrudAction.Create))
                {
                    text = text + global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Edit))
                {
                    text = text + global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Delete))
                {
                    text = text + global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                text = text + global::A.OTWB.B(2961554) + obj.SenderFK.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(2961796) + obj.ReceiverFK.ToString() + global::A.OTWB.B(1490130);
                string str = text;
                string str2 = global::A.OTWB.B(2954829);
                DateTime dateSent = obj.DateSent;
                text = str + str2 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (obj.NextSendDate.HasValue)
                {
                    string str3 = text;
                    string str4 = global::A.OTWB.B(3696580);
                    dateSent = obj.NextSendDate.Value;
                    text = str3 + str4 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                }

                if (obj.SysRef != null)
                {
                    text = text + global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                }

                string to = emailAddress;
                string replyTo = await CommonBusinessLogic.GetUserEmail();
                // Only the subject's trailing piece and the heading differ from the email path
                // above; reply-to again comes from the current user's address.
                await Utils.SendMail(to, replyTo, "", "", text, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3696851), true);
            }

            if (mobileNo != "")
            {
                await Utils.SendSMS(mobileNo, global::A.OTWB.B(3696874) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Does no work for a NotifySms and returns a completed task. The working sender carries
        /// the name SendNotifSms1.
        /// </summary>
        public static Task SendNotifSms(NotifySms obj, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Follows the same lookup, body and SMS steps as the email and push senders, using a
        /// NotifySms record.
        /// </summary>
        public static async Task SendNotifSms1(NotifySms obj, Utils.CrudAction crudAction, string mailSubject, bool isStandardMsg = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string mobileNo = "";
            (emailAddress, mobileNo) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, mobileNo);
            if (emailAddress != "")
            {
                string text = global::A.OTWB.B(3696949) + global::A.OTWB.B(2951020);
                text = text + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction.Equals(Utils.CrudAction.Create))
                {
                    text = text + global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Edit))
                {
                    text = text + global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Delete))
                {
                    text = text + global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                text = text + global::A.OTWB.B(2961554) + obj.SenderFK.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(2961796) + obj.ReceiverFK.ToString() + global::A.OTWB.B(1490130);
                string str = text;
                string str2 = global::A.OTWB.B(2954829);
                DateTime dateSent = obj.DateSent;
                text = str + str2 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (obj.NextSendDate.HasValue)
                {
                    string str3 = text;
                    string str4 = global::A.OTWB.B(3696580);
                    dateSent = obj.NextSendDate.Value;
                    // The date format here matches the one used for DateSent, so both dates in the
                    // body read alike.
                    text = str3 + str4 + dateSent.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                }

                if (obj.SysRef != null)
                {
                    text = text + global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                }

                string to = emailAddress;
                string replyTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, replyTo, "", "", text, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3697083), true);
            }

            if (mobileNo != "")
            {
                await Utils.SendSMS(mobileNo, global::A.OTWB.B(3697104) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// A call with only a record and an action binds to this overload, because C# prefers a
        /// candidate that needs no optional parameters filled in. That call therefore sends
        /// nothing.
        /// </summary>
        public static Task SendNotification1(Notification obj, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Takes the notification path only when mailSubject is supplied. The body carries user and
        /// notice fields instead of sender, receiver and send dates.
        /// </summary>
        public static async Task SendNotification1(Notification obj, Utils.CrudAction crudAction, string mailSubject, bool isStandardMsg = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string mobileNo = "";
            (emailAddress, mobileNo) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddress, mobileNo);
            if (emailAddress != "")
            {
                string text = global::A.OTWB.B(3697177) + global::A.OTWB.B(2951020);
                text = text + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction.Equals(Utils.CrudAction.Create))
                {
                    text = text + global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Edit))
                {
                    text = text + global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                if (crudAction.Equals(Utils.CrudAction.Delete))
                {
                    text = text + global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                }

                // UserDataFK and Notice take the place of the sender and receiver lines used by
                // the other record types.
                text = text + global::A.OTWB.B(2983181) + obj.UserDataFK.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(3697315) + obj.Notice + global::A.OTWB.B(1490130);
                // DateRead and DateIssued are each optional and appended only when set, both using
                // a format argument different from the one in the other senders.
                if (obj.DateRead.HasValue)
                {
                    string str = text;
                    string str2 = global::A.OTWB.B(3697332);
                    DateTime dateRead = obj.DateRead.Value;
                    text = str + str2 + dateRead.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                }

                if (obj.DateIssued.HasValue)
                {
                    string str3 = text;
                    string str4 = global::A.OTWB.B(3093954);
                    // A local named dateRead holds DateIssued here; it is scoped to this block and
                    // separate from the one above.
                    DateTime dateRead = obj.DateIssued.Value;
                    text = str3 + str4 + dateRead.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                }

                if (obj.SysRef != null)
                {
                    text = text + global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                }

                string to = emailAddress;
                string replyTo = await CommonBusinessLogic.GetUserEmail();
                // As in the other senders, the subject wraps the upper-cased client name.
                await Utils.SendMail(to, replyTo, "", "", text, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3697355), true);
            }

            if (mobileNo != "")
            {
                // Sent whenever the lookup gave a non-empty number, even if no email address was
                // found.
                await Utils.SendSMS(mobileNo, global::A.OTWB.B(3697382) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
    }
}
