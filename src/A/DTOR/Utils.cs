// A hidden-string accessor of the program: A.DTOR.Utils.AOT turns a coded text into the program's string (CRUD.ChangeOfNameAttachmentType-ChangeOfNameCorporate.cs).
// It is declared only so that its callers compile; the strings are not decoded here, so it throws when called
// (as A.OTWB does).
namespace A.DTOR
{
	internal static class @Utils
	{
		internal static string @AOT(string code) { throw global::A.OTWB.Hidden(); }
	}
}
