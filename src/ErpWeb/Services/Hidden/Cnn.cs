// A hidden-string table of the program: CRUD.1425.cs takes its SQL pieces by coded name (Cnn.KeyDelimiter). It is
// declared only so that its callers compile; the strings are not decoded or written here, so each member throws when
// read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Cnn
	{
		internal static string @KeyDelimiter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
