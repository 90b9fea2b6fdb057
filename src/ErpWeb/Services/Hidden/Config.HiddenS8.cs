// Hidden strings of the program that CRUD.226.cs and CRUD.1360.cs take by coded name (Config.PARAM_USERID,
// Config.txtADVANCESearchValues; CRUD.845.cs: Config.EMAILSIGNATURE;
// CRUD.1602.cs: Config.SQL.BuildingAttachment.*, Empty0, Empty1, Delimiter, Delimited). They are declared only so that
// their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @PARAM_USERID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static class @SQL
		{
			internal static class @BuildingAttachment
			{
				internal static string @ReadWithID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @ReadWithBuildingID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @FilterByData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @FilterByDiffEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @FilterByQuery { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			}
		}
		internal static string @Empty0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Empty1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Delimiter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Delimited { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EMAILSIGNATURE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @txtADVANCESearchValues { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
