using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading.Tasks;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using DataTable = System.Data.DataTable;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after a contract awardee is posted. It reloads the record, returns early if
        /// approval is no longer allowed, writes the approval to the audit trail only, and then
        /// e-mails the approvers. Each later NotifyAfterPost overload follows the same steps for
        /// its own record type.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAwardee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // The check below is given the stored record with its related data, reloaded by Iid,
            // rather than the posted cc. A null cc throws here, before anything is written.
            var data = await new ContractAwardeeLogic().GetModelInclude(cc.Iid);
            // Unlike the other overloads in this class, the approval check and the audit-trail
            // write go through ContractAwardeeApprovalLogic, while the record is still loaded
            // through ContractAwardeeLogic.
            if (!new ContractAwardeeApprovalLogic().AllowApproval(data)) return; // Was already approved from another source.

            // The mail is built from the model this call returns, not from cc, so the settings
            // below are set on that returned object. If this call throws, no mail is sent.
            ContractAwardee model = await new ContractAwardeeApprovalLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            // The caller's path and popup flag are passed through unchanged for the mail to use.
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            // AppSettings returns null for a key missing from the config, so an absent setting
            // leaves the property null instead of failing here. The mail links come from these
            // three values together with RequestUrl.
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            // This runs after the audit-trail entry is written. If sending fails, the exception
            // reaches the caller, but the approval entry remains.
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(ContractAwardMilestone cc, CrudAction action)
        {
        }
        /// <summary>
        /// This overload and the ones after it use the same logic class for the load, the check and
        /// the audit-trail write. Here that is ContractAwardMilestoneLogic.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAwardMilestone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new ContractAwardMilestoneLogic().GetModelInclude(cc.Iid);
            // Returning here skips both the audit-trail entry and the mail, so a record that is
            // not allowed approval produces neither.
            if (!new ContractAwardMilestoneLogic().AllowApproval(data)) return; // Was already approved from another source.

            // The logic object is built with the posted record and the action. The record loaded
            // above is used only for the check.
            ContractAwardMilestone model = await new ContractAwardMilestoneLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(ContractAwardRole cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps as above for a contract award role. The mail goes out only after the
        /// audit-trail write succeeds.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAwardRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new ContractAwardRoleLogic().GetModelInclude(cc.Iid);
            if (!new ContractAwardRoleLogic().AllowApproval(data)) return; // Was already approved from another source.

            ContractAwardRole model = await new ContractAwardRoleLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(ContractAwardType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a contract award type. A record that is not allowed approval gets neither
        /// an audit entry nor a mail.
        /// </summary>
        public static async Task NotifyAfterPost(ContractAwardType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new ContractAwardTypeLogic().GetModelInclude(cc.Iid);
            if (!new ContractAwardTypeLogic().AllowApproval(data)) return; // Was already approved from another source.

            ContractAwardType model = await new ContractAwardTypeLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(BankChargesType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a bank charges type. The mail settings are read from AppSettings on each
        /// call.
        /// </summary>
        public static async Task NotifyAfterPost(BankChargesType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new BankChargesTypeLogic().GetModelInclude(cc.Iid);
            if (!new BankChargesTypeLogic().AllowApproval(data)) return; // Was already approved from another source.

            BankChargesType model = await new BankChargesTypeLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(JobBankCharges cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for job bank charges. Mail fields are set on the returned model, not on cc.
        /// </summary>
        public static async Task NotifyAfterPost(JobBankCharges cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new JobBankChargesLogic().GetModelInclude(cc.Iid);
            if (!new JobBankChargesLogic().AllowApproval(data)) return; // Was already approved from another source.

            JobBankCharges model = await new JobBankChargesLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(JobAdvancePayment cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a job advance payment. A failure while sending leaves the audit-trail
        /// entry in place.
        /// </summary>
        public static async Task NotifyAfterPost(JobAdvancePayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new JobAdvancePaymentLogic().GetModelInclude(cc.Iid);
            if (!new JobAdvancePaymentLogic().AllowApproval(data)) return; // Was already approved from another source.

            JobAdvancePayment model = await new JobAdvancePaymentLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(JobContractPayment cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a job contract payment. The check uses the reloaded record rather than
        /// the posted one.
        /// </summary>
        public static async Task NotifyAfterPost(JobContractPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new JobContractPaymentLogic().GetModelInclude(cc.Iid);
            if (!new JobContractPaymentLogic().AllowApproval(data)) return; // Was already approved from another source.

            JobContractPayment model = await new JobContractPaymentLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(WsSynenexBalance cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a WsSynenexBalance record. The logic object takes cc and the action for the
        /// audit-trail write.
        /// </summary>
        public static async Task NotifyAfterPost(WsSynenexBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new WsSynenexBalanceLogic().GetModelInclude(cc.Iid);
            if (!new WsSynenexBalanceLogic().AllowApproval(data)) return; // Was already approved from another source.

            WsSynenexBalance model = await new WsSynenexBalanceLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(JobTax cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a job tax. A missing config key leaves the matching mail field null.
        /// </summary>
        public static async Task NotifyAfterPost(JobTax cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new JobTaxLogic().GetModelInclude(cc.Iid);
            if (!new JobTaxLogic().AllowApproval(data)) return; // Was already approved from another source.

            JobTax model = await new JobTaxLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(ProcessingCharge cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a processing charge. The early return skips both the audit trail and the
        /// mail.
        /// </summary>
        public static async Task NotifyAfterPost(ProcessingCharge cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new ProcessingChargeLogic().GetModelInclude(cc.Iid);
            if (!new ProcessingChargeLogic().AllowApproval(data)) return; // Was already approved from another source.

            ProcessingCharge model = await new ProcessingChargeLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(MeetingAgenda cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting agenda. The mail is sent only after the audit-trail write
        /// returns.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        public static async Task NotifyAfterPost(MeetingAgenda cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingAgendaLogic().GetModelInclude(cc.Iid);
            if (!new MeetingAgendaLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingAgenda model = await new MeetingAgendaLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }
        #endif

        public static async Task ValidateBeforePost(MeetingAttachment cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting attachment. Mail fields are set on the returned model, not on
        /// cc.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        public static async Task NotifyAfterPost(MeetingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingAttachmentLogic().GetModelInclude(cc.Iid);
            if (!new MeetingAttachmentLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingAttachment model = await new MeetingAttachmentLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }
        #endif

        public static async Task ValidateBeforePost(MeetingAttachmentType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting attachment type. The check uses the record reloaded by Iid.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        public static async Task NotifyAfterPost(MeetingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingAttachmentTypeLogic().GetModelInclude(cc.Iid);
            if (!new MeetingAttachmentTypeLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingAttachmentType model = await new MeetingAttachmentTypeLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }
        #endif

        public static async Task ValidateBeforePost(MeetingParticipant cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting participant. A failure while sending leaves the audit-trail
        /// entry in place.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingParticipant cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingParticipantLogic().GetModelInclude(cc.Iid);
            if (!new MeetingParticipantLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingParticipant model = await new MeetingParticipantLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(MeetingResource cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting resource. A record that is not allowed approval gets neither an
        /// audit entry nor a mail.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingResource cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingResourceLogic().GetModelInclude(cc.Iid);
            if (!new MeetingResourceLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingResource model = await new MeetingResourceLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(MeetingVehiclePass cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a meeting vehicle pass. The mail settings are read from AppSettings on
        /// each call.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingVehiclePass cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new MeetingVehiclePassLogic().GetModelInclude(cc.Iid);
            if (!new MeetingVehiclePassLogic().AllowApproval(data)) return; // Was already approved from another source.

            MeetingVehiclePass model = await new MeetingVehiclePassLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(ResourceType cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a resource type. The logic object takes cc and the action for the
        /// audit-trail write.
        /// </summary>
        public static async Task NotifyAfterPost(ResourceType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new ResourceTypeLogic().GetModelInclude(cc.Iid);
            if (!new ResourceTypeLogic().AllowApproval(data)) return; // Was already approved from another source.

            ResourceType model = await new ResourceTypeLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(WsFidelityApi cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a WsFidelityApi record. A missing config key leaves the matching mail
        /// field null.
        /// </summary>
        public static async Task NotifyAfterPost(WsFidelityApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new WsFidelityApiLogic().GetModelInclude(cc.Iid);
            if (!new WsFidelityApiLogic().AllowApproval(data)) return; // Was already approved from another source.

            WsFidelityApi model = await new WsFidelityApiLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(WsFidelityGetBalance cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a WsFidelityGetBalance record. The early return skips both the audit
        /// trail and the mail.
        /// </summary>
        public static async Task NotifyAfterPost(WsFidelityGetBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new WsFidelityGetBalanceLogic().GetModelInclude(cc.Iid);
            if (!new WsFidelityGetBalanceLogic().AllowApproval(data)) return; // Was already approved from another source.

            WsFidelityGetBalance model = await new WsFidelityGetBalanceLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(WsFidelityGetStatement cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a WsFidelityGetStatement record. Mail fields are set on the returned
        /// model, not on cc.
        /// </summary>
        public static async Task NotifyAfterPost(WsFidelityGetStatement cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new WsFidelityGetStatementLogic().GetModelInclude(cc.Iid);
            if (!new WsFidelityGetStatementLogic().AllowApproval(data)) return; // Was already approved from another source.

            WsFidelityGetStatement model = await new WsFidelityGetStatementLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(WsFidelityGetStatementTrans cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for a WsFidelityGetStatementTrans record. The check uses the record reloaded
        /// by Iid.
        /// </summary>
        public static async Task NotifyAfterPost(WsFidelityGetStatementTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new WsFidelityGetStatementTransLogic().GetModelInclude(cc.Iid);
            if (!new WsFidelityGetStatementTransLogic().AllowApproval(data)) return; // Was already approved from another source.

            WsFidelityGetStatementTrans model = await new WsFidelityGetStatementTransLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(EmployeeEquipment cc, CrudAction action)
        {
        }
        /// <summary>
        /// Same steps for employee equipment. The mail is sent only after the audit-trail write
        /// returns.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeEquipment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var data = await new EmployeeEquipmentLogic().GetModelInclude(cc.Iid);
            if (!new EmployeeEquipmentLogic().AllowApproval(data)) return; // Was already approved from another source.

            EmployeeEquipment model = await new EmployeeEquipmentLogic(cc, action).Approve_AuditTrailOnly(cc.Iid);
            model.RequestUrl = newUrlPath;
            model.IsPopup = isPopup;
            model.TestAppUrl = WebConfigurationManager.AppSettings["TestAppUrl"];
            model.TestAppReplAt = WebConfigurationManager.AppSettings["TestAppReplAt"];
            model.MailerBaseUrl = WebConfigurationManager.AppSettings["MailerBaseUrl"];
            await model.SendApproveMail();
        }

        public static async Task ValidateBeforePost(PhaseType cc, CrudAction action)
        {
        }
    }
}
