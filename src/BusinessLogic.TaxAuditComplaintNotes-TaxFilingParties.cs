using System.Threading.Tasks;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// With no await in the body, this method runs synchronously and returns an already
        /// completed task. A caller that awaits it continues at once. Anything added later that
        /// awaits runs after the record is already posted. The parameters newUrlPath and isPopup
        /// are accepted but not read yet.
        /// </summary>
        #if REPEAT // built in BusinessLogic.TaxAuditAttachmentType-TaxAuditComplaintType.cs
        public static async Task NotifyAfterPost(TaxAuditComplaintNotes cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// The overload is chosen by the compile-time type of cc, so a record held through a base
        /// type or object will not reach this method. The body performs no checks, so every add,
        /// change or delete of an attachment passes, including a null cc.
        /// </summary>
        public static async Task ValidateBeforePost(TaxAuditComplaintNotesAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxAuditAttachmentType-TaxAuditComplaintType.cs
        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TaxAuditComplaintNotesAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxAuditAttachmentType-TaxAuditComplaintType.cs
        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TaxAuditComplaintType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditComplaintType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Any rule added here has to handle every CrudAction value. With an empty body, no action
        /// is rejected.
        /// </summary>
        public static async Task ValidateBeforePost(TaxAuditComplaints cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditComplaints cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditDetails cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// A payment record of any amount, including zero or a negative value, passes because
        /// nothing is checked yet.
        /// </summary>
        public static async Task ValidateBeforePost(TaxAuditPayments cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Duplicate beneficiaries pass this hook unchanged because it compares nothing against
        /// stored rows.
        /// </summary>
        public static async Task ValidateBeforePost(TaxAuditPaymentsBeneficiaries cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditPaymentsBeneficiaries cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditProcessing cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditProcessingAction cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditProcessingAssessment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessingAssessment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditProcessingPayments cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessingPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditProcessingPaymentsBeneficiaries cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditProcessingPaymentsBeneficiaries cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditTeamAgent cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditTeamAgent cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxAuditTeamStaff cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuditTeamStaff cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// A deleted authority passes here even if other records refer to it. No reference check
        /// exists in this body.
        /// </summary>
        public static async Task ValidateBeforePost(TaxAuthority cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxAuthority cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxCategory cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxClassification cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxClassification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// A filing and its attachments, details and parties each get separate hooks. Nothing here
        /// checks them against each other, so a filing can be posted without any details.
        /// </summary>
        public static async Task ValidateBeforePost(TaxFiling cc, CrudAction action)
        {
        }

        /// <summary>
        /// This runs only after a post, so it cannot stop a save. Any checks belong in the matching
        /// ValidateBeforePost.
        /// </summary>
        public static async Task NotifyAfterPost(TaxFiling cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(TaxFilingAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxFilingAttachmentType-TaxFilingParties.cs
        public static async Task NotifyAfterPost(TaxFilingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TaxFilingAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxFilingAttachmentType-TaxFilingParties.cs
        public static async Task NotifyAfterPost(TaxFilingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TaxFilingDetails cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxFilingAttachmentType-TaxFilingParties.cs
        public static async Task NotifyAfterPost(TaxFilingDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(TaxFilingParties cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.TaxFilingAttachmentType-TaxFilingParties.cs
        public static async Task NotifyAfterPost(TaxFilingParties cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
    }
}
