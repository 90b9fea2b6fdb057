/*
 * Holds the column names of class-assignment detail rows as string constants, each equal to its
 * member name, so readers need no literal strings.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class ClassAssignmentDetails_
    {
        public const string ClassAssignmentFK = "ClassAssignmentFK";
        public const string QuestionBankFK = "QuestionBankFK";
        public const string MultipleChoiceCount = "MultipleChoiceCount";
        public const string CorrectAnswerPoints = "CorrectAnswerPoints";
        public const string WrongAnswerPoints = "WrongAnswerPoints";
    }
}
