/*
 * Runs the business-rule and notification hooks for four record types: reward point redemptions,
 * report downloads, report download duplicates and report name users. The rule hooks for reward
 * point redemptions and report name users do nothing, while the two report-download hooks pass
 * customer fields to CommonBusinessLogic.ValidateCustomer. Each notification hook first looks up
 * an email address and SMS number for the record's table name and entry ID. It then builds an HTML
 * body of "Label: value<br>" lines and mails it, and separately sends a fixed SMS text. Each
 * channel is used only when its address is non-empty. Only ReportNameUserNotification reads its
 * recipient and useConfiguredAddress parameters.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// No rules run for any action, so the returned task completes at once.
        /// </summary>
        public async Task RewardPointRedeemedBusinessRules(RewardPointRedeemed rewardPointRedeemed, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// The recipient and useConfiguredAddress parameters are not read here, so mail always goes
        /// to the address found by the lookup.
        /// </summary>
        public async Task RewardPointRedeemedNotification(RewardPointRedeemed rewardPointRedeemed, ErpWeb.Services.MyCode.Utils.CrudAction action, string recipient = "", bool useConfiguredAddress = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both values start empty and are replaced by the lookup's tuple result, and the later
            // checks treat an empty string as "do not send on this channel".
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(rewardPointRedeemed._TableName, rewardPointRedeemed.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "";
                body += "Entry ID: " + rewardPointRedeemed.EntryID.ToString() + "<br>";
                // At most one of these three lines fires per action. A delete reports UpdatedBy,
                // and any other action adds no user line.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "Created By: " + rewardPointRedeemed.CreatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "Updated By: " + rewardPointRedeemed.UpdatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + rewardPointRedeemed.UpdatedBy.ToString() + "<br>";
                body += "RewardPoint Earned FK: " + rewardPointRedeemed.RewardPointEarnedFK.ToString() + "<br>";
                body += "Icecheck FK: " + rewardPointRedeemed.IceCheckFK.ToString() + "<br>";
                body += "Points Redeemed: " + rewardPointRedeemed.PointsRedeemed.ToString() + "<br>";
                // String fields go through WebUtility.HtmlEncode so that characters such as < or &
                // in stored text cannot break the HTML lines. Numeric and key values go through
                // ToString without encoding.
                if (rewardPointRedeemed.SysRef != null) body += "Sys Ref: " + WebUtility.HtmlEncode(rewardPointRedeemed.SysRef) + "<br>";
                string toAddress = emailAddress;
                // The user's email is fetched only inside this branch, so no lookup happens when
                // email is skipped.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the same for every action. For example, a client name of "demo"
                // gives "[DEMO] Rewardpointredeemed Data Creation Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, "[" + clientName.ToUpper() + "] Rewardpointredeemed Data Creation Notification", true, "", new String[] { });
            }
            // The SMS check is independent of the email branch, so an SMS can go out even when no
            // email is sent.
            if (smsNumber != "")
            {
                // The SMS text never mentions the entity or the action, so it is the same for
                // every hook in this class.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, "Data creation completed in " + clientName + " Application!", "", "6472", "", "");
            }
        }

        public async Task ReportDownloadBusinessRules(ReportDownload reportDownload, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // Awaiting the call means this hook finishes only after the NoncorporateRequestedBy
            // validation has finished.
            await CommonBusinessLogic.ValidateCustomer(reportDownload.NoncorporateRequestedBy, false, false);
        }

        /// <summary>
        /// Like the reward point version, this ignores recipient and useConfiguredAddress and sends
        /// only to the looked-up address.
        /// </summary>
        public async Task ReportDownloadNotification(ReportDownload reportDownload, ErpWeb.Services.MyCode.Utils.CrudAction action, string recipient = "", bool useConfiguredAddress = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(reportDownload._TableName, reportDownload.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "";
                body += "Entry ID: " + reportDownload.EntryID.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "Created By: " + reportDownload.CreatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "Updated By: " + reportDownload.UpdatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + reportDownload.UpdatedBy.ToString() + "<br>";
                body += "Report Name User FK: " + reportDownload.ReportNameUserFK.ToString() + "<br>";
                body += "Requested By: " + reportDownload.RequestedBy.ToString() + "<br>";
                body += "Duplicate Count: " + reportDownload.DuplicateCount.ToString() + "<br>";
                if (reportDownload.SysRef != null) body += "Sys Ref: " + WebUtility.HtmlEncode(reportDownload.SysRef) + "<br>";
                // ReportFullPath, like SysRef, adds its line only when it is non-null, so absent
                // optional fields leave no empty label.
                if (reportDownload.ReportFullPath != null) body += "Report FullPath: " + WebUtility.HtmlEncode(reportDownload.ReportFullPath) + "<br>";
                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, "[" + clientName.ToUpper() + "] Report Download Notification", true, "", new String[] { });
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, "Data creation completed in " + clientName + " Application!", "", "6472", "", "");
            }
        }

        public async Task ReportDownloadDuplicateBusinessRules(ReportDownloadDuplicate reportDownloadDuplicate, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // The authoriser is validated before the requester. If the first call throws, the
            // second is not reached.
            await CommonBusinessLogic.ValidateCustomer(reportDownloadDuplicate.NoncorporateDuplicateAuthorisedBy, false, false);
            await CommonBusinessLogic.ValidateCustomer(reportDownloadDuplicate.NoncorporateDuplicateRequestedBy, false, false);
        }

        /// <summary>
        /// The recipient and useConfiguredAddress parameters are ignored here as well.
        /// </summary>
        public async Task ReportDownloadDuplicateNotification(ReportDownloadDuplicate reportDownloadDuplicate, ErpWeb.Services.MyCode.Utils.CrudAction action, string recipient = "", bool useConfiguredAddress = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(reportDownloadDuplicate._TableName, reportDownloadDuplicate.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "";
                body += "Entry ID: " + reportDownloadDuplicate.EntryID.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "Created By: " + reportDownloadDuplicate.CreatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "Updated By: " + reportDownloadDuplicate.UpdatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + reportDownloadDuplicate.UpdatedBy.ToString() + "<br>";
                body += "Report Download FK: " + reportDownloadDuplicate.ReportDownloadFK.ToString() + "<br>";
                body += "Duplicate Count: " + reportDownloadDuplicate.DuplicateCount.ToString() + "<br>";
                body += "Duplicate Requested By: " + reportDownloadDuplicate.DuplicateRequestedBy.ToString() + "<br>";
                body += "Duplicate Authorised By: " + reportDownloadDuplicate.DuplicateAuthorisedBy.ToString() + "<br>";
                // Notes has no null check. A null value still adds "Notes: <br>", because
                // HtmlEncode returns null for null and concatenation treats null as empty.
                body += "Notes: " + WebUtility.HtmlEncode(reportDownloadDuplicate.Notes) + "<br>";
                if (reportDownloadDuplicate.SysRef != null) body += "Sys Ref: " + WebUtility.HtmlEncode(reportDownloadDuplicate.SysRef) + "<br>";
                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, "[" + clientName.ToUpper() + "] Report Download Duplicate Notification", true, "", new String[] { });
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, "Data creation completed in " + clientName + " Application!", "", "6472", "", "");
            }
        }

        public async Task ReportNameUserBusinessRules(ReportNameUser reportNameUser, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This is the only notification hook that lets the caller choose the email destination.
        /// The SMS side still uses the looked-up number.
        /// </summary>
        public async Task ReportNameUserNotification(ReportNameUser reportNameUser, ErpWeb.Services.MyCode.Utils.CrudAction action, string recipient = "", bool useConfiguredAddress = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(reportNameUser._TableName, reportNameUser.EntryID, emailAddress, smsNumber);
            // If useConfiguredAddress is true, the looked-up address is used. Otherwise the
            // caller's recipient is used, and with the default "" no email is sent even when the
            // lookup found an address.
            string toAddress;
            if (useConfiguredAddress) toAddress = emailAddress;
            else toAddress = recipient;
            // The test is on the chosen address, not on emailAddress, so an explicit recipient
            // gets mail even when the lookup returned nothing.
            if (toAddress != "")
            {
                string body = "";
                body += "Entry ID: " + reportNameUser.EntryID.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "Created By: " + reportNameUser.CreatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "Updated By: " + reportNameUser.UpdatedBy.ToString() + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + reportNameUser.UpdatedBy.ToString() + "<br>";
                // ReportName and ReportData always add their lines. As with Notes, a null value
                // gives just the label.
                body += "Report Name: " + WebUtility.HtmlEncode(reportNameUser.ReportName) + "<br>";
                body += "Report Data: " + WebUtility.HtmlEncode(reportNameUser.ReportData) + "<br>";
                if (reportNameUser.SysRef != null) body += "Sys Ref: " + WebUtility.HtmlEncode(reportNameUser.SysRef) + "<br>";
                if (reportNameUser.ReportDrillDown != null) body += "Report Drill Down: " + WebUtility.HtmlEncode(reportNameUser.ReportDrillDown) + "<br>";
                // HelpLink is HTML-encoded like the other text fields, so it appears as text in
                // the body rather than as a live anchor.
                if (reportNameUser.HelpLink != null) body += "Help Link: " + WebUtility.HtmlEncode(reportNameUser.HelpLink) + "<br>";
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject includes the action name. For example, an Edit by client "demo"
                // gives "[DEMO] ReportNameUser Edit Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, "[" + clientName.ToUpper() + "] ReportNameUser " + action.ToString() + " Notification", true, "", new String[] { });
            }
            // The SMS still goes to the looked-up number whatever recipient or
            // useConfiguredAddress say.
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, "Data creation completed in " + clientName + " Application!", "", "6472", "", "");
            }
        }
    }
}
