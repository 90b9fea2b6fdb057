/*
 * Column names of submitted class-assignment rows as constants. StudentFK has the same text as in
 * ClassAssignmentResults, and each class keeps its own copy.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class ClassAssignmentSubmitteds
    {
        public const string ClassAssignmentDetailsFK = "ClassAssignmentDetailsFK";
        public const string StudentFK = "StudentFK";
        public const string QuestionBankOptionFK = "QuestionBankOptionFK";
        public const string IsPending = "IsPending";
    }
}
