using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CorporateTag
        /// <summary>
        /// Returns only a Task, so a check added here can stop a save only by throwing, and being
        /// async, the exception surfaces when the caller awaits. With an empty body the returned
        /// task completes at once and every CorporateTag passes for each CrudAction.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateTag cc, CrudAction action)
        {

        }
        /// <summary>
        /// Receives the same record and action as ValidateBeforePost, plus the newUrlPath and
        /// isPopup values. An empty body means saving a CorporateTag triggers no follow-up here.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateTag cc, CrudAction action,string newUrlPath,bool isPopup)
        {

        }
        #endregion

        #region CorporateTaxClassification
        /// <summary>
        /// Each record type gets its own overload, picked from the static type of the argument at
        /// the call site. A record held as a base or object type will not bind to this overload.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateTaxClassification cc, CrudAction action)
        {

        }
        /// <summary>
        /// Any work added to this after-post hook must tolerate every CrudAction value, since the
        /// signature does not restrict which action is passed.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateTaxClassification cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CorporateType
        public static async Task ValidateBeforePost(CorporateType cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorporateType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Correspondence
        public static async Task ValidateBeforePost(Correspondence cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(Correspondence cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CorrespondenceAttachment
        /// <summary>
        /// Attachment records and their parent records have separate hooks. A rule that spans a
        /// Correspondence and its CorrespondenceAttachment rows has to be written in both places,
        /// or in one of them while reading the other record.
        /// </summary>
        public static async Task ValidateBeforePost(CorrespondenceAttachment cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.CorrespondenceAttachment-CorrespondenceMode.cs
        public static async Task NotifyAfterPost(CorrespondenceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CorrespondenceAttachmentType
        public static async Task ValidateBeforePost(CorrespondenceAttachmentType cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorrespondenceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CorrespondenceContacts
        public static async Task ValidateBeforePost(CorrespondenceContacts cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorrespondenceContacts cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CorrespondenceMode
        public static async Task ValidateBeforePost(CorrespondenceMode cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CorrespondenceMode cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Course
        public static async Task ValidateBeforePost(Course cc, CrudAction action)
        {

        }
        /// <summary>
        /// An exception thrown from an after-post hook reaches the caller through the awaited task,
        /// which is after the save step this hook follows.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Course.cs
        public static async Task NotifyAfterPost(Course cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CourseAttachment
        public static async Task ValidateBeforePost(CourseAttachment cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.Course.cs
        public static async Task NotifyAfterPost(CourseAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CourseAttachmentType
        public static async Task ValidateBeforePost(CourseAttachmentType cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.Course.cs
        public static async Task NotifyAfterPost(CourseAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CourseAttendanceAttachment
        public static async Task ValidateBeforePost(CourseAttendanceAttachment cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.Course.cs
        public static async Task NotifyAfterPost(CourseAttendanceAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CourseAttendanceAttachmentType
        public static async Task ValidateBeforePost(CourseAttendanceAttachmentType cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseAttendanceAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseAttendance
        public static async Task ValidateBeforePost(CourseAttendance cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseAttendance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseProceedings
        public static async Task ValidateBeforePost(CourseProceedings cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseProceedings cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseRegistration
        public static async Task ValidateBeforePost(CourseRegistration cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseRegistration cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseScheduling
        public static async Task ValidateBeforePost(CourseScheduling cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseScheduling cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseToDoList
        public static async Task ValidateBeforePost(CourseToDoList cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseToDoList cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourseVenue
        public static async Task ValidateBeforePost(CourseVenue cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourseVenue cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region Court
        public static async Task ValidateBeforePost(Court cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(Court cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourtFiling
        /// <summary>
        /// The hooks for every type keep one shape, so a caller can invoke them the same way.
        /// Changing a parameter list here means changing each call site for that type.
        /// </summary>
        public static async Task ValidateBeforePost(CourtFiling cc, CrudAction action)
        {

        }
        public static async Task NotifyAfterPost(CourtFiling cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion

        #region CourtFilingAttachment
        public static async Task ValidateBeforePost(CourtFilingAttachment cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.CourtFilingAttachment-CourtFilingType.cs
        public static async Task NotifyAfterPost(CourtFilingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion

        #region CourtFilingAttachmentType
        public static async Task ValidateBeforePost(CourtFilingAttachmentType cc, CrudAction action)
        {

        }
        #if REPEAT // built in BusinessLogic.CourtFilingAttachment-CourtFilingType.cs
        public static async Task NotifyAfterPost(CourtFilingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        #endregion
    }
}
