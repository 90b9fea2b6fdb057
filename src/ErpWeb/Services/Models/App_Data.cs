// The SQL scripts of the program that CRUD.PensionerVerificationAttachment.cs takes by name (App_Data.SQL.SQLScript.PensionerVerificationAttachmentGet,
// ...Update). They are not in this repository: declared only so that their callers compile; nothing is decoded or
// written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @App_Data
	{
		internal static class @SQL
		{
			internal static class @SQLScript
			{
				internal static string @PensionerVerificationAttachmentUpdate { get { throw global::A.OTWB.Hidden(); } }
				internal static string @PensionerVerificationAttachmentGet(string where) { throw global::A.OTWB.Hidden(); }
			}
		}
	}
}
