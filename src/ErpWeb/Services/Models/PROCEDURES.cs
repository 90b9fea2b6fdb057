// Hidden-string names of the program: the procedure names of CRUD.NqrIssuedAttachmentType-NqrType.cs (PROCEDURES.espNqrIssuedAttachmentType,
// PROCEDURES.spNqrIssuedAttachmentType) and the read of one NqrIssuedAttachmentType by its EntryID
// (NqrIssuedAttachmentType.GET). No file shows their text; they are declared only so that their callers compile, and
// each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @PROCEDURES
	{
		internal static string @espNqrIssuedAttachmentType { get { throw global::A.OTWB.Hidden(); } }
		internal static string @spNqrIssuedAttachmentType { get { throw global::A.OTWB.Hidden(); } }
	}

	public partial class NqrIssuedAttachmentType
	{
		internal static string @GET { get { throw global::A.OTWB.Hidden(); } }
	}
}
