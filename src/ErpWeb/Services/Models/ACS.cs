// A hidden-string table of the program, taken by coded name in CRUD.UserDevice-UserGroup.cs: the SQL texts of its access checks
// (ACS.DB_ACCSQL_CHK, ACS.DB_ACGETRIGHTS, beside the hidden Strings.SCHkSsId pieces of the same statements) and the
// target it gives Utils.I and Utils.K (ACS.DB_SYSUSERGROUPS_INSERT; its name does not match the table of UserGroup,
// tbUserGroup, so no file shows it). They are declared only so that their callers compile; the texts are not decoded
// or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ACS
	{
		internal static string @DB_ACCSQL_CHK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DB_ACGETRIGHTS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DB_SYSUSERGROUPS_INSERT { get { throw global::A.OTWB.Hidden(); } }
	}
}
