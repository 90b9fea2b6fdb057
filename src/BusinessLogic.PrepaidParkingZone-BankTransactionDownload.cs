/*
 * Provides per-entity hooks on the partial BusinessLogic class: each entity type gets a
 * ValidateBeforePost and a NotifyAfterPost overload, chosen by C# overload resolution from the
 * declared type of the entity passed as cc. Every post hook here has an empty body, so awaiting
 * one completes at once and leaves the entity as it was. PostingAuthorisation alone also gets a
 * synchronous ValidateBeforeGet that stamps a fresh identifier on the entity. VerificationLog gets
 * only the notify hook.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.Web.Security;
using System.Threading.Tasks;
using System;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PrepaidParkingZone

        /// <summary>
        /// Because the method is async and contains no statements, it returns a task that is
        /// already complete. A caller awaiting it continues straight on, and no exception comes out
        /// of it whatever cc or action holds, null included, since neither is dereferenced.
        /// </summary>
        public static async Task ValidateBeforePost(PrepaidParkingZone cc, CrudAction action)
        {
        }

        /// <summary>
        /// Takes the entity together with a path string and a popup flag. With an empty body it
        /// returns a completed task, so nothing here depends on whether a caller runs it before or
        /// after saving.
        /// </summary>
        public static async Task NotifyAfterPost(PrepaidParkingZone cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region FacilityType

        /// <summary>
        /// Same shape as the PrepaidParkingZone pair. The overload is bound at compile time from
        /// the argument's declared type, unless the call goes through dynamic, so the argument must
        /// be typed as FacilityType to reach it.
        /// </summary>
        public static async Task ValidateBeforePost(FacilityType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(FacilityType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PrepaidParkingAttachmentType

        public static async Task ValidateBeforePost(PrepaidParkingAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PrepaidParkingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PrepaidParkingAttachment

        public static async Task ValidateBeforePost(PrepaidParkingAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PrepaidParkingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PrepaidParking

        public static async Task ValidateBeforePost(PrepaidParking cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PrepaidParking cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PrepaidDuration

        public static async Task ValidateBeforePost(PrepaidDuration cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PrepaidDuration cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region ParkingZoneRate

        public static async Task ValidateBeforePost(ParkingZoneRate cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ParkingZoneRate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region ParkingZoneCoverage

        public static async Task ValidateBeforePost(ParkingZoneCoverage cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ParkingZoneCoverage cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region MaintenanceType

        public static async Task ValidateBeforePost(MaintenanceType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(MaintenanceType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region MaintenanceSchedule

        public static async Task ValidateBeforePost(MaintenanceSchedule cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(MaintenanceSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region VehicleVerificationLog

        public static async Task ValidateBeforePost(VehicleVerificationLog cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VehicleVerificationLog cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region TaxIdVerificationLog

        public static async Task ValidateBeforePost(TaxIdVerificationLog cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(TaxIdVerificationLog cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region RelatedTransactionType

        public static async Task ValidateBeforePost(RelatedTransactionType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(RelatedTransactionType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region CustomerTaxAgent

        public static async Task ValidateBeforePost(CustomerTaxAgent cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(CustomerTaxAgent cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region BillDetailsTax

        public static async Task ValidateBeforePost(BillDetailsTax cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(BillDetailsTax cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region BillDetailsPenalty

        public static async Task ValidateBeforePost(BillDetailsPenalty cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(BillDetailsPenalty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region VerifyResource

        public static async Task ValidateBeforePost(VerifyResource cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VerifyResource cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region VerificationPinAttempt

        public static async Task ValidateBeforePost(VerificationPinAttempt cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VerificationPinAttempt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region VerificationPin

        public static async Task ValidateBeforePost(VerificationPin cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VerificationPin cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region VerificationLog

        /// <summary>
        /// Only the notify hook is declared for VerificationLog. Like the others, it returns a
        /// completed task without touching cc.
        /// </summary>
        public static async Task NotifyAfterPost(VerificationLog cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PostingChart

        /// <summary>
        /// The class declares no fields in this part, so these hooks share no state across calls or
        /// across entity types.
        /// </summary>
        public static async Task ValidateBeforePost(PostingChart cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PostingChart cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region PostingAuthorisation

        /// <summary>
        /// Unlike the async hooks, this runs synchronously and changes the entity. Every call
        /// overwrites AuthorisationId with a new random GUID, so calling it twice on one object
        /// keeps only the second value, and any identifier already on cc is discarded. A null cc
        /// throws NullReferenceException on the assignment.
        /// </summary>
        public static void ValidateBeforeGet(PostingAuthorisation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // ToString() with no format argument uses the "D" format: 32 lowercase hex digits in
            // groups of 8-4-4-4-12, joined by hyphens and without braces, 36 characters in all.
            cc.AuthorisationId = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Does not re-check or regenerate AuthorisationId, so the entity keeps whatever value it
        /// carries when this runs, including one set earlier by ValidateBeforeGet.
        /// </summary>
        public static async Task ValidateBeforePost(PostingAuthorisation cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(PostingAuthorisation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion

        #region BankTransactionDownload

        /// <summary>
        /// The last pair follows the same pattern: both hooks complete immediately and leave the
        /// BankTransactionDownload instance unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(BankTransactionDownload cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(BankTransactionDownload cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        #endregion
    }
}
