using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region LandFeeHeader
		/// <summary>
		/// Each record type gets its own overload, chosen by the compile-time type of cc. A
		/// base-typed variable therefore cannot reach these hooks. This body throws nothing, so
		/// every record passes for every CrudAction, and the returned task has already finished
		/// when the caller gets it.
		/// </summary>
		public static async Task ValidateBeforePost(LandFeeHeader cc, CrudAction action)
        {
        }
        /// <summary>
        /// Runs only after a post, so nothing here can veto the save. With no body, newUrlPath and
        /// isPopup are ignored, and awaiting this adds no delay after the save.
        /// </summary>
        public static async Task NotifyAfterPost(LandFeeHeader cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LandLayout
		public static async Task ValidateBeforePost(LandLayout cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LandLayout cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LandSizeUnit
		public static async Task ValidateBeforePost(LandSizeUnit cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LandSizeUnit cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LandSurveyors
		public static async Task ValidateBeforePost(LandSurveyors cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LandSurveyors cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveEntitlement
		/// <summary>
		/// Leave entitlements are accepted here as posted. No range check on amounts and no
		/// duplicate check applies, so any such rule has to be enforced elsewhere.
		/// </summary>
		public static async Task ValidateBeforePost(LeaveEntitlement cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveEntitlement cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveSchedule
		/// <summary>
		/// Schedules pass unchecked. Any ordering between start and end values is not enforced at
		/// this point.
		/// </summary>
		public static async Task ValidateBeforePost(LeaveSchedule cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveScheduleAttachment
		public static async Task ValidateBeforePost(LeaveScheduleAttachment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveScheduleAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveScheduleAttachmentType
		public static async Task ValidateBeforePost(LeaveScheduleAttachmentType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveScheduleAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveScheduleProcessing
		public static async Task ValidateBeforePost(LeaveScheduleProcessing cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveScheduleProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveScheduleProcessingAction
        /// <summary>
        /// This overload follows the same signature as the others, so callers can dispatch on
        /// record type alone without special cases.
        /// </summary>
        public static async Task ValidateBeforePost(LeaveScheduleProcessingAction cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveScheduleProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveType
		public static async Task ValidateBeforePost(LeaveType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LeaveUtilization
		public static async Task ValidateBeforePost(LeaveUtilization cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LeaveUtilization cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LegalProceeding
		public static async Task ValidateBeforePost(LegalProceeding cc, CrudAction action)
        {
        }
        #if REPEAT // built in ErpWeb.Services_Models_BusinessLogic.cs
        public static async Task NotifyAfterPost(LegalProceeding cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion

        #region LegalProceedingAttachment
		public static async Task ValidateBeforePost(LegalProceedingAttachment cc, CrudAction action)
        {
        }
        #if REPEAT // built in ErpWeb.Services_Models_BusinessLogic.cs
        public static async Task NotifyAfterPost(LegalProceedingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion

        #region LegalProceedingAttachmentType
		public static async Task ValidateBeforePost(LegalProceedingAttachmentType cc, CrudAction action)
        {
        }
        #if REPEAT // built in ErpWeb.Services_Models_BusinessLogic.cs
        public static async Task NotifyAfterPost(LegalProceedingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion

        #region LegalProceedingDetails
		public static async Task ValidateBeforePost(LegalProceedingDetails cc, CrudAction action)
        {
        }
        #if REPEAT // built in ErpWeb.Services_Models_BusinessLogic.cs
        public static async Task NotifyAfterPost(LegalProceedingDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
        #endregion

        #region LegalProceedingParty
		public static async Task ValidateBeforePost(LegalProceedingParty cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LegalProceedingParty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LegalProceedingRole
		public static async Task ValidateBeforePost(LegalProceedingRole cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LegalProceedingRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LicenseApplication
		/// <summary>
		/// A license application posts with no check on its addresses, attachments or officers.
		/// Records of those types have their own hooks below, each keyed on its own type.
		/// </summary>
		public static async Task ValidateBeforePost(LicenseApplication cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LicenseApplication cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LicenseApplicationAddress
		public static async Task ValidateBeforePost(LicenseApplicationAddress cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LicenseApplicationAddress cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LicenseApplicationAttachment
		public static async Task ValidateBeforePost(LicenseApplicationAttachment cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LicenseApplicationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LicenseApplicationAttachmentType
		public static async Task ValidateBeforePost(LicenseApplicationAttachmentType cc, CrudAction action)
        {
        }
        public static async Task NotifyAfterPost(LicenseApplicationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endregion

        #region LicenseApplicationOfficers
		/// <summary>
		/// This hook, like the others, ignores both the action and the record. Null cc is tolerated
		/// because the body never dereferences it.
		/// </summary>
		public static async Task ValidateBeforePost(LicenseApplicationOfficers cc, CrudAction action)
        {
        }
        #endregion

    }
}
