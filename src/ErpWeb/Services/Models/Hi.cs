// A hidden-string table of the program: callers take its strings by number (Hi.Hs[36] ... in CRUD.PayrollPaymentInstruction.cs).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each entry
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Hi
	{
		internal static readonly HiddenTable @Hs = new HiddenTable();

		internal sealed class HiddenTable
		{
			internal string this[int index] { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
