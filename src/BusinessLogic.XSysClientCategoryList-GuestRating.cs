using static ErpWeb.Services.MyCode.Utils;

using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// This method is async but awaits nothing, so it runs to its end before returning and
        /// hands back an already completed task. If a check added here throws, the exception is
        /// stored in the returned task instead of reaching the caller directly. It surfaces only
        /// where that task is awaited.
        /// </summary>
        public static async Task ValidateBeforePost(XSysClientCategoryList cc, CrudAction action)
        {
            return;
        }

        /// <summary>
        /// This runs after the save, so the record is already stored when it is reached. A failure
        /// added here cannot undo the save. Like the validation step, any exception is stored in
        /// the returned task rather than thrown at the call.
        /// </summary>
        public static async Task NotifyAfterPost(XSysClientCategoryList cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }

        #region XSysClient

        /// <summary>
        /// Overloads are chosen by the compile-time type of the record. Each record type gets its
        /// own validation method, and a new type needs its own pair of methods to be reachable.
        /// </summary>
        public static async Task ValidateBeforePost(XSysClient cc, CrudAction action)
        {
            return;
        }

        /// <summary>
        /// The URL path and popup flag arrive with every notification but are not read yet. Any
        /// follow-up added here can use them without changing the signature.
        /// </summary>
        public static async Task NotifyAfterPost(XSysClient cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region XSysClientMenu

        /// <summary>
        /// The action value is passed in but not examined, so creates, edits and deletes all pass
        /// this step without checks.
        /// </summary>
        public static async Task ValidateBeforePost(XSysClientMenu cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(XSysClientMenu cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region XSysGateway

        /// <summary>
        /// Since nothing is checked, any record of this type passes to the save unchanged,
        /// including one with empty or missing fields.
        /// </summary>
        public static async Task ValidateBeforePost(XSysGateway cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(XSysGateway cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region Absenteeism

        /// <summary>
        /// Returning without throwing is how this method accepts the record. A rejection added
        /// later has to be an exception, because the task carries no result.
        /// </summary>
        public static async Task ValidateBeforePost(Absenteeism cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(Absenteeism cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region MedicalSpecialists

        public static async Task ValidateBeforePost(MedicalSpecialists cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(MedicalSpecialists cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region PatientProfileAttachment

        /// <summary>
        /// Attachment records reach the save without any check on their contents here.
        /// </summary>
        public static async Task ValidateBeforePost(PatientProfileAttachment cc, CrudAction action)
        {
            return;
        }

        #if REPEAT // built in BusinessLogic.MedicalSpecialists-AdmissionStopReason.cs
        public static async Task NotifyAfterPost(PatientProfileAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion
        #region PatientProfileAttachmentType

        public static async Task ValidateBeforePost(PatientProfileAttachmentType cc, CrudAction action)
        {
            return;
        }

        #if REPEAT // built in BusinessLogic.MedicalSpecialists-AdmissionStopReason.cs
        public static async Task NotifyAfterPost(PatientProfileAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region AcademicPeriod

        /// <summary>
        /// Any rule comparing one period with another would have to be added here. Nothing in this
        /// method compares records.
        /// </summary>
        public static async Task ValidateBeforePost(AcademicPeriod cc, CrudAction action)
        {
            return;
        }

        #if REPEAT // built in BusinessLogic.MedicalSpecialists-AdmissionStopReason.cs
        public static async Task NotifyAfterPost(AcademicPeriod cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion

        #region AdmissionStopReason

        public static async Task ValidateBeforePost(AdmissionStopReason cc, CrudAction action)
        {
            return;
        }

        #if REPEAT // built in BusinessLogic.MedicalSpecialists-AdmissionStopReason.cs
        public static async Task NotifyAfterPost(AdmissionStopReason cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endif
        #endregion
        #region Amenity

        public static async Task ValidateBeforePost(Amenity cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(Amenity cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region CaseFilingFee

        public static async Task ValidateBeforePost(CaseFilingFee cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(CaseFilingFee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region ClassRegistration

        /// <summary>
        /// A registration passes here with no check against prerequisites or timetable records.
        /// Those types have their own empty steps.
        /// </summary>
        public static async Task ValidateBeforePost(ClassRegistration cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(ClassRegistration cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region ClassTeacher

        public static async Task ValidateBeforePost(ClassTeacher cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(ClassTeacher cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region CoursePrerequisite

        public static async Task ValidateBeforePost(CoursePrerequisite cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(CoursePrerequisite cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region CourseResults

        /// <summary>
        /// Results pass unchecked. No score is compared with the grade records at this point.
        /// </summary>
        public static async Task ValidateBeforePost(CourseResults cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(CourseResults cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region CourseTimetable

        public static async Task ValidateBeforePost(CourseTimetable cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(CourseTimetable cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion
        #region CourseVenueAvailability

        public static async Task ValidateBeforePost(CourseVenueAvailability cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(CourseVenueAvailability cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion



        #region DashboardProcedures

        public static async Task ValidateBeforePost(DashboardProcedures cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(DashboardProcedures cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion

        #region DegreeAward

        public static async Task ValidateBeforePost(DegreeAward cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(DegreeAward cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region DegreeClass

        public static async Task ValidateBeforePost(DegreeClass cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(DegreeClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region ExamScoreGrade

        /// <summary>
        /// Grade boundaries are not tested here, so gaps or overlaps between score ranges are not
        /// caught by this step.
        /// </summary>
        public static async Task ValidateBeforePost(ExamScoreGrade cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(ExamScoreGrade cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion


        #region GuestRating

        /// <summary>
        /// A rating value is accepted here whatever its range.
        /// </summary>
        public static async Task ValidateBeforePost(GuestRating cc, CrudAction action)
        {
            return;
        }

        public static async Task NotifyAfterPost(GuestRating cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return;
        }
        #endregion
    }
}
