using System;
using System.Web;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Overloads are picked by the compile-time type of cc, so a caller holding the record as
        /// object or a base type will not reach these typed hooks.
        /// </summary>
        public static async Task ValidateBeforePost(PlotEncumberanceProcessingAction cc, CrudAction action)
        {
            // Awaiting an already-completed task finishes synchronously, so the caller's await
            // continues on the same thread without yielding. Nothing here throws, so the save goes
            // ahead for any cc and action, including null.
            await Task.CompletedTask;
        }
        /// <summary>
        /// This hook runs after the record is stored. newUrlPath and isPopup come from the caller's
        /// redirect handling and are not read here, so a null path or either popup value gives the
        /// same result.
        /// </summary>
        public static async Task NotifyAfterPost(PlotEncumberanceProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// An ownership record passes validation whatever its fields hold. Any rule that must stop
        /// a save has to throw from here, before the post.
        /// </summary>
        public static async Task ValidateBeforePost(PlotOwnerShip cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// The caller must await this before answering the request, or an exception raised later in
        /// a notify step would go unobserved.
        /// </summary>
        public static async Task NotifyAfterPost(PlotOwnerShip cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PlotOwnerShipAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PlotOwnerShipAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PlotOwnerShipAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PlotOwnerShipAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// Processing records and their actions have separate hooks, so a rule placed on the parent
        /// does not run when an action row alone is posted.
        /// </summary>
        public static async Task ValidateBeforePost(PlotOwnerShipProcessing cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PlotOwnerShipProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PlotOwnerShipProcessingAction cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.PlotOwnerShipProcessingAction-PlotSurveyAttachmentType.cs
        public static async Task NotifyAfterPost(PlotOwnerShipProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        public static async Task ValidateBeforePost(PlotSurvey cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.PlotOwnerShipProcessingAction-PlotSurveyAttachmentType.cs
        public static async Task NotifyAfterPost(PlotSurvey cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        public static async Task ValidateBeforePost(PlotSurveyAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.PlotOwnerShipProcessingAction-PlotSurveyAttachmentType.cs
        public static async Task NotifyAfterPost(PlotSurveyAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        public static async Task ValidateBeforePost(PlotSurveyAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PlotSurveyAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// Poll, question, option and answer each post on their own. A check between them, such as
        /// an answer pointing to an option of its question, runs only in the hook of the type being
        /// saved.
        /// </summary>
        public static async Task ValidateBeforePost(Poll cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(Poll cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PollAnswer cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PollAnswer cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PollAnswerOption cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PollAnswerOption cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(PollQuestion cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PollQuestion cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// Category and assignment are separate types, so changing a category does not pass through
        /// the assignment hook.
        /// </summary>
        public static async Task ValidateBeforePost(IssueCategory cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(IssueCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(IssueCategoryAssignment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(IssueCategoryAssignment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(Priority cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(Priority cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// Price catalog entries pass through with no range check, so zero or negative values are
        /// stored as posted.
        /// </summary>
        public static async Task ValidateBeforePost(PriceCatalog cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(PriceCatalog cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// Probate, applicant and attachment hooks run one per posted row. A probate saved alone
        /// does not validate its applicants.
        /// </summary>
        public static async Task ValidateBeforePost(Probate cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(Probate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(ProbateApplicant cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(ProbateApplicant cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        public static async Task ValidateBeforePost(ProbateAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.ProbateApplicant-ProcessingAction.cs
        public static async Task NotifyAfterPost(ProbateAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        public static async Task ValidateBeforePost(ProbateAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.ProbateApplicant-ProcessingAction.cs
        public static async Task NotifyAfterPost(ProbateAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        public static async Task ValidateBeforePost(ProceedingType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.ProbateApplicant-ProcessingAction.cs
        public static async Task NotifyAfterPost(ProceedingType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
        /// <summary>
        /// The general ProcessingAction is a different type from the plot-specific action types
        /// above, and each keeps its own overload pair.
        /// </summary>
        public static async Task ValidateBeforePost(ProcessingAction cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #if REPEAT // built in BusinessLogic.ProbateApplicant-ProcessingAction.cs
        public static async Task NotifyAfterPost(ProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endif
    }
}
