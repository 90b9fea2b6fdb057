// A localized mail-text store of the program: BusinessLogic.LicensedActivity.cs takes the subject and body of mail number 41
// (cNotify.GetEmailSubjectL10 / GetEmailBodyL10 in the user's culture). Declared only so that its callers compile;
// the texts are not in this repository, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @cNotify
	{
		internal static string @GetEmailSubjectL10(int number, object arguments, string culture) { throw global::A.OTWB.Hidden(); }
		internal static string @GetEmailBodyL10(int number, object arguments, string culture) { throw global::A.OTWB.Hidden(); }
	}
}
