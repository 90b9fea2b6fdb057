// Hidden strings of the program that CRUD.ScheduledTaskHistory.cs takes by coded name (Config._, Config.___, Config._Edq ...). They are
// declared only so that their callers compile; the strings are not decoded or written here, so each throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @___ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @___n { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Edq { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NULL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @inst { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
