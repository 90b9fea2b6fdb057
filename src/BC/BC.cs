// A hidden string of the program that CRUD.PhysicalVerificationAttachment.cs takes by coded name (BC.BC.V_SQL.WHERE). It is declared only so that
// its caller compiles; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace BC
{
	internal static class @BC
	{
		internal static class @V_SQL
		{
			internal static string @WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
