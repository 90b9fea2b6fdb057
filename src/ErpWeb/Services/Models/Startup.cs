// Hidden names of the program's configuration: the database of the privilege functions (Startup.Configures.Databases.
// DorsaRenEmpresaDB, CRUD.ObjectsMenu.cs). Declared only so that their callers compile; the names are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Startup
	{
		internal static class @Configures
		{
			internal static class @Databases
			{
				internal static string @DorsaRenEmpresaDB { get { throw global::A.OTWB.Hidden(); } }
			}
		}
	}
}
