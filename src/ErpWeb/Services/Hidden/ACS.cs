// A hidden-string table of the program: SQL texts of the access checks, taken by coded name (ACS.DB_ACCSQL_CHK in
// CRUD.2127.cs, beside the hidden Strings.SCHkSsId pieces of the same statements). It is declared only so that its
// callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ACS
	{
		internal static string @DB_ACCSQL_CHK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DB_ACGETRIGHTS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DB_SYSUSERGROUPS_INSERT { get { throw global::A.OTWB.Hidden(); } }
	}
}
