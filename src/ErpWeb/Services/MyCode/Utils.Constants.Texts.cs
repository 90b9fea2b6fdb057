// The SQL pieces and messages that CRUD.VehicleLicenseFee.cs takes by name from Utils.Constants. Those whose name gives their text
// have it (the quote, the count "0"); the others (the messages and the SQL texts whose name does not give them) are
// hidden strings of the program, declared only so that their callers compile: they are not decoded or written here,
// so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static class @Constants
		{
			public const string Quote = "'";
			public const string SQLcount0 = "0";
			public static string @MSGinvalidInput { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @MSGinvalidStartRowIndex { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @MSGotherUserUpdatedThisRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @MSGrecordNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @MSGyouHaveNoAuthority { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SQLin31119 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SQLsanitySeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SQLselectConfigByName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SQLselectCountPermission { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SQLselectUserData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
