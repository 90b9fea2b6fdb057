// Strings of the SQL table of the program that CRUD.PhysicalVerificationAttachmentType.cs and CRUD.PhysicalVerificationAttachment.cs take by coded name. The punctuation named by
// its own name is plain; the others are hidden strings of the program, declared only so that their callers compile; they
// are not decoded or written here, so each of them throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class SQL
	{
		public const string Comma = ",";
		public const string Quote = "'";
		public const string SingleQuoteComma = "',";
		public const string Zero = "0";
		internal static string @N { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Top { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataBySession { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataIsActive { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataIsNotDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CanEditOthers { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CanEditOthersEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigByUserEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EqualTo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataByEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WherePlusSquareBrackets { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
