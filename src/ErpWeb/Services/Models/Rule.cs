// A hidden-string table of the program: the pieces of the notification mails and SMS of BusinessLogic.LicensedActivityRate-TaxRegistrationProcessing.cs, taken
// by coded name (Rule.SERVICE_URL, Rule.BREAK ...). Declared only so that its caller compiles; the strings are not decoded
// or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Rule
	{
		internal static string @BREAK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CALLBACK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CURRENCY { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ENTRYID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @POSTING { get { throw global::A.OTWB.Hidden(); } }
		internal static string @REFERENCE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SERVICE_URL { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SMS_BLS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SMS_CUS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SMS_LIC { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SMS_STR { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SMS_TAX { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SUBJECT_BLS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SUBJECT_CUS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SUBJECT_LIC { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SUBJECT_LINE { get { throw global::A.OTWB.Hidden(); } }
	}
}
