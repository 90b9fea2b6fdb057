// A hidden string of the program taken by coded name (dbReadWriteQuery.s0x, CRUD.CorporateAttachmentType.cs). It is declared only so
// that its callers compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @dbReadWriteQuery
	{
		internal static string @s0x { get { throw global::A.OTWB.Hidden(); } }
	}
}
