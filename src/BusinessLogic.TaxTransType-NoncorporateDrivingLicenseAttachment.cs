using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    partial class BusinessLogic
    {
        //START--TaxTransType
        public static async Task ValidateBeforePost(TaxTransType cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a TaxTransType record is saved. The ValidateBeforePost overload just above
        /// has an empty body, so it never throws and never blocks a save of this type. This method
        /// is async with no await, so it finishes on the caller's thread and returns an
        /// already-completed Task. Awaiting it adds no delay and switches no context. Any work
        /// added later that must finish before the caller continues has to be awaited here.
        /// </summary>
        public static async Task NotifyAfterPost(TaxTransType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--TaxTransType

        //START--DuplicatedCorporate
        public static async Task ValidateBeforePost(DuplicatedCorporate cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a DuplicatedCorporate record is saved. Both hooks for this type have empty
        /// bodies, so every CrudAction passes validation and completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(DuplicatedCorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--DuplicatedCorporate

        //START--DuplicatedNoncorporate
        public static async Task ValidateBeforePost(DuplicatedNoncorporate cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a DuplicatedNoncorporate record is saved. It finishes at once, like its
        /// ValidateBeforePost overload above.
        /// </summary>
        public static async Task NotifyAfterPost(DuplicatedNoncorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--DuplicatedNoncorporate

        //START--VatCollection
        public static async Task ValidateBeforePost(VatCollection cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a VatCollection record is saved. With no await, the returned Task is already
        /// complete, so callers see no delay.
        /// </summary>
        public static async Task NotifyAfterPost(VatCollection cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--VatCollection

        //START--VatRemittance
        public static async Task ValidateBeforePost(VatRemittance cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a VatRemittance record is saved. It completes at once, and its validation
        /// hook above accepts every record.
        /// </summary>
        public static async Task NotifyAfterPost(VatRemittance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--VatRemittance

        //START--WhtDeduction
        public static async Task ValidateBeforePost(WhtDeduction cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtDeduction record is saved. It finishes at once, and its validation hook
        /// never rejects a save.
        /// </summary>
        public static async Task NotifyAfterPost(WhtDeduction cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--WhtDeduction

        //START--WhtDeductionAttachment
        public static async Task ValidateBeforePost(WhtDeductionAttachment cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtDeductionAttachment record is saved. It completes at once, for every
        /// CrudAction.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WhtDeductionAttachment-WhtCollection.cs
        public static async Task NotifyAfterPost(WhtDeductionAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--WhtDeductionAttachment

        //START--WhtDeductionAttachmentType
        public static async Task ValidateBeforePost(WhtDeductionAttachmentType cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtDeductionAttachmentType record is saved. Both hooks for this type are
        /// empty, so every save passes and completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WhtDeductionAttachment-WhtCollection.cs
        public static async Task NotifyAfterPost(WhtDeductionAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--WhtDeductionAttachmentType

        //START--WhtRate
        public static async Task ValidateBeforePost(WhtRate cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtRate record is saved. It completes at once, and the validation hook
        /// above accepts every record.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WhtDeductionAttachment-WhtCollection.cs
        public static async Task NotifyAfterPost(WhtRate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--WhtRate

        //START--WhtType
        public static async Task ValidateBeforePost(WhtType cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtType record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WhtDeductionAttachment-WhtCollection.cs
        public static async Task NotifyAfterPost(WhtType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--WhtType

        //START--WhtCollection
        public static async Task ValidateBeforePost(WhtCollection cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtCollection record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WhtDeductionAttachment-WhtCollection.cs
        public static async Task NotifyAfterPost(WhtCollection cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--WhtCollection

        //START--WhtRemittance
        public static async Task ValidateBeforePost(WhtRemittance cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a WhtRemittance record is saved. It completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(WhtRemittance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--WhtRemittance

        //START--PrepaidParkingRecharge
        public static async Task ValidateBeforePost(PrepaidParkingRecharge cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a PrepaidParkingRecharge record is saved. Its validation hook above is empty,
        /// so every top-up amount passes to the save unchanged.
        /// </summary>
        public static async Task NotifyAfterPost(PrepaidParkingRecharge cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--PrepaidParkingRecharge

        //START--Chat
        public static async Task ValidateBeforePost(Chat cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a Chat record is saved. It completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(Chat cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--Chat

        //START--ChatAttachment
        public static async Task ValidateBeforePost(ChatAttachment cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a ChatAttachment record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Chat.cs
        public static async Task NotifyAfterPost(ChatAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--ChatAttachment

        //START--ChatAttachmentType
        public static async Task ValidateBeforePost(ChatAttachmentType cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a ChatAttachmentType record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Chat.cs
        public static async Task NotifyAfterPost(ChatAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--ChatAttachmentType

        //START--ChatGroup
        public static async Task ValidateBeforePost(ChatGroup cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a ChatGroup record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Chat.cs
        public static async Task NotifyAfterPost(ChatGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--ChatGroup

        //START--ChatParticipant
        public static async Task ValidateBeforePost(ChatParticipant cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a ChatParticipant record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Chat.cs
        public static async Task NotifyAfterPost(ChatParticipant cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--ChatParticipant

        //START--NoncorporateDuplicateFirstLastName
        public static async Task ValidateBeforePost(NoncorporateDuplicateFirstLastName cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a NoncorporateDuplicateFirstLastName record is saved. It completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(NoncorporateDuplicateFirstLastName cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--NoncorporateDuplicateFirstLastName

        //START--NoncorporateDuplicateFullName
        public static async Task ValidateBeforePost(NoncorporateDuplicateFullName cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a NoncorporateDuplicateFullName record is saved. It completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(NoncorporateDuplicateFullName cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--NoncorporateDuplicateFullName

        //START--NoncorporateDuplicateAllowed
        public static async Task ValidateBeforePost(NoncorporateDuplicateAllowed cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a NoncorporateDuplicateAllowed record is saved. It completes at once.
        /// </summary>
        public static async Task NotifyAfterPost(NoncorporateDuplicateAllowed cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        //END--NoncorporateDuplicateAllowed

        //START--NoncorporateDrivingLicense
        public static async Task ValidateBeforePost(NoncorporateDrivingLicense cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a NoncorporateDrivingLicense record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.NoncorporateDuplicateAllowed-NoncorporateDrivingLicenseAttachmentType.cs
        public static async Task NotifyAfterPost(NoncorporateDrivingLicense cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--NoncorporateDrivingLicense

        //START--NoncorporateDrivingLicenseAttachment
        public static async Task ValidateBeforePost(NoncorporateDrivingLicenseAttachment cc, CrudAction action)
        {
        }

        /// <summary>
        /// Runs after a NoncorporateDrivingLicenseAttachment record is saved. It completes at once.
        /// </summary>
        #if REPEAT // built in BusinessLogic.NoncorporateDuplicateAllowed-NoncorporateDrivingLicenseAttachmentType.cs
        public static async Task NotifyAfterPost(NoncorporateDrivingLicenseAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        //END--NoncorporateDrivingLicenseAttachment

    }
}
