// A hidden-string table of the program: callers take its texts by coded name (Phrases.EntryID.Translate(),
// Phrases.WebHeader.TranslateTo(client), TableNames.Vacancy.Translate("one")). It is declared only so that its
// callers compile; the texts are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal enum @Phrases
	{
		BusinessHeader, CoverLetter, CreatedBy, DateAccepted, DateRejected, EmploymentApplicationAttachmentTypeName, EntryID,
		GuardianNotification, Header0, IsRequired, LastUpdatedBy, Notes, SysRef, VehicleAttachmentTypeName, WebHeader
	}

	internal static class @PhrasesText
	{
		internal static string @Translate(this Phrases phrase) { throw global::A.OTWB.Hidden(); }
		internal static string @TranslateTo(this Phrases phrase, string value) { throw global::A.OTWB.Hidden(); }
		internal static string @Translate(this string name, string form) { throw global::A.OTWB.Hidden(); }
	}
}
