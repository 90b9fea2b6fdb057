using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each record type has its own overload, so the hook that runs is picked from the
        /// compile-time type of the argument, not the runtime type. A caller holding the record as
        /// a base type or object binds to another overload or fails to compile. Every
        /// ValidateBeforePost here returns without throwing, so each record of this type is
        /// accepted for every CrudAction, including a null cc, which is never dereferenced.
        /// </summary>
        public static async Task ValidateBeforePost(CourtFilingFee cc, CrudAction action)
        {
            // Returning normally is what lets the save go ahead. Any rule added here that throws
            // before this point stops the post for this type only.
            return; ;
        }
        /// <summary>
        /// The body is empty, so the method completes synchronously and hands back an already
        /// finished Task. Awaiting it costs nothing and never faults. newUrlPath defaults to null
        /// and isPopup to false when the caller leaves them out.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CourtFilingAttachment-CourtFilingType.cs
        public static async Task NotifyAfterPost(CourtFilingFee cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        /// <summary>
        /// This has the same accept-all behaviour as the CourtFilingFee hook. Payments are checked
        /// apart from the fee they belong to.
        /// </summary>
        public static async Task ValidateBeforePost(CourtFilingFeePayments cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CourtFilingAttachment-CourtFilingType.cs
        public static async Task NotifyAfterPost(CourtFilingFeePayments cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CourtFilingType cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CourtFilingAttachment-CourtFilingType.cs
        public static async Task NotifyAfterPost(CourtFilingType cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CreditNotesTransaction cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CreditNotesTransaction cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        /// <summary>
        /// Crime reports, their attachments and attachment types each have a separate pair of
        /// hooks. A rule placed on the report does not reach a saved attachment.
        /// </summary>
        public static async Task ValidateBeforePost(CrimeReporting cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CrimeReportingAttachmentType-CrimeVictims.cs
        public static async Task NotifyAfterPost(CrimeReporting cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CrimeReportingAttachment cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CrimeReportingAttachmentType-CrimeVictims.cs
        public static async Task NotifyAfterPost(CrimeReportingAttachment cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CrimeReportingAttachmentType cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CrimeReportingAttachmentType-CrimeVictims.cs
        public static async Task NotifyAfterPost(CrimeReportingAttachmentType cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CrimeVictims cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.CrimeReportingAttachmentType-CrimeVictims.cs
        public static async Task NotifyAfterPost(CrimeVictims cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CrimeVictimsAttachment cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CrimeVictimsAttachment cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CrimeVictimsAttachmentType cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CrimeVictimsAttachmentType cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        /// <summary>
        /// A Currency record passes here with whatever values it holds. No range or format is
        /// enforced at this point.
        /// </summary>
        public static async Task ValidateBeforePost(Currency cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(Currency cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        /// <summary>
        /// Customer and each of its child records (attachments, bank accounts, balances, mandates,
        /// approvals, limits, signatories, major customers, tax authorities) pass through their own
        /// overloads. A check written for Customer does not run when only a child is saved.
        /// </summary>
        public static async Task ValidateBeforePost(Customer cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.Customer.cs
        public static async Task NotifyAfterPost(Customer cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CustomerAttachment cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.Customer.cs
        public static async Task NotifyAfterPost(CustomerAttachment cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CustomerAttachmentType cc, CrudAction action)
        {
            return; ;
        }
        #if REPEAT // built in BusinessLogic.Customer.cs
        public static async Task NotifyAfterPost(CustomerAttachmentType cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        #endif
        public static async Task ValidateBeforePost(CustomerBankAccount cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerBankAccount cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        /// <summary>
        /// Balances are accepted as posted, including zero or negative amounts, because nothing is
        /// inspected.
        /// </summary>
        public static async Task ValidateBeforePost(CustomerBankAccountBalance cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerBankAccountBalance cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerMandate cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerMandate cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerMandateApproval cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerMandateApproval cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerMandateLimit cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerMandateLimit cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerMandateSignatory cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerMandateSignatory cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerMajorCustomers cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerMajorCustomers cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        public static async Task ValidateBeforePost(CustomerTaxAuthority cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(CustomerTaxAuthority cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
        /// <summary>
        /// This is the last accept-all hook in this file. Like the others, it never awaits anything
        /// and never signals failure to the caller.
        /// </summary>
        public static async Task ValidateBeforePost(Deaths cc, CrudAction action)
        {
            return; ;
        }
        public static async Task NotifyAfterPost(Deaths cc, CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
        }
    }
}
