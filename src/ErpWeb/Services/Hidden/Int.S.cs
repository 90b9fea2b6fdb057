// The program's hidden strings taken by number as an extension of the number (2688574.S(), CRUD.1780.cs).
// Declared only so that its callers compile: the strings are not in this repository and are not decoded here,
// so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @HiddenNumberStrings
	{
		internal static string @S(this int code) { throw global::A.OTWB.Hidden(); }
	}
}
