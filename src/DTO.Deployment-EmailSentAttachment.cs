/*
 * Async wrappers for a run of entity types, from Deployment through EmailSentAttachment. Each one
 * awaits Utils.V with the caller's string A and passes the awaited value to the DTO method named
 * after the entity, which returns the typed list. The wrappers share no state, so they can be
 * called in any order. An exception from either step faults the returned task instead of being
 * caught here.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region "Deployment"
        /// <summary>
        /// Inside DTO, the call Deployment(r) binds to the method of that name, not to the
        /// Deployment type, because it is invoked with an argument list; the same holds in every
        /// wrapper below.
        /// </summary>
        public static async Task<List<Deployment>> CallDeployment(string A)
        {
            // Because of the await, the conversion runs only after Utils.V completes, and if
            // Utils.V throws, Deployment(r) is never reached.
            var r = await Utils.V(A);
            return Deployment(r);
        }



        #endregion




        #region " Divorce"


        /// <summary>
        /// Same two-step shape: await Utils.V on A, then build the Divorce list from the result.
        /// </summary>
        public static async Task<List<Divorce>> CallDivorce(string A)
        {
            var r = await Utils.V(A);
            return Divorce(r);
        }



        #endregion

        #region " DivorceAttachment"


        public static async Task<List<DivorceAttachment>> CallDivorceAttachment(string A)
        {
            var r = await Utils.V(A);
            return DivorceAttachment(r);
        }

        #endregion

        #region " DivorceAttachmentType"


        public static async Task<List<DivorceAttachmentType>> CallDivorceAttachmentType(string A)
        {
            var r = await Utils.V(A);
            return DivorceAttachmentType(r);
        }

        #endregion

        #region " DownloadFolder"


        /// <summary>
        /// A is forwarded unchanged; this wrapper does no validation, so an empty or null A goes
        /// straight to Utils.V.
        /// </summary>
        public static async Task<List<DownloadFolder>> CallDownloadFolder(string A)
        {
            var r = await Utils.V(A);
            return DownloadFolder(r);
        }

        #endregion

        #region " DownloadFolderAttachment"


        public static async Task<List<DownloadFolderAttachment>> CallDownloadFolderAttachment(string A)
        {
            var r = await Utils.V(A);
            return DownloadFolderAttachment(r);
        }

        #endregion

        #region " DownloadFolderAttachmentType"


        public static async Task<List<DownloadFolderAttachmentType>> CallDownloadFolderAttachmentType(string A)
        {
            var r = await Utils.V(A);
            return DownloadFolderAttachmentType(r);
        }

        #endregion

        #region " DrivingLicense"


        public static async Task<List<DrivingLicense>> CallDrivingLicense(string A)
        {
            var r = await Utils.V(A);
            return DrivingLicense(r);
        }



        #endregion

        #region " DrivingLicenseAttachment"


        public static async Task<List<DrivingLicenseAttachment>> CallDrivingLicenseAttachment(string A)
        {
            var r = await Utils.V(A);
            return DrivingLicenseAttachment(r);
        }

        #endregion

        #region " DrivingLicenseAttachmentType"


        public static async Task<List<DrivingLicenseAttachmentType>> CallDrivingLicenseAttachmentType(string A)
        {
            var r = await Utils.V(A);
            return DrivingLicenseAttachmentType(r);
        }

        #endregion

        #region " EmailFolder"


        /// <summary>
        /// The pattern repeats for EmailFolder, so adding an entity means adding one such wrapper
        /// beside its converter.
        /// </summary>
        public static async Task<List<EmailFolder>> CallEmailFolder(string A)
        {
            var r = await Utils.V(A);
            return EmailFolder(r);
        }

        #endregion

        #region " EmailReceived"


        public static async Task<List<EmailReceived>> CallEmailReceived(string A)
        {
            var r = await Utils.V(A);
            return EmailReceived(r);
        }



        #endregion

        #region " EmailReceivedAttachment"


        public static async Task<List<EmailReceivedAttachment>> CallEmailReceivedAttachment(string A)
        {
            var r = await Utils.V(A);
            return EmailReceivedAttachment(r);
        }

        #endregion

        #region " EmailReceivedAttachmentType"


        public static async Task<List<EmailReceivedAttachmentType>> CallEmailReceivedAttachmentType(string A)
        {
            var r = await Utils.V(A);
            return EmailReceivedAttachmentType(r);
        }

        #endregion

        #region " EmailSent"


        public static async Task<List<EmailSent>> CallEmailSent(string A)
        {
            var r = await Utils.V(A);
            return EmailSent(r);
        }



        #endregion

        #region " EmailSentAttachment"


        /// <summary>
        /// Last wrapper in this part of DTO; it returns whatever list EmailSentAttachment(r)
        /// produces, without filtering or copying it.
        /// </summary>
        public static async Task<List<EmailSentAttachment>> CallEmailSentAttachment(string A)
        {
            var r = await Utils.V(A);
            return EmailSentAttachment(r);
        }

        #endregion
    }
}
