// The SQL texts that CRUD.SchoolCertificateIssued-SchoolCertificateIssuedAttachment.cs takes by name from ModSQI. The read of the attachments of one issued certificate
// (SchoolCertificateIssuedAttachment_V_by_SchoolCertificateIssuedFK, before the key's value) has the text its name gives,
// on the table [dbo].[tbSchoolCertificateIssuedAttachment] that the same file reads by EntryID. The others (_I, _K, _M:
// the save targets, each joined to the hidden Locations.CALL) are hidden strings of the program, declared only so that
// their callers compile: they are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ModSQI
	{
		internal static string @SchoolCertificateIssuedAttachment_I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_K { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_M { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolCertificateIssuedAttachment_V_by_SchoolCertificateIssuedFK { get { return "SELECT * FROM [dbo].[tbSchoolCertificateIssuedAttachment] WHERE SchoolCertificateIssuedFK = "; } }
	}
}
