// Names of tables and columns of the users' settings and relations, named by their text (CRUD.ExpectedDuration.cs names them
// Globals.DBTable.X and Globals.DBColumn.X).
namespace Globals
{
	public static class DBTable
	{
		public const string rcs_user_settings = "rcs_user_settings";
		public const string rcs_user_relationship = "rcs_user_relationship";
	}

	public static class DBColumn
	{
		public const string USER = "USER";
		public const string ADMIN = "ADMIN";
		public const string COMPANY_ID = "COMPANY_ID";

		/// <summary>The columns every table has.</summary>
		public static class Common
		{
			public const string EntryID = "EntryID";
			public const string IsDeleted = "IsDeleted";
		}
	}
}
