// A hidden-string table of the program: the SMS text that BusinessLogic.TaxTransDetails-MergeRequestOthers.cs takes by coded name (SMS.Sender).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @SMS
	{
		internal static string @Sender { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
