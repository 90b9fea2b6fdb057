// Hidden strings of the program that CRUD.825.cs takes by coded name (Globals.Schema.CmsValueAttachment,
// Globals.Schema.UserT.ViewName). They are declared only so that their callers compile; the strings are not decoded or
// written here, so each throws when read (as A.OTWB does).
namespace Globals
{
	public static class @Schema
	{
		public static string @CmsValueAttachment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static class @UserT
		{
			public static string @ViewName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
