// Values shared by the table classes' SQL (schema of the tables and stored procedures, the select prefix).
// Callers name it Globals.Globals.X (namespace Globals, class Globals).
namespace Globals
{
	public static partial class Globals
	{
		// Schema of the LUC tables ([Table(..., Schema = "dbo")]).
		public const string LucModule = "dbo";
		// Schema of the stored procedures called as SysDataSP + ".sp_X_ALL".
		public const string DTOII_SPSSchema = "dbo";
		// Row cap put after "select " in the table selects.
		public const string TableSelectTopThousand = "top 1000 ";
		// Computed columns added after "tbX.*" in the table selects; the tables have none.
		public const string TableSelectAllVirtualColumns = "";
		public const string sqlEmployeeGroup = "SELECT * FROM dbo.tbEmployeeGroup";
		// SQL texts of a null value and of a quote, and the messages of the row checks (CRUD.JobApplicantAttachmentType.cs).
		public const string CONST_NULL = "null";
		public const string CONST_SINGLE_QUOTE = "'";
		public const string CONST_RECORD_DOESNT_EXIST = "The record does not exist.";
		public const string CONST_RECORD_CHANGED = "The record was changed by another user. Please reload it.";
	}
}
