// A hidden-string table of the program: CRUD.BailSurety.cs takes its strings by coded name (PortalSessions.ErpConn).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @PortalSessions
	{
		internal static string @ErpConn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
