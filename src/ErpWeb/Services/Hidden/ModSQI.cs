// A hidden-string table of the program: CRUD.2024.cs takes its SQL texts by coded name (ModSQI.SchoolCertificateIssuedAttachment_I ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ModSQI
	{
		internal static string @SchoolCertificateIssuedAttachment_I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_K { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_M { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_V_by_SchoolCertificateIssuedFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
