using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus
                , sCC.SchoolCourseCurriculaId
                , sCC.SchoolCourseId
                , SchoolCourse.Course
                , sCC.CurriculaSubjectId
                , CurriculaSubject.Subject
                FROM SchoolCourseCurricula AS sCC WITH(NOLOCK)
                LEFT JOIN SchoolCourse WITH(NOLOCK) ON SchoolCourse.SchoolCourseId = sCC.SchoolCourseId
                LEFT JOIN CurriculaSubject WITH(NOLOCK) ON CurriculaSubject.CurriculaSubjectId = sCC.CurriculaSubjectId
                OUTER APPLY (
                	SELECT 'SUCCESS' AS ResultingStatus
            	) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return SchoolCourseCurricula(MyRow);
        }

        public static async Task<List<SchoolYear>> SchoolYear(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus
                , SchoolYearId
                , SchoolYearName
                , StartDate
                , EndDate
                , IsCurrent
                , CurriculumCurrent
                , DateCreated
                , DateModified
                FROM SchoolYear WITH (NOLOCK)
                OUTER APPLY (
    	            SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return SchoolYear(MyRow);
        }

        public static async Task<List<SchoolYearCurricula>> SchoolYearCurricula(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus
                , SYC.SchoolYearCurriculaId
                , SYC.CurriculaSubjectId 
                , CurriculaSubject.Subject
                , SYC.SchoolYearId 
                , SchoolYear.SchoolYearName
                FROM SchoolYearCurricula SYC WITH (NOLOCK) 
                LEFT JOIN CurriculaSubject WITH (NOLOCK) ON CurriculaSubject.CurriculaSubjectId = SYC.CurriculaSubjectId
                LEFT JOIN SchoolYear WITH (NOLOCK) ON SYC.SchoolYearId = SchoolYear.SchoolYearId
                OUTER APPLY (
    	            SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return SchoolYearCurricula(MyRow);
        }

        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , BillingServiceAttachmentId 
                , BillingServiceAttachment.BillingServiceChargesId 
                , BillingServiceAttachment.BillingServiceAttachmentTypeId 
                , BillingServiceAttachmentType.AttachmentType
                , AttachmentFileName
                , FilePath
                , FileType
                , BillingServiceAttachment.IsDeleted
                , AttachmentPatternDate 
                FROM [dbo].[BillingServiceAttachment] WITH (NOLOCK)
                LEFT JOIN
                dbo.BillingServiceAttachmentType WITH(NOLOCK) 
                    ON BillingServiceAttachmentType.BillingServiceAttachmentTypeId = BillingServiceAttachment.BillingServiceAttachmentTypeId
                OUTER APPLY (
    	            SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return BillingServiceAttachment(MyRow);
        }

        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , BillingServiceAttachmentTypeId
                , AttachmentType
                FROM [dbo].[BillingServiceAttachmentType] WITH (NOLOCK)
                OUTER APPLY (
    	            SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return BillingServiceAttachmentType(MyRow);
        }

        public static async Task<List<VehicleAlert>> VehicleAlert(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus
                , VehicleAlertId
                , MODULE.IdKey AS Module
                , STUD_TRPT_MGNT_SERVICE_SUBSCRIPTION.Subscription_CurrentStatusKey AS StudentTransportManagementStudentStatus
                , VehicleAlert.CreatedByStudTrptMgntServiceParentGuardianRegId
                , UPPER(CONCAT(STUD_TRPT_MGNT_SERVICE_PARENT_GUARDIAN_REGISTRATION.LastName, ', ', STUD_TRPT_MGNT_SERVICE_PARENT_GUARDIAN_REGISTRATION.FirstName, ' ', STUD_TRPT_MGNT_SERVICE_PARENT_GUARDIAN_REGISTRATION.MiddleName)) AS ParentFullName
                , VehicleAlert.CreatedByStudTrptMgntServiceStudentRegId
                , UPPER(CONCAT(STUD_TRPT_MGNT_SERVICE_STUDENT_REGISTRATION.LastName, ', ', STUD_TRPT_MGNT_SERVICE_STUDENT_REGISTRATION.FirstName, ' ', STUD_TRPT_MGNT_SERVICE_STUDENT_REGISTRATION.MiddleName)) AS StudentFullName
                , AlertIconName
                , VehicleAlert.ValnevikBarangayId
                , VehicleAlert.RoutingTripCoordinatesId
                , Latitude
                , Longitude
                , Altitude
                , VehicleAlert.RoutingBasePointId
                , RoutingBasePointName
                , RoutingBasePointDescription
                , VehicleAlert.RoutingVehicleId
                , RoutingVehicleBadgeNumber
                , RoutingVehicleModel
                , RoutingVehiclePlateNumber
                , RoutingVehicleTypeName
                , VehicleAlert.RoutingVehicleDriverId
                , RoutingVehicleDriverBadgeNumber
                , RoutingVehicleDriverNickname
                , RoutingVehicleDriverFirstname
                , RoutingVehicleDriverMiddlename
                , RoutingVehicleDriverLastname
                , RoutingVehicleDriverSuffix
                , VehicleAlert.RoutingVehicleAttendantId
                , RoutingVehicleAttendantBadgeNumber
                , RoutingVehicleAttendantFirstname
                , RoutingVehicleAttendantMidlename
                , RoutingVehicleAttendantLastname
                , RoutingVehicleAttendantSuffix
                , VehicleAlert.IsConfirmed
                , VehicleAlert.IsExpired
                , VehicleAlert.DateCreated
                , VehicleAlert.DateModified
                FROM dbo.VehicleAlert WITH(NOLOCK)
                LEFT JOIN dbo.SystemModule AS MODULE WITH(NOLOCK)
                    ON MODULE.SystemModuleId = VehicleAlert.SystemModuleId
                LEFT JOIN dbo.StudTrptMgntServiceSubscription AS STUD_TRPT_MGNT_SERVICE_SUBSCRIPTION WITH(NOLOCK)
                    ON STUD_TRPT_MGNT_SERVICE_SUBSCRIPTION.SubscriptionId = VehicleAlert.StudTrptMgntServiceSubscriptionId
                LEFT JOIN dbo.StudTrptMgntServiceParentGuardianRegistration AS STUD_TRPT_MGNT_SERVICE_PARENT_GUARDIAN_REGISTRATION WITH(NOLOCK)
                    ON STUD_TRPT_MGNT_SERVICE_PARENT_GUARDIAN_REGISTRATION.ParentGuardianRegId = VehicleAlert.CreatedByStudTrptMgntServiceParentGuardianRegId
                LEFT JOIN dbo.StudTrptMgntServiceStudentRegistration AS STUD_TRPT_MGNT_SERVICE_STUDENT_REGISTRATION WITH(NOLOCK)
                    ON STUD_TRPT_MGNT_SERVICE_STUDENT_REGISTRATION.StudentRegId = VehicleAlert.CreatedByStudTrptMgntServiceStudentRegId
                LEFT JOIN dbo.ValnevikBarangay AS VALNEVIK_BARANGAY WITH(NOLOCK)
                    ON VALNEVIK_BARANGAY.ValnevikBarangayId = VehicleAlert.ValnevikBarangayId
                LEFT JOIN dbo.RoutingTripCoordinates AS ROUTING_TRIP_COORDINATES WITH(NOLOCK)
                    ON ROUTING_TRIP_COORDINATES.RoutingTripCoordinatesId = VehicleAlert.RoutingTripCoordinatesId
                LEFT JOIN dbo.RoutingBasePoint AS ROUTING_BASE_POINT WITH(NOLOCK)
                    ON ROUTING_BASE_POINT.RoutingBasePointId = VehicleAlert.RoutingBasePointId
                LEFT JOIN dbo.RoutingVehicle AS ROUTING_VEHICLE WITH(NOLOCK)
                    ON ROUTING_VEHICLE.RoutingVehicleId = VehicleAlert.RoutingVehicleId
                LEFT JOIN dbo.RoutingVehicleType AS ROUTING_VEHICLE_TYPE WITH(NOLOCK)
                    ON ROUTING_VEHICLE_TYPE.RoutingVehicleTypeId = ROUTING_VEHICLE.RoutingVehicleTypeId
                LEFT JOIN dbo.RoutingVehicleDriver AS ROUTING_VEHICLE_DRIVER WITH(NOLOCK)
                    ON ROUTING_VEHICLE_DRIVER.RoutingVehicleDriverId = VehicleAlert.RoutingVehicleDriverId
                LEFT JOIN dbo.RoutingVehicleAttendant AS ROUTING_VEHICLE_ATTENDANT WITH(NOLOCK)
                    ON ROUTING_VEHICLE_ATTENDANT.RoutingVehicleAttendantId = VehicleAlert.RoutingVehicleAttendantId
                OUTER APPLY (
                    SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return VehicleAlert(MyRow);
        }

        public static async Task<List<BilledMeterClass>> BilledMeterClass(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , BilledMeterClassId 
                , BilledMeterClass.BilledMeterId 
                , BilledMeter.AccountClientBillingId 
                , BilledMeter.BillingMonth 
                , BilledMeterClass.MeterReference 
                , BilledMeterClass.MeterType 
                , BilledMeterClass.Classification 
                , BilledMeterClass.MeterRate 
                , BilledMeterClass.MeterCurrentReadingDate 
                , BilledMeterClass.MeterCurrentReading 
                , BilledMeterClass.MeterPreviousReading 
                , BilledMeterClass.MeterLastReadingDate 
                , BilledMeterClass.MeterConsumption 
                , BilledMeterClass.BillingDemand 
                , MeterClassAmount 
                , BilledMeterClass.PowerFactorAdj 
                , BilledMeterClass.IsSeniorDiscounted 
                , BilledMeterClass.IsLifelineDiscounted 
                , BilledMeterClass.IsDiscounted 
                , BilledMeterClass.IsDeleted 
                , BilledMeterClass.MeterGeneration 
                , BilledMeterClass.BillingMonthStart 
                , BilledMeterClass.BillingMonthEnd 
                FROM [dbo].[BilledMeterClass] WITH(NOLOCK) 
                LEFT JOIN BilledMeter WITH(NOLOCK) 
                ON BilledMeter.BilledMeterId = BilledMeterClass.BilledMeterId 
                OUTER APPLY (
    	            SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return BilledMeterClass(MyRow);
        }

        public static async Task<List<BilledMeterItem>> BilledMeterItem(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , BilledMeterItemId 
                , BilledMeterItem.BilledMeterClassId 
                , MeterItemName 
                , MeterItemConsumption 
                , MeterItemKwConsumption 
                , MeterItemRate 
                , MeterItemAmount 
                , BilledMeterItem.IsDeleted 
                , BilledMeterItem.ConsumptionAdjustment 
                , BilledMeterItem.IsExcessKwh 
                FROM [dbo].[BilledMeterItem] WITH(NOLOCK) 
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return BilledMeterItem(MyRow);
        }

        public static async Task<List<ClassAssignment>> ClassAssignment(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentId 
                , ClassAssignment.CurriculaSubjectId 
                , CurriculaSubject.Subject 
                , ClassAssignment.SchoolCourseId 
                , SchoolCourse.Course 
                , ClassAssignment.SchoolScheduleId 
                , SchoolScheduleName 
                , ClassAssignment.SchoolCalendarId 
                , [Month] 
                , [Year] 
                , ClassAssignment.SchoolYearId 
                , SchoolYear.SchoolYearName 
                , ClassAssignment.SchoolRoomId 
                , RoomName 
                , ClassAssignment.SchoolSectionId 
                , Section 
                , ClassAssignment.ClientStaffProfileId 
                , ([Staff].LastName + ', ' + [Staff].FirstName + ' ' + [Staff].MiddleName) AS StaffFullName 
                , IsActive 
                , ClassAssignment.DateCreated 
                , ClassAssignment.DateModified 
                FROM [dbo].[ClassAssignment] WITH(NOLOCK) 
                LEFT JOIN CurriculaSubject WITH(NOLOCK) 
                ON CurriculaSubject.CurriculaSubjectId = ClassAssignment.CurriculaSubjectId 
                LEFT JOIN SchoolCalendar WITH(NOLOCK) 
                ON SchoolCalendar.SchoolCalendarId = ClassAssignment.SchoolCalendarId 
                LEFT JOIN SchoolCourse WITH(NOLOCK) 
                ON SchoolCourse.SchoolCourseId = ClassAssignment.SchoolCourseId 
                LEFT JOIN SchoolRoom WITH(NOLOCK) 
                ON SchoolRoom.SchoolRoomId = ClassAssignment.SchoolRoomId 
                LEFT JOIN SchoolSchedule WITH(NOLOCK) 
                ON SchoolSchedule.SchoolScheduleId = ClassAssignment.SchoolScheduleId 
                LEFT JOIN SchoolSection WITH(NOLOCK) 
                ON SchoolSection.SchoolSectionId = ClassAssignment.SchoolSectionId 
                LEFT JOIN SchoolYear WITH(NOLOCK) 
                ON SchoolYear.SchoolYearId = ClassAssignment.SchoolYearId 
                LEFT JOIN Staff WITH(NOLOCK) 
                ON Staff.StaffId = ClassAssignment.ClientStaffProfileId 
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignment(MyRow);
        }

        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentDetails(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentDetailsId 
                , ClassAssignmentDetails.ClassAssignmentId 
                , ClassAssignmentDetails.StudentRegistrationId 
                , StudentRegistration.StudentNo 
                , StudentRegistration.LastName 
                , StudentRegistration.FirstName 
                , StudentRegistration.MiddleName 
                , StudentRegistration.StudentFullName 
                , ClassAssignmentDetails.AdmissionId 
                , Admission.FirstYearId 
                , IsActive 
                , ClassAssignmentDetails.DateCreated 
                , ClassAssignmentDetails.DateModified 
                FROM [dbo].[ClassAssignmentDetails] WITH(NOLOCK) 
                LEFT JOIN Admission WITH(NOLOCK) 
                ON Admission.AdmissionId = ClassAssignmentDetails.AdmissionId 
                LEFT JOIN StudentRegistration WITH(NOLOCK) 
                ON StudentRegistration.StudentRegistrationId = ClassAssignmentDetails.StudentRegistrationId 
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignmentDetails(MyRow);
        }

        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentResultId 
                , ClassAssignmentResult.ClassAssignmentId 
                , ClassAssignmentResult.StudentRegistrationId 
                , StudentRegistration.StudentNo 
                , StudentRegistration.LastName 
                , StudentRegistration.FirstName 
                , StudentRegistration.MiddleName 
                , StudentRegistration.StudentFullName 
                , ClassAssignmentResult.ClientStaffProfileId 
                , ([Staff].LastName + ', ' + [Staff].FirstName + ' ' + [Staff].MiddleName) AS StaffFullName 
                , MidtermPeriodRating 
                , FinalPeriodRating 
                , ActionTaken 
                , IsWithhold 
                , ClassAssignmentResult.DateCreated 
                , ClassAssignmentResult.DateModified 
                FROM [dbo].[ClassAssignmentResult] WITH(NOLOCK) 
                LEFT JOIN StudentRegistration WITH(NOLOCK) 
                ON StudentRegistration.StudentRegistrationId = ClassAssignmentResult.StudentRegistrationId 
                LEFT JOIN Staff WITH(NOLOCK) 
                ON Staff.StaffId = ClassAssignmentResult.ClientStaffProfileId 
                OUTER APPLY (
                    SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignmentResult(MyRow);
        }

        public static async Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentSubmittedId 
                , ClassAssignmentSubmitted.ClassAssignmentId 
                , ClassAssignmentSubmitted.StudentRegistrationId 
                , StudentRegistration.StudentNo 
                , StudentRegistration.LastName 
                , StudentRegistration.FirstName 
                , StudentRegistration.MiddleName 
                , StudentRegistration.StudentFullName 
                , ClassAssignmentSubmitted.ClientStaffProfileId 
                , ([Staff].LastName + ', ' + [Staff].FirstName + ' ' + [Staff].MiddleName) AS StaffFullName 
                , DateSubmission 
                , TimeSubmission 
                , Comments 
                , ClassAssignmentSubmitted.DateCreated 
                , ClassAssignmentSubmitted.DateModified 
                FROM [dbo].[ClassAssignmentSubmitted] WITH(NOLOCK) 
                LEFT JOIN StudentRegistration WITH(NOLOCK) 
                ON StudentRegistration.StudentRegistrationId = ClassAssignmentSubmitted.StudentRegistrationId 
                LEFT JOIN Staff WITH(NOLOCK) 
                ON Staff.StaffId = ClassAssignmentSubmitted.ClientStaffProfileId 
                OUTER APPLY (
                    SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT  
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignmentSubmitted(MyRow);
        }

        public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentSubmittedAttachmentId 
                , ClassAssignmentSubmittedAttachment.ClassAssignmentSubmittedId 
                , ClassAssignmentSubmittedAttachment.ClassAssignmentSubmittedAttachmentTypeId 
                , ClassAssignmentSubmittedAttachmentType.AttachmentType
                , AttachmentFileName 
                , FilePath 
                , FileType 
                , ClassAssignmentSubmittedAttachment.IsDeleted 
                , AttachmentPatternDate 
                FROM [dbo].[ClassAssignmentSubmittedAttachment] WITH(NOLOCK)  
                LEFT JOIN
                dbo.ClassAssignmentSubmittedAttachmentType WITH(NOLOCK) 
                    ON ClassAssignmentSubmittedAttachmentType.ClassAssignmentSubmittedAttachmentTypeId = ClassAssignmentSubmittedAttachment.ClassAssignmentSubmittedAttachmentTypeId
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignmentSubmittedAttachment(MyRow);
        }

        public static async Task<List<ClassAssignmentSubmittedAttachmentType>> ClassAssignmentSubmittedAttachmentType(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , ClassAssignmentSubmittedAttachmentTypeId
                , AttachmentType
                FROM [dbo].[ClassAssignmentSubmittedAttachmentType] WITH(NOLOCK)  
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return ClassAssignmentSubmittedAttachmentType(MyRow);
        }

        public static async Task<List<CourseAssignment>> CourseAssignment(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                , CourseAssignmentId 
                , CourseAssignment.CourseAssignmentCategoryId 
                , CourseAssignmentCategory.AssignmentCategory 
                , CourseAssignment.CurriculaSubjectId 
                , CurriculaSubject.Subject 
                , CourseAssignment.SchoolCourseId 
                , SchoolCourse.Course 
                , CourseAssignment.SchoolScheduleId 
                , SchoolScheduleName 
                , CourseAssignment.SchoolCalendarId 
                , [Month] 
                , [Year] 
                , AssignmentTitle 
                , Details 
                , ToBeTakenDate 
                , ToBeTakenTime 
                , ToBeSubmissionDate 
                , ToBeSubmissionTime 
                , toBeSubmissionIsAM 
                , IsActive 
                , CourseAssignment.DateCreated 
                , CourseAssignment.DateModified 
                FROM [dbo].[CourseAssignment] WITH(NOLOCK) 
                LEFT JOIN CourseAssignmentCategory WITH(NOLOCK) 
                ON CourseAssignmentCategory.CourseAssignmentCategoryId = CourseAssignment.CourseAssignmentCategoryId 
                LEFT JOIN CurriculaSubject WITH(NOLOCK) 
                ON CurriculaSubject.CurriculaSubjectId = CourseAssignment.CurriculaSubjectId 
                LEFT JOIN SchoolCourse WITH(NOLOCK) 
                ON SchoolCourse.SchoolCourseId = CourseAssignment.SchoolCourseId 
                LEFT JOIN SchoolSchedule WITH(NOLOCK) 
                ON SchoolSchedule.SchoolScheduleId = CourseAssignment.SchoolScheduleId 
                LEFT JOIN SchoolCalendar WITH(NOLOCK) 
                ON SchoolCalendar.SchoolCalendarId = CourseAssignment.SchoolCalendarId 
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT
                " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return CourseAssignment(MyRow);
        }

        #if REPEAT // built in DTO.ClassAssignmentSubmittedAttachmentType-QuestionCategory.cs
        public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string WhereSQL = "") {
            String MySQL = @"SELECT CLIENT.ResultingStatus 
                FROM [dbo].[CourseAssignmentDetails] WITH(NOLOCK)   
                OUTER APPLY (
	                SELECT 'SUCCESS' AS ResultingStatus
                ) AS CLIENT " + WhereSQL;

            var MyRow = await Utils.V(MySQL);

            return CourseAssignmentDetails(MyRow);
        }
        #endif
    }
}
