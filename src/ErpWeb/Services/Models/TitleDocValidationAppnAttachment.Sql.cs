// Hidden strings of the program that CRUD.TitleDocValidationAppn-TitleDocValidationAppnAttachment.cs takes by coded name from TitleDocValidationAppnAttachment (I, SIW, oS,
// nS: its table, its select and the pieces its conditions are rewritten with). They are declared only so that their
// callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class TitleDocValidationAppnAttachment
	{
		internal static string @I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SIW { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @oS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @nS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
