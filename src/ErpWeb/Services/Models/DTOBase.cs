// A hidden-string table of the program: its service error messages, taken by code number (DTOBase.ServiceErrorCode9).
// It is declared only so that its callers (CRUD.RecipientType-CustomerTurnover.cs) compile; the strings are not decoded or written here, so each
// member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DTOBase
	{
		internal static string @ServiceErrorCode1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ServiceErrorCode8 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ServiceErrorCode9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ServiceErrorCode19 { get { throw global::A.OTWB.Hidden(); } }
	}
}
