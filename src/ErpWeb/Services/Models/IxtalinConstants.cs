// A hidden string of the program: the sender initials that start the subject of the notice mails
// (BusinessLogic.CourseAssignmentSubmitted*.cs, BusinessLogic.QuestionBank.cs). Its text is not in this repository;
// it is declared only so that its callers compile, and throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @IxtalinConstants
	{
		internal static string @SenderInitials { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
