/*
 * Builds and sends change notifications for four record kinds: agent products, agent banking
 * entries, agent banking transactions and affidavit types. Each Notify method looks up an email
 * address and an SMS number for the record's table and entry ID. If an email address comes back,
 * it builds a body line by line from the record's fields and mails it, with a subject that carries
 * the upper-cased client name and with the current user's email passed alongside. If a number
 * comes back, it then sends a short SMS naming the client.
 */
using A;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Reports an agent product: its entry ID, the acting user for the given CrudAction, its
        /// name and, when set, its commission percentage. Email and SMS are decided independently,
        /// so a record may get both, one or neither. The email is awaited first, so an exception
        /// from SendMail leaves the SMS unsent.
        /// </summary>
        private async Task NotifyAgentProductChange(AgentProduct entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both values start empty and go to GetEmailSmsAddress, whose returned tuple
            // overwrites them. An empty result in either slot turns that channel off through the
            // IsNullOrEmpty checks below.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
            if (!string.IsNullOrEmpty(emailAddress))
            {
                // Each body line below is a label piece, then the value, then the same closing
                // piece OTWB.B(1490130), so lines are built the same way in all four notifiers.
                string body = OTWB.B(3051704);
                body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                // Equality on CrudAction makes these three checks exclusive. Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy, and any other action
                // adds no actor line. For example, an Edit of entry 42 yields the entry line with
                // 42, then one line with UpdatedBy.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                {
                    body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                {
                    body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                {
                    body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                body = body + OTWB.B(3051844) + entity.AgentProductName + OTWB.B(1490130);
                // The percentage line is added only when CommissionDuePercent has a value, so a
                // null leaves the line out entirely.
                if (entity.CommissionDuePercent.HasValue)
                {
                    body = body + OTWB.B(3051885) + entity.CommissionDuePercent.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                string mailTo = emailAddress;
                // The current user's email becomes the second argument of SendMail, next to the
                // looked-up recipient.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject places the client name in upper case between two pieces, while the
                // SMS below uses the client name as returned.
                await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3051934), true, "");
            }
            if (!string.IsNullOrEmpty(smsNumber))
            {
                // Sent only when a number was found, and after any email. The message carries the
                // client name but none of the record's fields.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, OTWB.B(3051961) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        private async Task OnAgentBankingChange(AgentBanking entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Reports an agent banking record: its bank account, address location, start date and
        /// optional stop date, suspension flag, four optional cash limits, optional system
        /// reference and optional agent product key.
        /// </summary>
        private async Task NotifyAgentBankingChange(AgentBanking entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string EntryName="", bool all=false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
            if (!string.IsNullOrEmpty(emailAddress))
            {
                string body = OTWB.B(3052040);
                body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                {
                    body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                {
                    body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                {
                    body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                body = body + OTWB.B(2953659) + entity.CustomerBankAccountFK.ToString() + OTWB.B(1490130);
                // The location line shows the AddressLocationFK key, then OTWB.B(9524), then the
                // text that CommonBusinessLogic.GetAddressLocation returns for
                // AddressLocationAddressLocationFK.
                body = body + OTWB.B(2984329) + entity.AddressLocationFK.ToString()+ OTWB.B(9524)+ CommonBusinessLogic.GetAddressLocation(entity.AddressLocationAddressLocationFK) +OTWB.B(1490130);
                // DateStarted is always printed. DateStopped uses the same format piece
                // OTWB.B(2953735) but is printed only when it has a value.
                body = body + OTWB.B(2953706) + entity.DateStarted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entity.DateStopped.HasValue)
                {
                    body = body + OTWB.B(2953738) + entity.DateStopped.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                }
                // IsSuspended is appended with no check, unlike the nullable limits that follow.
                body = body + OTWB.B(3052180) + entity.IsSuspended.ToString() + OTWB.B(1490130);
                // Each of the four limits is checked on its own. A record with only
                // CashOutLimitTotal set produces just that one limit line, and all four use the
                // format OTWB.B(1485974).
                if (entity.CashInLimitTotal.HasValue)
                {
                    body = body + OTWB.B(3052205) + entity.CashInLimitTotal.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                if (entity.CashInLimitPerTransaction.HasValue)
                {
                    body = body + OTWB.B(3052248) + entity.CashInLimitPerTransaction.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                if (entity.CashOutLimitTotal.HasValue)
                {
                    body = body + OTWB.B(3052311) + entity.CashOutLimitTotal.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                if (entity.CashOutLimitPerTransaction.HasValue)
                {
                    body = body + OTWB.B(3052356) + entity.CashOutLimitPerTransaction.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                // SysRef is tested only against null, so an empty reference still produces a line
                // with an empty value.
                if (entity.SysRef != null)
                {
                    body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
                }
                // The value of AgentProductFK is formatted with the same OTWB.B(1485974) format
                // used for the amounts.
                if (entity.AgentProductFK.HasValue)
                {
                    body = body + OTWB.B(3052421) + entity.AgentProductFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                string mailTo = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3052452), true, "");
            }
            if (!string.IsNullOrEmpty(smsNumber))
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, OTWB.B(3052479) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        private async Task OnAgentBankingTransactionsChange(AgentBankingTransactions entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Reports an agent banking transaction: the owning agent banking key and the two Ice keys,
        /// plus commission due, commission payment key and system reference when each is present.
        /// </summary>
        private async Task NotifyAgentBankingTransactionsChange(AgentBankingTransactions entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string EntryName = "", bool all = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
            if (!string.IsNullOrEmpty(emailAddress))
            {
                string body = OTWB.B(3052558);
                body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                {
                    body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                {
                    body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                {
                    body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                // These three keys are appended with no null check, so they are always in the
                // body; the optional fields follow.
                body = body + OTWB.B(3052724) + entity.AgentBankingFK.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(2969952) + entity.IceCheckFK.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(2969975) + entity.IcePaymentFK.ToString() + OTWB.B(1490130);
                if (entity.CommissionDue.HasValue)
                {
                    body = body + OTWB.B(3052755) + entity.CommissionDue.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                // The commission payment key uses the same numeric format as CommissionDue, so
                // both read alike in the mail.
                if (entity.CommissionPaymentFK.HasValue)
                {
                    body = body + OTWB.B(3052788) + entity.CommissionPaymentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                if (entity.SysRef != null)
                {
                    body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
                }
                string mailTo = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // Only the body header and the subject's trailing piece differ from the other
                // notifiers; the lookup, the user email and the remaining send arguments are the
                // same.
                await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3052829), true, "");
            }
            if (!string.IsNullOrEmpty(smsNumber))
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, OTWB.B(3052880) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        private async Task OnAffidavitTypeChange(AffidavitType entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Reports an affidavit type: its name, its parent key when ParentFK has a value, and its
        /// system reference when it is not null. The lookup, email and SMS steps run in the same
        /// order as in the other notifiers.
        /// </summary>
        private async Task NotifyAffidavitTypeChange(AffidavitType entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string EntryName = "", bool all = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
            if (!string.IsNullOrEmpty(emailAddress))
            {
                string body = OTWB.B(3052985);
                body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                {
                    body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                {
                    body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                {
                    body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                }
                // The name is appended with no check. In C#, joining a null string adds nothing,
                // so a null name leaves just the label and the closing piece.
                body = body + OTWB.B(3053127) + entity.AffidavitTypeName + OTWB.B(1490130);
                // A parent key of 7, for example, adds one line holding 7 formatted by
                // OTWB.B(1485974). A type with no parent skips this line.
                if (entity.ParentFK.HasValue)
                {
                    body = body + OTWB.B(2959059) + entity.ParentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                }
                if (entity.SysRef != null)
                {
                    body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
                }
                string mailTo = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(mailTo, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3053170), true, "");
            }
            if (!string.IsNullOrEmpty(smsNumber))
            {
                // The SMS tail OTWB.B(2951288) and the argument OTWB.B(9421) are the same in all
                // four notifiers; only the leading piece differs by record kind.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, OTWB.B(3053199) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
    }
}
