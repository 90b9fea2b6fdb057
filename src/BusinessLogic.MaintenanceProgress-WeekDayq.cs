/*
 * Builds a notification for a maintenance progress, reminder email, reminder phone or request
 * record after a create, edit or delete, and sends it through Utils.SendMail and Utils.SendSMS.
 * Each Notify method reads the client name, then looks up a mail target and an SMS target for the
 * record by its table name and EntryID. A channel is used only when its target is non-empty. The
 * mail body is built by concatenation, one field at a time, with B(1490130) appended after every
 * value. The mail is sent before the SMS.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Maintenance Progress
        /// <summary>
        /// Sends the maintenance progress details by email and notifies by SMS.
        /// </summary>
        public async Task MaintenanceProgressNotify(MaintenanceProgress M, Utils.CrudAction A, string AA = "", bool L = false)
        {
            // R is used twice: uppercased in the mail subject, and as returned in the SMS text, so
            // it must not be null when a mail is sent.
            string R = Utils.GetClientName();
            string X;
            // Both targets start as empty strings and are passed as seeds to the lookup, whose
            // returned pair replaces them.
            string W = X = "";
            (X, W) = await Utils.GetEmailSmsAddress(M._TableName, M.EntryID, X, W);
            // An empty first target skips the body and the mail. The SMS check below is separate,
            // so a record can get an SMS without a mail or the reverse.
            if (X != "")
            {
                string text = global::A.OTWB.B(3020890);
                string text2 = text + global::A.OTWB.B(2951020) + M.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three actor lines is added, and none for any other action
                // value. For example, an Edit of entry 42 with UpdatedBy 7 gives the EntryID line
                // with 42, then the UpdatedBy line with 7, and no CreatedBy line. Delete also
                // reports UpdatedBy, under a different B argument.
                if (A == Utils.CrudAction.Create) text2 = text2 + global::A.OTWB.B(2951041) + M.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Edit) text2 = text2 + global::A.OTWB.B(2951066) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Delete) text2 = text2 + global::A.OTWB.B(2951089) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                text2 = text2 + global::A.OTWB.B(3021044) + M.MaintenanceFK.ToString() + global::A.OTWB.B(1490130);
                text2 = text2 + global::A.OTWB.B(3021071) + M.MaintenanceActionFK.ToString() + global::A.OTWB.B(1490130);
                string text3 = text2;
                DateTime dateTime = M.ActionOn;
                // ActionOn is always written, with the format string B(2954571) that is also used
                // for CompletedOn. text3 only stages the body built so far.
                text2 = text3 + global::A.OTWB.B(2977625) + dateTime.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Free-text fields such as Notes and SysRef are HTML-encoded before they are
                // appended, while numbers and dates are formatted directly. A null field adds no
                // line at all rather than an empty one.
                if (M.Notes != null) text2 = text2 + global::A.OTWB.B(2953118) + WebUtility.HtmlEncode(M.Notes) + global::A.OTWB.B(1490130);
                if (M.ActionBy != null)
                {
                    // ActionBy and CompletedBy are nullable, so their lines appear only when a
                    // value is set. They use the format B(1485974), not the date format.
                    text2 = text2 + global::A.OTWB.B(2977648) + M.ActionBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }
                if (M.CompletedOn != null)
                {
                    text3 = text2 + global::A.OTWB.B(3021112);
                    dateTime = M.CompletedOn.Value;
                    text2 = text3 + dateTime.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                }
                if (M.CompletedBy != null)
                {
                    text2 = text2 + global::A.OTWB.B(3021141) + M.CompletedBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }
                if (M.SysRef != null) text2 = text2 + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(M.SysRef) + global::A.OTWB.B(1490130);
                string X2 = X;
                // The current user's address from CommonBusinessLogic.GetUserEmail goes in as
                // SendMail's second argument, after the looked-up target.
                string text4 = await CommonBusinessLogic.GetUserEmail();
                // The subject joins B(1490557), the uppercased client name and a suffix specific
                // to this record type. An exception here ends the method before any SMS is sent.
                await Utils.SendMail(X2, text4, "", "", text2, global::A.OTWB.B(1490557) + R.ToUpper() + global::A.OTWB.B(3021170), true, "");
            }
            if (W != "")
            {
                // The SMS carries only the client name between two B fragments, with no record
                // fields.
                await Utils.SendSMS(W, global::A.OTWB.B(3021211) + R + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion
        #region Reminder Email
        public async Task ReminderEmailAction(ReminderEmail M, Utils.CrudAction A)
        {
        }
        /// <summary>
        /// Sends the reminder email details by email and notifies by SMS.
        /// </summary>
        public async Task ReminderEmailNotify(ReminderEmail M, Utils.CrudAction A, string AA = "", bool L = false)
        {
            string R = Utils.GetClientName();
            string X;
            string W = X = "";
            (X, W) = await Utils.GetEmailSmsAddress(M._TableName, M.EntryID, X, W);
            if (X != "")
            {
                // This follows the same sequence as MaintenanceProgressNotify, with its own
                // opening fragment, subject suffix and SMS text.
                string text = global::A.OTWB.B(3021304);
                text = text + global::A.OTWB.B(2951020) + M.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Create) text = text + global::A.OTWB.B(2951041) + M.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Edit) text = text + global::A.OTWB.B(2951066) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Delete) text = text + global::A.OTWB.B(2951089) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // ChatUserFK and Emailaddress are written unconditionally. Only Emailaddress is
                // HTML-encoded.
                text = text + global::A.OTWB.B(2954215) + M.ChatUserFK.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(3021446) + WebUtility.HtmlEncode(M.Emailaddress) + global::A.OTWB.B(1490130);
                if (M.SysRef != null) text = text + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(M.SysRef) + global::A.OTWB.B(1490130);
                string X2 = X;
                string text2 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(X2, text2, "", "", text, global::A.OTWB.B(1490557) + R.ToUpper() + global::A.OTWB.B(3021475), true, "");
            }
            if (W != "")
            {
                await Utils.SendSMS(W, global::A.OTWB.B(3021504) + R + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion
        #region Reminder Phone
        public async Task ReminderPhoneAction(ReminderPhone M, Utils.CrudAction A)
        {
        }
        /// <summary>
        /// Sends the reminder phone details by email and notifies by SMS.
        /// </summary>
        public async Task ReminderPhoneNotify(ReminderPhone M, Utils.CrudAction A, string AA = "", bool L = false)
        {
            string R = Utils.GetClientName();
            string X;
            string W = X = "";
            (X, W) = await Utils.GetEmailSmsAddress(M._TableName, M.EntryID, X, W);
            if (X != "")
            {
                string text = global::A.OTWB.B(3021585);
                text = text + global::A.OTWB.B(2951020) + M.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Create) text = text + global::A.OTWB.B(2951041) + M.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Edit) text = text + global::A.OTWB.B(2951066) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Delete) text = text + global::A.OTWB.B(2951089) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(2954215) + M.ChatUserFK.ToString() + global::A.OTWB.B(1490130);
                // PhoneNumber is converted with ToString before HTML encoding, so the body shows
                // its default text form.
                text = text + global::A.OTWB.B(2951501) + WebUtility.HtmlEncode(M.PhoneNumber.ToString()) + global::A.OTWB.B(1490130);
                if (M.SysRef != null) text = text + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(M.SysRef) + global::A.OTWB.B(1490130);
                string X2 = X;
                string text2 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(X2, text2, "", "", text, global::A.OTWB.B(1490557) + R.ToUpper() + global::A.OTWB.B(3021727), true, "");
            }
            if (W != "")
            {
                await Utils.SendSMS(W, global::A.OTWB.B(3021756) + R + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion
        #region Requestq
        public async Task RequestqAction(Requestq M, Utils.CrudAction A)
        {
        }
        /// <summary>
        /// Sends the request details by email and notifies by SMS.
        /// </summary>
        public async Task RequestqNotify(Requestq M, Utils.CrudAction A, string AA = "", bool L = false)
        {
            string R = Utils.GetClientName();
            string X;
            string W = X = "";
            (X, W) = await Utils.GetEmailSmsAddress(M._TableName, M.EntryID, X, W);
            if (X != "")
            {
                // This follows the same sequence again. The fields after the actor line are
                // WeekDayqFK and the two times.
                string text = global::A.OTWB.B(3021837);
                text = text + global::A.OTWB.B(2951020) + M.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Create) text = text + global::A.OTWB.B(2951041) + M.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Edit) text = text + global::A.OTWB.B(2951066) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (A == Utils.CrudAction.Delete) text = text + global::A.OTWB.B(2951089) + M.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                text = text + global::A.OTWB.B(3021967) + M.WeekDayqFK.ToString() + global::A.OTWB.B(1490130);
                string text2 = text;
                DateTime dateTime = M.StartTime;
                // StartTime and EndTime are always written, with the same format string as the
                // maintenance dates. text2 and text3 only stage the body between steps.
                text = text2 + global::A.OTWB.B(2981991) + dateTime.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                string text3 = text;
                dateTime = M.EndTime;
                text = text3 + global::A.OTWB.B(2982016) + dateTime.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (M.SysRef != null) text = text + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(M.SysRef) + global::A.OTWB.B(1490130);
                string X2 = X;
                string text4 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(X2, text4, "", "", text, global::A.OTWB.B(1490557) + R.ToUpper() + global::A.OTWB.B(3021990), true, "");
            }
            if (W != "")
            {
                // The SMS is sent only when the second looked-up target is non-empty, whether or
                // not a mail went out.
                await Utils.SendSMS(W, global::A.OTWB.B(3022009) + R + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion
        #region WeekDayq
        public async Task WeekDayqAction(WeekDayq M, Utils.CrudAction A)
        {

        }
        #endregion
    }
}
