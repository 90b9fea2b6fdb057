using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {

        /// <summary>
        /// Each overload is picked by the compile-time type of the record, so a caller holding a
        /// base type will not reach these hooks. An empty body means every action on this record
        /// passes validation. The async method with no await finishes synchronously and returns an
        /// already completed task.
        /// </summary>
        public async static Task ValidateBeforePost(StudentRegistration cc, CrudAction action) {
        }

        /// <summary>
        /// The action, newUrlPath and isPopup parameters are unused here, so no notice is sent
        /// after a registration is saved. Awaiting this adds no delay.
        /// </summary>
        public async static Task NotifyAfterPost(StudentRegistration cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(ParkingAttendant cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(ParkingAttendant cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(ParkingLocationAttachment cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(ParkingLocationAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(ParkingLocationAttachmentType cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.ParkingLocationAttachmentType-TelecomMastAttachment.cs
        public async static Task NotifyAfterPost(ParkingLocationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
        public async static Task ValidateBeforePost(TelecomMast cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.ParkingLocationAttachmentType-TelecomMastAttachment.cs
        public async static Task NotifyAfterPost(TelecomMast cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
        public async static Task ValidateBeforePost(TelecomMastAttachment cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.ParkingLocationAttachmentType-TelecomMastAttachment.cs
        public async static Task NotifyAfterPost(TelecomMastAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
        public async static Task ValidateBeforePost(TelecomMastAttachmentType cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.ParkingLocationAttachmentType-TelecomMastAttachment.cs
        public async static Task NotifyAfterPost(TelecomMastAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
        /// <summary>
        /// With no checks in this body, a bank account record is saved whatever its content. Any
        /// rule added here runs before the post and can stop it by throwing.
        /// </summary>
        public async static Task ValidateBeforePost(AccountChartBankAccount cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(AccountChartBankAccount cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(InvoiceBatch cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(InvoiceBatch cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(InvoiceItemsWithNoBidding cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(InvoiceItemsWithNoBidding cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        /// <summary>
        /// The same holds for payments. Nothing here compares the payment with its invoice, so such
        /// a check must live elsewhere or be added inside this method.
        /// </summary>
        public async static Task ValidateBeforePost(InvoicePayment cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(InvoicePayment cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(InvoiceTaxDeducted cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(InvoiceTaxDeducted cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(InvoiceTaxIncluded cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(InvoiceTaxIncluded cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(RevenueBankAccount cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(RevenueBankAccount cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(AddressLocationGroup cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(AddressLocationGroup cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(AddressLocationGroupMembers cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(AddressLocationGroupMembers cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(AddressLocationGroupMembersManagement cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(AddressLocationGroupMembersManagement cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(ApplicantCounselLegalFees cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(ApplicantCounselLegalFees cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(ApplicantCounsel cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(ApplicantCounsel cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(CaseApplicant cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(CaseApplicant cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        public async static Task ValidateBeforePost(CaseDefendant cc, CrudAction action) {
        }

        public async static Task NotifyAfterPost(CaseDefendant cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        /// <summary>
        /// Case filings go through unchanged. Attachment and party records (CaseApplicant,
        /// CaseDefendant, CaseFilingAttachment) each have their own overload. A check placed here
        /// does not cover them.
        /// </summary>
        public async static Task ValidateBeforePost(CaseFiling cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.CaseHearing-CaseFiling.cs
        public async static Task NotifyAfterPost(CaseFiling cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
        public async static Task ValidateBeforePost(CaseFilingAttachment cc, CrudAction action) {
        }

        #if REPEAT // built in BusinessLogic.CaseHearing-CaseFiling.cs
        public async static Task NotifyAfterPost(CaseFilingAttachment cc, CrudAction action, string newUrlPath, bool isPopup) {
        }
        #endif
    }
}
