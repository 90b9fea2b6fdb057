// A hidden-string table of the program: the keys of its entry forms that CRUD.CrimeReportingAttachmentType.cs writes to
// (FormKeys.CrimeReportingAttachmentTypeEntryForm). Declared only so that its callers compile; the strings are not decoded
// or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @FormKeys
	{
		internal static string @CrimeReportingAttachmentTypeEntryForm { get { throw global::A.OTWB.Hidden(); } }
	}
}
