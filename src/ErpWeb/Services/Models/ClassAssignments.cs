/*
 * Constants naming the columns of class-assignment rows: the course, class and teacher keys, the
 * name, due date, late-submission flag, question count, time limit and top score. Each value is
 * its member's name.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class ClassAssignments
    {
        public const string SchoolCourseFK = "SchoolCourseFK";
        public const string SchoolClassFK = "SchoolClassFK";
        public const string ClassTeacherFK = "ClassTeacherFK";
        public const string AssignmentName = "AssignmentName";
        public const string DueDate = "DueDate";
        public const string AllowLateSubmission = "AllowLateSubmission";
        public const string QuestionCount = "QuestionCount";
        public const string MaxMinutesAllowed = "MaxMinutesAllowed";
        public const string MaxScore = "MaxScore";
    }
}
