using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Overload resolution picks the hook from the compile-time type of the record, so a caller
        /// holding the record as a base type or as object will not reach these methods. Because the
        /// bodies are empty, every record passes for any action, and a null record passes too.
        /// </summary>
        public static async Task ValidateBeforePost(DeathsAttachment cc, CrudAction action)
        {
        }

        /// <summary>
        /// The async method has no await, so it runs synchronously and hands back an already
        /// completed task. Awaiting it never yields, and it never throws. The newUrlPath and
        /// isPopup arguments are accepted but not read here.
        /// </summary>
        public static async Task NotifyAfterPost(DeathsAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// An empty hook accepts every attachment type. Anything that must be refused before saving
        /// has to throw here, because the method returns no result the caller could check.
        /// </summary>
        public static async Task ValidateBeforePost(DeathsAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DeathsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Department records get no checks on create, edit or delete. Any rule added here runs
        /// before the write, so it sees the record as posted, not as stored.
        /// </summary>
        public static async Task ValidateBeforePost(Department cc, CrudAction action)
        {
        }

        /// <summary>
        /// No notice goes out after a department change. If a body is added that uses newUrlPath,
        /// it should allow for a null or empty value, since callers are not constrained by anything
        /// shown here.
        /// </summary>
        public static async Task NotifyAfterPost(Department cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DepartmentAppraisalCriteria cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DepartmentAppraisalCriteria cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DepartmentKpi cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DepartmentKpi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DepartmentMapping cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DepartmentMapping cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DepartmentStandardName cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DepartmentStandardName cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(Deployment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Deployment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Divorce records and their attachments, next to this hook, are checked separately.
        /// Accepting a divorce here places no condition on its attachments.
        /// </summary>
        public static async Task ValidateBeforePost(Divorce cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(Divorce cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DivorceAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.Engineering.cs
        public static async Task NotifyAfterPost(DivorceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(DivorceAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.Engineering.cs
        public static async Task NotifyAfterPost(DivorceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Download folders and their attachments each have their own pair of hooks. A rule added
        /// to one pair does not apply to the other.
        /// </summary>
        public static async Task ValidateBeforePost(DownloadFolder cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.DownloadFolder-DrivingLicense.cs
        public static async Task NotifyAfterPost(DownloadFolder cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(DownloadFolderAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.DownloadFolder-DrivingLicense.cs
        public static async Task NotifyAfterPost(DownloadFolderAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(DownloadFolderAttachmentType cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.DownloadFolder-DrivingLicense.cs
        public static async Task NotifyAfterPost(DownloadFolderAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        #if REPEAT // built in BusinessLogic.DownloadFolder-DrivingLicense.cs
        public static async Task ValidateBeforePost(DrivingLicense cc, CrudAction action)
        {
        }
        #endif

        #if REPEAT // built in BusinessLogic.DrivingLicense-EmailFolder.cs
        public static async Task NotifyAfterPost(DrivingLicense cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(DrivingLicenseAttachment cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(DrivingLicenseAttachmentType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(DrivingLicenseAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// The e-mail hooks follow the same pattern as the ones above: every action is accepted and
        /// nothing is sent afterwards.
        /// </summary>
        public static async Task ValidateBeforePost(EmailFolder cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmailFolder cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailUser cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmailUser cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailReport cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmailReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailReportList cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(EmailReportList cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(EmailReceived cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.EmailReceived-CourierTeam.cs
        public static async Task NotifyAfterPost(EmailReceived cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// The received e-mail attachment hook is independent of the hook for the received e-mail
        /// itself.
        /// </summary>
        public static async Task ValidateBeforePost(EmailReceivedAttachment cc, CrudAction action)
        {
        }

        #if REPEAT // built in BusinessLogic.EmailReceived-CourierTeam.cs
        public static async Task NotifyAfterPost(EmailReceivedAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
    }
}
