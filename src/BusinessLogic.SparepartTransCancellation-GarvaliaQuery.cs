using System;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace  ErpWeb.Services.Models

{
    public partial class BusinessLogic
    {
        #region Sparepart Trans Cancellation

        /// <summary>
        /// Each ValidateBeforePost and NotifyAfterPost overload has no await, so the returned Task
        /// is already complete when the call returns and callers never yield. The overload is
        /// chosen at compile time by the static type of the record argument, so a call must pass
        /// the exact record type for these bodies to run. Any rule added here runs before the
        /// record is saved for every CrudAction value, so it must test the action itself when a
        /// rule applies only to some actions.
        /// </summary>
        public static async Task ValidateBeforePost(SparepartTransCancellation cc, CrudAction action)
        {

        }
        /// <summary>
        /// Runs after the save. The record, newUrlPath and isPopup all reach this body unchanged,
        /// and none of them is read, so null or empty values pass through without effect.
        /// </summary>
        public static async Task NotifyAfterPost(SparepartTransCancellation cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sparepart Trans

        /// <summary>
        /// Same contract as the other ValidateBeforePost overloads: it completes at once and
        /// accepts any record, including null.
        /// </summary>
        public static async Task ValidateBeforePost(SparepartTrans cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SparepartTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sparepart Trans Rating

        public static async Task ValidateBeforePost(SparepartTransRating cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SparepartTransRating cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sparepart Trans Rating Item

        public static async Task ValidateBeforePost(SparepartTransRatingItem cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SparepartTransRatingItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sql Delete Audit

        /// <summary>
        /// Audit and change-request records pass through the same empty pre-save and post-save
        /// steps as ordinary records, so saving them here has no side effects.
        /// </summary>
        public static async Task ValidateBeforePost(SqlDeleteAudit cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SqlDeleteAudit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sql Change Delete

        public static async Task ValidateBeforePost(SqlChangeDelete cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SqlChangeDelete cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sql Change Delete Details

        public static async Task ValidateBeforePost(SqlChangeDeleteDetails cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SqlChangeDeleteDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sql Change Request
        public static async Task ValidateBeforePost(SqlChangeRequest cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SqlChangeRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Sql Change Request Details

        public static async Task ValidateBeforePost(SqlChangeRequestDetails cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(SqlChangeRequestDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Vehicle Hackney

        /// <summary>
        /// Vehicle records, together with their attachments, fees, plate licence rates and images,
        /// get no pre-save checks in this class.
        /// </summary>
        public static async Task ValidateBeforePost(VehicleHackney cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(VehicleHackney cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Vehicle Hackney Attachment

        public static async Task ValidateBeforePost(VehicleHackneyAttachment cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.VehicleHackneyFee-VehicleImage.cs
        public static async Task NotifyAfterPost(VehicleHackneyAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region Vehicle Hackney Attachment Type

        public static async Task ValidateBeforePost(VehicleHackneyAttachmentType cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.VehicleHackneyFee-VehicleImage.cs
        public static async Task NotifyAfterPost(VehicleHackneyAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region Vehicle Hackney Fee

        public static async Task ValidateBeforePost(VehicleHackneyFee cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.VehicleHackneyFee-VehicleImage.cs
        public static async Task NotifyAfterPost(VehicleHackneyFee cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region Vehicle Plate License Rate

        public static async Task ValidateBeforePost(VehiclePlateLicenseRate cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.VehicleHackneyFee-VehicleImage.cs
        public static async Task NotifyAfterPost(VehiclePlateLicenseRate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region Vehicle Image

        public static async Task ValidateBeforePost(VehicleImage cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.VehicleHackneyFee-VehicleImage.cs
        public static async Task NotifyAfterPost(VehicleImage cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region Trip Rating

        /// <summary>
        /// Trip ratings and rating items accept any values here. No range or presence check runs
        /// before the save.
        /// </summary>
        public static async Task ValidateBeforePost(TripRating cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(TripRating cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Trip Rating Item

        public static async Task ValidateBeforePost(TripRatingItem cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(TripRatingItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia Contact

        /// <summary>
        /// Contact-app records get no checks before the save and trigger nothing after it.
        /// </summary>
        public static async Task ValidateBeforePost(GarvaliaContact cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaContact cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia App

        public static async Task ValidateBeforePost(GarvaliaApp cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaApp cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia App Lock

        public static async Task ValidateBeforePost(GarvaliaAppLock cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaAppLock cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia Device

        public static async Task ValidateBeforePost(GarvaliaDevice cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaDevice cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia Phone

        public static async Task ValidateBeforePost(GarvaliaPhone cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaPhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Garvalia Query

        public static async Task ValidateBeforePost(GarvaliaQuery cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(GarvaliaQuery cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

    }
}
