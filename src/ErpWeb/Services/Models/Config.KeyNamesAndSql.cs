// Hidden strings of the program that CRUD files take from Config: the Config key names CRUD.CaseFiling.cs and CRUD.CacAffiliatesRemoved-CacBodMeeting.cs
// look up (PARAM_USERID, EMAILSIGNATURE), the word CRUD.WhtRate-WhtType.cs compares lower-cased filters with
// (txtADVANCESearchValues), and the SQL texts and pieces of CRUD.BuildingAttachment.cs (SQL.BuildingAttachment.*, the numbered
// Empty0 and Empty1, and the Replace pair Delimited/Delimiter). No file shows their text. They are declared only so
// that their callers compile; the texts are not decoded or written here, so each throws when read (as A.OTWB does).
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
