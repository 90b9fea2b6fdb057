// Hidden strings of the program that CommonBusinessLogic takes by coded name (ex1 ... ex19, ValidDeployment). They are declared only so
// that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class CommonBusinessLogic
	{
		/// <summary>
		/// Each member is a get-only property, not a field, so the throw happens when a caller
		/// reads it, not when the class is first used. The other parts of CommonBusinessLogic stay
		/// usable, and only a code path that reads one of these names fails with
		/// NotSupportedException.
		/// </summary>
		internal static string @ValidDeployment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The ex names run from ex1 to ex19 with no gaps. All twenty getters give the same message
		/// text, so the message alone can't tell which one was read; the getter's frame in the
		/// stack trace, such as get_ex1, names it.
		/// </summary>
		internal static string @ex1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The @ before each name only lets an identifier be written verbatim and is not part of
		/// the name, so callers write plain ex10. Being internal, these members can be reached from
		/// this assembly alone.
		/// </summary>
		internal static string @ex10 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex11 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex12 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex13 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex14 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex15 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex16 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex17 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex18 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ex19 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
