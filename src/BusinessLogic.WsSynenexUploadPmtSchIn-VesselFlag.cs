using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region WsSynenexUploadPmtSch

        /// <summary>
        /// Only an after-save hook is declared for this upload type, so nothing here can stop the
        /// save beforehand. The body is empty, so the returned task completes at once and the page,
        /// popup flag and action have no effect.
        /// </summary>
        public static async Task NotifyAfterPost(WsSynenexUploadPmtSchIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region StaffIssueAssignment

        /// <summary>
        /// The validation hooks share this shape: they receive the record and the CRUD action and
        /// return a task. Every one is empty, so no record is ever rejected and no field is
        /// changed. The record is not checked for null, so a null passes through.
        /// </summary>
        public static async Task ValidateBeforePost(StaffIssueAssignment cc, CrudAction action)
        { }

        /// <summary>
        /// The notification hooks receive the record, the action, the new URL path and whether the
        /// page is a popup. Every one is empty, so no one is told and the path and popup flag go
        /// unused.
        /// </summary>
        public static async Task NotifyAfterPost(StaffIssueAssignment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region StaffIssueFeedback

        public static async Task ValidateBeforePost(StaffIssueFeedback cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(StaffIssueFeedback cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region StaffIssueProgress

        public static async Task ValidateBeforePost(StaffIssueProgress cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.StaffIssueProgress.cs
        public static async Task NotifyAfterPost(StaffIssueProgress cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region StaffIssueProgressAttachment

        /// <summary>
        /// Attachment records and their type lists each have separate hooks. A check added to an
        /// attachment's hook does not cover its type, and the reverse.
        /// </summary>
        public static async Task ValidateBeforePost(StaffIssueProgressAttachment cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.StaffIssueProgressAttachment.cs
        public static async Task NotifyAfterPost(StaffIssueProgressAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region StaffIssueProgressAttachmentType

        public static async Task ValidateBeforePost(StaffIssueProgressAttachmentType cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.StaffIssueProgressAttachmentType.cs
        public static async Task NotifyAfterPost(StaffIssueProgressAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region StaffReportIssuesAttachment

        public static async Task ValidateBeforePost(StaffReportIssuesAttachment cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.StaffReportIssuesAttachment.cs
        public static async Task NotifyAfterPost(StaffReportIssuesAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region StaffReportIssuesAttachmentType

        public static async Task ValidateBeforePost(StaffReportIssuesAttachmentType cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.StaffReportIssuesAttachmentType.cs
        public static async Task NotifyAfterPost(StaffReportIssuesAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region EngineType

        /// <summary>
        /// Engine types and operational areas have their own hooks, apart from the vessel hooks. A
        /// check on a vessel does not reach them.
        /// </summary>
        public static async Task ValidateBeforePost(EngineType cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(EngineType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region OperationalArea

        public static async Task ValidateBeforePost(OperationalArea cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(OperationalArea cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region Vessel

        /// <summary>
        /// Vessel hooks run for the vessel record alone. Their crew, engines, classes and
        /// attachments use the hooks that follow.
        /// </summary>
        public static async Task ValidateBeforePost(Vessel cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(Vessel cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselAttachment

        public static async Task ValidateBeforePost(VesselAttachment cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselAttachmentType

        public static async Task ValidateBeforePost(VesselAttachmentType cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselClass

        public static async Task ValidateBeforePost(VesselClass cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselClassification

        public static async Task ValidateBeforePost(VesselClassification cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselClassification cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselCrew

        /// <summary>
        /// Crew, certification, qualification and role records each have their own pair of hooks. A
        /// rule that spans several of them must be placed in each hook it should guard.
        /// </summary>
        public static async Task ValidateBeforePost(VesselCrew cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselCrew cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselCrewCertification

        public static async Task ValidateBeforePost(VesselCrewCertification cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.VesselCrewCertification-VesselCrewRole.cs
        public static async Task NotifyAfterPost(VesselCrewCertification cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region VesselCrewCertificationAttachment

        public static async Task ValidateBeforePost(VesselCrewCertificationAttachment cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.VesselCrewCertification-VesselCrewRole.cs
        public static async Task NotifyAfterPost(VesselCrewCertificationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region VesselCrewCertificationAttachmentType

        public static async Task ValidateBeforePost(VesselCrewCertificationAttachmentType cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.VesselCrewCertification-VesselCrewRole.cs
        public static async Task NotifyAfterPost(VesselCrewCertificationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region VesselCrewQualification

        public static async Task ValidateBeforePost(VesselCrewQualification cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.VesselCrewCertification-VesselCrewRole.cs
        public static async Task NotifyAfterPost(VesselCrewQualification cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region VesselCrewRole

        public static async Task ValidateBeforePost(VesselCrewRole cc, CrudAction action)
        { }

        #if REPEAT // built in BusinessLogic.VesselCrewCertification-VesselCrewRole.cs
        public static async Task NotifyAfterPost(VesselCrewRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion 

        #region VesselCrewRoleQualification

        /// <summary>
        /// Rows that link a crew role to a qualification have their own hooks. Checks on the role
        /// or on the qualification do not run for these rows.
        /// </summary>
        public static async Task ValidateBeforePost(VesselCrewRoleQualification cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselCrewRoleQualification cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselEngine

        public static async Task ValidateBeforePost(VesselEngine cc, CrudAction action)
        { }

        public static async Task NotifyAfterPost(VesselEngine cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion 

        #region VesselFlag

        /// <summary>
        /// Only a before-save hook is declared for this type, so nothing is run after it is saved.
        /// The empty body never stops a save, whatever the action or field values.
        /// </summary>
        public static async Task ValidateBeforePost(VesselFlag cc, CrudAction action)
        { }
        #endregion
    }
}
