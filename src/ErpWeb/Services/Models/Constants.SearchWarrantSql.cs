// Hidden strings of the program: the SQL pieces that CRUD.SearchWarrantProcessing.cs takes from Constants (SearchWarrantProcessing,
// RetrieveConfig, Subscription, field1value, skip, datefrom), written between its values. No file shows their text.
// They are declared only so that their callers compile; the texts are not decoded or written here, so each throws
// when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @SearchWarrantProcessing { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @RetrieveConfig { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @Subscription { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @field1value { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @skip { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @datefrom { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
