// The words for yes and no in the language of a mail (BusinessLogic.MembershipCategory-MissingVehicleReport.cs: AffidavitFK.Value.ToYesNo(language)), which
// the program keeps with its other mail texts (ErpResources); no file shows them. Declared only so that its callers
// compile; the texts are not decoded or written here, so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @YesNoTexts
	{
		internal static string @ToYesNo(this int value, string language) { throw global::A.OTWB.Hidden(); }
	}
}
