/*
 * Sends email and SMS alerts after a record on a case is created, edited or deleted, through four
 * overloads of KasoNewPersonNotification that differ only by record type and message content. Each
 * overload asks Utils.GetEmailSmsAddress for recipients, keyed by a table name and the record's
 * EntryID. If an email address comes back, it builds an HTML body of "<br>"-separated lines and
 * sends it along with the current user's email. If an SMS address comes back, it sends a short
 * fixed text. Email and SMS are independent of each other, so either one, both or neither may go
 * out.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// ApplicantCounsel variant. Its body lists the case applicant and counsel keys, the dates,
        /// the lead flag, comments and estimated fees. toMail and toSMS start as empty strings and
        /// are overwritten by the returned tuple. An empty result means there is no recipient for
        /// that channel.
        /// </summary>
        public static async Task KasoNewPersonNotification(ApplicantCounsel entryData, Utils.CrudAction action, string subject, bool isBcced, string bCC, params string[] files)
        {
            var clientName = Utils.GetClientName();
            var toMail = "";
            var toSMS = "";
            (toMail, toSMS) = await Utils.GetEmailSmsAddress(entryData._TableName, entryData.EntryID, toMail, toSMS);

            // Email is skipped entirely when the lookup returns an empty address.
            if (toMail != "")
            {
                String sMsg = "";

                sMsg +=  "EntryID: " + entryData.EntryID.ToString() + "<br>";
                // At most one actor line is added, and any other action value adds none. Delete
                // reports UpdatedBy as the actor, because the record has no separate deleted-by
                // field.
                if (action == Utils.CrudAction.Create) sMsg += "Created By: " + entryData.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit)   sMsg += "Updated By: " + entryData.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) sMsg += "Deleted By: " + entryData.UpdatedBy.ToString() + "<br>";

                sMsg += "Case Applicant Entry: " + entryData.CaseApplicantFK.ToString() + "<br>";
                sMsg += "Counsel Name: " + entryData.CounselFK.ToString() + "<br>";
                // "dd-MMM-yyyy" gives a two-digit day, an abbreviated month name taken from the
                // current culture, and a four-digit year.
                sMsg += "Date Started: " + entryData.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                // DateStopped is optional, so the line appears only when it has a value.
                if (entryData.DateStopped.HasValue) sMsg += "Date Stopped: " + entryData.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                sMsg += "Is Lead Counsel: " + entryData.IsLeadCounsel.ToString() + "<br>";
                // The comment text is HTML-encoded because the body is HTML built with "<br>".
                // This way any "<" or "&" the user typed shows as text instead of being read as
                // markup.
                if (entryData.SysRef != null) sMsg += "Comments: " + WebUtility.HtmlEncode(entryData.SysRef) + "<br>";
                // "#,##0.00" adds group separators and two decimals, so 1234567.5 becomes
                // "1,234,567.50" under a culture that uses commas and periods.
                if(entryData.EstimatedLegalFees.HasValue) sMsg += "Estimated Legal Fees: " + entryData.EstimatedLegalFees.Value.ToString("#,##0.00") + "<br>";

                var oMail = toMail;
                // The current user's email is passed as the second address argument to SendMail.
                var cMail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(oMail, cMail, "", "", sMsg, "PAGI-KEADILAN SYSTEM ALERT - " + clientName.ToUpper()  + ": APPLICANT COUNSEL LAWYER UPDATED", true);
            }

            if (toSMS != "")
            {
                // The SMS carries only the client name and fixed wording, with no record fields.
                var sSMS = "PAGI-KEADILAN SYSTEM - " + clientName + ": Timesheet Applicant updated in Pagi-KEADILAN System";
                await Utils.SendSMS(toSMS, sSMS, "", "6590", "", "");
            }
        }

        /// <summary>
        /// CaseApplicant variant. It follows the same lookup-then-send flow, and its body lists the
        /// judicial case key, the applicant key, the dates, the lead flag and comments.
        /// </summary>
        public static async Task KasoNewPersonNotification(CaseApplicant entryData, Utils.CrudAction action, string subject, bool isBcced, string bCC, params string[] files)
        {
            var clientName = Utils.GetClientName();
            var toMail = "";
            var toSMS = "";
            (toMail, toSMS) = await Utils.GetEmailSmsAddress(entryData._TableName, entryData.EntryID, toMail, toSMS);

            if (toMail != "")
            {
                String sMsg = "";

                sMsg += "EntryID: " + entryData.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) sMsg += "Created By: " + entryData.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit)   sMsg += "Updated By: " + entryData.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) sMsg += "Deleted By: " + entryData.UpdatedBy.ToString() + "<br>";

                sMsg += "Judicial Case Entry: " + entryData.JudicialCaseFK.ToString() + "<br>";
                sMsg += "Applicant Name: " + entryData.ApplicantFK.ToString() + "<br>";
                sMsg += "Date Started: " + entryData.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                if (entryData.DateStopped.HasValue) sMsg += "Date Stopped: " + entryData.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                sMsg += "Is Lead Applicant: " + entryData.IsLeadApplicant.ToString() + "<br>";
                // A null SysRef leaves the comments line out, while an empty string still adds an
                // empty "Comments:" line.
                if (entryData.SysRef != null) sMsg += "Comments: " + WebUtility.HtmlEncode(entryData.SysRef) + "<br>";

                var oMail = toMail;
                var cMail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(oMail, cMail, "", "", sMsg, "PAGI-KEADILAN SYSTEM ALERT - " + clientName.ToUpper() + ": APPLICANT UPDATED", true);
            }

            if (toSMS != "")
            {
                var sSMS = "PAGI-KEADILAN SYSTEM - " + clientName + ": Timesheet Applicant updated in Pagi-KEADILAN System";
                await Utils.SendSMS(toSMS, sSMS, "", "6590", "", "");
            }
        }

        /// <summary>
        /// CaseDefendant variant. It follows the same flow, lists the defendant key, and adds the
        /// suspect key when one is set.
        /// </summary>
        public static async Task KasoNewPersonNotification(CaseDefendant entryData, Utils.CrudAction action, string subject, bool isBcced, string bCC, params string[] files)
        {
            var clientName = Utils.GetClientName();
            var toMail = "";
            var toSMS = "";
            (toMail, toSMS) = await Utils.GetEmailSmsAddress(entryData._TableName, entryData.EntryID, toMail, toSMS);

            if (toMail != "")
            {
                String sMsg = "";

                sMsg += "EntryID: " + entryData.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) sMsg += "Created By: " + entryData.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit)   sMsg += "Updated By: " + entryData.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) sMsg += "Deleted By: " + entryData.UpdatedBy.ToString() + "<br>";

                sMsg += "Judicial Case Entry: " + entryData.JudicialCaseFK.ToString() + "<br>";
                sMsg += "Defendant Name: " + entryData.DefendantFK.ToString() + "<br>";
                sMsg += "Date Started: " + entryData.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                if (entryData.DateStopped.HasValue) sMsg += "Date Stopped: " + entryData.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                sMsg += "Is Lead Applicant: " + entryData.IsLeadDefendant.ToString() + "<br>";
                // "#0" prints a whole number with at least one digit and no decimals, so 42 gives
                // "42".
                if (entryData.CaseSuspectFK.HasValue) sMsg += "Det/Jt No.: " + entryData.CaseSuspectFK.Value.ToString("#0") + "<br>";
                if (entryData.SysRef != null) sMsg += "Comments: " + WebUtility.HtmlEncode(entryData.SysRef) + "<br>";

                var oMail = toMail;
                var cMail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(oMail, cMail, "", "", sMsg, "PAGI-KEADILAN SYSTEM ALERT - " + clientName.ToUpper() + ": DEFENDANT UPDATED", true);
            }

            if (toSMS != "")
            {
                var sSMS = "PAGI-KEADILAN SYSTEM - " + clientName + ": Defendant updated in Pagi-KEADILAN System";
                await Utils.SendSMS(toSMS, sSMS, "", "6590", "", "");
            }
        }

        /// <summary>
        /// CaseFiling variant. It looks up recipients under the literal table name "TimesheetHdr"
        /// instead of the record's own _TableName. Its body holds only EntryID and the actor line.
        /// </summary>
        public static async Task KasoNewPersonNotification(CaseFiling entryData, Utils.CrudAction action, string subject, bool isBcced, string bCC, params string[] files)
        {
            // Any exception from the lookup, the user-email call or either send is caught and
            // discarded here, so the caller's task always completes without an error. An email
            // that has already been sent is not undone if the SMS step then throws.
            try
            {
                var clientName = Utils.GetClientName();
                var toMail = "";
                var toSMS = "";
                (toMail, toSMS) = await Utils.GetEmailSmsAddress("TimesheetHdr", entryData.EntryID, toMail, toSMS);

                if (toMail != "")
                {
                    var sMsg = "";

                    sMsg += "EntryID: " + entryData.EntryID.ToString() + "<br>";
                    if (action == Utils.CrudAction.Create) sMsg += "Created By: " + entryData.CreatedBy.ToString() + "<br>";
                    if (action == Utils.CrudAction.Edit) sMsg += "Updated By: " + entryData.UpdatedBy.ToString() + "<br>";
                    if (action == Utils.CrudAction.Delete) sMsg += "Deleted By: " + entryData.UpdatedBy.ToString() + "<br>";

                    var oMail = toMail;
                    var cMail = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(oMail, cMail, "", "", sMsg, "PAGI-KEADILAN SYSTEM ALERT - " + clientName.ToUpper() + ": APPLICANT UPDATED", true);
                }

                if (toSMS != "")
                {
                    var sSMS = "PAGI-KEADILAN SYSTEM - " + clientName + ": Timesheet updated in Pagi-KEADILAN System";
                    // The SMS goes out only after the email step has finished, because both calls
                    // are awaited in sequence.
                    await Utils.SendSMS(toSMS, sSMS, "", "6590", "", "");
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
