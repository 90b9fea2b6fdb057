/*
 * String constants naming the columns of class-assignment result rows; each value matches its
 * member name.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class ClassAssignmentResults
    {
        public const string ClassAssignmentSubmittedFK = "ClassAssignmentSubmittedFK";
        public const string StudentFK = "StudentFK";
        public const string MarksAwarded = "MarksAwarded";
    }
}
