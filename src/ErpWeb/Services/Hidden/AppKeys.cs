// A hidden-string table of the program: SQL pieces of the user-variable filter, taken by coded name
// (AppKeys.appUserVariablesPrefix in CRUD.330.cs). It is declared only so that its callers compile; the strings are not
// decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppKeys
	{
		internal static string @appUserVariablesPrefix { get { throw global::A.OTWB.Hidden(); } }
		internal static string @appUserVariablesSuffixAndValue { get { throw global::A.OTWB.Hidden(); } }
	}
}
