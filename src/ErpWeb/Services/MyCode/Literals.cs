// Text pieces of the program's URL parameters and search procedures (CacCompanyLien*.cs: Literals.PublicConstants.sp_TableALL ...)
// whose texts no file holds. They are declared only so that their callers compile; like A.OTWB, each member throws
// when read.
namespace ErpWeb.Services.MyCode
{
	internal static class @Literals
	{
		internal static class @PublicConstants
		{
			private static global::System.NotSupportedException Hidden() { return new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @UrlParameter_Add_TableName { get { throw Hidden(); } }
			internal static string @UrlParameter_TableNameEquals { get { throw Hidden(); } }
			internal static string @sp_TableALL { get { throw Hidden(); } }
			internal static string @sp_TableFirst { get { throw Hidden(); } }
			internal static string @sp_TableLast { get { throw Hidden(); } }
			internal static string @sp_TableNext { get { throw Hidden(); } }
			internal static string @sp_TablePrevious { get { throw Hidden(); } }
		}
	}
}
