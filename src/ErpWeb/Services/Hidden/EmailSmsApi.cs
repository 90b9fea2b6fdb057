// A hidden-string table of the program: callers take its strings by coded name (EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER in
// BusinessLogic.122.cs). It is declared only so that its callers compile; the strings are not decoded or written here,
// so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static class @EmailSmsApi
	{
		public static class @Tags
		{
			public static string @SYS_ADMIN_TO_CUSTOMER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
