using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static hooks run before and after a record is saved. There is one pair per record type, and
    /// the right overload is picked at compile time from the declared type of the record argument.
    /// Every body is empty, so each call returns an already-completed Task and the save goes on
    /// unchanged.
    /// </summary>
    public partial class BusinessLogic
    {

        ////////////////////////////////tbl_STAFF_ACTIVITY_TYPE
        public static async Task ValidateBeforePost(StaffActivityType cc, CrudAction action)
        {

        }
        /// <summary>
        /// Since the body has no await, the async method runs synchronously and hands back a
        /// completed Task. Awaiting it never yields the thread.
        /// </summary>
        public static async Task NotifyAfterPost(StaffActivityType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_STAFF_REPORT_BY_CUSTOMER
        public static async Task ValidateBeforePost(StaffReportByCustomer cc, CrudAction action)
        {

        }
        /// <summary>
        /// Any code added here runs synchronously up to its first await. If it throws, the returned
        /// Task is faulted rather than the exception being raised at the call, so it surfaces only
        /// when the caller awaits.
        /// </summary>
        public static async Task NotifyAfterPost(StaffReportByCustomer cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TREATMENT_PROGRAM
        public static async Task ValidateBeforePost(TreatmentProgram cc, CrudAction action)
        {

        }
        /// <summary>
        /// The same record and action that were given to the matching ValidateBeforePost overload
        /// for this type are passed here too.
        /// </summary>
        public static async Task NotifyAfterPost(TreatmentProgram cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TREATMENT_STOP_REASON
        public static async Task ValidateBeforePost(TreatmentStopReason cc, CrudAction action)
        {

        }
        /// <summary>
        /// An empty body keeps the record unchanged, because nothing reads or writes its members.
        /// </summary>
        public static async Task NotifyAfterPost(TreatmentStopReason cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TAX_PAYMENT_EXPECTED
        public static async Task ValidateBeforePost(TaxPaymentExpected cc, CrudAction action)
        {

        }
        /// <summary>
        /// As with the other hooks, adding an await here changes nothing for callers, who already
        /// receive a Task.
        /// </summary>
        public static async Task NotifyAfterPost(TaxPaymentExpected cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TAX_PAYMENT_FROM_AUDIT
        public static async Task ValidateBeforePost(TaxPaymentFromAudit cc, CrudAction action)
        {

        }
        /// <summary>
        /// The overload is chosen from the compile-time type of the record argument. A value typed
        /// as something other than this record type would bind to a different overload or fail to
        /// compile.
        /// </summary>
        public static async Task NotifyAfterPost(TaxPaymentFromAudit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TAX_PAYMENT_TREND_ANNUAL
        public static async Task ValidateBeforePost(TaxPaymentTrendAnnual cc, CrudAction action)
        {

        }
        /// <summary>
        /// Keep the signature as it is, since callers select these hooks by name and parameter list
        /// across all record types.
        /// </summary>
        public static async Task NotifyAfterPost(TaxPaymentTrendAnnual cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_TAX_PAYMENT_TREND_MONTHLY
        public static async Task ValidateBeforePost(TaxPaymentTrendMonthly cc, CrudAction action)
        {

        }
        /// <summary>
        /// An empty body means no notification is sent for monthly trend saves, whatever the
        /// action.
        /// </summary>
        public static async Task NotifyAfterPost(TaxPaymentTrendMonthly cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FACE
        public static async Task ValidateBeforePost(BiometricFace cc, CrudAction action)
        {

        }
        /// <summary>
        /// Biometric face hooks follow the same pattern as the other types and currently have no
        /// effect.
        /// </summary>
        #if REPEAT // built in BusinessLogic.TaxPaymentTrendMonthly-BiometricFaceAttachmentType.cs
        public static async Task NotifyAfterPost(BiometricFace cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        ////////////////////////////////tbl_BIOMETRIC_FACE_ATTACHMENT
        public static async Task ValidateBeforePost(BiometricFaceAttachment cc, CrudAction action)
        {

        }
        /// <summary>
        /// An exception thrown here would fault the returned Task and reach the caller only when it
        /// awaits.
        /// </summary>
        #if REPEAT // built in BusinessLogic.TaxPaymentTrendMonthly-BiometricFaceAttachmentType.cs
        public static async Task NotifyAfterPost(BiometricFaceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        ////////////////////////////////tbl_BIOMETRIC_FACE_ATTACHMENT_TYPE
        public static async Task ValidateBeforePost(BiometricFaceAttachmentType cc, CrudAction action)
        {

        }
        /// <summary>
        /// A completed Task is returned at once, so awaiting this hook adds no delay after the
        /// save.
        /// </summary>
        #if REPEAT // built in BusinessLogic.TaxPaymentTrendMonthly-BiometricFaceAttachmentType.cs
        public static async Task NotifyAfterPost(BiometricFaceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        ////////////////////////////////tbl_BIOMETRIC_FACE_PROCESSING
        public static async Task ValidateBeforePost(BiometricFaceProcessing cc, CrudAction action)
        {

        }
        /// <summary>
        /// The record argument is left unread, so a null value passes through without error.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFaceProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FACE_PROCESSING_ACTION
        public static async Task ValidateBeforePost(BiometricFaceProcessingAction cc, CrudAction action)
        {

        }
        /// <summary>
        /// No checks run for this type, so every action is let through.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFaceProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FACE_PROCESSING_EXCEPTION
        public static async Task ValidateBeforePost(BiometricFaceProcessingException cc, CrudAction action)
        {

        }
        /// <summary>
        /// An empty body means nothing is triggered after an exception record is saved.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFaceProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER
        public static async Task ValidateBeforePost(BiometricFinger cc, CrudAction action)
        {

        }
        /// <summary>
        /// Biometric finger hooks mirror the face hooks and currently do nothing.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFinger cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER_ATTACHMENT
        public static async Task ValidateBeforePost(BiometricFingerAttachment cc, CrudAction action)
        {

        }
        /// <summary>
        /// The hook returns immediately with a completed Task.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFingerAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER_ATTACHMENT_TYPE
        public static async Task ValidateBeforePost(BiometricFingerAttachmentType cc, CrudAction action)
        {

        }
        /// <summary>
        /// Nothing in the body depends on the action, so every action behaves the same.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFingerAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER_PROCESSING
        public static async Task ValidateBeforePost(BiometricFingerProcessing cc, CrudAction action)
        {

        }
        /// <summary>
        /// The record is passed by reference, and any change made here would be visible to the
        /// caller.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFingerProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER_PROCESSING_ACTION
        public static async Task ValidateBeforePost(BiometricFingerProcessingAction cc, CrudAction action)
        {

        }
        /// <summary>
        /// An empty body means no work happens after the save.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFingerProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_FINGER_PROCESSING_EXCEPTION
        public static async Task ValidateBeforePost(BiometricFingerProcessingException cc, CrudAction action)
        {

        }
        /// <summary>
        /// Awaiting this hook has no effect and never throws.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricFingerProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_IRIS
        public static async Task ValidateBeforePost(BiometricIris cc, CrudAction action)
        {

        }
        /// <summary>
        /// Biometric iris hooks follow the same empty pattern.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricIris cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_IRIS_ATTACHMENT
        public static async Task ValidateBeforePost(BiometricIrisAttachment cc, CrudAction action)
        {

        }
        /// <summary>
        /// The hook completes at once and has no side effects.
        /// </summary>
        public static async Task NotifyAfterPost(BiometricIrisAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        ////////////////////////////////tbl_BIOMETRIC_IRIS_ATTACHMENT_TYPE
        public static async Task ValidateBeforePost(BiometricIrisAttachmentType cc, CrudAction action)
        {

        }
    }
}
