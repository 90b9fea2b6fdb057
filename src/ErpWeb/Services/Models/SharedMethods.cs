// The program's message texts in the user's language, taken by category (LangCat.Error, LangCat.Validation) and
// hidden key (CRUD.PayerPayee.cs). The texts are hidden resources that are not in this repository: declared only so that
// its callers compile, it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @SharedMethods
	{
		internal static string @GetLang(string category, string key) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
