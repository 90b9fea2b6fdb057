// A hidden-string table of the program: callers take its strings by coded name or number (LocalUser.UserAuthority_T, LocalUser.UserUnits_T ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @LocalUser
	{
		internal static string @User_T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserAuthority_T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserUnits_T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @VehicleAccidentReportAttachment_T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
