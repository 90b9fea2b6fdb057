// A hidden string of the program: AppForms.InvestmentType, the value CRUD.InvestmentType.cs compares the first cell of its
// rights query (a user type's EntryID) with. No file shows that value. It is declared only so that its callers
// compile; the text is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppForms
	{
		internal static string @InvestmentType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
