using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each hook runs before the record is saved. With an empty body it rejects nothing and
        /// changes nothing, so every CrudAction for this type goes through unchanged. The body has
        /// no await, so the returned Task is already complete when the call returns.
        /// </summary>
        public static async Task ValidateBeforePost(Models.InvoiceRequestProcessingAction cc, CrudAction action)
        {
        }

        /// <summary>
        /// This runs after the save has finished, so an exception thrown here cannot stop that
        /// save. With an empty body, newUrlPath and isPopup are ignored and no one is notified.
        /// </summary>
        public static async Task NotifyAfterPost(Models.InvoiceRequestProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Quotes, their attachments, attachment types, details, processing records and processing
        /// actions each have separate hooks. A rule set on a parent quote does not reach its child
        /// records.
        /// </summary>
        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotes cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotes cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotesAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotesAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotesAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotesAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotesDetails cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotesDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotesProcessing cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotesProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.InvoiceRequestQuotesProcessingAction cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceRequestQuotesProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Settlements have only this hook pair, so a rule that must hold on every save of a
        /// settlement belongs here.
        /// </summary>
        public static async Task ValidateBeforePost(Models.InvoiceSettlement cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.InvoiceSettlement cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Changes to the IP list pass through this hook without any check.
        /// </summary>
        public static async Task ValidateBeforePost(Models.IpList cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.IpList cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.IssueType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.IssueType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.ItemCategory cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.ItemCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.Job cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.Job cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// An applicant's emails, phones and attachments each have their own hooks, so a rule for
        /// the applicant does not check those child records.
        /// </summary>
        public static async Task ValidateBeforePost(Models.JobApplicant cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.JobApplicant cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.JobApplicantAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs
        public static async Task NotifyAfterPost(Models.JobApplicantAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(Models.JobApplicantAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs
        public static async Task NotifyAfterPost(Models.JobApplicantAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Expertise, its areas and its levels are separate types, and each has its own pair of
        /// hooks.
        /// </summary>
        public static async Task ValidateBeforePost(Models.Expertise cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs
        public static async Task NotifyAfterPost(Models.Expertise cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(Models.ExpertiseArea cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs
        public static async Task NotifyAfterPost(Models.ExpertiseArea cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(Models.ExpertiseLevel cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs
        public static async Task NotifyAfterPost(Models.ExpertiseLevel cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(Models.JobApplicantEmail cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.JobApplicantEmail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.JobApplicantPhone cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.JobApplicantPhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.JobOpening cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.JobOpening cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Models.KeyPerformanceIndicator cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.KeyPerformanceIndicator cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Land fee details are validated one record at a time. A rule that spans several records
        /// cannot be seen from a single cc.
        /// </summary>
        public static async Task ValidateBeforePost(Models.LandFeeDetails cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Models.LandFeeDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
    }
}
