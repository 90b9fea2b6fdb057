using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each record type gets its own overload, and the overload is picked by the static type of
        /// the argument at the call site. A variable typed as a base class or object will not reach
        /// these methods.
        /// </summary>
        public static async Task NotifyAfterPost( AdmissionApplicationProcessingException cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            // Task.Delay(1) really suspends on a timer, so every call costs at least one tick of
            // the system timer, which is often about 15 ms on Windows, not 1 ms. After resuming,
            // the rest of an awaiting caller may run on another thread unless that caller captured
            // a context.
            await Task.Delay(1);
        }

        /// <summary>
        /// The before-save hook currently checks nothing and never throws, so every record of this
        /// type passes for every CrudAction value, null included.
        /// </summary>
        public static async Task ValidateBeforePost(AppearanceRole cc, CrudAction action)
        {
            // This await keeps the method truly asynchronous. A caller that awaits it yields at
            // this point rather than finishing synchronously.
            await Task.Delay(1);
        }

        /// <summary>
        /// The after-save hook ignores newUrlPath and isPopup, so null, empty or any other values
        /// give the same result.
        /// </summary>
        public static async Task NotifyAfterPost(AppearanceRole cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// This validate and notify pair keeps the same shape as every other type in this partial
        /// class, so any check added here must also be matched by the callers that await it.
        /// </summary>
        public static async Task ValidateBeforePost(BailConditions cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailConditions cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequest cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequest cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequestAttachment cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequestAttachment cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequestAttachmentType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequestAttachmentType cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequestProcessing cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequestProcessing cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequestProcessingAction cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequestProcessingAction cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailRequestProcessingException cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailRequestProcessingException cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BailSurety cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BailSurety cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// CaseParty has a hook pair of its own here. A more specific type such as CaseSuspect or
        /// CaseWitness resolves to its own overload when passed with that static type.
        /// </summary>
        public static async Task ValidateBeforePost(CaseParty cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseParty cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseHearingAttachment cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseHearingAttachment cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseHearingAttachmentType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseHearingAttachmentType cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseHearingType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseHearingType cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseInvestigatingPoliceOfficer cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseInvestigatingPoliceOfficer cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseInvitation cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseInvitation cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseInvitationAttachment cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseInvitationAttachment cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseInvitationAttachmentType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseInvitationAttachmentType cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// CaseSuspect and DetainedSuspect are separate overloads. Rules added for one do not apply
        /// to the other.
        /// </summary>
        public static async Task ValidateBeforePost(CaseSuspect cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseSuspect cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(CaseWitness cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(CaseWitness cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(DetainedSuspect cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        #if REPEAT // built in BusinessLogic.DetainedSuspect-DetentionRequest.cs
        public static async Task NotifyAfterPost(DetainedSuspect cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }
        #endif

        public static async Task ValidateBeforePost(DetainedSuspectAttachment cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        #if REPEAT // built in BusinessLogic.DetainedSuspect-DetentionRequest.cs
        public static async Task NotifyAfterPost(DetainedSuspectAttachment cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }
        #endif

        public static async Task ValidateBeforePost(DetainedSuspectAttachmentType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        #if REPEAT // built in BusinessLogic.DetainedSuspect-DetentionRequest.cs
        public static async Task NotifyAfterPost(DetainedSuspectAttachmentType cc
            , CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }
        #endif

        /// <summary>
        /// Only the before-save hook exists for DetentionRequest in this file. A call to
        /// NotifyAfterPost with this type binds only if some other part of the partial class
        /// declares that overload.
        /// </summary>
        public static async Task ValidateBeforePost(DetentionRequest cc, CrudAction action)
        {
            await Task.Delay(1);
        }
    }
}
