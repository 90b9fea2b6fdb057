// Members that brought-in BusinessLogic files read on entity classes that lacked them, typed as their uses show
// (issue 18, part bl1). Each block names the file that reads the members.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // BusinessLogic.286.cs (the customer notice)
    public partial class Noncorporate
    {
        public string sysNoncorporateName { get; set; }
        public string sysNoncorporateRef { get; set; }
        public string NoncorporateLastName { get; set; }
        public string IDCardType { get; set; }
        public string IDCardNumber { get; set; }
        public DateTime? IDCardExpireDate { get; set; }
        public bool IsEnabled { get; set; }
        public int? ShownOnlyToUsersInEntryID { get; set; }
    }

    // BusinessLogic.329.cs (TodoRescheduled_AML)
    public partial class TodoRescheduled
    {
        public int? TodoRecurringFK { get; set; }
        public DateTime RescheduleDate { get; set; }
        public int? RescheduleReason { get; set; }
        public RescheduleReasonReference RescheduleReasonRescheduleReasonReference { get; set; }
    }

    /// <summary>The reference row of a reschedule reason (BusinessLogic.329.cs names its dataset type).</summary>
    public partial class RescheduleReasonReference
    {
        public string DatasetTypeName { get; set; }
    }

    // BusinessLogic.15.cs (NotifyAfterPost: the record reloaded by its key, columns pushed to the user who saved it)
    public partial class BackupContact
    {
        public static RecordSet<BackupContact> GetBackupContacts() => new RecordSet<BackupContact>(DTO.BackupContact_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("BackupContact", column, item, oldItem, target, user);
    }
    public partial class CallType
    {
        public static RecordSet<CallType> GetCallTypes() => new RecordSet<CallType>(DTO.CallType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CallType", column, item, oldItem, target, user);
    }
    public partial class Cadre
    {
        public static RecordSet<Cadre> GetCadres() => new RecordSet<Cadre>(DTO.Cadre_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("Cadre", column, item, oldItem, target, user);
    }
    public partial class ClassAssignment
    {
        public static RecordSet<ClassAssignment> GetClassAssignments() => new RecordSet<ClassAssignment>(DTO.ClassAssignment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignment", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentDetails
    {
        public static RecordSet<ClassAssignmentDetails> GetClassAssignmentDetails() => new RecordSet<ClassAssignmentDetails>(DTO.ClassAssignmentDetails_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentDetails", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentResult
    {
        public static RecordSet<ClassAssignmentResult> GetClassAssignmentResults() => new RecordSet<ClassAssignmentResult>(DTO.ClassAssignmentResult_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentResult", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentSubmittedAttachment
    {
        public static RecordSet<ClassAssignmentSubmittedAttachment> GetClassAssignmentSubmittedAttachments() => new RecordSet<ClassAssignmentSubmittedAttachment>(DTO.ClassAssignmentSubmittedAttachment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentSubmittedAttachment", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentSubmittedAttachmentType
    {
        public static RecordSet<ClassAssignmentSubmittedAttachmentType> GetClassAssignmentSubmittedAttachmentTypes() => new RecordSet<ClassAssignmentSubmittedAttachmentType>(DTO.ClassAssignmentSubmittedAttachmentType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentSubmittedAttachmentType", column, item, oldItem, target, user);
    }
    public partial class CourseAssignment
    {
        public static RecordSet<CourseAssignment> GetCourseAssignments() => new RecordSet<CourseAssignment>(DTO.CourseAssignment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignment", column, item, oldItem, target, user);
    }
    public partial class CourseAssignmentDetails
    {
        public static RecordSet<CourseAssignmentDetails> GetCourseAssignmentDetails() => new RecordSet<CourseAssignmentDetails>(DTO.CourseAssignmentDetails_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignmentDetails", column, item, oldItem, target, user);
    }
    public partial class CourseAssignmentResult
    {
        public static RecordSet<CourseAssignmentResult> GetCourseAssignmentResults() => new RecordSet<CourseAssignmentResult>(DTO.CourseAssignmentResult_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignmentResult", column, item, oldItem, target, user);
    }
    public partial class QuestionBankAttachment
    {
        public int QuestionBankAttachmentId => EntryID;
        public static RecordSet<QuestionBankAttachment> GetQuestionBankAttachments() => new RecordSet<QuestionBankAttachment>(DTO.QuestionBankAttachment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionBankAttachment", column, item, oldItem, target, user);
    }
    public partial class QuestionBankAttachmentType
    {
        public int QuestionBankAttachmentTypeId => EntryID;
        public static RecordSet<QuestionBankAttachmentType> GetQuestionBankAttachmentTypes() => new RecordSet<QuestionBankAttachmentType>(DTO.QuestionBankAttachmentType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionBankAttachmentType", column, item, oldItem, target, user);
    }
    public partial class QuestionCategory
    {
        public int QuestionCategoryId => EntryID;
        public static RecordSet<QuestionCategory> GetQuestionCategorys() => new RecordSet<QuestionCategory>(DTO.QuestionCategory_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionCategory", column, item, oldItem, target, user);
    }
    public partial class StudentAppraisalCriteria
    {
        public int StudentAppraisalCriteriaId => EntryID;
        public static RecordSet<StudentAppraisalCriteria> GetStudentAppraisalCriterias() => new RecordSet<StudentAppraisalCriteria>(DTO.StudentAppraisalCriteria_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAppraisalCriteria", column, item, oldItem, target, user);
    }
    public partial class StudentAppraisalPeriod
    {
        public int StudentAppraisalPeriodId => EntryID;
        public static RecordSet<StudentAppraisalPeriod> GetStudentAppraisalPeriods() => new RecordSet<StudentAppraisalPeriod>(DTO.StudentAppraisalPeriod_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAppraisalPeriod", column, item, oldItem, target, user);
    }
    public partial class StudentAssessment
    {
        public int StudentAssessmentId => EntryID;
        public static RecordSet<StudentAssessment> GetStudentAssessments() => new RecordSet<StudentAssessment>(DTO.StudentAssessment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAssessment", column, item, oldItem, target, user);
    }
    public partial class WsBraberexApi
    {
        public int WsBraberexApiId => EntryID;
        public static RecordSet<WsBraberexApi> GetWsBraberexApis() => new RecordSet<WsBraberexApi>(DTO.WsBraberexApi_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("WsBraberexApi", column, item, oldItem, target, user);
    }

    // BusinessLogic.65.cs (NotifyAfterPost: the record sent to the EG database)
    public partial class HotelStaysAttachment : EgSyncRecord { }
    public partial class HotelStaysAttachmentType : EgSyncRecord { }
    public partial class IdentificationType : EgSyncRecord { }
    public partial class IncomeSource : EgSyncRecord { }
    public partial class IncorporationType : EgSyncRecord { }
    public partial class IndustryClassification : EgSyncRecord { }
    public partial class Inspection : EgSyncRecord { }
    public partial class InspectionAttachment : EgSyncRecord { }
    public partial class InspectionAttachmentType : EgSyncRecord { }
    public partial class InspectionTeamAgent : EgSyncRecord { }
    public partial class InspectionTeamStaff : EgSyncRecord { }
    public partial class InspectionType : EgSyncRecord { }
    public partial class InsuranceBenefits : EgSyncRecord { }
    public partial class InsuranceBroker : EgSyncRecord { }
    public partial class InsuranceBrokerManager : EgSyncRecord { }
    public partial class InsuranceBrokerage : EgSyncRecord { }
    public partial class InsuranceCompany : EgSyncRecord { }
    public partial class InsuranceCompanyAttachment : EgSyncRecord { }
    public partial class InsuranceCompanyAttachmentType : EgSyncRecord { }
    public partial class InsuranceCompanyManager : EgSyncRecord { }
    public partial class InsuranceCompanyRating : EgSyncRecord { }
    public partial class InsurancePlan : EgSyncRecord { }
    public partial class InsurancePlanBenefits : EgSyncRecord { }
}
