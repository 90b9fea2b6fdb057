// A hidden-string table of the program: CRUD.1794.cs takes its strings by coded name (AppForms.InvestmentType).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppForms
	{
		internal static string @InvestmentType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
