using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// These hooks are overloads that share one name, so the compiler picks the one matching
        /// the declared type of the record passed in. A record typed as a base class or object will
        /// not reach these bodies. This validation body is empty, so every action on this record
        /// type passes, and a null record raises no error here.
        /// </summary>
        public static async Task ValidateBeforePost(WsElvedorAccountStmt cc, CrudAction action)
        {
        }

        /// <summary>
        /// The after-save hooks are marked async but never await, so each returns an already
        /// completed task. Callers that await them resume at once and see no exception from this
        /// file.
        /// </summary>
        public static async Task NotifyAfterPost(WsElvedorAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorAccountStmtTrans cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorGetAccountInElvedor cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorGetAccountInElvedor cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorGetAccountInOther cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorGetAccountInOther cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorUploadFileJson cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorUploadFileJson cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorUploadFileJsonTrans cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorUploadFileJsonTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorUploadFileXml cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorUploadFileXml cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(WsElvedorUploadFileXmlTrans cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(WsElvedorUploadFileXmlTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Bank group and member records get no checks before saving. Any rule between a group and
        /// its members has to be enforced by the caller or the data store.
        /// </summary>
        public static async Task ValidateBeforePost(BankGroup cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(BankGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(BankGroupMembers cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(BankGroupMembers cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Payroll approval records are saved for every action without checks, including deletes.
        /// </summary>
        public static async Task ValidateBeforePost(DeploymentPayrollApproval cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DeploymentPayrollApproval cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmployeeSkills cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmployeeSkills cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(SkillsRank cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(SkillsRank cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Skills cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Skills cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Deployment hours are accepted for every action without a range check. Zero, negative or
        /// duplicate entries reach the save step as they are.
        /// </summary>
        public static async Task ValidateBeforePost(DeploymentHours cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DeploymentHours cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// The three promotion processing types each have their own empty pair of hooks. A check
        /// added to one of them does not cover the other two.
        /// </summary>
        public static async Task ValidateBeforePost(EmployeePromotionsProcessing cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmployeePromotionsProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmployeePromotionsProcessingAction cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmployeePromotionsProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmployeePromotionsProcessingException cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmployeePromotionsProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(StaffIssueAppraisal cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(StaffIssueAppraisal cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(OwnershipTitleType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(OwnershipTitleType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TitleDocValidationAppn cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.BD.cs
        public static async Task NotifyAfterPost(TitleDocValidationAppn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TitleDocValidationAppnAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.BD.cs
        public static async Task NotifyAfterPost(TitleDocValidationAppnAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Attachment type records are accepted for every action before saving.
        /// </summary>
        public static async Task ValidateBeforePost(TitleDocValidationAppnAttachmentType cc, CrudAction action)
        {
        }
    }
}
